// Stand-in for Revit's UIControlledApplication (RevitAPIUI.dll), which can't be had off a Revit
// machine. Revit hands one to an add-in at start-up; here a caller makes it.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}
