/*
 * Compares Revit lines by direction alone, handing each line's Direction to a vector comparer for
 * both the equality test and the hash.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
    public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line>
    {
        private IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

        public ParallelLinesDirectionEqualityComparer()
        {
            Initialize();
        }

        /// <summary>
        /// Public, so calling it again swaps in a fresh vector comparer.
        /// </summary>
        public void Initialize()
        {
            _parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
        }

        public bool Equals(Line line1, Line line2)
        {
            return _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);
        }

        public int GetHashCode(Line line)
        {
            // Hashes the same Direction that Equals compares, so lines judged equal share a hash.
            return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
        }
    }
}
