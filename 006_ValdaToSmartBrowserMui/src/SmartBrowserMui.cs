/*
 * Looks up localized text by code for this assembly through the Ac.Mui Localization helper,
 * returning the given default as a fallback.
 */
using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace ValdaTo.SmartBrowser.Mui {
    public static class SmartBrowserMui {
        /// <summary>
        /// Keeps this method from being inlined into a caller in another assembly, so
        /// GetExecutingAssembly still reports this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "") {
            return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
        }
    }
    public class SmartBrowserMuiHack {

    }
}
