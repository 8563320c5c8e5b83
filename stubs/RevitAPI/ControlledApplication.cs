// Stand-in for Revit's ControlledApplication (RevitAPI.dll), which can't be had off a Revit
// machine: holds the host's content library paths by name.
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> libraryPaths = new Dictionary<string, string>();

        /// <summary>
        /// A copy: changing it changes nothing until it is handed to SetLibraryPaths.
        /// </summary>
        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}
