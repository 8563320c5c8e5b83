using System;
using Autodesk.Revit.DB;

namespace ValdaTo.Revit.UnitUtilities
{
    /// <summary>
    /// Conversions between Revit's internal units and a given unit, through UnitUtils.
    /// </summary>
    public static class MyUnit
    {
        public static double CovertFromAPI(ForgeTypeId unit, double value)
        {
            return UnitUtils.ConvertFromInternalUnits(value, unit);
        }

        public static double CovertToAPI(double value, ForgeTypeId unit)
        {
            return UnitUtils.ConvertToInternalUnits(value, unit);
        }

        /// <summary>
        /// The internal value in the document's unit for the spec, rounded to that format's
        /// Accuracy.
        /// </summary>
        public static double ConvertFromApiWithRounding(double value, ForgeTypeId spec, Document doc)
        {
            FormatOptions formatOptions = doc.GetUnits().GetFormatOptions(spec);
            double converted = CovertFromAPI(formatOptions.GetUnitTypeId(), value);
            return Math.Round(converted / formatOptions.Accuracy) * formatOptions.Accuracy;
        }

        /// <summary>
        /// Whether the spec is measured in units.
        /// </summary>
        public static bool HasDisplayUnitType(ForgeTypeId spec)
        {
            return UnitUtils.IsMeasurableSpec(spec);
        }
    }
}
