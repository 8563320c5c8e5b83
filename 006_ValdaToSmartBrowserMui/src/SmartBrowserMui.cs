using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace ValdaTo.SmartBrowser.Mui {
    public static class SmartBrowserMui {
        /// <summary>
        /// Never inlined, so GetExecutingAssembly finds this assembly's localization resources
        /// rather than the calling assembly's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "") {
            string result;
            {
                string text = Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
                result = text;
            }
            return result;
        }
    }
    public class SmartBrowserMuiHack {

    }
}
