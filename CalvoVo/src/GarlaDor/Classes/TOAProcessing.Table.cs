using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using WellaRio.Processing;

namespace GarlaDor.Classes
{
    /// <summary>
    /// Inserting and updating the table of authorities. Word builds each category's
    /// section from the TA fields; the profile gives the position, the title and the styles, and
    /// its options that Word's field can't express are done on the section's text.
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
                TOAFormatProfileSettings settings = LoadProfile();
                TOAFormatProfileRecord profile = settings.SettingsRecord;
                Document document = Common.Document;
                SetTOACategories();

                int position = profile.TOAPosition == 1 ? 0 : Common.Application.Selection.Start;
                if (profile.IncludeTitle && !string.IsNullOrWhiteSpace(profile.Title))
                {
                    position = InsertParagraph(document, position, profile.Title, profile.TableStyleSettings.StyleName);
                }

                InsertCategorySections(document, position, profile);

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
        /// Rebuilds the table of authorities in place from the TA fields, with the profile as it
        /// now is: its category sections are inserted anew where they were, as Insert Table
        /// inserts them, as the categories' order may have changed since.
        /// </summary>
        public StatusCode UpdateTableOfAuthorities()
        {
            LogMessage(nameof(UpdateTableOfAuthorities));
            TOAFormatProfileRecord profile = LoadProfile().SettingsRecord;
            SetTOACategories();
            List<Range> tables = Common.Document.TablesOfAuthorities.Cast<TableOfAuthorities>().Select(table => table.Range).ToList();
            if (tables.Count == 0) return StatusCode.Success;
            int position = tables[0].Start;
            Common.Document.Range(position, tables.Last().End + 1).Delete();
            InsertCategorySections(Common.Document, position, profile);
            return StatusCode.Success;
        }

        /// <summary>
        /// Inserts at the position a section per category that has authorities, with the
        /// category's name as heading; each section is a table of that category in a paragraph
        /// of its own.
        /// </summary>
        private void InsertCategorySections(Document document, int position, TOAFormatProfileRecord profile)
        {
            int category = 0;
            foreach (AuthorityListData item in Common.AuthorityList)
            {
                category++;
                if (!Common.DocumentData.Result.Exists(record => record.AuthorityType == item.AuthorityType && !record.AuthorityRemoved)) continue;

                position = InsertParagraph(document, position, "", profile.EntriesStyleSettings.StyleName);
                Range range = document.Range(position - 1, position - 1);
                TableOfAuthorities table = document.TablesOfAuthorities.Add(range, category, Passim: profile.UsePassim, KeepEntryFormatting: true, IncludeCategoryHeader: true);
                FormatTableText(table, profile);
                position = table.Range.End + 1;
            }
        }

        /// <summary>
        /// The document's format profile; the styles of the table's title, headings and entries
        /// get its fonts and paragraph settings.
        /// </summary>
        private TOAFormatProfileSettings LoadProfile()
        {
            var settings = new TOAFormatProfileSettings(Common);
            settings.LoadTOASettings();
            TOAFormatProfileRecord profile = settings.SettingsRecord;
            ApplyProfileStyle(Common.Document, profile.TableStyleSettings, profile.TableFontSettings, profile.TableParagraphSettings);
            ApplyProfileStyle(Common.Document, profile.SectionsStyleSettings, profile.SectionsFontSettings, profile.SectionsParagraphSettings);
            ApplyProfileStyle(Common.Document, profile.EntriesStyleSettings, profile.EntriesFontSettings, profile.EntriesParagraphSettings);
            return settings;
        }

        /// <summary>
        /// Does on one category's table what Word's field can't: the profile's styles on its
        /// heading and entries, pin cites removed, line breaks in the entries, the entries in the
        /// order they are first cited, and statutes and rules under the name of their code.
        /// </summary>
        private void FormatTableText(TableOfAuthorities table, TOAFormatProfileRecord profile)
        {
            Document document = Common.Document;
            List<Range> paragraphs = table.Range.Paragraphs.Cast<Paragraph>().Select(paragraph => paragraph.Range).ToList();
            List<Range> entries = paragraphs.Where(paragraph => paragraph.Text.Contains("\t")).ToList();
            if (entries.Count == 0) return;
            paragraphs.Except(entries).ToList().ForEach(paragraph => paragraph.Style = profile.SectionsStyleSettings.StyleName);

            // Where each long citation is first cited: its first TA field.
            var firstCited = new Dictionary<string, int>();
            foreach (Field field in document.Fields.Cast<Field>().Where(item => item.Type == WdFieldType.wdFieldTOAEntry).OrderByDescending(item => item.Result.Start))
            {
                firstCited[Regex.Match(field.Code.Text, "\\\\l \"([^\"]*)\"").Groups[1].Value] = field.Result.Start;
            }

            var order = new List<(Range Entry, int Cited, string Name)>();
            foreach (Range entry in entries)
            {
                string title = entry.Text.Substring(0, entry.Text.IndexOf('\t'));
                IdentifierResult record = Common.DocumentData.Result.Find(item => item.TOAEntryTitle.Replace("\"", "'").Trim() == title);
                order.Add((entry, firstCited.TryGetValue(title, out int cited) ? cited : int.MaxValue, record?.NormalizedTitle ?? ""));
                entry.Style = profile.EntriesStyleSettings.StyleName;
                if (record != null) EditEntry(entry, title, record.Identifier, profile);
            }

            // The entries are copied in their order after the heading, then the alphabetical ones
            // Word built are deleted.
            AuthorityType authorityType = Common.AuthorityList[table.Category - 1].AuthorityType;
            bool subgroup = profile.SubgroupStatutesAndRules && (authorityType == AuthorityType.FederalStatutes || authorityType == AuthorityType.StateStatutes ||
                authorityType == AuthorityType.FederalRules || authorityType == AuthorityType.StateRules);
            int position = entries[0].Start;
            foreach (var group in (profile.EntrySortOrder == 1 ? order.OrderBy(item => item.Cited) : order.AsEnumerable()).GroupBy(item => subgroup ? item.Name : ""))
            {
                if (subgroup) position = InsertParagraph(document, position, group.Key, profile.SectionsStyleSettings.StyleName);
                foreach (var item in group)
                {
                    Range copy = document.Range(position, position);
                    copy.FormattedText = item.Entry.FormattedText;
                    position = copy.End;
                }
            }
            entries.ForEach(entry => entry.Text = "");
        }

