/*
 * Declares the three supported regression kinds: linear, logarithmic and power.
 */
namespace TelvoTor.Utilities.Regression
{
    public enum RegressionType {Linear, Logarithmic, Power}
}
