namespace ValdaTo.GeometryAnalyzer.Models
{
    /// <summary>
    /// What a cut parser is given about the cuts of one element.
    /// </summary>
    public class CutInfo
    {
    }
}
