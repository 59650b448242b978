using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace TelvoTor.Utilities.Extensions
{
	public static class RevitExtensions
	{
		/// <summary>A copy of the view with what it owns; named newName, or as Revit names copies when that is null.</summary>
		public static View DuplicateWithDetailing(this View view, string newName)
		{
			var copy = (View)view.Document.GetElement(view.Duplicate(ViewDuplicateOption.WithDetailing));
			if(newName != null)
			{
				copy.Name = newName;
			}

			return copy;
		}

		public static void DeleteElement(this Element element)
		{
			element.Document.Delete(element.Id);
		}

		public static void RegenerateDocument(this Document document)
		{
			document.Regenerate();
		}

		public static View GetView(this Document document, string name, ViewType viewType)
		{
			return new FilteredElementCollector(document).OfClass(typeof(View)).Cast<View>().FirstOrDefault(v => v.Name == name && v.ViewType == viewType);
		}

		/// <summary>Lets the user work in the model until one element is picked or the pick is cancelled; gives the element or null.</summary>
		public static Element PickOne(this UIDocument uiDocument)
		{
			try
			{
				return uiDocument.Document.GetElement(uiDocument.Selection.PickObject(ObjectType.Element, "").ElementId);
			}
			catch(Autodesk.Revit.Exceptions.OperationCanceledException)
			{
				return null;
			}
		}
	}
}
