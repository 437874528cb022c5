/*
 * Holds a style name, null unless assigned.
 */
namespace TOAAddInGlobals.Models
{
    public class StyleSettings
    {
        public string StyleName { get; set; }
    }
}
