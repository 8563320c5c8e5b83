using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace ValdaTo.Revit.UnitUtilities
{
    #region from api


    /// <summary>
    /// Conversion from API to DUT just extension method  
    /// </summary>
    public static class UnitsFromApiConversionExtensionMethods
    {

      

   

        /// <summary>
        /// conversion from API length in feets to a document length display unit custom presetning
        /// if roundTo parameter is -1 then its not rounded
        /// </summary>
        public static double Document_Length_DUT_FromApi(this double val, Document doc, int roundTo = -1)
        {
            // Reads the unit the document's length format options are currently set to, so the
            // same feet value gives different numbers in metric and imperial documents. For
            // example, 1 internal foot gives 304.8 when the document shows millimeters.
            double r = MyUnit.CovertFromAPI(doc.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId(), val);
            // A roundTo of -1 means no rounding. Any other value is passed to Math.Round as the
            // number of decimals, so a negative value other than -1 makes Math.Round throw.
            if (roundTo != -1)
                r = Math.Round(r, roundTo);
            return r;
        }

        /// <summary>
        /// conversion from feets to DUT with rounding
        /// </summary>
        public static double Document_Length_DUT_FromApiWithRounding(this double val, Document doc)
        {
            // Rounding is done by MyUnit.ConvertFromApiWithRounding against the document's length
            // settings, not by a fixed number of decimals as in Document_Length_DUT_FromApi.
            return MyUnit.ConvertFromApiWithRounding(val, SpecTypeId.Length, doc);
        }

        /// <summary>
        /// conversion from square feets to DUT
        /// </summary>
        public static double Document_Area_DUT_FromApi(this double val, Document doc, int roundTo = -1)
        {
            // The input is in square feet, and the result is in the document's area unit. For
            // example, 1 square foot is about 0.0929 when the document shows square meters.
            double r = MyUnit.CovertFromAPI(doc.GetUnits().GetFormatOptions(SpecTypeId.Area).GetUnitTypeId(), val);
            if (roundTo != -1)
                r = Math.Round(r, roundTo);
            return r;
        }
        /// <summary>
        /// The input is in the internal volume unit, and the result is in the unit the document
        /// sets for volume. No rounding is applied.
        /// </summary>
        public static double Document_Volume_DUT_FromApi(this double val, Document doc)
        {
            return MyUnit.CovertFromAPI(doc.GetUnits().GetFormatOptions(SpecTypeId.Volume).GetUnitTypeId(), val);
        }
        /// <summary>
        /// conversion from API pressure to Document Pressure defined Unit
        /// </summary>
        public static double Document_Pressure_DUT_FromApi(this double val, Document doc)
        {
            // Uses the document's piping pressure unit, not a general pressure spec, so the result
            // follows the piping settings only.
            return MyUnit.CovertFromAPI(doc.GetUnits().GetFormatOptions(SpecTypeId.PipingPressure).GetUnitTypeId(), val);
        }
        /// <summary>
        /// conversion from API airflow to Document Airflow defined unit
        /// </summary>
        public static double Document_UT_HVAC_Airflow_FromApi(this double val, Document doc)
        {
            // The result follows whatever airflow unit the document's format options set at call
            // time.
            return MyUnit.CovertFromAPI(doc.GetUnits().GetFormatOptions(SpecTypeId.AirFlow).GetUnitTypeId(), val);
        }
        

        /// <summary>
        /// conversion from parameter value to DUT Watts
        /// </summary>
        public static double Parameter_Dut_To_DUT_WATTS(this double val, Parameter p)
        {
            // The value is first taken back to internal units using the parameter's own unit, then
            // expressed in watts. This only makes sense when the parameter holds a power value.
            try
            {
                double conv = val.Parameter_DUT_ToApi(p);
                return MyUnit.CovertFromAPI(UnitTypeId.Watts, conv);
            }
            catch
            {

            }
            // Any failure in the conversion returns 0, so callers cannot tell a failed conversion
            // from a real zero.
            return 0;
        }

        /// <summary>
        /// liters per second from paramter value to DUT
        /// </summary>
        public static double Parameter_Dut_To_DUT_LITERS_PER_SECOND(this double val, Parameter p)
        {
            // Goes parameter unit to internal, then to liters per second. It assumes the parameter
            // holds a flow value.
            try
            {
                double conv = val.Parameter_DUT_ToApi(p);
                return MyUnit.CovertFromAPI(UnitTypeId.LitersPerSecond, conv);
            }
            catch
            {

            }
            // Returns 0 on any exception, the same as a true zero flow.
            return 0;
        }

        /// <summary>
        /// mm from paramter value to DUT
        /// </summary>
        public static double Parameter_Dut_To_DUT_MILLIMETERS(this double val, Parameter p)
        {
            // Goes parameter unit to internal, then to millimeters. It assumes the parameter holds
            // a length value.
            try
            {
                double conv = val.Parameter_DUT_ToApi(p);
                return MyUnit.CovertFromAPI(UnitTypeId.Millimeters, conv);
            }
            catch
            {

            }
            // Returns 0 on any exception, the same as a true zero length.
            return 0;
        }


        /// <summary>
        /// conversion from DUT that is pascals to paramter DUT
        /// </summary>
        public static double DUT_PASCALS_To_Parameter_Dut(this double val, Parameter p)
        {
            // Takes the input in pascals to internal pressure, then expresses that in the
            // parameter's unit.
            try
            {
                return val.DUT_PASCALS_ToApi().To_Parameter_Dut(p);
            }
            catch
            {

            }
            // Returns 0 on any exception.
            return 0;

        }



        /// <summary>
        /// conversion from DUT that is liters per second to paramter DUT
        /// </summary>
        public static double DUT_LITERS_PER_SECOND_To_Parameter_Dut(this double val, Parameter p)
        {
            // Takes the input in liters per second to internal flow, then expresses that in the
            // parameter's unit.
            try
            {
                return val.DUT_LITERS_PER_SECOND_ToApi().To_Parameter_Dut(p);
            }
            catch
            {

            }
            // Returns 0 on any exception.
            return 0;

        }
        /// <summary>
        /// Takes an internal value and gives the number as it appears in the parameter's own
        /// display unit.
        /// </summary>
        public static double To_Parameter_Dut(this double api, Parameter p)
        {
            return MyUnit.CovertFromAPI(p.GetUnitTypeId(), api);
        }


        public static double DUT_CUBIC_METERS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.CubicMeters, val);
        }
        /// <summary>
        /// conversion from API Celcius to DUT Celsius
        /// </summary>
        public static double DUT_CELSIUS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.Celsius, val);
        }
        /// <summary>
        /// conversion from API Liters_Per_Second to DUT
        /// </summary>
        public static double DUT_LITERS_PER_SECOND_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.LitersPerSecond, val);
        }
        public static double DUT_WATTS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.Watts, val);
        }
        public static double DUT_SQUARE_METERS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.SquareMeters, val);
        }
        public static double DUT_KILOWATT_HOURS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.KilowattHours, val);
        }
        /// <summary>
        /// Converts to degrees and minutes as a plain number. Internal angles are radians.
        /// </summary>
        public static double DUT_DEGREES_AND_MINUTES_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.DegreesMinutes, val);
        }
        public static double DUT_WATTS_PER_SQUARE_METER_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.WattsPerSquareMeter, val);
        }
        /// <summary>
        /// conversion from API Pascals to DUT Pascals
        /// </summary>
        public static double DUT_PASCALS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.Pascals, val);
        }
        public static double DUT_MILLIMETERS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.Millimeters, val);
        }

        /// <summary>
        /// conversion from API decimal Inches to DUT Decimal Inches
        /// </summary>
        public static double DUT_DECIMAL_INCHES_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.Inches, val);
        }
        public static double DUT_KILOGRAMS_MASS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.Kilograms, val);
        }
        /// <summary>
        /// conversion from API Meters to DUT Meters
        /// </summary>
        public static double DUT_METERS_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.Meters, val);
        }

        /// <summary>
        /// conversion from API KilogramsPerCubicMeter to DUT KilogramsPerCubicMeter
        /// </summary>

        public static double DUT_KILOGRAMS_PER_CUBIC_METER_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.KilogramsPerCubicMeter, val);
        }
        /// <summary>
        /// conversion KilonewtonsPerCubicMeter
        /// </summary>

        public static double DUT_KILONEWTONS_PER_CUBIC_METER_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.KilonewtonsPerCubicMeter, val);
        }
        /// <summary>
        /// Cubic meters per hour
        /// </summary>
        public static double DUT_CUBIC_METERS_PER_HOUR_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.CubicMetersPerHour, val);
        }
        /// <summary>
        /// Liters per second per square meter
        /// </summary>
        public static double DUT_LITERS_PER_SECOND_SQUARE_METER_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.LitersPerSecondSquareMeter, val);
        }

        /// <summary>
        /// Meters per second 
        /// </summary>
        public static double DUT_METERS_PER_SECOND_FromApi(this double val)
        {
            return MyUnit.CovertFromAPI(UnitTypeId.MetersPerSecond, val);
        }



    }

    #endregion



    #region to api


    /// <summary>
    /// Conversion to API from DUT , just extension method
    /// </summary>
    public static class UnitsToApiConversionExtensionMethods
    {
        /// <summary>
        /// This is the inverse of To_Parameter_Dut. A value typed in the parameter's unit becomes
        /// an internal value.
        /// </summary>
        public static double Parameter_DUT_ToApi(this double val,Parameter p)
        {
            return MyUnit.CovertToAPI(val, p.GetUnitTypeId());
        }
        /// <summary>
        /// Same as the parameter overload, but the unit comes from the given format options.
        /// </summary>
        public static double Parameter_DUT_ToApi(this double val, FormatOptions fo)
        {
            return MyUnit.CovertToAPI(val, fo.GetUnitTypeId());
        }

        /// <summary>
        /// conversion to length from document custom presetting unit of length
        /// </summary>
        public static double Document_Length_DUT_ToApi(this double val, Document doc)
        {
            // For example, 304.8 in a document that shows millimeters gives 1 internal foot.
            return MyUnit.CovertToAPI(val, doc.GetUnits().GetFormatOptions(SpecTypeId.Length).GetUnitTypeId());
        }
        /// <summary>
        /// conversion from Document angle unit to API radians
        /// </summary>
        public static double Document_Angle_DUT_ToApi(this double val, Document doc)
        {
            // The document's angle unit, such as degrees, becomes internal radians. For example,
            // 180 degrees gives about 3.1416.
            return MyUnit.CovertToAPI(val, doc.GetUnits().GetFormatOptions(SpecTypeId.Angle).GetUnitTypeId());
        }
        /// <summary>
        /// conversion from Document velocity to API velocity
        /// </summary>
        public static double Document_HVAC_Velocity_DUT_ToApi(this double val, Document doc)
        {
            return MyUnit.CovertToAPI(val, doc.GetUnits().GetFormatOptions(SpecTypeId.HvacVelocity).GetUnitTypeId());
        }

        /// <summary>
        /// conversion from Document Curstom presetting airflow unit to API airflow
        /// </summary>
        public static double Document_UT_HVAC_Airflow_DUT_ToApi(this double val, Document doc)
        {
            return MyUnit.CovertToAPI(val, doc.GetUnits().GetFormatOptions(SpecTypeId.AirFlow).GetUnitTypeId());
        }

        /// <summary>
        /// conversion to area from document custom presetting unit of area
        /// </summary>
        public static double Document_Area_DUT_ToApi(this double val, Document doc)
        {
            return MyUnit.CovertToAPI(val, doc.GetUnits().GetFormatOptions(SpecTypeId.Area).GetUnitTypeId());
        }

        /// <summary>
        /// conversion from DUT Celsius to API Celsius
        /// </summary>
        public static double DUT_CELSIUS_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.Celsius);
        }
        /// <summary>
        /// conversion from DUT Liter_Per_Second to API Liter_Per_Second
        /// </summary>
        public static double DUT_LITERS_PER_SECOND_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.LitersPerSecond);
        }
        /// <summary>
        /// conversion from DUT Watts to API
        /// </summary>

        public static double DUT_WATTS_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.Watts);
        }
        public static double DUT_SQUARE_METERS_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.SquareMeters);
        }
        public static double DUT_KILOWATT_HOURS_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.KilowattHours);
        }
        public static double DUT_DEGREES_AND_MINUTES_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.DegreesMinutes);
        }
        public static double DUT_WATTS_PER_SQUARE_METER_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.WattsPerSquareMeter);
        }
        /// <summary>
        /// conversion from DUT Pascals to API Pascals
        /// </summary>
        public static double DUT_PASCALS_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.Pascals);
        }
        public static double DUT_MILLIMETERS_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.Millimeters);
        }
        /// <summary>
        /// conversion from DUT Decimal Inches to API decimal Inches 
        /// </summary>
        public static double DUT_DECIMAL_INCHES_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.Inches);
        }
        /// <summary>
        /// conversion from DUT KilogramsMass to API KilogramsMass
        /// </summary>
        public static double DUT_KILOGRAMS_MASS_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.Kilograms);
        }
        /// <summary>
        /// conversion from DUT Meters to API Meters
        /// </summary>
        public static double DUT_METERS_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.Meters);
        }

        /// <summary>
        /// conversion from DUT KilogramsPerCubicMeter to API KilogramsPerCubicMeter
        /// </summary>
        public static double DUT_KILOGRAMS_PER_CUBIC_METER_ToApi(this double val)
        {
            return MyUnit.CovertToAPI(val, UnitTypeId.KilogramsPerCubicMeter);
        }
        



    }

    #endregion

}
