// Stand-in for Revit's model file: the host opens a document from a plain XML file of elements
// and writes it back after each command; a family file (Document.LoadFamily) has the same form.
//   <model title="" units="METRIC|IMPERIAL" familyDocument="false" activeView="id">
//     <element class="View" id="" uniqueId="" name="" category="-2000279" type="" ownerView=""
//              viewType="Legend" scale="" hidden="id id ..." family="" text="" width="" imagePath="">
//       <location point="x,y,z" /> or <location start="x,y,z" end="x,y,z" />
//       <box min="x,y,z" max="x,y,z" />
//       <parameter name="" storage="String|Double|Integer|ElementId" builtIn="">value</parameter>
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public static partial class ModelFile
    {
        public static Document Read(string path)
        {
            var root = XDocument.Load(path).Root;
            var document = new Document
            {
                PathName = path,
                Title = (string)root.Attribute("title") ?? System.IO.Path.GetFileNameWithoutExtension(path),
                DisplayUnitSystem = (DisplayUnit)Enum.Parse(typeof(DisplayUnit), (string)root.Attribute("units") ?? "METRIC"),
                IsFamilyDocument = (bool?)root.Attribute("familyDocument") ?? false,
            };

            foreach (var x in root.Elements("element"))
            {
                var type = typeof(Element).Assembly.GetType("Autodesk.Revit.DB." + (string)x.Attribute("class"), true);
                var element = (Element)Activator.CreateInstance(type, true);
                element.Id = Id(x, "id");
                element.UniqueId = (string)x.Attribute("uniqueId");
                element.Name = (string)x.Attribute("name") ?? "";
                element.CategoryNumber = (BuiltInCategory)((int?)x.Attribute("category") ?? -1);
                element.TypeId = Id(x, "type");
                element.OwnerViewId = Id(x, "ownerView");
                switch (element)
                {
                    case View view:
                        view.ViewType = (ViewType)Enum.Parse(typeof(ViewType), (string)x.Attribute("viewType") ?? "FloorPlan");
                        view.Scale = (int?)x.Attribute("scale") ?? 100;
                        view.HideElements(((string)x.Attribute("hidden") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                                          .Select(s => new ElementId(int.Parse(s, CultureInfo.InvariantCulture))).ToList());
                        break;
                    case FamilySymbol symbol:
                        symbol.FamilyId = Id(x, "family");
                        break;
                    case TextElement text:
                        text.Text = (string)x.Attribute("text") ?? "";
                        text.Width = (double?)x.Attribute("width") ?? 0;
                        break;
                    case ImageType image:
                        image.Path = (string)x.Attribute("imagePath");
                        break;
                }

                var location = x.Element("location");
                if (location?.Attribute("point") != null) element.Location = new LocationPoint(Point((string)location.Attribute("point")));
                else if (location != null) element.Location = new LocationCurve(Line.CreateBound(Point((string)location.Attribute("start")), Point((string)location.Attribute("end"))));
                var box = x.Element("box");
                if (box != null) element.BoundingBox = new BoundingBoxXYZ { Min = Point((string)box.Attribute("min")), Max = Point((string)box.Attribute("max")) };

                foreach (var p in x.Elements("parameter"))
                {
                    var storage = (StorageType)Enum.Parse(typeof(StorageType), (string)p.Attribute("storage"));
                    var builtIn = (BuiltInParameter)Enum.Parse(typeof(BuiltInParameter), (string)p.Attribute("builtIn") ?? "INVALID");
                    element.AddParameter((string)p.Attribute("name"), storage, Value(storage, p.Value), builtIn);
                }

                document.Add(element);
            }

            document.ActiveView = document.GetElement(Id(root, "activeView")) as View;
            return document;
        }

        public static void Write(Document document, string path)
        {
            var root = new XElement("model",
                new XAttribute("title", document.Title),
                new XAttribute("units", document.DisplayUnitSystem),
                new XAttribute("familyDocument", document.IsFamilyDocument),
                new XAttribute("activeView", document.ActiveView?.Id.IntegerValue ?? -1));

            foreach (var element in document.Elements.OrderBy(e => e.Id.IntegerValue))
            {
                var x = new XElement("element",
                    new XAttribute("class", element.GetType().Name),
                    new XAttribute("id", element.Id.IntegerValue),
                    new XAttribute("uniqueId", element.UniqueId),
                    new XAttribute("name", element.Name ?? ""),
                    new XAttribute("category", (int)element.CategoryNumber),
                    new XAttribute("type", element.TypeId.IntegerValue),
                    new XAttribute("ownerView", element.OwnerViewId.IntegerValue));
                switch (element)
                {
                    case View view:
                        x.Add(new XAttribute("viewType", view.ViewType), new XAttribute("scale", view.Scale));
                        if (view.HiddenElementIds.Count > 0)
                            x.Add(new XAttribute("hidden", string.Join(" ", view.HiddenElementIds.Select(i => i.IntegerValue).OrderBy(i => i))));
                        break;
                    case FamilySymbol symbol:
                        x.Add(new XAttribute("family", symbol.FamilyId.IntegerValue));
                        break;
                    case TextElement text:
                        x.Add(new XAttribute("text", text.Text ?? ""), new XAttribute("width", text.Width));
                        break;
                    case ImageType image when image.Path != null:
                        x.Add(new XAttribute("imagePath", image.Path));
                        break;
                }

                if (element.Location is LocationPoint lp) x.Add(new XElement("location", new XAttribute("point", Text(lp.Point))));
                if (element.Location is LocationCurve lc)
                    x.Add(new XElement("location", new XAttribute("start", Text(lc.Curve.GetEndPoint(0))), new XAttribute("end", Text(lc.Curve.GetEndPoint(1)))));
                if (element.BoundingBox != null)
                    x.Add(new XElement("box", new XAttribute("min", Text(element.BoundingBox.Min)), new XAttribute("max", Text(element.BoundingBox.Max))));

                foreach (var p in element.Parameters)
                {
                    var value = p.StorageType == StorageType.ElementId ? p.AsElementId().IntegerValue.ToString(CultureInfo.InvariantCulture)
                              : Convert.ToString(p.RawValue, CultureInfo.InvariantCulture);
                    x.Add(new XElement("parameter", new XAttribute("name", p.Definition.Name), new XAttribute("storage", p.StorageType),
                        new XAttribute("builtIn", p.Definition.BuiltInParameter), value ?? ""));
                }

                root.Add(x);
            }

            new XDocument(root).Save(path);
        }

        private static ElementId Id(XElement x, string name) => new ElementId((int?)x.Attribute(name) ?? -1);

        private static object Value(StorageType storage, string text)
        {
            switch (storage)
            {
                case StorageType.Double: return double.Parse(text, CultureInfo.InvariantCulture);
                case StorageType.Integer: return int.Parse(text, CultureInfo.InvariantCulture);
                case StorageType.ElementId: return new ElementId(int.Parse(text, CultureInfo.InvariantCulture));
                default: return text;
            }
        }

        private static XYZ Point(string text)
        {
            var v = text.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new XYZ(v[0], v[1], v[2]);
        }

        private static string Text(XYZ p) => string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", p.X, p.Y, p.Z);
    }
}