        /// <summary>
        /// Removes the pin cites after an entry's citation and puts the profile's line breaks in
        /// it: after the case name, after the citation, before the petition history and before
        /// each case in it (a petition history starts after a comma with a phrase the rule book's
        /// petition history lookup knows).
        /// </summary>
        private void EditEntry(Range entry, string title, string identifier, TOAFormatProfileRecord profile)
        {
            int cite = title.IndexOf(identifier, StringComparison.Ordinal);
            if (cite < 0) return;

            var edits = new List<(int At, int Length, string Text)>();
            if (profile.EntriesLineBreakAfterTitle && cite > 0 && title[cite - 1] == ' ') edits.Add((cite - 1, 1, "\v"));
            int end = cite + identifier.Length;
            Match pins = Regex.Match(title.Substring(end), @"^(?:,[ ](?:at[ ])?\*?\d+(?:[-\u2013]\*?\d+)?(?![ ]?\w))+");
            if (profile.RemovePinCitesInTOA && pins.Length > 0) edits.Add((end, pins.Length, ""));
            end += pins.Length;
            if (profile.EntriesLineBreakAfterCitation && end < title.Length && title[end] == ' ') edits.Add((end, 1, "\v"));

            int phrase = 0;
            foreach (Match before in Regex.Matches(title.Substring(end), ", "))
            {
                if (Global.GetPetitionHistoryRecord(new TextFragment { PetitionHistory = title.Substring(end + before.Index) }) == null) continue;
                if (phrase++ == 0 ? profile.EntriesLineBreakBeforePetitionHistory : profile.EntriesLineBreakBeforeEachCase) edits.Add((end + before.Index + 1, 1, "\v"));
            }

            foreach (var (at, length, text) in edits.OrderByDescending(edit => edit.At))
            {
                Common.Document.Range(entry.Start + at, entry.Start + at + length).Text = text;
            }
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
        /// Gives a style of the table the profile's paragraph settings and font.
        /// </summary>
        private static void ApplyProfileStyle(Document document, StyleSettings style, FontSettings font, ParagraphSettings paragraph)
        {
            Style wordStyle = document.Styles[style.StyleName];
            if (paragraph != null)
            {
                ParagraphFormat format = wordStyle.ParagraphFormat;
                format.SpaceBefore = paragraph.SpaceBeforePoints;
                format.SpaceAfter = paragraph.SpaceAfterPoints;
                format.LeftIndent = (float)(paragraph.LeftIndentInches * 72);
                format.RightIndent = (float)(paragraph.RightIndentInches * 72);
                format.FirstLineIndent = (float)(-paragraph.HangingIndentInches * 72);
                format.Alignment = (WdParagraphAlignment)paragraph.Alignment;
                format.LineSpacingRule = paragraph.LineSpacingRule == TextLineSpacingRule.Double ? WdLineSpacing.wdLineSpaceDouble
                    : paragraph.LineSpacingRule == TextLineSpacingRule.OnePtFive ? WdLineSpacing.wdLineSpace1pt5 : WdLineSpacing.wdLineSpaceSingle;
            }
            if (font == null || string.IsNullOrWhiteSpace(font.Font)) return;

            Font styleFont = wordStyle.Font;
            styleFont.Name = font.Font;
            if (font.FontSize > 0) styleFont.Size = font.FontSize;
            styleFont.Bold = font.IsBold ? 1 : 0;
            styleFont.Italic = font.IsItalic ? 1 : 0;
            styleFont.Underline = font.IsUnderline ? WdUnderline.wdUnderlineSingle : WdUnderline.wdUnderlineNone;
        }

        #endregion
    }
}
