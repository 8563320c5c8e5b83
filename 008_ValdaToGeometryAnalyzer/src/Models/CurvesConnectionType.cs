/*
 * Names how two curves connect. None is zero, so it is the enum's default value.
 */
using ValdaTo.GeometryAnalyzer.ValueObjects;

namespace ValdaTo.GeometryAnalyzer.Models
{
    public enum CurvesConnectionType
    {
        None =0,
        AreEqual =1,
        Common =2,

    }
}
