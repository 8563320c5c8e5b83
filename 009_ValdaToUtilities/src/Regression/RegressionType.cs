/*
 * Names three regression forms: linear, logarithmic and power.
 */
namespace ValdaTo.Utilities.Regression
{
    public enum RegressionType
    {
        Linear,
        Logarithmic,
        Power,
    }
}
