/*
 * Names the legacy display units that DisplayUnitTypeAcToRevit turns into UnitTypeId values; each
 * named member has its own mapping.
 */
namespace ValdaTo.Revit.UnitUtilities.Enums
{
    /// <summary>
    /// Legacy display unit names; DUT_UNDEFINED maps to no unit.
    /// </summary>
    public enum DisplayUnitTypeAc
    {
        /// <summary>
        /// As the first member it is the value 0, so an unset field of this type reads as undefined
        /// and maps to an empty id.
        /// </summary>
        DUT_UNDEFINED,
        DUT_MILLIMETERS,
        DUT_METERS,
        DUT_DECIMAL_INCHES,
        DUT_SQUARE_METERS,
        DUT_CUBIC_METERS,
        DUT_DEGREES_AND_MINUTES,
        DUT_CELSIUS,
        DUT_KILOGRAMS_MASS,
        DUT_WATTS,
        DUT_KILOWATT_HOURS,
        DUT_WATTS_PER_SQUARE_METER,
        DUT_PASCALS,
        DUT_LITERS_PER_SECOND,
        DUT_CUBIC_METERS_PER_HOUR,
        DUT_METERS_PER_SECOND,
        DUT_KILOGRAMS_PER_CUBIC_METER,
        DUT_KILONEWTONS_PER_CUBIC_METER,
        DUT_LITERS_PER_SECOND_SQUARE_METER,
    }
}
