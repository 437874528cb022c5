/*
 * Keeps a named table-of-authorities format profile for the active Word document. Its settings sit
 * in a TOAFormatProfileRecord, stored as JSON in SettingsDataAccessLayer under the TOA format
 * section and keyed by the profile name held in Common.DocumentData. Load methods read that record
 * for CurrentTOAFormatProfile and, when a FormatTOAControl panel was given, push it into the
 * panel. SaveSettings goes the other way, reading the panel into the record before writing it
 * back. Find options (Id processing, skip-first and skip-last ranges) are not part of the record;
 * they move between the panel and the document data. When no record is stored, LoadTOASettings
 * builds one from the document's own Word styles and saves it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SettingsDAL;
using GarlaDor.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using SettingsDAL.Classes;
using GarlaDor.Classes;
using DevExpress.Utils;
using WellaRio.Processing;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace GarlaDor.Classes
{
    /// <summary>
    /// Settings are now document specific
    /// </summary>
    public class TOAFormatProfileSettings
    {
        /// <summary>
        /// Gets an instance to SettingsDAL class/>
        /// initialized in the Class constructor
        /// </summary>
        private readonly SettingsDataAccessLayer SettingsDAL = SettingsDataAccessLayer.Instance;
        /// <summary>
        /// Shared add-in state: Document supplies the Word styles read for defaults, and
        /// DocumentData holds the current profile name and the find options.
        /// </summary>
        private readonly TOAAddInGlobals.TOACommon Common;
        /// <summary>
        /// Profile being edited, null until a load method runs. DeserializeSettingRecord replaces
        /// it on every read, with null when nothing is read, which is why each load path assigns a
        /// new record on failure.
        /// </summary>
        public TOAFormatProfileRecord SettingsRecord { get; private set; }
        public string CurrentTOAFormatProfile
        {
            get
            {
                // Falls back to DefaultProfileKey when there is no document data or the stored
                // name is null, empty or whitespace, so the result is never blank; a stored "  "
                // yields DefaultProfileKey.
                string retVal = Common.DocumentData?.CurrentTOAFormatProfile ?? "";

                if (!string.IsNullOrWhiteSpace(retVal))
                {
                    return retVal;
                }

                return SettingsCommon.DefaultProfileKey;
            }
            set
            {
                // Trims before storing, so " Brief " is kept as "Brief" and an all-whitespace
                // value becomes DefaultProfileKey. Unlike the getter, it needs a non-null value
                // and non-null DocumentData; either being null throws.
                var trimmedProfile = value.Trim();
                Common.DocumentData.CurrentTOAFormatProfile = string.IsNullOrWhiteSpace(trimmedProfile) ?
                    SettingsCommon.DefaultProfileKey : trimmedProfile;
            }
        }
        /// <summary>
        /// Names offered for selection, rebuilt only by LoadFormatProfiles; deleting or saving a
        /// profile does not refresh it.
        /// </summary>
        public List<string> TOAFormatProfiles { get; } = new List<string>();

        /// <summary>
        /// Optional panel. When it is null, every copy between panel and record is skipped and only
        /// stored settings and document data are touched.
        /// </summary>
        private readonly FormatTOAControl m_FormatTOAControl;
        public TOAFormatProfileSettings(TOAAddInGlobals.TOACommon common,
            FormatTOAControl formatTOAControl = null)
        {
            Common = common;
            m_FormatTOAControl = formatTOAControl;
            // Reads the saved profile name from the document section, with DefaultProfileKey as
            // the fallback, and routes it through the trimming setter, so Common and its
            // DocumentData must be non-null here.
            CurrentTOAFormatProfile = SettingsDAL.GetSetting<string>
                (SettingsCommon.DocumentSection, SettingsCommon.TOAFormatSection,
                SettingsCommon.DefaultProfileKey);
            // Only the name list is filled here; SettingsRecord stays null until LoadSettings,
            // LoadInitializationSettings or LoadTOASettings runs.
            LoadFormatProfiles();
        }
        /// <summary>
        /// Gets or sets an indicator to stop displaying the TOA window at startup
        /// </summary>
        public bool InitialTOAWindow
        {
            // Application-wide rather than per document; a missing entry reads as false.
            // ShowTOAMessageDialog reads and sets the same key.
            get => SettingsDAL.GetSetting<bool>
                (SettingsCommon.ApplicationSection, SettingsCommon.InitialTOAWindowKey, false);
            set => SettingsDAL.SetSetting<bool>
                (SettingsCommon.ApplicationSection, SettingsCommon.InitialTOAWindowKey, value);
        }
        /// <summary>
        /// Gets or sets an indicator to stop displaying welcome window at startup
        /// </summary>
        public bool InitialWelcomeWindow
        {
            // Same application section as InitialTOAWindow, and likewise false when the key is
            // absent.
            get => SettingsDAL.GetSetting<bool>
                (SettingsCommon.ApplicationSection, SettingsCommon.InitialWelcomeWindowKey, false);
            set => SettingsDAL.SetSetting<bool>
                (SettingsCommon.ApplicationSection, SettingsCommon.InitialWelcomeWindowKey, value);
        }
        /// <summary>
        /// Save UI control setting values
        /// </summary>
        public StatusCode SaveSettings()
        {
            try
            {
                // Copies the panel into SettingsRecord (its Document Options into the document
                // data, saved with the document) first so the JSON stored below reflects what is
                // on screen. SettingsRecord must already be set by a load method, since
                // the constructor leaves it null.
                SetFormFields();
                // Writes the profile name to the document section so the next load picks the same
                // profile. Neither this write's result nor SetFormFields' status is checked, and
                // SetFormFields logs its own exceptions, so a failed panel read still saves the
                // record as far as it got.
                SettingsDAL.SetSetting<string>(SettingsCommon.DocumentSection,
                    SettingsCommon.TOAFormatKey, CurrentTOAFormatProfile);

                // Passed or Failed comes only from SetSetting's result for the serialized record;
                // an exception anywhere above is logged and gives ApplicationError.
                return SerializeSettingRecord(CurrentTOAFormatProfile)? StatusCode.Passed : StatusCode.Failed;

            }
            catch (Exception ex)
            {
                LogMessage("SaveSettings", ex);
                return StatusCode.ApplicationError;
            }
        }

        /// <summary>
        /// Save UI setting values needed for initial installation of BENCHLY WordAdd-In
        /// </summary>
        public StatusCode SaveInstallationSettings()
        {
            try
            {
                // Stores the record as it is, without reading the panel and without writing the
                // profile name, so it suits a record whose values were built in code.
                return SerializeSettingRecord(CurrentTOAFormatProfile)? StatusCode.Passed : StatusCode.Failed;

            }
            catch (Exception ex)
            {
                LogMessage("SaveInstallationSettings", ex);
                return StatusCode.ApplicationError;
            }
        }


        /// <summary>
        /// Load Settings record from persistent storage and populate UI/Control values
        /// </summary>
        public StatusCode LoadSettings()
        {
            try
            {
                StatusCode status = StatusCode.Passed;

                // A missing or unreadable record is not an error here: an empty record replaces
                // the null, the panel is left as it was, and Passed is returned.
                // LoadInitializationSettings is the variant that reports this case.
                if (!DeserializeSettingRecord(CurrentTOAFormatProfile))
                {
                    SettingsRecord = new TOAFormatProfileRecord();

                    status = StatusCode.Passed;
                }
                else
                {
                    // With a stored record, the status is whatever GetFormFields returns,
                    // ApplicationError if filling the panel threw.
                    status = GetFormFields();
                }

                return status;
            }
            catch (Exception ex)
            {
                LogMessage("LoadSettings", ex);
                return StatusCode.ApplicationError;
            }
        }

        /// <summary>
        /// Load Settings record from persistent storage and populate UI/Control values needed
        /// for BENCHLY WordAdd-In and don't set defaults for missing values
        /// </summary>
        public StatusCode LoadInitializationSettings()
        {
            try
            {
                StatusCode status = StatusCode.Passed;

                // Never touches the panel. A missing record gives an empty record plus
                // InitializationNeedsToBeRun so the caller can run setup; a stored one gives
                // Passed.
                if (!DeserializeSettingRecord(CurrentTOAFormatProfile))
                {
                    SettingsRecord = new TOAFormatProfileRecord();

                    status = StatusCode.InitializationNeedsToBeRun;
                }
                else
                {
                    status = StatusCode.Passed;
                }

                return status;
            }
            catch (Exception ex)
            {
                LogMessage("LoadInitializationSettings", ex);
                return StatusCode.ApplicationError;
            }
        }
        /// <summary>
        /// Load the TOA tab UI controls with the current TOA style profile properties
        /// </summary>
        /// <returns></returns>
        public StatusCode LoadTOASettings()
		{
			try
			{
				StatusCode status = StatusCode.Passed;

                // When the current profile has no stored record, the resolved name is pinned into
                // the document data and the document section. Because the getter already turned a
                // blank name into DefaultProfileKey, a document with no name gets
                // DefaultProfileKey written explicitly.
                if (!SettingsDAL.SettingExists(SettingsCommon.TOAFormatSection, CurrentTOAFormatProfile))
                {
                    Common.DocumentData.CurrentTOAFormatProfile = CurrentTOAFormatProfile;
                    SettingsDAL.SetSetting<string>(SettingsCommon.DocumentSection,
                        SettingsCommon.TOAFormatKey, CurrentTOAFormatProfile);
                }

                // Reached whether or not the block above ran, since that block writes only the
                // name; a record still missing here is built and saved.
                if (!DeserializeSettingRecord(CurrentTOAFormatProfile))
				{
					SettingsRecord = new TOAFormatProfileRecord();
					// Builds defaults from the document's styles and stores them under the
					// current profile name without reading the panel. The panel is not filled
					// from this record here; the status tells the caller that setup still has
					// to run.
					SetTOAFormDefaults();
					// Its status is ignored; InitializationNeedsToBeRun is returned whether or not
					// the save worked.
					SaveInstallationSettings();

					status = StatusCode.InitializationNeedsToBeRun;
				}
				else
				{
					// A stored record is pushed into the panel, and its status becomes the result.
					status = GetFormFields();
				}

				return status;
			}
			catch (Exception ex)
			{
				LogMessage("LoadTOASettings", ex);
                return StatusCode.ApplicationError;
            }
		}

        /// <summary>
        /// Builds the list with NewProfileKey first and DefaultProfileKey second, followed by every
        /// stored profile name sorted with the default string comparer. For stored names [C,
        /// DefaultProfileKey, A] the result is [NewProfileKey, DefaultProfileKey, A, C].
        /// </summary>
        public void LoadFormatProfiles()
        {
            // Cleared first so repeated calls do not pile up duplicate entries.
            TOAFormatProfiles.Clear();
            TOAFormatProfiles.Add(SettingsCommon.NewProfileKey);
            TOAFormatProfiles.Add(SettingsCommon.DefaultProfileKey);
            var documentKeys = SettingsDAL.EnumerateSectionKeys(SettingsCommon.TOAFormatSection);
            // A null or empty key list leaves just the two fixed entries.
            if ((documentKeys?.Count ?? 0 )  > 0)
            {
                // The fixed keys are removed from the stored names so they are not listed twice
                // after being added above.
                documentKeys.Remove(SettingsCommon.NewProfileKey);
                documentKeys.Remove(SettingsCommon.DefaultProfileKey);

                documentKeys.Sort();
                TOAFormatProfiles.AddRange(documentKeys);
            }
        }

        /// <summary>
        /// Removes the stored record of the current profile and points the document section's
        /// profile setting at DefaultProfileKey. Common.DocumentData keeps the deleted name, so
        /// CurrentTOAFormatProfile and TOAFormatProfiles still show it until they are set or
        /// reloaded.
        /// </summary>
        public StatusCode DeleteProfile()
        {
            try
            {

                // A false from DeleteSetting gives DefaultEntryReached and changes nothing else.
                if (SettingsDAL.DeleteSetting(SettingsCommon.TOAFormatSection, CurrentTOAFormatProfile))
                {
                    // Passed only when both the delete and this write succeed.
                    if (SettingsDAL.SetSetting<string>(SettingsCommon.DocumentSection,
                         SettingsCommon.TOAFormatKey, SettingsCommon.DefaultProfileKey))
                        return StatusCode.Passed;
                    else
                        return StatusCode.Failed;
                }
                return StatusCode.DefaultEntryReached;

            }
            catch (Exception ex)
            {
                LogMessage("DeleteProfile", ex);
                return StatusCode.ApplicationError;
            }
        }


        /// <summary>
        /// Sets the defaults for each TOA control element
        /// </summary>
        private void SetTOAFormDefaults()
        {
            // Record defaults come first, then the find-option defaults, which go into the
            // document data rather than the record; SettingsRecord must be non-null.
            SetDefaultTOAOptionsPane();
            SetDefaultFindOptionsPane();
        }

        private bool SerializeSettingRecord(string key)
        {
            // Stores SettingsRecord as JSON under the TOA format section with the profile name as
            // key, returning SetSetting's success flag.
            return SettingsDAL.SetSetting<string>(SettingsCommon.TOAFormatSection, key,
            FileSerializationIO.ToJSON<TOAFormatProfileRecord>(SettingsRecord));
        }
        private bool DeserializeSettingRecord(string key)
        {
            // A missing key reads as null; whatever FromJSON returns replaces SettingsRecord, so a
            // failed read leaves it null.
            SettingsRecord = FileSerializationIO.FromJSON<TOAFormatProfileRecord>(SettingsDAL.GetSetting<string>(SettingsCommon.TOAFormatSection, key, null));

            return SettingsRecord != null;
        }

        /// <summary>
        /// Sets font and paragraph setting from value in the Settings Record
        /// </summary>
        /// <param name="settingsRecord"></param>
        /// <param name="styleType"></param>
        /// <param name="sectionType"></param>
        private void SetDefaultStyleAndFontSettings(TOAFormatProfileRecord settingsRecord,
            string styleType, string sectionType)
        {
            // Builds paragraph and font settings from a paragraph style of the active document and
            // stores them in the record pair chosen by sectionType.
            Microsoft.Office.Interop.Word.Style paragraphStyle = null;

            // Keeps the last paragraph style whose localized name matches exactly. With no match
            // (Word in another language names its built-in styles in that language) the style is
            // taken by its built-in number below.
            foreach (Microsoft.Office.Interop.Word.Style style in Common.Document.Styles)
            {
                if (style.Type == Microsoft.Office.Interop.Word.WdStyleType.wdStyleTypeParagraph && style.NameLocal == styleType)
                {
                    paragraphStyle = style;
                }
            }
            if (paragraphStyle == null)
            {
                // Only "Heading 1" and "TOA Heading" have their own built-in mapping; any other
                // name, including "Table of Authorities", falls to wdStyleTableOfAuthorities.
                paragraphStyle = Common.Document.Styles[styleType == "Heading 1" ? Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleHeading1
                    : styleType == "TOA Heading" ? Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleTOAHeading
                    : Microsoft.Office.Interop.Word.WdBuiltinStyle.wdStyleTableOfAuthorities];
            }

            // Underline counts only when it is single; double or other underline kinds read as
            // false.
            FontSettings fontSettings = new FontSettings()
            {
                Font = paragraphStyle.Font.Name,
                FontSize = paragraphStyle.Font.Size,
                IsBold = paragraphStyle.Font.Bold == 1,
                IsItalic = paragraphStyle.Font.Italic == 1,
                IsUnderline = paragraphStyle.Font.Underline == Microsoft.Office.Interop.Word.WdUnderline.wdUnderlineSingle
            };

            // Word reports spacing and indents in points. Spacing is truncated to whole points
            // (7.5 becomes 7), indents are divided by 72 to get inches (36 points gives 0.5), and
            // the hanging indent is the first-line indent negated, so a first-line indent of -18
            // points gives 0.25 inch.
            ParagraphSettings paragraphSettings = new ParagraphSettings()
            {
                SpaceBeforePoints = (int)paragraphStyle.ParagraphFormat.SpaceBefore,
                SpaceAfterPoints = (int)paragraphStyle.ParagraphFormat.SpaceAfter,

                LeftIndentInches = paragraphStyle.ParagraphFormat.LeftIndent / 72d,
                RightIndentInches = paragraphStyle.ParagraphFormat.RightIndent / 72d,
                HangingIndentInches = (paragraphStyle.ParagraphFormat.FirstLineIndent / 72d) * -1
            };
            // Justify, center, right and left map one to one; any other Word alignment falls back
            // to Left.
            switch (paragraphStyle.ParagraphFormat.Alignment)
            {
                case Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphJustify:
                    paragraphSettings.Alignment = TextAlignment.Justify;
                    break;
                case Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter:
                    paragraphSettings.Alignment = TextAlignment.Center;
                    break;
                case Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight:
                    paragraphSettings.Alignment = TextAlignment.Right;
                    break;
                case Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft:
                    paragraphSettings.Alignment = TextAlignment.Left;
                    break;
                default:
                    paragraphSettings.Alignment = TextAlignment.Left;
                    break;
            }
            // Only single, double and one-and-a-half spacing carry over; any other rule, such as
            // exact or at-least spacing, falls back to Single.
            switch (paragraphStyle.ParagraphFormat.LineSpacingRule)
            {
                case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpaceSingle:
                    paragraphSettings.LineSpacingRule = TextLineSpacingRule.Single;
                    break;
                case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpaceDouble:
                    paragraphSettings.LineSpacingRule = TextLineSpacingRule.Double;
                    break;
                case Microsoft.Office.Interop.Word.WdLineSpacing.wdLineSpace1pt5:
                    paragraphSettings.LineSpacingRule = TextLineSpacingRule.OnePointFive;
                    break;
                default:
                    paragraphSettings.LineSpacingRule = TextLineSpacingRule.Single;
                    break;
            }

            // sectionType must be one of these three exact, case-sensitive strings; any other
            // value builds the settings and discards them. The chosen pair replaces whatever the
            // caller had put there.
            if (sectionType == "TABLE")
            {
                settingsRecord.TableParagraphSettings = paragraphSettings;
                settingsRecord.TableFontSettings = fontSettings;
            }
            if (sectionType == "SECTION")
            {
                settingsRecord.SectionsParagraphSettings = paragraphSettings;
                settingsRecord.SectionsFontSettings = fontSettings;
            }
            if (sectionType == "ENTRIES")
            {
                settingsRecord.EntriesParagraphSettings = paragraphSettings;
                settingsRecord.EntriesFontSettings = fontSettings;
            }
        }


        /// <summary>
        /// Sets UI control values to the current property settings
        /// </summary>
        private StatusCode SetFormFields()
        {
            // Copies from the panel into SettingsRecord and from the find controls into
            // DocumentData, the direction SaveSettings needs. Exceptions are logged and returned
            // as ApplicationError instead of being thrown.
            try
			{
				// TOA Options pane
				SetTOAOptionsPane();

				// Find TOA Options pane
				SetFindOptionsPane();

				return StatusCode.Passed;
			}
			catch (Exception ex)
			{
				LogMessage("SetFormFields", ex);
                return StatusCode.ApplicationError;
            }

        }

        /// <summary>
        /// Sets property values to the current UI control values
        /// </summary>
        private StatusCode GetFormFields()
        {
            // Copies the other way, from SettingsRecord and DocumentData into the panel;
            // exceptions are logged and returned as ApplicationError.
            try
			{
				// TOA Options pane
				GetTOAOptionsPane();

				// Find TOA Options pane
				GetFindOptionsPane();

				return StatusCode.Passed;
			}
			catch (Exception ex)
			{
				LogMessage("GetFormFields", ex);
                return StatusCode.ApplicationError;
            }
        }
        /// <summary>
        /// Save TOA tab UI control values
        /// </summary>
        private void SetTOAOptionsPane()
        {
            if (m_FormatTOAControl != null)
            {
                // Radio group choices are stored as indexes, and each Fsc editor supplies the
                // style, paragraph and font settings for its part of the table.
                SettingsRecord.TOAPosition = m_FormatTOAControl.RgTOAPosition.SelectedIndex;

                SettingsRecord.IncludeTitle = m_FormatTOAControl.CbTitle.Checked;
                // The title is trimmed before storing, so surrounding spaces typed in the box are
                // not saved.
                SettingsRecord.Title = m_FormatTOAControl.TbTitle.Text.Trim();
                SettingsRecord.TableStyleSettings = m_FormatTOAControl.FscTitle.GetStyleSettings();
                SettingsRecord.TableParagraphSettings = m_FormatTOAControl.FscTitle.GetParagraphSettings();
                SettingsRecord.TableFontSettings = m_FormatTOAControl.FscTitle.GetFontSettings();

                SettingsRecord.SectionsStyleSettings = m_FormatTOAControl.FscSectionsHeader.GetStyleSettings();
                SettingsRecord.SectionsParagraphSettings = m_FormatTOAControl.FscSectionsHeader.GetParagraphSettings();
                SettingsRecord.SectionsFontSettings = m_FormatTOAControl.FscSectionsHeader.GetFontSettings();

                SettingsRecord.EntriesLineBreakAfterTitle = m_FormatTOAControl.CbEntriesLineBreakAfterTitle.Checked;
                SettingsRecord.EntriesLineBreakBeforePetitionHistory = m_FormatTOAControl.CbEntriesLineBreakBeforePetitionHistory.Checked;
                SettingsRecord.EntriesLineBreakBeforeEachCase = m_FormatTOAControl.CbEntriesLineBreakBeforeEachCase.Checked;
                SettingsRecord.EntriesStyleSettings = m_FormatTOAControl.FscEntries.GetStyleSettings();
                SettingsRecord.EntriesParagraphSettings = m_FormatTOAControl.FscEntries.GetParagraphSettings();
                SettingsRecord.EntriesFontSettings = m_FormatTOAControl.FscEntries.GetFontSettings();
                SettingsRecord.EntriesLineBreakAfterCitation = m_FormatTOAControl.CbEntriesLineBreakAfterCitation.Checked;

                SettingsRecord.RemovePinCitesInTOA = m_FormatTOAControl.CbRemovePinCitesInTOA.Checked;
                SettingsRecord.UsePassim = m_FormatTOAControl.CbUsePassim.Checked;
                SettingsRecord.ContinueHeaders = m_FormatTOAControl.CbContinueHeaders.Checked;
                SettingsRecord.SubgroupStatutesAndRules = m_FormatTOAControl.CbSubgroupStatutesAndRules.Checked;
                SettingsRecord.EntrySortOrder = m_FormatTOAControl.RgEntrySortOrder.SelectedIndex;
            }

        }

        /// <summary>
        /// Set the Options Control values to the TOA defaults
        /// </summary>
        private void SetDefaultTOAOptionsPane()
        {
            // Index into the TOA position radio group, in the same form SetTOAOptionsPane stores.
            SettingsRecord.TOAPosition = 1;

            SettingsRecord.IncludeTitle = true;
            SettingsRecord.Title = "TABLE OF AUTHORITIES";

            StyleSettings titleStyleSettings = new StyleSettings()
            {
                StyleName = "Heading 1"
            };

            FontSettings titleFontSettings = new FontSettings()
            {
                Font = "Times New Roman",
                FontSize = 16f
            };
            SettingsRecord.TableStyleSettings = titleStyleSettings;
            SettingsRecord.TableFontSettings = titleFontSettings;

            // Overwrites TableParagraphSettings and TableFontSettings with values read from the
            // Heading 1 style, replacing the Times New Roman 16 font assigned just above; only
            // StyleName survives from that block.
            SetDefaultStyleAndFontSettings(SettingsRecord, "Heading 1", "TABLE");

            // Forces the title centered, bold and unindented, whatever the document's Heading 1
            // style says.
            SettingsRecord.TableParagraphSettings.Alignment = TextAlignment.Center;
            SettingsRecord.TableFontSettings.IsBold = true;
            SettingsRecord.TableParagraphSettings.LeftIndentInches = 0;
            SettingsRecord.TableParagraphSettings.RightIndentInches = 0;
            SettingsRecord.TableParagraphSettings.HangingIndentInches = 0;

            StyleSettings sectionsStyleSettings = new StyleSettings()
            {
                StyleName = "TOA Heading"
            };
            SettingsRecord.SectionsStyleSettings = sectionsStyleSettings;

            SetDefaultStyleAndFontSettings(SettingsRecord, "TOA Heading", "SECTION");

            // Sections follow the TOA Heading style except for these overrides: bold, left
            // aligned, 6 points before and after, and no indents.
            SettingsRecord.SectionsFontSettings.IsBold = true;
            SettingsRecord.SectionsParagraphSettings.Alignment = TextAlignment.Left;
            SettingsRecord.SectionsParagraphSettings.SpaceBeforePoints =
                SettingsRecord.SectionsParagraphSettings.SpaceAfterPoints = 6;
            SettingsRecord.SectionsParagraphSettings.LeftIndentInches = SettingsRecord.SectionsParagraphSettings.RightIndentInches
                = SettingsRecord.SectionsParagraphSettings.HangingIndentInches = 0.0;

            // Entry line-break flags are fixed defaults and are not read from any style.
            SettingsRecord.EntriesLineBreakAfterTitle = true;
            SettingsRecord.EntriesLineBreakBeforePetitionHistory = true;
            SettingsRecord.EntriesLineBreakBeforeEachCase = false;
            SettingsRecord.EntriesLineBreakAfterCitation = false;
            StyleSettings entriesStyleSettings = new StyleSettings()
            {
                StyleName = "Table of Authorities"
            };
            ParagraphSettings entriesParagraphSettings = new ParagraphSettings()
            {
                Alignment = TextAlignment.Left,
                SpaceBeforePoints = 0,
                SpaceAfterPoints = 9,
                LeftIndentInches = 0.3,
                RightIndentInches = 0.3,
                HangingIndentInches = 0.3
            };
            SettingsRecord.EntriesStyleSettings = entriesStyleSettings;

            SetDefaultStyleAndFontSettings(SettingsRecord, "Table of Authorities", "ENTRIES");
            // Replaces the paragraph settings just read from the style with the fixed ones above,
            // so entries take only their font from the Table of Authorities style: 9 points after
            // and 0.3 inch left, right and hanging indents.
            SettingsRecord.EntriesParagraphSettings = entriesParagraphSettings;
        }

        internal void ShowTOAMessageDialog()
        {
            // Shows the InsertTOAForm only while the application-wide flag is false, and sets the
            // flag before showing, so the form appears once across all documents unless
            // InitialTOAWindow is reset. Show is modeless and returns at once.
            if (!SettingsDAL.GetSetting<bool>(SettingsCommon.ApplicationSection, SettingsCommon.InitialTOAWindowKey, false))
            {
                SettingsDAL.SetSetting<bool>(SettingsCommon.ApplicationSection, SettingsCommon.InitialTOAWindowKey, true);
                var messageForm = new CalvoVo.Forms.InsertTOAForm(Common);
                messageForm.Show();
            }
        }
        /// <summary>
        /// Get the TOA Options pane control values and save to Settings Record
        /// </summary>
        private void GetTOAOptionsPane()
        {
            if (m_FormatTOAControl != null)
            {
                // Mirror of SetTOAOptionsPane, pushing each record value into its control; stored
                // indexes go straight into the radio groups.
                m_FormatTOAControl.RgTOAPosition.SelectedIndex = SettingsRecord.TOAPosition;

                m_FormatTOAControl.CbTitle.Checked = SettingsRecord.IncludeTitle;
                m_FormatTOAControl.TbTitle.Text = SettingsRecord.Title;
                m_FormatTOAControl.FscTitle.SetStyleSettings(SettingsRecord.TableStyleSettings);
                m_FormatTOAControl.FscTitle.SetParagraphSettings(SettingsRecord.TableParagraphSettings);
                m_FormatTOAControl.FscTitle.SetFontSettings(SettingsRecord.TableFontSettings);

                m_FormatTOAControl.FscSectionsHeader.SetStyleSettings(SettingsRecord.SectionsStyleSettings);
                m_FormatTOAControl.FscSectionsHeader.SetParagraphSettings(SettingsRecord.SectionsParagraphSettings);
                m_FormatTOAControl.FscSectionsHeader.SetFontSettings(SettingsRecord.SectionsFontSettings);

                m_FormatTOAControl.CbEntriesLineBreakAfterTitle.Checked = SettingsRecord.EntriesLineBreakAfterTitle;
                m_FormatTOAControl.CbEntriesLineBreakBeforePetitionHistory.Checked = SettingsRecord.EntriesLineBreakBeforePetitionHistory;
                m_FormatTOAControl.CbEntriesLineBreakBeforeEachCase.Checked = SettingsRecord.EntriesLineBreakBeforeEachCase;
                m_FormatTOAControl.CbEntriesLineBreakAfterCitation.Checked = SettingsRecord.EntriesLineBreakAfterCitation;
                m_FormatTOAControl.FscEntries.SetStyleSettings(SettingsRecord.EntriesStyleSettings);
                m_FormatTOAControl.FscEntries.SetParagraphSettings(SettingsRecord.EntriesParagraphSettings);
                m_FormatTOAControl.FscEntries.SetFontSettings(SettingsRecord.EntriesFontSettings);

                m_FormatTOAControl.CbRemovePinCitesInTOA.Checked = SettingsRecord.RemovePinCitesInTOA;
                m_FormatTOAControl.CbUsePassim.Checked = SettingsRecord.UsePassim;
                m_FormatTOAControl.CbContinueHeaders.Checked = SettingsRecord.ContinueHeaders;

                // Sets the entries hanging-indent spinner minimum to 0.1 each time the panel is
                // filled, after SetParagraphSettings has already put the record's value in; the
                // default entries value of 0.3 is above it.
                m_FormatTOAControl.FscEntries.SeParagraphHangingIndent.Properties.MinValue = 0.1M;


                m_FormatTOAControl.CbSubgroupStatutesAndRules.Checked = SettingsRecord.SubgroupStatutesAndRules;
                m_FormatTOAControl.RgEntrySortOrder.SelectedIndex = SettingsRecord.EntrySortOrder;
            }
        }

        private void SetDefaultFindOptionsPane()
        {
            // These defaults go into the document data, so they stay with the document rather than
            // in the profile JSON: Id processing on with a lookup range of 50, and both skips off
            // with a count of 0 in pages.
            Common.DocumentData.EnableIdProcessing = true;
            Common.DocumentData.IdLookUpRange = 50;

            Common.DocumentData.EnableSkipFirst = false;
            Common.DocumentData.SkipFirstCount = 0;
            Common.DocumentData.SkipFirstUnit = "pages";

            Common.DocumentData.EnableSkipLast = false;
            Common.DocumentData.SkipLastCount = 0;
            Common.DocumentData.SkipLastUnit = "pages";
        }

        /// <summary>
        /// Save the Find TOA Options pane control values to the document data
        /// </summary>
        private void SetFindOptionsPane()
        {
            if (m_FormatTOAControl != null)
            {
                // Spinner values are decimals cast to int, dropping any fraction, so 2.7 is stored
                // as 2.
                Common.DocumentData.EnableIdProcessing = m_FormatTOAControl.CbEnableIdProcessing.Checked;
                Common.DocumentData.IdLookUpRange = (int)m_FormatTOAControl.SeIdLookUpRange.Value;

                Common.DocumentData.EnableSkipFirst = m_FormatTOAControl.CbSkipFirstEnabled.Checked;
                Common.DocumentData.SkipFirstCount = (int)m_FormatTOAControl.SeSkipFirstCount.Value;
                // The selected unit is cast to string: no selection gives null, and a non-string
                // item throws, which SetFormFields reports as ApplicationError.
                Common.DocumentData.SkipFirstUnit = (string)m_FormatTOAControl.CbeSkipFirstUnit.SelectedItem;

                Common.DocumentData.EnableSkipLast = m_FormatTOAControl.CbSkipLastEnabled.Checked;
                Common.DocumentData.SkipLastCount = (int)m_FormatTOAControl.SeSkipLastCount.Value;
                Common.DocumentData.SkipLastUnit = (string)m_FormatTOAControl.CbeSkipLastUnit.SelectedItem;
            }
        }

        /// <summary>
        /// Get the Find TOA Options pane control values and save to Settings Record
        /// </summary>
        private void GetFindOptionsPane()
        {
            if (m_FormatTOAControl != null)
            {
                // Besides copying values, each count and unit control is enabled only when its
                // skip flag is on, so the inputs match the loaded flags.
                m_FormatTOAControl.CbEnableIdProcessing.Checked = Common.DocumentData.EnableIdProcessing;
                m_FormatTOAControl.SeIdLookUpRange.Value = Common.DocumentData.IdLookUpRange;

                m_FormatTOAControl.CbSkipFirstEnabled.Checked = Common.DocumentData.EnableSkipFirst;
                m_FormatTOAControl.SeSkipFirstCount.Value = Common.DocumentData.SkipFirstCount;
                m_FormatTOAControl.SeSkipFirstCount.Enabled = Common.DocumentData.EnableSkipFirst;
                m_FormatTOAControl.CbeSkipFirstUnit.SelectedItem = Common.DocumentData.SkipFirstUnit;
                m_FormatTOAControl.CbeSkipFirstUnit.Enabled = Common.DocumentData.EnableSkipFirst;

                m_FormatTOAControl.CbSkipLastEnabled.Checked = Common.DocumentData.EnableSkipLast;
                m_FormatTOAControl.SeSkipLastCount.Value = Common.DocumentData.SkipLastCount;
                m_FormatTOAControl.SeSkipLastCount.Enabled = Common.DocumentData.EnableSkipLast;
                m_FormatTOAControl.CbeSkipLastUnit.SelectedItem = Common.DocumentData.SkipLastUnit;
                m_FormatTOAControl.CbeSkipLastUnit.Enabled = Common.DocumentData.EnableSkipLast;
            }
        }

        /// <summary>
        /// Write message to MessageLogger
        /// </summary>
		/// <param name="procedureName"></param>
		/// <param name="ex"></param>
        private void LogMessage(string procedureName, Exception ex = null)
        {
            // Tags each entry with this file, class and the calling method's name; ex may be null.
            TOAAddInGlobals.TOAGlobal.LogMessage("TOAFormatProfileSettings.cs", "TOAFormatProfileSettings", procedureName, ex);
        }
    }
}
