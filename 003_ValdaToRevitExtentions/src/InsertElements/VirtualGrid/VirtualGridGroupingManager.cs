/*
 * Serves virtual-grid group lookups for the grouping-manager interface by passing the given space
 * and group ID on to RvtGroup.
 */
using Autodesk.Revit.DB.Mechanical;
using ValdaTo.Revit.Extentions.InsertElements.VirtualGrid.Grouping;
using ValdaTo.Revit.Extentions.InsertElements.Grouping;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ValdaTo.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager
    {
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            // The list comes back unchanged, with no filtering or caching at this level.
            return RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
