namespace ValdaTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// An element taken from the model's geometry; parsed parts such as IParsedSheat build on it.
    /// </summary>
    public interface IParsedElement
    {
    }
}
