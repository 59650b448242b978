/*
 * Pairs a Revit family symbol with power and length values and renders all three as one
 * semicolon-separated text line.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        /// <summary>
        /// Reads symbol.Id, so the constructor must have received a non-null symbol before this is
        /// called.
        /// </summary>
        public override string ToString()
        {
            return $"symbolId={symbol.Id};Power={Power};Length={Length}";
        }

    }
}
