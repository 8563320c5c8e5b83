/*
 * These tests check extension methods that convert numbers between Revit's internal units (feet,
 * square feet, cubic feet per second, kelvin) and the units chosen in a document, in a parameter
 * or by the method's own name. The Document-based conversions read the document's format options
 * each time they run, so a change to those options changes the next result. Further tests check
 * how feet-and-inch text is split and cleaned, how legacy type and group names map to ForgeTypeId
 * values, and how specs and units are described in text.
 */
using Autodesk.Revit.DB;
using ValdaTo.Revit.UnitUtilities;
using ValdaTo.Revit.UnitUtilities.HelperUtilities;
using Xunit;

namespace Tests
{
    public class UnitsTests
    {
        [Fact]
        public void Document_Conversions_FollowTheDocumentsUnits()
        {
            var doc = new Document();

            // A fresh document measures length in millimetres, so 1 ft gives 304.8; the last
            // argument, 9, is the number of decimal places Assert.Equal compares.
            Assert.Equal(304.8, 1.0.Document_Length_DUT_FromApi(doc), 9);
            Assert.Equal(1, 304.8.Document_Length_DUT_ToApi(doc), 9);
            Assert.Equal(0.09290304, 1.0.Document_Area_DUT_FromApi(doc), 9);
            Assert.Equal(1, 0.09290304.Document_Area_DUT_ToApi(doc), 9);
            // By default airflow in the document is litres per second: one cubic foot per second
            // is 28.316846592 L/s.
            Assert.Equal(28.316846592, 1.0.Document_UT_HVAC_Airflow_FromApi(doc), 9);
            Assert.Equal(1, 28.316846592.Document_UT_HVAC_Airflow_DUT_ToApi(doc), 9);
            // The extra argument rounds the result to that many decimal places, so 304.8 becomes
            // 305.
            Assert.Equal(305, 1.0.Document_Length_DUT_FromApi(doc, 0));

            // These calls change the units in place, and the assertions below show the new units
            // being used straight away.
            doc.GetUnits().SetFormatOptions(SpecTypeId.Length, new FormatOptions(UnitTypeId.Meters));
            doc.GetUnits().SetFormatOptions(SpecTypeId.AirFlow, new FormatOptions(UnitTypeId.CubicMetersPerHour));

            Assert.Equal(0.3048, 1.0.Document_Length_DUT_FromApi(doc), 9);
            Assert.Equal(1, 0.3048.Document_Length_DUT_ToApi(doc), 9);
            // 0.028316846592 m³ per second times 3600 gives 101.9406477312 m³/h.
            Assert.Equal(101.9406477312, 1.0.Document_UT_HVAC_Airflow_FromApi(doc), 9);
        }

        [Fact]
        public void Document_Length_DUT_FromApiWithRounding_RoundsToTheFormatsAccuracy()
        {
            var doc = new Document();
            // An accuracy of 5 mm rounds to the nearest multiple of 5, so 304.8 mm gives 305.
            doc.GetUnits().SetFormatOptions(SpecTypeId.Length, new FormatOptions(UnitTypeId.Millimeters) { Accuracy = 5 });

            Assert.Equal(305, 1.0.Document_Length_DUT_FromApiWithRounding(doc), 9);
        }

        [Fact]
        public void FixedUnits_ConvertWithFactorAndOffset()
        {
            Assert.Equal(304.8, 1.0.DUT_MILLIMETERS_FromApi(), 9);
            Assert.Equal(1, 304.8.DUT_MILLIMETERS_ToApi(), 9);
            // Temperature uses an offset as well as a factor: 293.15 K minus 273.15 is 20 °C.
            Assert.Equal(20, 293.15.DUT_CELSIUS_FromApi(), 9);
            Assert.Equal(293.15, 20.0.DUT_CELSIUS_ToApi(), 9);
        }

        [Fact]
        public void ParameterConversions_GoThroughTheParametersUnit()
        {
            // These conversions take the unit from the Parameter, not from a document: 1.5 m gives
            // 1500 mm.
            var inMeters = new Parameter(UnitTypeId.Meters);

            Assert.Equal(1500, 1.5.Parameter_Dut_To_DUT_MILLIMETERS(inMeters), 9);
            Assert.Equal(100, 100.0.DUT_PASCALS_To_Parameter_Dut(new Parameter(UnitTypeId.Pascals)), 9);
            // 1000 L/s is 1 m³/s, which is 3600 m³/h in the parameter's unit.
            Assert.Equal(3600, 1000.0.DUT_LITERS_PER_SECOND_To_Parameter_Dut(new Parameter(UnitTypeId.CubicMetersPerHour)), 9);
            // A parameter with an empty unit id gives 0 rather than an exception.
            Assert.Equal(0, 1.5.Parameter_Dut_To_DUT_MILLIMETERS(new Parameter(new ForgeTypeId())));
        }

