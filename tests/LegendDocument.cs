using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace TelvoTor.Tests
{
    /// <summary>
    /// A model for the Dynamic Legend: two door types with three doors, and an active legend view
    /// holding the legend block (a legend component, a tag and a detail item of the add-in's
    /// example families, selected) and two detail lines, one across for the columns and one down
    /// for the rows.
    /// </summary>
    internal sealed class LegendDocument
    {
        public LegendDocument()
        {
            var library = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Library", "Metric");
            Document.LoadFamily(Path.Combine(library, "M_SM_Legend Parameter Text.rfa"), out var tagFamily);
            Document.LoadFamily(Path.Combine(library, "M_SM_Legend Component Dimension.rfa"), out var detailFamily);
            var doors = Document.Add(new Family { Name = "Single Door", CategoryNumber = BuiltInCategory.OST_Doors });
            Wide = DoorType(doors, "900 x 2100", 900);
            Narrow = DoorType(doors, "800 x 2100", 800);
            foreach (var type in new[] { Wide, Wide, Narrow })
                Document.Add(new FamilyInstance { CategoryNumber = BuiltInCategory.OST_Doors, TypeId = type.Id, Location = new LocationPoint(XYZ.Zero) });

            View = Document.Add(new View { Name = "Door legend", ViewType = ViewType.Legend, CategoryNumber = BuiltInCategory.OST_Views });
            Document.ActiveView = View;
            Component = Document.Add(new Element { CategoryNumber = BuiltInCategory.OST_LegendComponents, OwnerViewId = View.Id, BoundingBox = new BoundingBoxXYZ { Min = new XYZ(-1, -0.5, 0), Max = new XYZ(1, 0.5, 0) } });
            Component.AddParameter("Component", StorageType.ElementId, Wide.Id, BuiltInParameter.LEGEND_COMPONENT);
            Component.AddParameter("View Direction", StorageType.Integer, -8, BuiltInParameter.LEGEND_COMPONENT_VIEW);
            Tag = Document.Create.NewFamilyInstance(new XYZ(2, 0, 0), (FamilySymbol)Document.GetElement(tagFamily.GetFamilySymbolIds().Single()), View);
            DetailItem = Document.Create.NewFamilyInstance(new XYZ(0, -0.5, 0), (FamilySymbol)Document.GetElement(detailFamily.GetFamilySymbolIds().Single()), View);
            ColumnLine = Document.Create.NewDetailCurve(View, Line.CreateBound(new XYZ(2, 1, 0), new XYZ(4, 1, 0)));
            RowLine = Document.Create.NewDetailCurve(View, Line.CreateBound(new XYZ(-2, 0, 0), new XYZ(-2, -2, 0)));
            Ui = new UIApplication(Document);
            Ui.ActiveUIDocument.Selection.SetElementIds(new[] { Component.Id, Tag.Id, DetailItem.Id });
        }

        public Document Document { get; } = new Document();
        public UIApplication Ui { get; }
        public FamilySymbol Wide { get; }
        public FamilySymbol Narrow { get; }
        public View View { get; }
        public Element Component { get; }
        public FamilyInstance Tag { get; }
        public FamilyInstance DetailItem { get; }
        public DetailCurve ColumnLine { get; }
        public DetailCurve RowLine { get; }

        /// <summary>Answers the picks of Pick Columns: the column line, then a window around the tag.</summary>
        public void AnswerColumnPicks()
        {
            Ui.ActiveUIDocument.Selection.Answers.Enqueue(new[] { ColumnLine.Id });
            Ui.ActiveUIDocument.Selection.Answers.Enqueue(new[] { Tag.Id });
        }

        /// <summary>Answers the picks of Pick Rows: the row line, then a window around the whole block as it is now.</summary>
        public void AnswerRowPicks()
        {
            Ui.ActiveUIDocument.Selection.Answers.Enqueue(new[] { RowLine.Id });
            Ui.ActiveUIDocument.Selection.Answers.Enqueue(new FilteredElementCollector(Document, View.Id).ToElementIds().Except(new[] { ColumnLine.Id, RowLine.Id }).ToList());
        }

        /// <summary>The model as the host writes it.</summary>
        public string Written() => Written(Document);

        public static string Written(Document document)
        {
            var path = Path.GetTempFileName();
            ModelFile.Write(document, path);
            var text = File.ReadAllText(path);
            File.Delete(path);
            return text;
        }

        /// <summary>The tags' texts in the view (the legend view by default), row by row, left to right.</summary>
        public string[] TagTexts(View view = null) =>
            new FilteredElementCollector(Document, (view ?? View).Id).OfCategory(BuiltInCategory.OST_GenericAnnotation).ToElements()
                .OrderBy(t => -t.get_BoundingBox(view ?? View).Min.Y).ThenBy(t => t.get_BoundingBox(view ?? View).Min.X)
                .Select(t => t.LookupParameter("Text").AsString()).ToArray();

        /// <summary>The types the legend components in the view show.</summary>
        public ElementId[] ComponentTypes(View view) =>
            new FilteredElementCollector(Document, view.Id).OfCategory(BuiltInCategory.OST_LegendComponents).ToElements()
                .Select(c => c.get_Parameter(BuiltInParameter.LEGEND_COMPONENT).AsElementId()).ToArray();

        /// <summary>Adds a door of a further type of the same family.</summary>
        public FamilySymbol AddDoor(string typeName, double widthMm)
        {
            var type = DoorType((Family)Document.GetElement(Wide.FamilyId), typeName, widthMm);
            Document.Add(new FamilyInstance { CategoryNumber = BuiltInCategory.OST_Doors, TypeId = type.Id, Location = new LocationPoint(XYZ.Zero) });
            return type;
        }

        private FamilySymbol DoorType(Family family, string name, double widthMm)
        {
            var type = Document.Add(new FamilySymbol { Name = name, FamilyId = family.Id, CategoryNumber = BuiltInCategory.OST_Doors });
            type.AddParameter("Width", StorageType.Double, widthMm / 304.8);
            type.AddParameter("Height", StorageType.Double, 2100 / 304.8);
            return type;
        }
    }
}
