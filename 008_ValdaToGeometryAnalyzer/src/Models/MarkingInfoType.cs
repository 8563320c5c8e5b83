/*
 * Kinds of marking info. Beam is zero, so it is the default value.
 */
namespace ValdaTo.GeometryAnalyzer.Models
{
    public enum MarkingInfoType
    {
        Beam=0,
        Dummy=1,
    }
}
