namespace ValdaTo.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// Corner points of a part in its frame.
    /// </summary>
    public class BoundaryPointsByFrame
    {
    }
}
