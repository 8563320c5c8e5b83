/*
 * Reads and writes appSettings entries of the running executable's configuration file, swallowing
 * every error. GetValue returns the default when the key is missing or the read throws. SetValue
 * adds or updates the key and saves only modified parts.
 */
using System.Configuration;

namespace ValdaTo.Utilities.AppDomainUtils
{
    public class AppSettings
    {
        public static string GetValue(string key, string defaultValue)
        {
            string retval = defaultValue;
            try
            {
                // A missing key gives defaultValue, and so does a read that throws.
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

                config.Save(ConfigurationSaveMode.Modified);


                // ConfigurationManager caches sections, so without this refresh a GetValue in the
                // same process would still see the old value.
                ConfigurationManager.RefreshSection(config.AppSettings.SectionInformation.Name);
            }
            catch
            { }
        }
    }

}
