namespace ValdaTo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes
{
    /// <summary>
    /// One cut that a cut parser finds in an element.
    /// </summary>
    public interface ICut
    {
    }
}
