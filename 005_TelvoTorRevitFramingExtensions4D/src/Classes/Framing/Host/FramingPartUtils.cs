/*
 * Finds which compound-structure layer of a framing host's parent contains a given part, and
 * returns null when no layer can be matched.
 */
using TelvoTor.CompoundStructureExtensions.Classes;
using TelvoTor.CompoundStructureExtensions.Utilities;
using TelvoTor.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Host
{
    public static class FramingPartUtils
    {
        public static CompoundStructureLayerInfo GetPartLayer(FramingHost frameHost)
        {
            // The overload uses the host's direct frame host as the part, so that host must be a
            // Part.
            return GetPartLayer(frameHost, (Part)frameHost.DirectFrameHost);
        }

        public static CompoundStructureLayerInfo GetPartLayer(FramingHost frameHost, Part part)
        {
            try
            {
                // Pairs the parent host's layers with the one-element part list, passing the
                // host's bottom-to-top flag for layer order.
                var list = HostObjectProfileUtilities.GetAllLayers(frameHost.ParentHost).BindLayersWithParts(
                    new List<Part>() { part }, frameHost.Fv.BottomToTop);
                if (list != null && list.Any())
                {
                    // Takes the first layer whose paired part list is not empty; if no pair has a
                    // part, the method still ends with null.
                    return list.Find(x => x.Item2.Any()).Item1;
                }
            }
            catch { }
            // Reached on an empty or null list and after any swallowed exception.
            return null;
        }
    }
}
