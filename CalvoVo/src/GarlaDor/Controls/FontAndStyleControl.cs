/*
 * Moves style, font and paragraph settings between the settings model objects and this control's
 * editors. Each Get method builds a new settings object from the editors' current values, and each
 * Set method copies a settings object back into them. The alignment and line spacing lists are
 * matched to the static arrays by position, so an item's index in a list is its index in the
 * array. The constructor fills the font list with the names of the installed font families.
 */
using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using TOAAddInGlobals.Models;

namespace GarlaDor.Controls
{
    /// <summary>
    /// Style, font and paragraph settings of one part of the table of authorities (its title, the
    /// section headings or the entries), read and written by the format profile.
    /// </summary>
    public partial class FontAndStyleControl : XtraUserControl
    {
        #region Class Constant Values

        /// <summary>
        /// The choices of the alignment and line spacing lists, in list order.
        /// </summary>
        private static readonly TextAlignment[] Alignments =
            { TextAlignment.Left, TextAlignment.Center, TextAlignment.Right, TextAlignment.Justified };

        /// <summary>
        /// The CbeLineSpacing index is read as a position in this array, so index 2 gives Double.
        /// </summary>
        private static readonly TextLineSpacingRule[] LineSpacingRules =
            { TextLineSpacingRule.Single, TextLineSpacingRule.OnePtFive, TextLineSpacingRule.Double };

        #endregion

        #region Class Constructors

        public FontAndStyleControl()
        {
            InitializeComponent();

            // Each name is cast to object because the item collection's AddRange takes an object
            // array.
            CbeFont.Properties.Items.AddRange(FontFamily.Families.Select(family => (object)family.Name).ToArray());
        }

        #endregion

        #region Class Public Properties

        /// <summary>
        /// The hanging indent spin editor is the only editor that is exposed outside the control.
        /// </summary>
        public SpinEdit SeParagraphHangingIndent => seParagraphHangingIndent;

        #endregion

        #region Public Methods

        public StyleSettings GetStyleSettings()
        {
            // The name is trimmed, so a style name typed with spaces around it is stored without
            // them.
            return new StyleSettings()
            {
                StyleName = CbeStyleName.Text.Trim()
            };
        }

        public void SetStyleSettings(StyleSettings styleSettings)
        {
            // A null settings object or a null name clears the combo box to an empty string,
            // whereas the font and paragraph setters leave their editors unchanged on null.
            CbeStyleName.EditValue = styleSettings?.StyleName ?? "";
        }

        public FontSettings GetFontSettings()
        {
            return new FontSettings()
            {
                Font = CbeFont.Text.Trim(),
                FontSize = (float)SeFontSize.Value,
                IsBold = CbBold.Checked,
                IsItalic = CbItalic.Checked,
                IsUnderline = CbUnderline.Checked
            };
        }

        /// <summary>
        /// Missing settings leave the editors as they are.
        /// </summary>
        public void SetFontSettings(FontSettings fontSettings)
        {
            if (fontSettings == null)
                return;

            CbeFont.EditValue = fontSettings.Font;
            // A float cast to decimal throws OverflowException for NaN, infinity or a value
            // outside decimal's range.
            SeFontSize.Value = (decimal)fontSettings.FontSize;
            CbBold.Checked = fontSettings.IsBold;
            CbItalic.Checked = fontSettings.IsItalic;
            CbUnderline.Checked = fontSettings.IsUnderline;
        }

        public ParagraphSettings GetParagraphSettings()
        {
            return new ParagraphSettings()
            {
                Alignment = Alignments[Math.Max(0, CbeAlignment.SelectedIndex)],
                SpaceBeforePoints = (int)SeSpaceBefore.Value,
                SpaceAfterPoints = (int)SeSpaceAfter.Value,
                LeftIndentInches = (double)SeParagraphLeftIndent.Value,
                RightIndentInches = (double)SeParagraphRightIndent.Value,
                HangingIndentInches = (double)seParagraphHangingIndent.Value,
                LineSpacingRule = LineSpacingRules[Math.Max(0, CbeLineSpacing.SelectedIndex)]
            };
        }

        public void SetParagraphSettings(ParagraphSettings paragraphSettings)
        {
            if (paragraphSettings == null)
                return;

            // IndexOf returns -1 for a value not in the array, and that maps to the first item;
            // Justified, for example, selects index 3.
            CbeAlignment.SelectedIndex = Math.Max(0, Array.IndexOf(Alignments, paragraphSettings.Alignment));
            SeSpaceBefore.Value = paragraphSettings.SpaceBeforePoints;
            SeSpaceAfter.Value = paragraphSettings.SpaceAfterPoints;
            SeParagraphLeftIndent.Value = (decimal)paragraphSettings.LeftIndentInches;
            SeParagraphRightIndent.Value = (decimal)paragraphSettings.RightIndentInches;
            seParagraphHangingIndent.Value = (decimal)paragraphSettings.HangingIndentInches;
            CbeLineSpacing.SelectedIndex = Math.Max(0, Array.IndexOf(LineSpacingRules, paragraphSettings.LineSpacingRule));
        }

        #endregion
    }
}
