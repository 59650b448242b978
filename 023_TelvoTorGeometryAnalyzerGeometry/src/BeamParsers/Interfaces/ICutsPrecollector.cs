using System.Collections.Generic;
using TelvoTor.GeometryAnalyzer.Models;

namespace TelvoTor.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>Collects the cuts a parsed element may have, from its faces.</summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
