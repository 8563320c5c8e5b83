/*
 * Splits feet-and-fractional-inch text into feet and whole-inch parts and strips foot and inch
 * marks to read integers. It also resolves parameter type and group names to Revit ForgeTypeId
 * values and reads type catalog strings for parameters. Name lookups go through static per-name
 * caches. On a cache miss they try a project enum mapping first, then a reflection search of
 * loaded assemblies for a matching static property, then build an id from the name. Exceptions in
 * parsing and lookups are swallowed and give defaults such as "0'", 0, "OTHER" or null.
 */
using Autodesk.Revit.DB;
using ValdaTo.Revit.UnitUtilities.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ValdaTo.Revit.UnitUtilities.HelperUtilities
{
    /// <summary>
    /// Extension and static helpers for imperial length text; none of them throw on unparsable
    /// numbers.
    /// </summary>
    public static class UnitsHelperUtils
    {
        /// <summary>
        /// converts something 1' 2 1/2" to  1'
        /// </summary>
        public static string GetFeetsPartFromFeetFractionalInches(this string value)
        {
            // Default when the text does not split into exactly two pieces, meaning no apostrophe
            // or more than one. For example "" or "14\"" gives "0'", while "1' 2 1/2\"" splits
            // into "1" and " 2 1/2\"" and gives "1'".
            string r = "0'";
            string[] arr = value.Split('\'');
            if (arr.Length == 2)
            {
                r = arr[0].Trim() + "'";
            }
            return r;
        }
        /// <summary>
        /// converts something 1' 2 1/2" to 2 1/2"
        /// </summary>
        public static string GetInchesPartFromFeetFractionalInches(this string value)
        {
            // Same two-piece rule as the feet part: without exactly one apostrophe the result is
            // "0\"".
            string r = "0\"";
            string[] arr = value.Split('\'');
            if (arr.Length == 2)
            {
                // Removes the dash used in forms like 1'-2" or 1' - 2", then trims. Text without a
                // slash is returned as it stands.
                r = arr[1].Replace("-", "").Trim();
                if (r.Contains("/"))
                {
                    // Whole inches are the first space-separated token with a quote appended, so
                    // "2 1/2\"" first becomes "2\"". That stays the result if any of the three
                    // numbers fails to parse.
                    string[] inchesArr = r.Split(' ');
                    r = inchesArr[0].Trim()+"\"";
                    if(inchesArr.Length == 2)
                    {
                        string[] arr2 = inchesArr[1].Split('/');
                        double value1 = 0, value2 = 0, value3 = 0;
                        // Slashes and quotes are stripped before parsing, so the token "1/2\""
                        // splits into "1" and "2\"" and parses as numerator 1 and denominator 2.
                        if(double.TryParse(inchesArr[0].Trim(), out value1) && double.TryParse(arr2[0].Replace("/", "").Replace("\"", "").Trim(),out value2) && double.TryParse(arr2[1].Replace("/", "").Replace("\"", "").Trim(), out value3))
                        {
                            value1 = value1 + value2 / value3;
                            // Math.Round's default rounds halves to even: 2 + 1/2 = 2.5 gives 2",
                            // while 3 1/2 gives 4" and 2 3/4 gives 3".
                            value1 = Math.Round(value1);
                            r = String.Format("{0}\"",(int)value1);
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// gets string that is a number and returns it as int 
        /// </summary>
        /// <param name="value">number that can have apostrofs and quotes at the end</param>
        public static int RemoveInchFeetSymbol(object value)
        {
            // The catch also turns a null value, whose ToString call throws, into the 0 result.
            try
            {
                string val = value.ToString().Replace("'", "").Replace("\"", "").Trim();
                int number = 0;
                // Only a plain integer survives. "12\"" gives 12, but "2.5'" gives 0, and so does
                // "1' 2\"", which becomes "1 2".
                if (int.TryParse(val, out number))
                {
                    return number;
                }
            }
            catch (Exception)
            {

            }
            return 0;
        }
    }




    /// <summary>
    /// Each public lookup checks its cache, resolves on a miss, and stores the result under the
    /// name it was given.
    /// </summary>
    public class ParamTypeToSpecTypeId
    {
        /// <summary>
        /// Keys use the default case-sensitive comparer, so "length" and "Length" are resolved and
        /// stored separately. Empty ids are cached like any other result.
        /// </summary>
        private static Dictionary<string, ForgeTypeId> _specTypes = new Dictionary<string, ForgeTypeId>();
        private  static Dictionary<string, ForgeTypeId> _groupTypes = new Dictionary<string, ForgeTypeId>();

        public static ForgeTypeId GetGroupForgeIdObject(string paramTypeName)
        {
            if (_groupTypes.ContainsKey(paramTypeName))
            {
                return _groupTypes[paramTypeName];
            }
            else
            {
                ForgeTypeId id = GetGroupId(paramTypeName);
                // Results stay for the lifetime of the static fields, so a name is resolved at
                // most once while they live.
                _groupTypes.Add(paramTypeName, id);
                return id;
            }
        }


        private static ForgeTypeId GetGroupId(string paramTypeName)
        {
            // Any name containing INVALID or UNDEFINED, in any letter case, maps to an empty id
            // without further lookups.
            if(paramTypeName.ToUpper().Contains("INVALID") || paramTypeName.ToUpper().Contains("UNDEFINED"))
            {
                return new ForgeTypeId();
            }

            // first we try the group BuiltInParameterGroupAc with names
            try
            {
                BuiltInParameterGroupAc gr = BuiltInParameterGroupAc.INVALID;
                // Case-insensitive enum parse. The mapped id is used only when it is non-null and
                // non-empty; otherwise the reflection search runs.
                if (Enum.TryParse(paramTypeName, true, out gr))
                {
                    ForgeTypeId id = UnitsAcExtensionMethods.BuiltInGroupAcToRevit(gr);
                    if (id != null && !id.Empty())
                    {
                        return id;
                    }
                }
            }
            catch (Exception )
            {

            }

            // if case the name starts with PG_ we remove this prefix because the enums are not using it 
            // an the _ as well bc of the same reason

            string groupName = paramTypeName.Replace("PG_", "").Replace("_", "");

            // here we try all loaded domains to see if we can fing any type with that name 
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // The stripped name is used here, so "PG_IDENTITY_DATA" becomes "IDENTITYDATA" and
                // matches an IdentityData property, because the lookup ignores case.
                Type spec = assembly.GetType("Autodesk.Revit.DB.GroupTypeId");
                if (spec != null && spec.GetProperty(groupName, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase) != null)
                {
                    // A matching property whose value is not a ForgeTypeId gives an id built from
                    // the unstripped name.
                    return spec.GetProperty(groupName, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase).GetValue(null, null) as ForgeTypeId ?? new ForgeTypeId(paramTypeName);
                }
            }
            // With no matching property the id is built from the stripped name, so "PG_FOO" gives
            // "FOO".
            return new ForgeTypeId(groupName);
        }




        public static ForgeTypeId GetForgeIdObject(string paramTypeName)
        {
            if (_specTypes.ContainsKey(paramTypeName))
            {
                return _specTypes[paramTypeName];
            }
            else
            {
                ForgeTypeId value = GetObject(paramTypeName);
                _specTypes.Add(paramTypeName, value);
                
                return value;
            }
        }

        private static ForgeTypeId GetObject(string paramTypeName)
        {
            // Only an exact INVALID, in any case, is rejected here, unlike the group lookup, which
            // rejects any name containing it. UNDEFINED is still matched anywhere in the name.
            if(paramTypeName.ToUpper()=="INVALID" || paramTypeName.ToUpper().Contains("UNDEFINED"))
            {
                return new ForgeTypeId();
            }

            if (paramTypeName.StartsWith("DUT"))
            {
               
                    try
                    {

                        string displayUnit = paramTypeName;
                        if (!paramTypeName.StartsWith("DUT_"))
                        {
                            // "DUTMILLIMETERS" gains the underscore after the prefix and becomes
                            // "DUT_MILLIMETERS" before the enum parse. A failed parse falls
                            // through to the parameter type and reflection steps.
                            displayUnit = displayUnit.Insert(3, "_");
                        }
                        
                        DisplayUnitTypeAc dut = DisplayUnitTypeAc.DUT_UNDEFINED;

                        if (Enum.TryParse(displayUnit, true, out dut))
                        {
                            ForgeTypeId id = UnitsAcExtensionMethods.DisplayUnitTypeAcToRevit(dut);
                            if (id != null && !id.Empty())
                            {
                                return id;
                            }
                        }
                    }
                    catch (Exception )
                    {

                    }
                
            }

            try
            {
                ParameterTypeAc pta = ParameterTypeAc.Invalid;
                // Enum.TryParse also accepts numeric strings, so a name like "5" parses to that
                // enum value.
                if (Enum.TryParse(paramTypeName, true, out pta))
                {
                    ForgeTypeId id = UnitsAcExtensionMethods.ParameterTypeAcToRevit(pta);
                    if (id != null && !id.Empty())
                    {
                        return id;
                    }
                }
            }
            catch (Exception)
            {

            }
            
            // The outer SpecTypeId is searched before its nested Boolean, Int, Reference and
            // String classes; "+" is reflection's nested-type separator. A name present in several
            // of them resolves to the first in this order.
            string[] specTypeNames = new string[] { "Autodesk.Revit.DB.SpecTypeId", "Autodesk.Revit.DB.SpecTypeId+Boolean", "Autodesk.Revit.DB.SpecTypeId+Int", "Autodesk.Revit.DB.SpecTypeId+Reference", "Autodesk.Revit.DB.SpecTypeId+String" };
            foreach (string specTypeName in specTypeNames)
            {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {

                    Type spec = assembly.GetType(specTypeName);
                    if (spec != null && spec.GetProperty(paramTypeName, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase) != null)
                    {
                        return spec.GetProperty(paramTypeName, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase).GetValue(null, null) as ForgeTypeId ?? new ForgeTypeId(paramTypeName);
                    }
                }

            }


            // Fallback keeps the name exactly as given, with no prefix or underscore changes.
            return new ForgeTypeId(paramTypeName);
        }

    }
    public class TypeCatalogUtils
    {

        /// <summary>
        /// return string value of the ParameterType  of the this FamilyParameter as a TypeCatalog string
        /// </summary>
        public static string ParameterTypeDescription(Definition parameterDefinition)
        {
            try
            {
                // The catalog string is requested only when MyUnit.HasDisplayUnitType accepts the
                // data type and the type is non-null and non-empty.
                if (MyUnit.HasDisplayUnitType(parameterDefinition.GetDataType()) && parameterDefinition.GetDataType() != null && !parameterDefinition.GetDataType().Empty())
                {
                    return UnitUtils.GetTypeCatalogStringForSpec(parameterDefinition.GetDataType());
                }
            }
            catch
            {

            }
            // "OTHER" covers both a rejected or empty data type and any exception from the calls
            // above.
            return "OTHER";


        }
        /// <summary>
        /// return string value of the DisplayUnitType of the this FamilyParameter as a TypeCatalog string
        /// </summary>
        public static string ParameterUnitsDescription(FamilyParameter fp)
        {
            try
            {
                if (fp.GetUnitTypeId() != null && !fp.GetUnitTypeId().Empty())
                {
                    return UnitUtils.GetTypeCatalogStringForUnit(fp.GetUnitTypeId());
                }
            }
            catch
            {

            }

            // Returns null rather than "OTHER" when the parameter has no unit id or a call throws,
            // so callers must check for null.
            return null;
        }



    }
}
