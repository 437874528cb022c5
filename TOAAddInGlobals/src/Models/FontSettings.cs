/*
 * Font face, size, style flags and paragraph layout for one part of a TOA; alignment, spacing and
 * indents stay strings, unlike the numeric fields of ParagraphSettings.
 */
namespace TOAAddInGlobals.Models
{
    public class FontSettings
    {
        public string Font { get; set; } = "";
        public float FontSize { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
        public bool IsUnderline { get; set; }
        public string Alignment { get; set; } = "";
        public string SpaceBefore { get; set; } = "";
        public string SpaceAfter { get; set; } = "";
        public string LeftIndent { get; set; } = "";
        public string RightIndent { get; set; } = "";
        public string HangingIndent { get; set; } = "";
    }
}
