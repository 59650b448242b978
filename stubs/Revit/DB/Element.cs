// Stand-in for Revit's Autodesk.Revit.DB.Element and its common subclasses: an element of a
// document with its category, type, owner view, location, bounding box and typed parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        private List<Parameter> _parameters = new List<Parameter>();

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public string UniqueId { get; internal set; }
        public Document Document { get; internal set; }
        public virtual string Name { get; set; } = "";

        /// <summary>The category's number (a BuiltInCategory), or INVALID for none.</summary>
        public BuiltInCategory CategoryNumber { get; set; } = BuiltInCategory.INVALID;
        /// <summary>A family has none: its category number is its FamilyCategory.</summary>
        public Category Category => CategoryNumber == BuiltInCategory.INVALID || Document == null || this is Family ? null : Document.Settings.Categories[CategoryNumber];

        public ElementId TypeId { get; set; } = ElementId.InvalidElementId;
        public ElementId GetTypeId() => TypeId;
        public ElementId ChangeTypeId(ElementId typeId) { TypeId = typeId; return typeId; }

        /// <summary>The view that owns a view-specific element (annotations, detail items).</summary>
        public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;
        public bool ViewSpecific => OwnerViewId != ElementId.InvalidElementId;

        public Location Location { get; set; }

        /// <summary>A box stored with the element; without one the box is taken from its location.</summary>
        public BoundingBoxXYZ BoundingBox { get; set; }

        /// <summary>
        /// The view argument is ignored and no geometry is measured. A stored box is copied, a
        /// point location gives a zero-size box at the point, and a curve location gives the box
        /// around its two end points. Revit works the box out from the element's geometry, per
        /// view.
        /// </summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            if (BoundingBox != null) return new BoundingBoxXYZ { Min = BoundingBox.Min, Max = BoundingBox.Max };
            switch (Location)
            {
                case LocationPoint lp: return new BoundingBoxXYZ { Min = lp.Point, Max = lp.Point };
                case LocationCurve lc: return BoundingBoxXYZ.Around(lc.Curve.GetEndPoint(0), lc.Curve.GetEndPoint(1));
                default: return null;
            }
        }

        public IEnumerable<Parameter> Parameters => _parameters;
        public IList<Parameter> GetOrderedParameters() => _parameters.ToList();

        public Parameter get_Parameter(BuiltInParameter parameter) =>
            _parameters.FirstOrDefault(p => p.Definition.BuiltInParameter == parameter && parameter != BuiltInParameter.INVALID) ?? Derived(parameter);

        /// <summary>The read-only parameters Revit works out from the element: names, its type, a curve's length.</summary>
        private Parameter Derived(BuiltInParameter parameter)
        {
            var type = this as ElementType ?? Document?.GetElement(TypeId) as ElementType;
            object value = null;
            switch (parameter)
            {
                case BuiltInParameter.ALL_MODEL_TYPE_NAME:
                case BuiltInParameter.SYMBOL_NAME_PARAM when this is ElementType:
                    value = type?.Name;
                    break;
                case BuiltInParameter.ALL_MODEL_FAMILY_NAME:
                case BuiltInParameter.SYMBOL_FAMILY_NAME_PARAM when this is ElementType:
                    value = type?.FamilyName;
                    break;
                case BuiltInParameter.ELEM_FAMILY_PARAM when type != null && type != this:
                case BuiltInParameter.ELEM_TYPE_PARAM when type != null && type != this:
                    value = type.Id;
                    break;
                case BuiltInParameter.CURVE_ELEM_LENGTH when (this as CurveElement)?.GeometryCurve != null:
                    value = ((CurveElement)this).GeometryCurve.Length;
                    break;
            }

            var storage = value is ElementId ? StorageType.ElementId : value is double ? StorageType.Double : StorageType.String;
            return value == null ? null : new Parameter(this, new Definition(LabelUtils.GetLabelFor(parameter), parameter, storage), value) { IsReadOnly = true };
        }

        /// <summary>
        /// Only parameters added to the element are searched by name, so the values get_Parameter
        /// derives, such as the type name, are not found here. Revit's LookupParameter also matches
        /// built-in parameters by their names.
        /// </summary>
        public Parameter LookupParameter(string name) => _parameters.FirstOrDefault(p => p.Definition.Name == name);
        public IList<Parameter> GetParameters(string name) => _parameters.Where(p => p.Definition.Name == name).ToList();

        /// <summary>Gives the element a parameter (what the model file or a family holds).</summary>
        public Parameter AddParameter(string name, StorageType storageType, object value, BuiltInParameter builtIn = BuiltInParameter.INVALID)
        {
            var parameter = new Parameter(this, new Definition(name, builtIn, storageType), value);
            _parameters.Add(parameter);
            return parameter;
        }

        public bool IsHidden(View view) => view != null && view.HiddenElementIds.Contains(Id);

        /// <summary>A copy with the same state, its own parameters, and no id yet.</summary>
        internal Element CloneElement()
        {
            var copy = (Element)MemberwiseClone();
            copy.Id = ElementId.InvalidElementId;
            copy.UniqueId = null;
            copy._parameters = _parameters.Select(p => p.CopyFor(copy)).ToList();
            copy.Location = Location?.Copy();
            copy.BoundingBox = BoundingBox == null ? null : new BoundingBoxXYZ { Min = BoundingBox.Min, Max = BoundingBox.Max };
            copy.CopyExtras(this);
            return copy;
        }

        /// <summary>Subclasses copy their mutable collections here.</summary>
        internal virtual void CopyExtras(Element source) { }

        /// <summary>The element's fields and parameter values, for a transaction's roll-back.</summary>
        internal object SaveState()
        {
            var fields = Fields(GetType());
            var values = fields.Select(f => CopyValue(f.GetValue(this))).ToArray();
            var parameters = _parameters.ToDictionary(p => p, p => p.RawValue);
            var location = Location?.Copy();
            return Tuple.Create(fields, values, parameters, location);
        }

        internal void RestoreState(object state)
        {
            var (fields, values, parameters, location) = (Tuple<FieldInfo[], object[], Dictionary<Parameter, object>, Location>)state;
            for (var i = 0; i < fields.Length; i++) fields[i].SetValue(this, CopyValue(values[i]));
            foreach (var p in parameters) p.Key.RawValue = p.Value;
            Location = location?.Copy();
        }

        private static object CopyValue(object value)
        {
            switch (value)
            {
                case List<Parameter> list: return list.ToList();
                case HashSet<ElementId> set: return new HashSet<ElementId>(set);
                default: return value;
            }
        }

        private static FieldInfo[] Fields(Type type)
        {
            var fields = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly));
            return fields.ToArray();
        }
    }

    public partial class ElementType : Element
    {
        public string FamilyName => (this as FamilySymbol)?.Family?.Name ?? "";
    }

    public partial class Family : Element
    {
        public Category FamilyCategory => CategoryNumber == BuiltInCategory.INVALID || Document == null ? null : Document.Settings.Categories[CategoryNumber];

        public ISet<ElementId> GetFamilySymbolIds() =>
            new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.FamilyId == Id).Select(s => s.Id));
    }

    public partial class FamilySymbol : ElementType
    {
        public ElementId FamilyId { get; set; } = ElementId.InvalidElementId;
        public Family Family => Document?.GetElement(FamilyId) as Family;
        /// <summary>
        /// Every symbol starts active here, so Activate never changes anything. In Revit, a symbol
        /// with no placed instances is usually inactive until Activate is called.
        /// </summary>
        public bool IsActive { get; private set; } = true;
        public void Activate() => IsActive = true;
    }

    public partial class AnnotationSymbolType : FamilySymbol { }

    public partial class FamilyInstance : Element
    {
        /// <summary>The instance this one is nested in, or null.</summary>
        public Element SuperComponent { get; set; }

        public FamilySymbol Symbol => Document?.GetElement(TypeId) as FamilySymbol;
    }

    public partial class AnnotationSymbol : FamilyInstance
    {
        public AnnotationSymbolType AnnotationSymbolType => Document?.GetElement(TypeId) as AnnotationSymbolType;
    }

    public partial class HostObjAttributes : ElementType { }
    public partial class WallType : HostObjAttributes { }
    public partial class FloorType : HostObjAttributes { }
    public partial class RoofType : HostObjAttributes { }
    public partial class HostObject : Element { }
    public partial class Wall : HostObject { }
    public partial class Floor : HostObject { }
    public partial class RoofBase : HostObject { }

    public partial class AssemblyInstance : Element { }

    public partial class TextNoteType : ElementType { }

    public enum TextAlignFlags { TEF_ALIGN_LEFT = 64, TEF_ALIGN_CENTER = 128, TEF_ALIGN_RIGHT = 256, TEF_ALIGN_TOP = 512, TEF_ALIGN_MIDDLE = 1024, TEF_ALIGN_BOTTOM = 2048 }

    public partial class TextElement : Element
    {
        public TextAlignFlags Alignment { get; set; } = TextAlignFlags.TEF_ALIGN_LEFT;
        public string Text { get; set; } = "";
        public XYZ Coord
        {
            get => (Location as LocationPoint)?.Point ?? XYZ.Zero;
            set => Location = new LocationPoint(value);
        }

        /// <summary>The width of the text box, in feet on paper.</summary>
        public double Width { get; set; }
    }

    public partial class TextNote : TextElement
    {
        public TextNoteType TextNoteType => Document?.GetElement(TypeId) as TextNoteType;
    }

    public partial class CurveElement : Element
    {
        public Curve GeometryCurve
        {
            get => (Location as LocationCurve)?.Curve;
            set => Location = new LocationCurve(value);
        }

        public GraphicsStyle LineStyle
        {
            get => Document?.GetElement(get_Parameter(BuiltInParameter.BUILDING_CURVE_GSTYLE)?.AsElementId()) as GraphicsStyle;
            set => (get_Parameter(BuiltInParameter.BUILDING_CURVE_GSTYLE)
                    ?? AddParameter("Line Style", StorageType.ElementId, ElementId.InvalidElementId, BuiltInParameter.BUILDING_CURVE_GSTYLE)).Set(value.Id);
        }
    }

    public partial class DetailCurve : CurveElement { }
    public partial class DetailLine : DetailCurve { }
    public partial class ModelCurve : CurveElement { }
    public partial class GraphicsStyle : Element { }

    public partial class Dimension : Element { }

    public partial class ImageType : ElementType
    {
        public string Path { get; set; }

        /// <summary>
        /// The image file is never opened or checked: the type only keeps the path and takes the
        /// file name as its name. Revit loads the image and throws when the file cannot be read.
        /// </summary>
        public static ImageType Create(Document document, ImageTypeOptions options) =>
            document.Add(new ImageType { Path = options.Path, Name = System.IO.Path.GetFileName(options.Path), CategoryNumber = BuiltInCategory.OST_RasterImages });
    }

    public partial class ImageInstance : Element
    {
        public static ImageInstance Create(Document document, View view, ElementId typeId, ImagePlacementOptions options) =>
            document.Add(new ImageInstance
            {
                TypeId = typeId,
                OwnerViewId = view.Id,
                CategoryNumber = BuiltInCategory.OST_RasterImages,
                Location = new LocationPoint(options.Location ?? XYZ.Zero),
            });
    }

    public enum ImageTypeSource { Import, Link }

    public partial class ImageTypeOptions
    {
        public ImageTypeOptions(string path, bool useRelativePath, ImageTypeSource source) { Path = path; UseRelativePath = useRelativePath; SourceType = source; }
        public string Path { get; }
        public bool UseRelativePath { get; }
        public ImageTypeSource SourceType { get; }
    }

    public partial class ImagePlacementOptions
    {
        public XYZ Location { get; set; }
    }

    public partial class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }
        public ElementId ElementId { get; }
    }

    public partial class ElementSet : IEnumerable<Element>
    {
        private readonly List<Element> _elements = new List<Element>();
        public void Insert(Element element) { if (!_elements.Contains(element)) _elements.Add(element); }
        public int Size => _elements.Count;
        public bool IsEmpty => _elements.Count == 0;
        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
