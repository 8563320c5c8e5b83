// Stand-in for the maker's Ac.Gui.Controls, Ac.ProgressBar and Ac.Products libraries, which can't
// be had: only the members that part 009 calls.
using System.Collections.Generic;
using System.Diagnostics;

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Hands the link to the system's opener.
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}

namespace Ac.ProgressBar
{
    public static class Progress
    {
        private static bool cancelButtonHidden;

        public static void HideCancelButton()
        {
            cancelButtonHidden = true;
        }
    }
}

namespace Ac.Products
{
    public class Component
    {
        public List<ComponentParameter> Parameters { get; } = new List<ComponentParameter>();
    }

    public class ComponentParameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
