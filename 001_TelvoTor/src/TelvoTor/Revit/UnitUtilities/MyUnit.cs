using System;
using System.Globalization;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.UnitUtilities
{
    /// <summary>Lengths as the document shows them: Revit keeps feet, the user sees the document's length unit.</summary>
    public static class MyUnit
    {
        /// <summary>The length in the document's unit as text: 3' - 4 1/2" for feet and fractional inches.</summary>
        public static string ConvertLengthFromApiToVisibleStringValue(double length, Document document, bool withUnitSymbol = true)
        {
            var unit = document.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
            if (unit == UnitTypeId.FeetFractionalInches || unit == UnitTypeId.FractionalInches)
            {
                var sixteenths = (long)Math.Round(Math.Abs(length) * 12 * 16);
                var feet = unit == UnitTypeId.FeetFractionalInches ? sixteenths / (12 * 16) : 0;
                var inches = (sixteenths - feet * 12 * 16) / 16;
                var fraction = sixteenths % 16;
                var divisor = 16;
                while (fraction != 0 && fraction % 2 == 0)
                {
                    fraction /= 2;
                    divisor /= 2;
                }

                var inchText = inches + (fraction == 0 ? "" : " " + fraction + "/" + divisor) + "\"";
                return (length < 0 ? "-" : "") + (unit == UnitTypeId.FeetFractionalInches ? feet + "' - " + inchText : inchText);
            }

            var value = UnitUtils.ConvertFromInternalUnits(length, unit).ToString("0.###", CultureInfo.InvariantCulture);
            return withUnitSymbol ? value + " " + Symbol(unit) : value;
        }

        private static string Symbol(ForgeTypeId unit)
        {
            return unit == UnitTypeId.Millimeters ? "mm" : unit == UnitTypeId.Centimeters ? "cm" : unit == UnitTypeId.Meters ? "m" : unit == UnitTypeId.Inches ? "\"" : "'";
        }
    }

    public static class UnitsToApiConversionExtensionMethods
    {
        /// <summary>A value in the unit the document shows for the parameter, in Revit's own units.</summary>
        public static double Parameter_DUT_ToApi(double value, Parameter parameter)
        {
            if (parameter.Definition.GetDataType() != SpecTypeId.Length)
            {
                return value;
            }

            var unit = parameter.Element.Document.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
            return UnitUtils.ConvertToInternalUnits(value, unit);
        }

        /// <summary>A length in Revit's feet in the document's length unit, rounded to the digits unless they are negative.</summary>
        public static double Document_Length_DUT_FromApi(this double length, Document document, int digits)
        {
            var unit = document.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId();
            var value = UnitUtils.ConvertFromInternalUnits(length, unit);
            return digits < 0 ? value : Math.Round(value, digits);
        }
    }
}
