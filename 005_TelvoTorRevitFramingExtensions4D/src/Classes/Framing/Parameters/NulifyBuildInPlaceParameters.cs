/*
 * Collects the frame's beams of nine stud types from the Revit document and sets the
 * build-in-place flag of each to false through BeamCreator.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses;
using TelvoTor.Revit.FramingExtensions4D.Classes.Mark;
using TelvoTor.Revit.FramingExtensions4D.Classes.Services.GetFrameElement;
using TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Parameters
{
    public class NulifyBuildInPlaceParameters
    {
        private readonly TotalFrame _frame;
        private readonly Document _doc;

        /// <summary>
        /// Only stores the frame and document; no beams are read until SetBuildInPlaceToFalse runs.
        /// </summary>
        public NulifyBuildInPlaceParameters(TotalFrame frame, Document doc)
        {
            _frame = frame;
            _doc = doc;
        }

        public void SetBuildInPlaceToFalse()
        {
            // GetBeams is called again on every invocation, so each call works on the frame's
            // beams as they are at that moment.
            var beams = GetBeamsToNulify();

            beams.ForEach(beam =>
            {
                BeamCreator.SetBuildInPlace(beam, false);
            });
        }

        private List<FamilyInstance> GetBeamsToNulify()
        {
            // Beams of stud types left out of this list keep their build-in-place setting; adding
            // a type here widens which beams are changed.
            var beams = _frame.GetBeams(_doc, new List<StudType>
            {
                StudType.VerticalStud,
                StudType.RidgeStud,
                StudType.TopCover,
                StudType.BottomPad,
                StudType.TopCrippleStud,
                StudType.TopCrippleRidgeStud,
                StudType.BottomCripleStud,
                StudType.BottomTrimmerStud,
                StudType.TopTrimmerStud,
            });

            return beams;
        }
    }
}
