/*
 * Reads a comma-delimited rules file into a list of StateNormalizeData records, one per row.
 * LoadStateNormalizeData is the public entry point: LoadFile first checks that the file opens,
 * then awaits the internal LoadStateNormalizeCSV.Load. Load runs on a worker thread, reads the
 * header and then each row, and turns each row into a record through LoadData. The records live in
 * one list inside the reader, which is cleared at the start of every Load and exposed as a
 * read-only view.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using TOAAddInGlobals.Models;

using WellaRio.Processing;

namespace TOADAL.Classes
{
    /// <summary>
    /// Loads normalization rules that map an expression to its normalized text for a state and
    /// county.
    /// </summary>
    public class LoadStateNormalizeData
    {
        private readonly LoadStateNormalizeCSV m_LoadData;

        public LoadStateNormalizeData(string filename)
        {
            m_LoadData = new LoadStateNormalizeCSV(filename);
        }

        public IReadOnlyList<StateNormalizeData> StateNormalizeData => m_LoadData.StateNormalizeData;

        /// <summary>
        /// A file that cannot be opened gives InputOutputError; otherwise Load's status is
        /// returned, so a bad row shows as SQLError.
        /// </summary>
        public async Task<StatusCode> LoadFile()
        {
            try
            {
                // OpenRead here only tests that the file opens. Load opens it again by name, and
                // this method's finally then calls CloseRead after Load's own finally has already
                // done so.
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

    internal class LoadStateNormalizeCSV: BaseDelimitedImportExport
    {
        private readonly List<StateNormalizeData> m_StateNormalizeData = new List<StateNormalizeData>();
        private readonly string m_Filename = "";

        public LoadStateNormalizeCSV(string filename) : base()
        {
            // The layout is set explicitly as horizontal, meaning one rule per row.
            VerticalHeader = false;
            VerticalFields = false;
            FieldDelimiter = ',';
            m_Filename = filename;
        }

        public IReadOnlyList<StateNormalizeData> StateNormalizeData => m_StateNormalizeData.AsReadOnly();

        public async Task<StatusCode> Load()
        {
            return await Task.Run<StatusCode>(() =>
            {
                try
                {
                    // Clearing first makes each load replace the previous rows. If a later row
                    // fails, the rows read before it remain in the list.
                    m_StateNormalizeData.Clear();

                    if (!OpenRead(m_Filename))
                        return StatusCode.InputProcessFileNotFound;

                    ReadHeader();
                    // The first data row is read before the loop so that its RowValid can be
                    // checked on the first pass.
                    ReadFields(true);
                    while (!EOF)
                    {
                        // A row whose field count differs from the header stops the whole load,
                        // and the throw is caught below as SQLError.
                        if (!RowValid)
                            throw new Exception("Mismatched Header and Column Count");

                        LoadData();
                        // A false result marks the last row, which is loaded before the loop ends.
                        if (!ReadFields(true))
                            LoadData();
                    }

                    return StatusCode.Successful;
                }
                catch
                {
                    return StatusCode.SQLError;
                }
                finally
                {
                    CloseRead();
                }
            }).ConfigureAwait(false);
        }

        public override bool OpenRead() => OpenRead(m_Filename);

        public override void DefineHeader()
        {
            HeaderLine.Clear();
            HeaderLine.Add("StateCode");
            HeaderLine.Add("CountyCode");
            HeaderLine.Add("Expression");
            HeaderLine.Add("Normalized");
        }

        private void LoadData()
        {
            // StateCode is given -1 as its conversion fallback and CountyCode is given 0. An
            // unreadable state code therefore stands apart from an unreadable county code, which
            // reads as 0.
            StateNormalizeData stateNormalize = new StateNormalizeData()
            {
                StateCode = Conversion.ToInt32(FieldData("StateCode"), -1),
                CountyCode = Conversion.ToInt32(FieldData("CountyCode"), 0),
                Expression = FieldData("Expression"),
                Normalized = FieldData("Normalized")
            };
            // Rows are not filtered, so blank and duplicate rules are all kept in file order.
            m_StateNormalizeData.Add(stateNormalize);
        }
    }
}
