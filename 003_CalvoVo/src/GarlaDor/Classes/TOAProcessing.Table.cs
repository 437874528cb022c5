using Microsoft.Office.Interop.Word;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using WellaRio.Processing;

namespace GarlaDor.Classes
{
    /// <summary>
    /// Inserting and updating the table of authorities (job J12). Word builds each category's
    /// section from the TA fields; the profile gives the position, the title and the styles.
    /// </summary>
    public partial class TOAProcessing
    {
        #region Table of authorities

        /// <summary>
        /// Inserts the table at the profile's position: its title, then a section per category
        /// that has authorities, with the category's name as heading. The first time, the
        /// message on inserting the table is shown.
        /// </summary>
        public StatusCode InsertTableOfAuthorities()
        {
            LogMessage(nameof(InsertTableOfAuthorities));
            try
            {
                var settings = new TOAFormatProfileSettings(Common);
                settings.LoadTOASettings();
                TOAFormatProfileRecord profile = settings.SettingsRecord;
                Document document = Common.Document;
                SetTOACategories();

                ApplyProfileStyle(document, "Heading 1", profile.TableFontSettings);
                ApplyProfileStyle(document, "TOA Heading", profile.SectionsFontSettings);
                ApplyProfileStyle(document, "Table of Authorities", profile.EntriesFontSettings);

                int position = profile.TOAPosition == 1 ? 0 : Common.Application.Selection.Start;
                if (profile.IncludeTitle && !string.IsNullOrWhiteSpace(profile.Title))
                {
                    position = InsertParagraph(document, position, profile.Title, "Heading 1");
                }

                int category = 0;
                foreach (AuthorityListData item in Common.AuthorityList)
                {
                    category++;
                    if (!Common.DocumentData.Result.Exists(record => record.AuthorityType == item.AuthorityType && !record.AuthorityRemoved)) continue;

                    position = InsertParagraph(document, position, "", "Table of Authorities");
                    Range range = document.Range(position - 1, position - 1);
                    TableOfAuthorities table = document.TablesOfAuthorities.Add(range, category, Passim: profile.UsePassim, KeepEntryFormatting: true, IncludeCategoryHeader: true);
                    position = table.Range.End + 1;
                }

                Common.DocumentData.HasTOAFields = true;
                SaveDocumentData();
                settings.ShowTOAMessageDialog();
                RibbonControlState();
                return StatusCode.Success;
            }
            catch (Exception ex)
            {
                LogMessage(nameof(InsertTableOfAuthorities), ex);
                return StatusCode.Error;
            }
        }

        /// <summary>
        /// Rebuilds each table of authorities in the document in place from the TA fields.
        /// </summary>
        public StatusCode UpdateTableOfAuthorities()
        {
            LogMessage(nameof(UpdateTableOfAuthorities));
            SetTOACategories();
            foreach (TableOfAuthorities table in Common.Document.TablesOfAuthorities.Cast<TableOfAuthorities>().ToList())
            {
                table.Update();
            }
            return StatusCode.Success;
        }

        /// <summary>
        /// The categories follow the authority list, whose order the found authorities pane may
        /// have changed since the TA fields were written: each category is named after its entry,
        /// and each TA field points at its authority's category.
        /// </summary>
        private void SetTOACategories()
        {
            int index = 0;
            foreach (AuthorityListData item in Common.AuthorityList)
            {
                Global.SetWordTOACategory(Common.Document, ++index, item.AuthorityDescription);
            }

            foreach (IdentifierResult record in Common.DocumentData.Result)
            {
                string category = Global.TOAEntryNumber(record.AuthorityType).ToString();
                foreach (Occurrence occurrence in record.Occurrences)
                {
                    Field field = Global.GetFieldByBookmarkNumber(record.AuthorityType, occurrence.BookmarkNumber);
                    Match number = field == null ? Match.Empty : Regex.Match(field.Code.Text, @"\\c\s+(\d+)");
                    if (!number.Success || number.Groups[1].Value == category) continue;

                    Range code = field.Code;
                    code.SetRange(code.Start + number.Groups[1].Index, code.Start + number.Groups[1].Index + number.Groups[1].Length);
                    code.Text = category;
                }
            }
        }

        /// <summary>
        /// Inserts a paragraph with the text and style at the position; returns the position after it.
        /// </summary>
        private static int InsertParagraph(Document document, int position, string text, string style)
        {
            Range range = document.Range(position, position);
            range.Text = text + "\r";
            range.Style = style;
            return range.End;
        }

        /// <summary>
        /// Gives a style of the table the profile's font.
        /// </summary>
        private static void ApplyProfileStyle(Document document, string styleName, FontSettings font)
        {
            if (font == null || string.IsNullOrWhiteSpace(font.Font)) return;

            Font styleFont = document.Styles[styleName].Font;
            styleFont.Name = font.Font;
            if (font.FontSize > 0) styleFont.Size = font.FontSize;
            styleFont.Bold = font.IsBold ? 1 : 0;
            styleFont.Italic = font.IsItalic ? 1 : 0;
            styleFont.Underline = font.IsUnderline ? WdUnderline.wdUnderlineSingle : WdUnderline.wdUnderlineNone;
        }

        #endregion
    }
}
