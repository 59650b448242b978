using System;
using System.IO;
using System.Xml.Serialization;

namespace TelvoTor.Utilities.SerializationUtils
{
	/// <summary>
	/// Reads and writes objects as XML files.
	/// </summary>
	public static class Serializer
	{
		public static void SerializeXml(object serializationObject, string path)
		{
			var serializer = new XmlSerializer(serializationObject.GetType());
			using(var writer = new StreamWriter(path))
			{
				serializer.Serialize(writer, serializationObject);
			}
		}

		/// <summary>
		/// The object held by the XML text; with throwExceptions false, null when the text can't be read.
		/// </summary>
		public static object DeserializeXml(string xml, Type serializationClass, bool throwExceptions)
		{
			try
			{
				using(var reader = new StringReader(xml))
				{
					return new XmlSerializer(serializationClass).Deserialize(reader);
				}
			}
			catch
			{
				if(throwExceptions)
				{
					throw;
				}

				return null;
			}
		}

		/// <summary>
		/// Gives null when the file is missing, or, with throwExceptions false, when it can't be
		/// read; with deleteIfError a file that can't be read is deleted.
		/// </summary>
		public static object DeserializeXml(Type serializationClass, string path, bool throwExceptions, bool deleteIfError)
		{
			if(!File.Exists(path))
			{
				return null;
			}

			try
			{
				var serializer = new XmlSerializer(serializationClass);
				using(var reader = new StreamReader(path))
				{
					return serializer.Deserialize(reader);
				}
			}
			catch
			{
				if(deleteIfError)
				{
					InputOutputUtilities.DeleteFile(path);
				}

				if(throwExceptions)
				{
					throw;
				}

				return null;
			}
		}
	}
}
