/*
 * Reads a comma-delimited file of authority names and category ids into a list of
 * AuthorityCategoryData records. LoadAuthorityCategoryData.LoadFile checks that the file opens,
 * then awaits the internal LoadAuthorityCategoryCSV.Load. Load rereads the file on a worker thread
 * and fills the list that both classes expose read-only.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using TOAAddInGlobals.Models;

using WellaRio.Processing;

namespace TOADAL.Classes
{
    public class LoadAuthorityCategoryData
    {
        private readonly LoadAuthorityCategoryCSV m_LoadData;

        public LoadAuthorityCategoryData(string filename)
        {
            m_LoadData = new LoadAuthorityCategoryCSV(filename);
        }

        public IReadOnlyList<AuthorityCategoryData> AuthorityCategoryData => m_LoadData.AuthorityCategoryData;

        /// <summary>
        /// A file that cannot be opened gives InputOutputError; otherwise Load's status is
        /// returned, so a bad row shows as SQLError.
        /// </summary>
        public async Task<StatusCode> LoadFile()
        {
            try
            {
                // OpenRead here only decides whether to continue. Load opens the file again itself
                // and closes it in its own finally, and CloseRead below runs whatever the outcome.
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

    internal class LoadAuthorityCategoryCSV: BaseDelimitedImportExport
    {
        private readonly List<AuthorityCategoryData> m_AuthorityCategoryData = new List<AuthorityCategoryData>();
        private readonly string m_Filename = "";

        public LoadAuthorityCategoryCSV(string filename) : base()
        {
            FieldDelimiter = ',';
            m_Filename = filename;
        }

        public IReadOnlyList<AuthorityCategoryData> AuthorityCategoryData => m_AuthorityCategoryData.AsReadOnly();

        public async Task<StatusCode> Load()
        {
            return await Task.Run<StatusCode>(() =>
            {
                try
                {
                    // Clearing first means each Load replaces the earlier results instead of
                    // appending to them.
                    m_AuthorityCategoryData.Clear();

                    // Because Load opens the file itself, it can also be called directly; failing
                    // to open gives InputProcessFileNotFound rather than LoadFile's
                    // InputOutputError.
                    if (!OpenRead(m_Filename))
                        return StatusCode.InputProcessFileNotFound;

                    ReadHeader();
                    // The first data row is read before the loop. Each pass loads the current row
                    // and then reads the next, and when ReadFields returns false, LoadData runs
                    // once more on the field data then current before EOF is tested.
                    ReadFields(true);
                    while (!EOF)
                    {
                        // The exception is caught below and becomes SQLError, and rows already
                        // added stay in the list.
                        if (!RowValid)
                            throw new Exception("Mismatched Header and Column Count");

                        LoadData();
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
            HeaderLine.Add("AuthorityName");
            HeaderLine.Add("CategoryId");
        }

        private void LoadData()
        {
            // Rows with a blank name, or with a name starting with two backslashes, are skipped
            // without error.
            string AuthorityName = FieldData("AuthorityName");
            if (string.IsNullOrWhiteSpace(AuthorityName) || AuthorityName.StartsWith(@"\\"))
                return;

            // The name is kept exactly as read, and CategoryId is passed through
            // Conversion.ToInt32 with 0 as its second argument.
            AuthorityCategoryData authorityCategoryData = new AuthorityCategoryData()
            {
                AuthorityName = AuthorityName,
                CategoryId = Conversion.ToInt32(FieldData("CategoryId"), 0)
            };
            m_AuthorityCategoryData.Add(authorityCategoryData);
        }
    }
}
