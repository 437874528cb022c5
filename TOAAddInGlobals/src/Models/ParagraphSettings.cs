/*
 * Paragraph layout as typed values: alignment, spacing in points, indents in inches and line
 * spacing rule, all starting at zero values.
 */
namespace TOAAddInGlobals.Models
{
    public class ParagraphSettings
    {
        public TextAlignment Alignment { get; set; }
        public int SpaceBeforePoints { get; set; }
        public int SpaceAfterPoints { get; set; }
        public double LeftIndentInches { get; set; }
        public double RightIndentInches { get; set; }
        public double HangingIndentInches { get; set; }
        public TextLineSpacingRule LineSpacingRule { get; set; }
    }
}
