/*
 * Reads a comma-delimited options file into StateOptionData records that hold citation formatting
 * flags and process modes for each state. LoadStateOptionData.LoadFile checks that the file opens
 * and then awaits the internal LoadStateOptionCSV.Load. Load runs on a worker thread with the file
 * laid out vertically: it reads the header, then reads entries one by one and converts each
 * through LoadData. The records are kept in a list inside the reader, cleared at the start of each
 * Load, and exposed read-only through both classes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using TOAAddInGlobals.Models;

using WellaRio.Processing;

namespace TOADAL.Classes
{
    /// <summary>
    /// Loads per-state citation and processing options from a comma-delimited file.
    /// </summary>
    public class LoadStateOptionData
    {
        private readonly LoadStateOptionCSV m_LoadData;

        public LoadStateOptionData(string filename)
        {
            m_LoadData = new LoadStateOptionCSV(filename);
        }

        /// <summary>
        /// The view wraps the reader's own list, so it shows the rows from the latest Load without
        /// being fetched again.
        /// </summary>
        public IReadOnlyList<StateOptionData> StateOptionData => m_LoadData.StateOptionData;

        /// <summary>
        /// A file that cannot be opened gives InputOutputError; otherwise Load's status is
        /// returned, so a bad row shows as SQLError.
        /// </summary>
        public async Task<StatusCode> LoadFile()
        {
            try
            {
                // This open only proves the file can be read. Load reopens it by name, and the
                // finally below closes it again after Load has already closed it.
                StatusCode status = (m_LoadData.OpenRead()) ? StatusCode.Successful : StatusCode.InputOutputError;
                if (status == StatusCode.Successful)
                    status = await m_LoadData.Load();

                return status;
            }
            catch
            {
                return StatusCode.SQLError;
            }
            finally
            {
                m_LoadData.CloseRead();
            }
        }
    }

    internal class LoadStateOptionCSV: BaseDelimitedImportExport
    {
        private readonly List<StateOptionData> m_StateOptionData = new List<StateOptionData>();
        private readonly string m_Filename = "";

        public LoadStateOptionCSV(string filename) : base()
        {
            // This file is read with its header and fields laid out vertically, unlike the other
            // loaders.
            VerticalHeader = true;
            VerticalFields = true;
            FieldDelimiter = ',';
            m_Filename = filename;
        }

        public IReadOnlyList<StateOptionData> StateOptionData => m_StateOptionData.AsReadOnly();

        public async Task<StatusCode> Load()
        {
            // Parsing runs on a worker thread, and ConfigureAwait(false) lets the await resume
            // without returning to the caller's synchronization context.
            return await Task.Run<StatusCode>(() =>
            {
                try
                {
                    // Clearing first means a second call replaces the earlier options instead of
                    // appending to them.
                    m_StateOptionData.Clear();

                    if (!OpenRead(m_Filename))
                        return StatusCode.InputProcessFileNotFound;

                    ReadHeader();
                    ReadFields(true);
                    while (!EOF)
                    {
                        // An entry whose field count differs from the header ends the load, and
                        // the throw is caught below as SQLError.
                        if (!RowValid)
                            throw new Exception("Mismatched Header and Column Count");

                        LoadData();
                        // When ReadFields returns false the row just read is the last one, so it
                        // is loaded here before EOF ends the loop.
                        if (!ReadFields(true))
                            LoadData();
                    }

                    return StatusCode.Successful;
                }
                catch
                {
                    // Entries loaded before a failure stay in the list, so the returned status
                    // must be checked before StateOptionData is used.
                    return StatusCode.SQLError;
                }
                finally
                {
                    CloseRead();
                }
            }).ConfigureAwait(false);
        }

        public override bool OpenRead() => OpenRead(m_Filename);

        /// <summary>
        /// These header names must match the file exactly, because FieldData looks each column up
        /// by name.
        /// </summary>
        public override void DefineHeader()
        {
            HeaderLine.Clear();
            HeaderLine.Add("StateCode");
            HeaderLine.Add("StateBookName");
            HeaderLine.Add("CitationUseItalics");
            HeaderLine.Add("CitationUseUnderLine");
            HeaderLine.Add("StateActive");
            HeaderLine.Add("CaseSeparateFederalState");
            HeaderLine.Add("StatuteSeparateFederalState");
            HeaderLine.Add("RuleSeparateFederalState");
            HeaderLine.Add("CaseProcessMode");
            HeaderLine.Add("StatuteProcessMode");
            HeaderLine.Add("RuleProcessMode");
        }

        private void LoadData()
        {
            // Two columns feed differently named properties: CitationUseItalics fills
            // AuthorityUseItalics and CitationUseUnderLine fills AuthorityUseUnderLine. Each
            // conversion is given a fallback: -1 for StateCode, false for every flag and 0 for the
            // three process modes. For example, an entry with an unreadable CaseProcessMode gets
            // mode 0.
            StateOptionData stateOption = new StateOptionData()
            {
                StateCode = Conversion.ToInt32(FieldData("StateCode"), -1),
                StateBookName = FieldData("StateBookName"),
                AuthorityUseItalics = Conversion.ToBoolean(FieldData("CitationUseItalics"), false),
                AuthorityUseUnderLine = Conversion.ToBoolean(FieldData("CitationUseUnderLine"), false),
                StateActive = Conversion.ToBoolean(FieldData("StateActive"), false),
                CaseSeparateFederalState = Conversion.ToBoolean(FieldData("CaseSeparateFederalState"), false),
                StatuteSeparateFederalState = Conversion.ToBoolean(FieldData("StatuteSeparateFederalState"), false),
                RuleSeparateFederalState = Conversion.ToBoolean(FieldData("RuleSeparateFederalState"), false),
                CaseProcessMode = Conversion.ToInt32(FieldData("CaseProcessMode"), 0),
                StatuteProcessMode = Conversion.ToInt32(FieldData("StatuteProcessMode"), 0),
                RuleProcessMode = Conversion.ToInt32(FieldData("RuleProcessMode"), 0)
            };
            // Repeated StateCode values are not checked, so two entries for the same state both
            // appear, in file order.
            m_StateOptionData.Add(stateOption);
        }
    }
}
