namespace ValdaTo.Revit.UnitUtilities.Enums
{
    /// <summary>
    /// Legacy parameter type names; Invalid maps to no spec.
    /// </summary>
    public enum ParameterTypeAc
    {
        Invalid,
        Length,
        Area,
        Volume,
        Angle,
        PipingPressure,
        HVACAirflow,
        HVACVelocity,
    }
}
