using Autodesk.Revit.DB;

namespace ValdaTo.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// True when endpoint 0 matches endpoint 0 and endpoint 1 matches endpoint 1 within
        /// Revit's tolerance; a reversed line is not equal, as LineComparer's hash needs.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
                && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
        }
    }
}
