using System.Drawing;

namespace TelvoTor.Utilities
{
	public static class ImageUtils
	{
		/// <summary>
		/// Draws the badge over the lower right corner of the image (at half the image's size), on
		/// a copy that replaces the image.
		/// </summary>
		public static void AddUpdateImage(ref Image image, Bitmap badge)
		{
			var result = new Bitmap(image);
			using(var graphics = Graphics.FromImage(result))
			{
				var size = new Size(result.Width / 2, result.Height / 2);
				graphics.DrawImage(badge, new Rectangle(new Point(result.Width - size.Width, result.Height - size.Height), size));
			}

			image = result;
		}
	}
}
