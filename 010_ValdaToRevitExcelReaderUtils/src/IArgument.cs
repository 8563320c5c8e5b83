namespace ValdaTo.Revit.ExcelReader.Utils
{
    /// <summary>
    /// An argument passed to the Excel reader.
    /// </summary>
    public interface IArgument<T>
    {
        T Value { get; }
    }
}
