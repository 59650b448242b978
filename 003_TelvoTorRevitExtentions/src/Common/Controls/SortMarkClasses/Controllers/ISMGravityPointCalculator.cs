using Autodesk.Revit.DB;

namespace TelvoTor.Revit.Extentions.Common.Controls.SortMarkClasses.Controllers
{
    /// <summary>
    /// Sort property gravity point calculator interface.
    /// </summary>
    public interface ISMGravityPointCalculator
    {
        /// <summary>
        /// Compute gravity point.
        /// </summary>
        /// <returns>Gravity point.</returns>
        string Compute(Element e);
    }
}
