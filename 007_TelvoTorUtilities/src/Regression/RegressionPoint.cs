/*
 * Stores one X/Y sample pair in mutable public fields.
 */
namespace TelvoTor.Utilities.Regression
{
	public class RegressionPoint
	{
		public double X;
		public double Y;

		public RegressionPoint(double x, double y)
		{
			X = x;
			Y = y;
		}

		/// <summary>
		/// Leaves X and Y at zero.
		/// </summary>
		public RegressionPoint() { }
	}
}
