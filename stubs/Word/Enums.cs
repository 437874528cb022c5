// Stand-in for the Word object model (Microsoft.Office.Interop.Word) over an in-memory document; not the vendor's code.
// Enums with Word's names and Word's numeric values (only the members the add-in names or the stand-in needs).
namespace Microsoft.Office.Interop.Word
{
    public enum WdColor
    {
        wdColorAutomatic = -16777216,
        wdColorBlack = 0,
        wdColorBlue = 16711680,
    }

    public enum WdColorIndex
    {
        wdNoHighlight = 0,
        wdBlue = 2,
        wdBrightGreen = 4,
        wdYellow = 7,
    }

    public enum WdStoryType
    {
        wdMainTextStory = 1,
    }

    public enum WdFieldType
    {
        wdFieldEmpty = -1,
        wdFieldTOA = 73,
        wdFieldTOAEntry = 74,
    }

    public enum WdUnderline
    {
        wdUnderlineNone = 0,
        wdUnderlineSingle = 1,
    }

    public enum WdStyleType
    {
        wdStyleTypeParagraph = 1,
    }

    public enum WdBuiltinStyle
    {
        wdStyleHeading1 = -2,
        wdStyleTableOfAuthorities = -45,
        wdStyleTOAHeading = -47,
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphCenter = 1,
        wdAlignParagraphRight = 2,
        wdAlignParagraphJustify = 3,
    }

    public enum WdLineSpacing
    {
        wdLineSpaceSingle = 0,
        wdLineSpace1pt5 = 1,
        wdLineSpaceDouble = 2,
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
        wdCollapseStart = 1,
    }

    public enum WdFindWrap
    {
        wdFindStop = 0,
        wdFindContinue = 1,
    }

    public enum WdReplace
    {
        wdReplaceNone = 0,
        wdReplaceOne = 1,
        wdReplaceAll = 2,
    }

    public enum WdInformation
    {
        wdActiveEndSectionNumber = 2,
        wdActiveEndPageNumber = 3,
        wdNumberOfPagesInDocument = 4,
    }

    /// <summary>Word's "undefined" value: what a property returns when a range mixes values.</summary>
    internal static class WdConstants
    {
        internal const int wdUndefined = 9999999;
    }
}
