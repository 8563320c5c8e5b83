namespace ValdaTo.Revit.UnitUtilities.Enums
{
    /// <summary>
    /// Legacy parameter group names; INVALID maps to no group.
    /// </summary>
    public enum BuiltInParameterGroupAc
    {
        INVALID,
        PG_GEOMETRY,
        PG_DATA,
        PG_IDENTITY_DATA,
        PG_CONSTRAINTS,
    }
}
