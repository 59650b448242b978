using Autodesk.Revit.DB;

namespace TelvoTor.Revit.Extentions.GravityPoint.Rebar
{
    /// <summary>
    /// Base of the calculations of rebar mass that has no solid: it holds the document, whether
    /// calculation is allowed, and the view the calculation reads, with the view's detail level
    /// before the calculation and a temporary view made for it.
    /// </summary>
    public abstract class NoSolidRebarMassBase
    {
        protected readonly Document _doc;
        protected readonly bool _allowCalculation;
        protected View3D _tempCreatedView;
        protected View3D _viewForCalculation;
        protected ViewDetailLevel? _existingViewDetailLevel;

        protected NoSolidRebarMassBase(Document doc, bool allowCalculation)
        {
            _doc = doc;
            _allowCalculation = allowCalculation;
        }

        protected abstract View3D GetView();

        protected abstract View3D CreateTemporaryView();
    }
}
