/*
 * Holds the data for one dimension measurement: a measure line, the references it spans, extra
 * references keyed by string, a direction, a category and a tag. The constructor sets up empty
 * reference collections and a zero direction, so callers can add to them at once. The measure line
 * is not set up and must be assigned before MoveTo is called.
 */
using Autodesk.Revit.DB;

using TelvoTor.Geometry.Extensions;

using System.Collections.Generic;

namespace TelvoTor.Revit.FramingDimensioning.BusinessLogic.Measure
{
    #region << MeasurementBase >>

    public class MeasurementBase
    {
        #region << Properties >>

        public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }
        public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }
        public bool FlipDimension { get; set; }
        public virtual Line MeasureLine { get; set; }
        public virtual ReferenceArray References { get; set; }
        /// <summary>
        /// Keyed by string, so adding a reference under an existing key throws, while an indexer
        /// write replaces it.
        /// </summary>
        public virtual Dictionary<string, Reference> DuplicateReferences { get; set; }
        public virtual XYZ Direction { get; set; }
        public Enums.MeasurementCategory MeasurementCategoryType { get; set; }
        public string Tag { get; set; }

        #endregion << Properties >>


        #region << Constructors >>

        // default ctor
        public MeasurementBase()
        {
            Initialize();
        }

        private void Initialize()
        {
            References = new ReferenceArray();
            DuplicateReferences = new Dictionary<string, Reference>();
            // Zero vector until a caller sets a real direction.
            Direction = XYZ.Zero;
        }

        #endregion << Constructors >>

        #region << Methods >>

        public virtual void MoveTo(XYZ point)
        {
            // The extension's returned line replaces the current one; a null MeasureLine here is
            // passed to the extension unchanged.
            MeasureLine = MeasureLine.MoveTo(point);
        }

        public bool IsSlopedStrFraming()
        {
            // True only for the Sloped category.
            return MeasurementCategoryType == Enums.MeasurementCategory.Sloped;
        }

        #endregion << Methods >>
    }

    #endregion << MeasurementBase >>
}
