/*
 * Contract for giving a detail curve a named line style when needed.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments
{
    public interface IDetailLineStyleSetter
    {
        void SetDetailLineStyleIfNeeded(DetailCurve line, string lineStyleName);
    }
}
