/*
 * Opening-curve validator that accepts every curve without inspecting it.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        /// <summary>
        /// Ignores its argument, so even null yields true.
        /// </summary>
        public bool IsCurveValidForFrame(Curve c) => true;
    }
}
