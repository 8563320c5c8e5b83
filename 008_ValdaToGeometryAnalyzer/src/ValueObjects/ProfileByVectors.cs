namespace ValdaTo.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// A contour given by its vectors.
    /// </summary>
    public class ProfileByVectors
    {
    }
}
