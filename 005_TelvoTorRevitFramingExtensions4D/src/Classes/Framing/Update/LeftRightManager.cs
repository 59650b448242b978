/*
 * Keeps two segment counts that are fixed at construction and reports whether the two sides
 * together hold exactly one segment.
 */
namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class LeftRightManager
    {
        private int _leftSegmentsCount;
        private int _rightSegmentsCount;

        public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
        {
            _leftSegmentsCount = leftSegmentsCount;
            _rightSegmentsCount = rightSegmentsCount;
        }

        /// <summary>
        /// Returns true only for the counts (1, 0) or (0, 1). For example, (1, 1), (0, 0), (2, 0)
        /// and any negative count fall through both checks and give false.
        /// </summary>
        public bool IsTopOrBottomSegmentSingleOne()
        {
            try
            {
                if (_leftSegmentsCount == 1 &&
                    _rightSegmentsCount == 0)
                {
                    return true;
                }

                if (_leftSegmentsCount == 0 &&
                    _rightSegmentsCount == 1)
                {
                    return true;
                }
            }
            catch
            {
                // ignored
            }

            return false;
        }
    }
}