        [Fact]
        public void UnitsHelperUtils_SplitsAndCleansFeetInchText()
        {
            // The inch fraction is not kept: "2 1/2" gives "2" here, while "3 1/2" below gives
            // "4", which matches rounding a half to the even whole number.
            Assert.Equal("1'", "1' 2 1/2\"".GetFeetsPartFromFeetFractionalInches());
            Assert.Equal("2\"", "1' 2 1/2\"".GetInchesPartFromFeetFractionalInches());
            // A hyphen between feet and inches, with or without spaces, splits the text the same
            // way.
            Assert.Equal("5'", "5'-3\"".GetFeetsPartFromFeetFractionalInches());
            Assert.Equal("3\"", "5'-3\"".GetInchesPartFromFeetFractionalInches());
            Assert.Equal("4\"", "5' - 3 1/2\"".GetInchesPartFromFeetFractionalInches());
            // Text with no feet mark gives "0'" for feet and also "0\"" for inches.
            Assert.Equal("0'", "12\"".GetFeetsPartFromFeetFractionalInches());
            Assert.Equal("0\"", "12\"".GetInchesPartFromFeetFractionalInches());
            // The mark is stripped and the rest read as a whole number, and "1.5", which is not
            // one, gives 0.
            Assert.Equal(12, UnitsHelperUtils.RemoveInchFeetSymbol("12\""));
            Assert.Equal(0, UnitsHelperUtils.RemoveInchFeetSymbol("1.5"));
        }

        [Fact]
        public void ParamTypeToSpecTypeId_MapsLegacyNames()
        {
            Assert.Equal(UnitTypeId.Millimeters, ParamTypeToSpecTypeId.GetForgeIdObject("DUT_MILLIMETERS"));
            // Legacy unit names match with or without the underscore, and spec names match
            // whatever their letter case.
            Assert.Equal(UnitTypeId.Millimeters, ParamTypeToSpecTypeId.GetForgeIdObject("DUTMILLIMETERS"));
            Assert.Equal(SpecTypeId.Length, ParamTypeToSpecTypeId.GetForgeIdObject("Length"));
            Assert.Equal(SpecTypeId.String.Text, ParamTypeToSpecTypeId.GetForgeIdObject("text"));
            // "INVALID" maps to an empty id, but any other unknown name is passed through as the
            // TypeId.
            Assert.True(ParamTypeToSpecTypeId.GetForgeIdObject("INVALID").Empty());
            Assert.Equal("NoSuchType", ParamTypeToSpecTypeId.GetForgeIdObject("NoSuchType").TypeId);
            Assert.Equal(GroupTypeId.Geometry, ParamTypeToSpecTypeId.GetGroupForgeIdObject("PG_GEOMETRY"));
            // Group names match both in upper case and in mixed case after the "PG_" prefix.
            Assert.Equal(GroupTypeId.IdentityData, ParamTypeToSpecTypeId.GetGroupForgeIdObject("PG_IdentityData"));
            Assert.True(ParamTypeToSpecTypeId.GetGroupForgeIdObject("INVALID").Empty());
        }

        [Fact]
        public void TypeCatalogUtils_DescribesSpecAndUnit()
        {
            Assert.Equal("LENGTH", TypeCatalogUtils.ParameterTypeDescription(new Definition(SpecTypeId.Length)));
            // A spec without a numeric description of its own, such as text, is described as
            // "OTHER".
            Assert.Equal("OTHER", TypeCatalogUtils.ParameterTypeDescription(new Definition(SpecTypeId.String.Text)));
            Assert.Equal("MILLIMETERS", TypeCatalogUtils.ParameterUnitsDescription(new FamilyParameter(UnitTypeId.Millimeters)));
            // A parameter with an empty unit id gets null, not an empty string.
            Assert.Null(TypeCatalogUtils.ParameterUnitsDescription(new FamilyParameter(new ForgeTypeId())));
        }
    }
}
