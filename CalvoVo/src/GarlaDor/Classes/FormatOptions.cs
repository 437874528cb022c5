/*
 * Unassigned is -1, so NewSettings becomes 0, and default(FormatOptions) is NewSettings rather
 * than Unassigned.
 */
namespace GarlaDor.Classes
{
    public enum FormatOptions
    {
        Unassigned = -1,
        NewSettings,
        Default
    }
}
