/*
 * Pairs a Revit family symbol with power and length values, and renders all three as one
 * semicolon-separated key=value string.
 */
using Autodesk.Revit.DB;

namespace ValdaTo.Revit.Extentions.Calculate.Heating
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
        public override string ToString()
        {
            // Reads symbol.Id, so symbol must be non-null; the doubles use the current culture's
            // default number format.
            return "symbolId=" + symbol.Id.ToString() + ";Power=" + Power.ToString() + ";Length=" + Length.ToString();
        }
    }
}
