/*
 * Lets Revit lines act as keys in hashed collections, with equality decided by LineUtils and
 * hashes built from both end points' text.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ValdaTo.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y) => LineUtils.AreLinesEqual(x, y);

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }
            // If reading an end point throws, the hash falls back to the line object's own hash.
            return obj.GetHashCode();
        }
    }
}
