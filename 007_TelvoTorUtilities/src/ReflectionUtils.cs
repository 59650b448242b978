using System.Reflection;

namespace TelvoTor.Utilities
{
	public static class ReflectionUtils
	{
		/// <summary>Copies each readable and writable property of the base object's type onto the derived object.</summary>
		public static void CopyBaseClassValuesToDerivedClass<TBase, TDerived>(TBase source, TDerived target) where TDerived : TBase
		{
			foreach (PropertyInfo property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
				{
					property.SetValue(target, property.GetValue(source));
				}
			}
		}
	}
}
