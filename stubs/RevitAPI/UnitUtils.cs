// Stand-in for Revit's UnitUtils (RevitAPI.dll), which can't be had off a Revit machine. Converts
// between Revit's internal units (feet and their squares and cubes, radians, kelvin, kilograms,
// seconds, and the units made of them) and the units of UnitTypeId, with their true factors.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Any unit id missing from the table below, or null, throws ArgumentException in this stub,
    /// whereas Revit's UnitUtils converts all of its own units.
    /// </summary>
    public static class UnitUtils
    {
        private const double Foot = 0.3048;

        /// <summary>
        /// A unit's value is the internal value times the factor, plus the offset.
        /// </summary>
        private static readonly Dictionary<ForgeTypeId, (double Factor, double Offset)> Units = new Dictionary<ForgeTypeId, (double, double)>
        {
            { UnitTypeId.Millimeters, (Foot * 1000, 0) },
            { UnitTypeId.Meters, (Foot, 0) },
            { UnitTypeId.Inches, (12, 0) },
            { UnitTypeId.SquareMeters, (Foot * Foot, 0) },
            { UnitTypeId.CubicMeters, (Foot * Foot * Foot, 0) },
            { UnitTypeId.Degrees, (180 / Math.PI, 0) },
            { UnitTypeId.DegreesMinutes, (180 / Math.PI, 0) },
            { UnitTypeId.Celsius, (1, -273.15) },
            { UnitTypeId.Kilograms, (1, 0) },
            { UnitTypeId.Watts, (Foot * Foot, 0) },
            { UnitTypeId.KilowattHours, (Foot * Foot / 3600000, 0) },
            { UnitTypeId.WattsPerSquareMeter, (1, 0) },
            { UnitTypeId.Pascals, (1 / Foot, 0) },
            { UnitTypeId.LitersPerSecond, (Foot * Foot * Foot * 1000, 0) },
            { UnitTypeId.CubicMetersPerHour, (Foot * Foot * Foot * 3600, 0) },
            { UnitTypeId.MetersPerSecond, (Foot, 0) },
            { UnitTypeId.KilogramsPerCubicMeter, (1 / (Foot * Foot * Foot), 0) },
            { UnitTypeId.KilonewtonsPerCubicMeter, (1 / (Foot * Foot) / 1000, 0) },
            { UnitTypeId.LitersPerSecondSquareMeter, (Foot * 1000, 0) },
        };

        /// <summary>
        /// Only these seven specs count as measurable in this stub, so IsMeasurableSpec gives
        /// false, and GetTypeCatalogStringForSpec throws, for other specs that Revit measures.
        /// </summary>
        private static readonly ForgeTypeId[] MeasurableSpecs =
        {
            SpecTypeId.Length, SpecTypeId.Area, SpecTypeId.Volume, SpecTypeId.Angle,
            SpecTypeId.PipingPressure, SpecTypeId.AirFlow, SpecTypeId.HvacVelocity,
        };

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId)
        {
            var unit = GetUnit(unitTypeId);
            return value * unit.Factor + unit.Offset;
        }

        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId)
        {
            var unit = GetUnit(unitTypeId);
            return (value - unit.Offset) / unit.Factor;
        }

        public static bool IsMeasurableSpec(ForgeTypeId specTypeId)
        {
            if (specTypeId == null)
                throw new ArgumentNullException(nameof(specTypeId));
            return MeasurableSpecs.Contains(specTypeId);
        }

        public static string GetTypeCatalogStringForSpec(ForgeTypeId specTypeId)
        {
            if (!IsMeasurableSpec(specTypeId))
                throw new ArgumentException("Not a measurable spec: " + specTypeId.TypeId);
            return CatalogName(specTypeId);
        }

        public static string GetTypeCatalogStringForUnit(ForgeTypeId unitTypeId)
        {
            GetUnit(unitTypeId);
            return CatalogName(unitTypeId);
        }

        private static string CatalogName(ForgeTypeId id) => id.TypeId.Substring(id.TypeId.IndexOf(':') + 1);

        private static (double Factor, double Offset) GetUnit(ForgeTypeId unitTypeId)
        {
            if (unitTypeId == null || !Units.TryGetValue(unitTypeId, out var unit))
                throw new ArgumentException("Not a unit: " + unitTypeId?.TypeId);
            return unit;
        }
    }
}
