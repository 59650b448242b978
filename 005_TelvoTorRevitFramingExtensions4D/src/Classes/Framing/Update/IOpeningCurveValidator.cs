using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>Says whether an opening's curve takes part in framing.</summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Curve c);
    }
}
