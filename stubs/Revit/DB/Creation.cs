// Stand-in for Revit's element creation (Autodesk.Revit.Creation.Document, TextNote.Create) and
// ElementTransformUtils: new and copied elements go into the document, moved ones change place.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        private readonly DB.Document _document;

        internal Document(DB.Document document) { _document = document; }

        /// <summary>
        /// These creation and transform calls change the document without checking that a
        /// transaction is open. Revit throws when a document is modified outside a transaction.
        /// </summary>
        public DetailCurve NewDetailCurve(View view, Curve curve)
        {
            DetailCurve element = curve is Line ? new DetailLine() : new DetailCurve();
            element.GeometryCurve = curve;
            element.OwnerViewId = view.Id;
            element.CategoryNumber = BuiltInCategory.OST_Lines;
            return _document.Add(element);
        }

        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, View specView)
        {
            FamilyInstance instance = symbol is AnnotationSymbolType ? new AnnotationSymbol() : new FamilyInstance();
            instance.TypeId = symbol.Id;
            instance.CategoryNumber = symbol.CategoryNumber;
            instance.OwnerViewId = specView?.Id ?? ElementId.InvalidElementId;
            instance.Location = new LocationPoint(location);
            instance.Name = symbol.Name;
            // The family's own parameters are its instance parameters: each instance gets them.
            foreach (var parameter in symbol.Family?.Parameters ?? new Parameter[0])
                instance.AddParameter(parameter.Definition.Name, parameter.StorageType, parameter.RawValue, parameter.Definition.BuiltInParameter);
            return _document.Add(instance);
        }
    }
}

namespace Autodesk.Revit.DB
{
    public partial class TextNote
    {
        public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, ElementId typeId) =>
            document.Add(new TextNote { OwnerViewId = viewId, Coord = position, Text = text, TypeId = typeId, CategoryNumber = BuiltInCategory.OST_TextNotes });
    }

    public static partial class ElementTransformUtils
    {
        /// <summary>Copies the elements, each moved by the translation; gives the copies' ids.</summary>
        public static ICollection<ElementId> CopyElements(Document document, ICollection<ElementId> elementIds, XYZ translation) =>
            elementIds.Select(document.GetElement).Where(e => e != null).Select(e =>
            {
                var copy = document.Add(e.CloneElement());
                Move(copy, translation);
                return copy.Id;
            }).ToList();

        public static void MoveElement(Document document, ElementId elementId, XYZ translation) => Move(document.GetElement(elementId), translation);

        public static void MoveElements(Document document, ICollection<ElementId> elementIds, XYZ translation)
        {
            foreach (var id in elementIds) MoveElement(document, id, translation);
        }

        private static void Move(Element element, XYZ translation)
        {
            element.Location?.Move(translation);
            if (element.BoundingBox != null)
                element.BoundingBox = new BoundingBoxXYZ { Min = element.BoundingBox.Min + translation, Max = element.BoundingBox.Max + translation };
        }
    }
}
