using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using System.Linq;

namespace ValdaTo.Revit.Extentions.InsertElements.VirtualGrid.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// The family instances of the space's document that stand in that space and belong to the
        /// Revit group whose id text is groupID, in document order.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return new FilteredElementCollector(space.Document).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(instance => instance.Space != null && instance.Space.Id.Equals(space.Id) && instance.GroupId.ToString() == groupID)
                .ToList();
        }
    }
}
