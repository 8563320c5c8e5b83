/*
 * Keeps process-wide string settings in named data slots of the current AppDomain, so every
 * component loaded into that domain reads the same values. SetValue stores a value and GetValue
 * returns its text or a default, and both swallow errors. InitAppDomain seeds the language, help
 * URL and the product and sub-product folder names that ApplicationData reads as overrides, while
 * most other methods wrap one fixed key each. Because values live in the domain, a getter returns
 * its default until some caller has run the matching setter.
 */
using System;
using Ac.Gui.Controls;
using Ac.ProgressBar;

namespace ValdaTo.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// specify if version is imperial or metric.  It will be imperail or metric
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsD77.LibraryPathFull", "");
        }


        /// <summary>
        /// specify the library path.  Domain specific
        /// </summary>
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsD77.LibraryPath", path);
            }
            catch
            { }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsD77.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("ValdaTo.Domain.LibraryPath", path);
            }
            catch
            { }
        }



        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("ValdaTo.Domain.LibraryPath", "");
            }
            catch
            { }

            return "";
        }






        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            { }

            return "";
        }

        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                // Slots are shared by the whole AppDomain; a later call with the same code
                // replaces the earlier value.
                currentDomain.SetData(code, value);
            }
            catch
            { }
        }

        /// <summary>
        /// A stored null counts as unset and yields the default, but a stored empty string is
        /// returned as empty. Non-string data is converted with ToString, so a stored 5 reads back
        /// as "5".
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;
                object oResult = currentDomain.GetData(code);
                if (oResult != null)
                {
                    return oResult.ToString();
                }
                else
                {
                    return defaulValue;
                }
            }
            catch
            { }

            return defaulValue;
        }

        /// <summary>
        /// SetValue swallows its own errors, so in practice only the Progress call can end the
        /// sequence early; if it throws, ActiveFunction is not reset to empty.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductD77, string ApplicationData_SubProductD77, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsD77.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsD77.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductD77", ApplicationData_ProductD77);
                SetValue("ApplicationData_SubProductD77", ApplicationData_SubProductD77);

                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsD77.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }

        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductD77, string ApplicationData_SubProductD77, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductD77, ApplicationData_SubProductD77, HelpURL);
            // The display name is set even when the base initialisation stopped partway, since
            // that overload catches its exceptions.
            SetComponentDisplayName(ComponentDisplayName);
        }


        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsD77.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsD77.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsD77.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsD77.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsD77.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            // Falls back to tools4revit when no component name has been set.
            return GetValue("PelreLiaRevitBidExtentionsD77.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsD77.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsD77.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsD77.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsD77.ProgramDataForlder", "");
        }


        /// <summary>
        /// Opens the help URL only when one is set; launch failures are swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl();
                if (!string.IsNullOrEmpty(url))
                {
                    HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception)
            {

            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsD77.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            { }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            { }

            return "";
        }


        /// <summary>
        /// Builds a per-component key from the value of the component's AppGuid parameter plus the
        /// suffix HelpUrl; for a value abc the key is abcHelpUrl. A missing parameter, a blank
        /// value, a blank stored URL or an exception all give an empty string.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                var guidParam = component.Parameters.Find(x => x.Key == "AppGuid");

                if (guidParam != null && !string.IsNullOrWhiteSpace(guidParam.Value))
                {
                    var result = ConfigAppDomain.GetValue(guidParam.Value + "HelpUrl", "");

                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
            }
            catch
            { }


            return string.Empty;
        }


        #region Desire Language

        /// <summary>
        /// The key fields are public and writable, so reassigning one makes later gets and sets use
        /// a different slot.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// A null, empty or whitespace code is stored as en, so this setter never stores a blank
        /// value.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }





        #endregion



        #region SmartDockVendorDomainValue
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }
        #endregion


        #region SmartDockVendorPanelNameDomainKey

        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        public static string GetPanelNameBySmartDock()
        {
            // Defaults to TOOLS 4 BIM when no panel name is stored.
            return ConfigAppDomain.GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }



        #endregion






    }

}
