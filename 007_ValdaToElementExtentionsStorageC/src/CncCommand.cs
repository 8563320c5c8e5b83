namespace ValdaTo.ElementExtentions.StorageClasses.CNC.DataClasses
{
    /// <summary>
    /// The kind of a CNC command; None is the default value of zero.
    /// </summary>
    public enum CncCommand
    {
        None = 0,
    }
}
