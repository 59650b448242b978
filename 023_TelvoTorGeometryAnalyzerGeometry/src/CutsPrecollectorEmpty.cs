/*
 * Implements ICutsPrecollector by ignoring both inputs and returning the Cuts list, which is empty
 * unless assigned.
 */
using System.Collections.Generic;
using TelvoTor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TelvoTor.GeometryAnalyzer.Models;

namespace TelvoTor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
        
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Returns the same instance, so caller edits also change Cuts.
            return Cuts;
        }
    }
}
