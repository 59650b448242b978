/*
 * Selects the 3D view used to calculate rebar mass for an assembly. An existing 3D assembly view
 * is preferred. Its previous detail level is recorded and it is switched to Fine. If there is
 * none, a temporary orthographic 3D assembly view is created at Fine detail. The chosen view and
 * any temporary view are stored in base-class fields.
 */
using TelvoTor.ElementUtils;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.Extentions.GravityPoint.Rebar
{
    public class NoSolidRebarMass : NoSolidRebarMassBase
    {
        private readonly IEnumerable<View> _assemblyViews;
        private readonly ElementId _assemblyId;

        public NoSolidRebarMass(AssemblyInstance assembly, bool allowCalculation) : base(assembly?.Document, allowCalculation)
        {
            _assemblyId = assembly.Id;

            // Views are collected only when calculation is allowed; otherwise _assemblyViews stays
            // null and GetView creates a temporary view.
            if (_allowCalculation)
            {
                _assemblyViews = CollectorUtils.GetAllAssemblyViews(assembly);
            }
        }

        protected override View3D GetView()
        {
            if (!(_assemblyViews?.FirstOrDefault(x => x is View3D) is View3D view))
            {
                // Create temp view
                _tempCreatedView = CreateTemporaryView();
                view = _tempCreatedView;
            }
            else
            {
                // The original level is saved before it is forced to Fine.
                _existingViewDetailLevel = view.DetailLevel;

                // A failed detail-level change is swallowed, and the view is still used.
                try
                {
                    view.DetailLevel = ViewDetailLevel.Fine;
                }
                catch
                {
                }
            }

            _viewForCalculation = view;
            return view;
        }

        protected override View3D CreateTemporaryView()
        {
            var view = AssemblyViewUtils.Create3DOrthographic(_doc, _assemblyId);

            if (view != null)
            {
                view.DetailLevel = ViewDetailLevel.Fine;
            }
            
            return view;
        }
    }
}
