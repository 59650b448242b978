/*
 * Holds a colour as four public bytes and converts it implicitly to System.Drawing.Color and
 * explicitly back. FromHSLA turns hue, saturation, lightness and alpha, each expected in 0..1,
 * into bytes. The H, S and L properties go through Color, with hue scaled from degrees to 0..1.
 */
using System.Drawing;

namespace TelvoTor.Utilities.ColorUtilities
{
	public class ColorRGB
	{
		/// <summary>
		/// Defaults to opaque white.
		/// </summary>
		public ColorRGB()
		{
			R = 255;
			G = 255;
			B = 255;
			A = 255;
		}

		public ColorRGB(Color value)
		{
			R = value.R;
			G = value.G;
			B = value.B;
			A = value.A;
		}

		public static implicit operator Color(ColorRGB rgb)
		{
			return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
		}

		public static explicit operator ColorRGB(Color c)
		{
			return new ColorRGB(c);
		}

		public static ColorRGB FromHSL(double H, double S, double L)
		{
			return FromHSLA(H, S, L, 1.0);
		}

		public static ColorRGB FromHSLA(double H, double S, double L, double A)
		{
			// Alpha above 1 is cut to 1; S and L are used as given.
			if (A > 1.0)
			{
				A = 1.0;
			}

			double red = L;
			double green = L;
			double blue = L;

			// Example: H 0, S 1 and L 0.5 give chroma 1 and m 0, so sextant 0 yields red 1, green
			// 0 and blue 0, which becomes 255, 0, 0. With S 0 chroma equals L and every channel
			// ends at L, a grey.
			double chroma = L <= 0.5 ? (L * (1.0 + S)) : (L + S - L * S);

			// When chroma is 0, as for L 0, all three channels stay at L.
			if (chroma > 0.0)
			{
				double m = L + L - chroma;
				double saturation = (chroma - m) / chroma;
				// H=1.0 wraps to sextant 0, red, as H=0.0 does.
				H = H * 6.0 % 6.0;
				int sextant = (int) H;
				double fract = H - sextant;
				double vsf = chroma * saturation * fract;
				double mid1 = m + vsf;
				double mid2 = chroma - vsf;

				switch (sextant)
				{
					case 0:
						red = chroma;
						green = mid1;
						blue = m;
						break;
					case 1:
						red = mid2;
						green = chroma;
						blue = m;
						break;
					case 2:
						red = m;
						green = chroma;
						blue = mid1;
						break;
					case 3:
						red = m;
						green = mid2;
						blue = chroma;
						break;
					case 4:
						red = mid1;
						green = m;
						blue = chroma;
						break;
					case 5:
						red = chroma;
						green = m;
						blue = mid2;
						break;
				}
			}

			// Convert.ToByte rounds to the nearest whole number and throws OverflowException for
			// results outside 0..255.
			return new ColorRGB
							{
								R = System.Convert.ToByte(red * 255.0f),
								G = System.Convert.ToByte(green * 255.0f),
								B = System.Convert.ToByte(blue * 255.0f),
								A = System.Convert.ToByte(A * 255),
							};
		}

		public float H
		{
			get
			{
				// GetHue returns degrees from 0 to 360; dividing maps them to 0..1 to match
				// FromHSL.
				return ((Color) this).GetHue() / 360.0f;
			}
		}

		public float S
		{
			get { return ((Color) this).GetSaturation(); }
		}

		public float L
		{
			get { return ((Color) this).GetBrightness(); }
		}

		public byte R;
		public byte G;
		public byte B;
		public byte A;
	}
}
