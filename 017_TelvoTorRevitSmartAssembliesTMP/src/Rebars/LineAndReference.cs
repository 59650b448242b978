/*
 * Keeps a Revit line paired with a face reference, storing its own clone of the line when cloning
 * succeeds so later edits to the caller's line do not reach it.
 */
using Autodesk.Revit.DB;


namespace TelvoTor.Revit.SmartAssemblies.TMP.Rebars
{
    public class LineAndReference
    {
        //--------------------------------------------------------------------------------------------------------------
        public LineAndReference(Line line, Reference reference)
        {
            // L first takes the given line, so if cloning throws, the original instance is kept
            // rather than null.
            L = line;
            R = reference;

            // A null line skips cloning and leaves L null.
            if (line != null)
            {
                try
                {
                    L = line.Clone() as Line;
                }
                catch
                {
                    // ignored
                }
            }
        }

        //--------------------------------------------------------------------------------------------------------------
        /// <summary>Линия.</summary>
        public Line L;

        /// <summary>Ссылка на грань.</summary>
        public Reference R;
    }
}
