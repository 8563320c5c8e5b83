/*
 * Declares two separate two-state outcomes, Success or Failed, for reading and validation.
 */
namespace ValdaTo.Utilities.XMLUtils
{
    public enum ReadResult
    {
        Success, Failed
    }

    public enum ValidationResult
    {
        Success, Failed
    }
}
