/*
 * Translates the three legacy enums into Revit ForgeTypeId values, with one switch per enum. Each
 * named member maps to one fixed UnitTypeId, SpecTypeId or GroupTypeId. The INVALID, Invalid and
 * DUT_UNDEFINED members and any integer cast outside the enum fall to default and return a new
 * empty ForgeTypeId instead of throwing. Callers can test the result with Empty() to tell "no
 * mapping" apart from a real id.
 */
using Autodesk.Revit.DB;

namespace ValdaTo.Revit.UnitUtilities.Enums
{
    /// <summary>
    /// Maps the legacy names to Revit's ids; the invalid and undefined members give an empty id.
    /// </summary>
    public static class UnitsAcExtensionMethods
    {
        public static ForgeTypeId DisplayUnitTypeAcToRevit(this DisplayUnitTypeAc displayUnitType)
        {
            // Every named member except DUT_UNDEFINED has a case. A member added to the enum
            // without a case here would quietly give an empty id.
            switch (displayUnitType)
            {
                case DisplayUnitTypeAc.DUT_MILLIMETERS: return UnitTypeId.Millimeters;
                case DisplayUnitTypeAc.DUT_METERS: return UnitTypeId.Meters;
                // The legacy decimal-inch name becomes plain Inches: only the unit carries over,
                // not the decimal display format.
                case DisplayUnitTypeAc.DUT_DECIMAL_INCHES: return UnitTypeId.Inches;
                case DisplayUnitTypeAc.DUT_SQUARE_METERS: return UnitTypeId.SquareMeters;
                case DisplayUnitTypeAc.DUT_CUBIC_METERS: return UnitTypeId.CubicMeters;
                // The degrees-and-minutes name keeps its own DegreesMinutes unit rather than
                // falling back to Degrees.
                case DisplayUnitTypeAc.DUT_DEGREES_AND_MINUTES: return UnitTypeId.DegreesMinutes;
                case DisplayUnitTypeAc.DUT_CELSIUS: return UnitTypeId.Celsius;
                case DisplayUnitTypeAc.DUT_KILOGRAMS_MASS: return UnitTypeId.Kilograms;
                case DisplayUnitTypeAc.DUT_WATTS: return UnitTypeId.Watts;
                case DisplayUnitTypeAc.DUT_KILOWATT_HOURS: return UnitTypeId.KilowattHours;
                case DisplayUnitTypeAc.DUT_WATTS_PER_SQUARE_METER: return UnitTypeId.WattsPerSquareMeter;
                case DisplayUnitTypeAc.DUT_PASCALS: return UnitTypeId.Pascals;
                case DisplayUnitTypeAc.DUT_LITERS_PER_SECOND: return UnitTypeId.LitersPerSecond;
                case DisplayUnitTypeAc.DUT_CUBIC_METERS_PER_HOUR: return UnitTypeId.CubicMetersPerHour;
                case DisplayUnitTypeAc.DUT_METERS_PER_SECOND: return UnitTypeId.MetersPerSecond;
                case DisplayUnitTypeAc.DUT_KILOGRAMS_PER_CUBIC_METER: return UnitTypeId.KilogramsPerCubicMeter;
                case DisplayUnitTypeAc.DUT_KILONEWTONS_PER_CUBIC_METER: return UnitTypeId.KilonewtonsPerCubicMeter;
                case DisplayUnitTypeAc.DUT_LITERS_PER_SECOND_SQUARE_METER: return UnitTypeId.LitersPerSecondSquareMeter;
                // Each call builds a fresh empty id, so DUT_UNDEFINED and any out-of-range value
                // give equal but separate empty results.
                default: return new ForgeTypeId();
            }
        }

        /// <summary>
        /// Every member but Invalid has a case, so only Invalid and out-of-range casts give the
        /// empty id. The HVAC names map to Revit's AirFlow and HvacVelocity specs.
        /// </summary>
        public static ForgeTypeId ParameterTypeAcToRevit(this ParameterTypeAc parameterType)
        {
            switch (parameterType)
            {
                case ParameterTypeAc.Length: return SpecTypeId.Length;
                case ParameterTypeAc.Area: return SpecTypeId.Area;
                case ParameterTypeAc.Volume: return SpecTypeId.Volume;
                case ParameterTypeAc.Angle: return SpecTypeId.Angle;
                case ParameterTypeAc.PipingPressure: return SpecTypeId.PipingPressure;
                case ParameterTypeAc.HVACAirflow: return SpecTypeId.AirFlow;
                case ParameterTypeAc.HVACVelocity: return SpecTypeId.HvacVelocity;
                default: return new ForgeTypeId();
            }
        }

        /// <summary>
        /// Each of the four named groups has a case; INVALID reaches default, and its empty id
        /// stands for no group.
        /// </summary>
        public static ForgeTypeId BuiltInGroupAcToRevit(this BuiltInParameterGroupAc group)
        {
            switch (group)
            {
                case BuiltInParameterGroupAc.PG_GEOMETRY: return GroupTypeId.Geometry;
                case BuiltInParameterGroupAc.PG_DATA: return GroupTypeId.Data;
                case BuiltInParameterGroupAc.PG_IDENTITY_DATA: return GroupTypeId.IdentityData;
                case BuiltInParameterGroupAc.PG_CONSTRAINTS: return GroupTypeId.Constraints;
                default: return new ForgeTypeId();
            }
        }
    }
}
