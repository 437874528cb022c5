/*
 * Names three backward scan modes; None is zero, so it is the enum's default value.
 */
namespace GarlaDor.Classes
{
    public enum BackwardScanMode
    {
        None,
        NonTitleText,
        TitleText
    };
}
