// Stand-in for Revit's ForgeTypeId and its SpecTypeId, UnitTypeId and GroupTypeId catalogues
// (RevitAPI.dll), which can't be had off a Revit machine. The type ids are this stand-in's own:
// "spec:", "unit:" or "group:" before the name that a type catalog uses.
namespace Autodesk.Revit.DB
{
    public class ForgeTypeId
    {
        public ForgeTypeId() : this("")
        {
        }

        public ForgeTypeId(string typeId)
        {
            TypeId = typeId;
        }

        public string TypeId { get; }

        public bool Empty() => string.IsNullOrEmpty(TypeId);

        /// <summary>
        /// Equality here compares only the TypeId text. This stub defines no == operator, so ==
        /// compares references, whereas Revit's ForgeTypeId overloads == to compare ids.
        /// </summary>
        public override bool Equals(object obj) => obj is ForgeTypeId other && other.TypeId == TypeId;

        public override int GetHashCode() => (TypeId ?? "").GetHashCode();
    }

    public static class SpecTypeId
    {
        public static ForgeTypeId Length { get; } = new ForgeTypeId("spec:LENGTH");
        public static ForgeTypeId Area { get; } = new ForgeTypeId("spec:AREA");
        public static ForgeTypeId Volume { get; } = new ForgeTypeId("spec:VOLUME");
        public static ForgeTypeId Angle { get; } = new ForgeTypeId("spec:ANGLE");
        public static ForgeTypeId PipingPressure { get; } = new ForgeTypeId("spec:PIPING_PRESSURE");
        public static ForgeTypeId AirFlow { get; } = new ForgeTypeId("spec:HVAC_AIR_FLOW");
        public static ForgeTypeId HvacVelocity { get; } = new ForgeTypeId("spec:HVAC_VELOCITY");

        public static class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId("spec:TEXT");
        }
    }

    public static class UnitTypeId
    {
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("unit:MILLIMETERS");
        public static ForgeTypeId Meters { get; } = new ForgeTypeId("unit:METERS");
        public static ForgeTypeId Inches { get; } = new ForgeTypeId("unit:INCHES");
        public static ForgeTypeId SquareMeters { get; } = new ForgeTypeId("unit:SQUARE_METERS");
        public static ForgeTypeId CubicMeters { get; } = new ForgeTypeId("unit:CUBIC_METERS");
        public static ForgeTypeId Degrees { get; } = new ForgeTypeId("unit:DEGREES");
        public static ForgeTypeId DegreesMinutes { get; } = new ForgeTypeId("unit:DEGREES_AND_MINUTES");
        public static ForgeTypeId Celsius { get; } = new ForgeTypeId("unit:CELSIUS");
        public static ForgeTypeId Kilograms { get; } = new ForgeTypeId("unit:KILOGRAMS_MASS");
        public static ForgeTypeId Watts { get; } = new ForgeTypeId("unit:WATTS");
        public static ForgeTypeId KilowattHours { get; } = new ForgeTypeId("unit:KILOWATT_HOURS");
        public static ForgeTypeId WattsPerSquareMeter { get; } = new ForgeTypeId("unit:WATTS_PER_SQUARE_METER");
        public static ForgeTypeId Pascals { get; } = new ForgeTypeId("unit:PASCALS");
        public static ForgeTypeId LitersPerSecond { get; } = new ForgeTypeId("unit:LITERS_PER_SECOND");
        public static ForgeTypeId CubicMetersPerHour { get; } = new ForgeTypeId("unit:CUBIC_METERS_PER_HOUR");
        public static ForgeTypeId MetersPerSecond { get; } = new ForgeTypeId("unit:METERS_PER_SECOND");
        public static ForgeTypeId KilogramsPerCubicMeter { get; } = new ForgeTypeId("unit:KILOGRAMS_PER_CUBIC_METER");
        public static ForgeTypeId KilonewtonsPerCubicMeter { get; } = new ForgeTypeId("unit:KILONEWTONS_PER_CUBIC_METER");
        public static ForgeTypeId LitersPerSecondSquareMeter { get; } = new ForgeTypeId("unit:LITERS_PER_SECOND_SQUARE_METER");
    }

    public static class GroupTypeId
    {
        public static ForgeTypeId Geometry { get; } = new ForgeTypeId("group:GEOMETRY");
        public static ForgeTypeId Data { get; } = new ForgeTypeId("group:DATA");
        public static ForgeTypeId IdentityData { get; } = new ForgeTypeId("group:IDENTITY_DATA");
        public static ForgeTypeId Constraints { get; } = new ForgeTypeId("group:CONSTRAINTS");
    }
}
