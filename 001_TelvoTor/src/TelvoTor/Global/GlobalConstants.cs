using System.Collections.Generic;

namespace TelvoTor.Global
{
    public static class GlobalConstants
    {
        /// <summary>The extensions of the image files that can be placed in a view.</summary>
        public static readonly IEnumerable<string> ImageExtentions = new[] { ".bmp", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".pdf" };
    }
}
