using System.Configuration;

namespace ValdaTo.Utilities.AppDomainUtils
{
    /// <summary>
    /// Reads and writes appSettings in the running executable's config file.
    /// </summary>
    public class AppSettings
    {
        public static string GetValue(string key, string defaultValue)
        {
            string retval = string.Empty;
            try
            {
                // A missing key gives defaultValue. If the read throws, the result is an empty
                // string, not the default.
                retval = System.Configuration.ConfigurationManager.AppSettings[key] ?? defaultValue;
            }
            catch
            { }

            return retval;
        }


        public static void SetValue(string key, string value)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                KeyValueConfigurationCollection settings = config.AppSettings.Settings;
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }

                // Saves only modified entries. RefreshSection drops the cached section so later
                // reads see the new value. Failures are swallowed.
                config.Save(ConfigurationSaveMode.Modified);


                ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
            }
            catch
            { }
        }
    }

}
