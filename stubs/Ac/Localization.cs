// Stand-in for the maker's Ac.Mui library, which can't be had: looks a string up in an
// assembly's embedded string resources.
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;

namespace Ac.Mui
{
    public static class Localization
    {
        /// <summary>
        /// The text of code in the assembly's string resources for the culture (the current UI
        /// culture when null), or defaultValue where none holds it. The stand-in does not use the
        /// two flags.
        /// </summary>
        public static string GetString(Assembly assembly, string code, string defaultValue, CultureInfo culture, bool flag1, bool flag2)
        {
            const string suffix = ".resources";
            foreach (string name in assembly.GetManifestResourceNames().Where(n => n.EndsWith(suffix)))
            {
                var resources = new ResourceManager(name.Substring(0, name.Length - suffix.Length), assembly);
                string text = resources.GetString(code, culture ?? CultureInfo.CurrentUICulture);
                if (text != null)
                    return text;
            }
            return defaultValue;
        }
    }
}
