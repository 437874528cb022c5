/*
 * Builds a list of StateCountyData records from a comma-delimited file with FIPS, CountyName and
 * StateAbbreviation columns. LoadStateCountyData.LoadFile checks that the file opens and then
 * awaits the internal LoadStateCountyCSV.Load, which reopens the file on a worker thread. The CSV
 * class fills a fixed abbreviation-to-name dictionary in its constructor. Only rows whose
 * abbreviation is a key there are kept, and fipsCodeToCodes splits each kept row's FIPS code into
 * numeric state and county codes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using TOAAddInGlobals.Models;

using WellaRio.Processing;

namespace TOADAL.Classes
{
    public sealed class LoadStateCountyData
    {
        private readonly LoadStateCountyCSV m_LoadData;

        public LoadStateCountyData(string filename)
        {
            m_LoadData = new LoadStateCountyCSV(filename);
        }

        public IReadOnlyList<StateCountyData> StateCountyData => m_LoadData.StateCountyData;

        /// <summary>
        /// A file that cannot be opened gives InputOutputError; otherwise Load's status is
        /// returned, so a bad row shows as SQLError.
        /// </summary>
        public async Task<StatusCode> LoadFile()
        {
            try
            {
                // OpenRead here is only a check. Load opens and closes the file again itself, and
                // CloseRead below runs whatever the outcome.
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

    internal class LoadStateCountyCSV: BaseDelimitedImportExport
    {
        /// <summary>
        /// Lookups use the default case-sensitive comparer, so an abbreviation must match a key
        /// exactly: "AL" matches, but "al" and " AL" do not.
        /// </summary>
        private readonly Dictionary<string, string> m_States = new Dictionary<string, string>();
        private readonly List<StateCountyData> m_StateCountyData = new List<StateCountyData>();
        private readonly string m_Filename = "";

        public LoadStateCountyCSV(string filename) : base()
        {
            FieldDelimiter = ',';
            m_Filename = filename;
            // This must run in the constructor because Load reads m_States for every row.
            // Dictionary.Add throws on a repeated key, so each abbreviation can be listed only
            // once.
            LoadStateDictionary();
        }

        public IReadOnlyList<StateCountyData> StateCountyData => m_StateCountyData.AsReadOnly();

        public async Task<StatusCode> Load()
        {
            return await Task.Run<StatusCode>(() =>
            {
                try
                {
                    // Clearing first means each Load replaces the earlier results instead of
                    // appending to them.
                    m_StateCountyData.Clear();

                    if (!OpenRead(m_Filename))
                        return StatusCode.InputProcessFileNotFound;

                    ReadHeader();
                    // Unlike the other loaders, this loop does not check RowValid and reads each
                    // row at the top, so the row that sets EOF is still loaded.
                    while (!EOF)
                    {
                        ReadFields(true);
                        string stateAbbreviation = FieldData("StateAbbreviation");
                        // Rows whose abbreviation is not one of the dictionary keys are dropped
                        // silently, so the result can hold fewer rows than the file.
                        if (m_States.TryGetValue(stateAbbreviation, out var stateName))
                        {
                            var (stateCode, countyCode) = fipsCodeToCodes(FieldData("FIPS"));

                            StateCountyData stateCounty = new StateCountyData()
                            {
                                StateCode = stateCode,
                                StateAbbreviation = stateAbbreviation.Trim(),
                                StateName = stateName.Trim(),
                                CountyCode = countyCode,
                                CountyName = FieldData("CountyName")
                            };
                            m_StateCountyData.Add(stateCounty);
                        }
                    }

                    return StatusCode.Successful;
                }
                catch
                {
                    // Any exception ends the load with SQLError, including one from
                    // fipsCodeToCodes for a FIPS value of one to three characters. Rows added
                    // before it stay in the list.
                    return StatusCode.SQLError;
                }
                finally
                {
                    CloseRead();
                }
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Maps two-letter codes to names: the 50 states, DC, and "US" mapped to "Federal", 52
        /// entries in all.
        /// </summary>
        private void LoadStateDictionary()
        {
            m_States.Add("US", "Federal");
            m_States.Add("AL", "Alabama");
            m_States.Add("AK", "Alaska");
            m_States.Add("AZ", "Arizona");
            m_States.Add("AR", "Arkansas");
            m_States.Add("CA", "California");
            m_States.Add("CO", "Colorado");
            m_States.Add("CT", "Connecticut");
            m_States.Add("DE", "Delaware");
            m_States.Add("DC", "District of Columbia");
            m_States.Add("FL", "Florida");
            m_States.Add("GA", "Georgia");
            m_States.Add("HI", "Hawaii");
            m_States.Add("ID", "Idaho");
            m_States.Add("IL", "Illinois");
            m_States.Add("IN", "Indiana");
            m_States.Add("IA", "Iowa");
            m_States.Add("KS", "Kansas");
            m_States.Add("KY", "Kentucky");
            m_States.Add("LA", "Louisiana");
            m_States.Add("ME", "Maine");
            m_States.Add("MD", "Maryland");
            m_States.Add("MA", "Massachusetts");
            m_States.Add("MI", "Michigan");
            m_States.Add("MN", "Minnesota");
            m_States.Add("MS", "Mississippi");
            m_States.Add("MO", "Missouri");
            m_States.Add("MT", "Montana");
            m_States.Add("NE", "Nebraska");
            m_States.Add("NV", "Nevada");
            m_States.Add("NH", "New Hampshire");
            m_States.Add("NJ", "New Jersey");
            m_States.Add("NM", "New Mexico");
            m_States.Add("NY", "New York");
            m_States.Add("NC", "North Carolina");
            m_States.Add("ND", "North Dakota");
            m_States.Add("OH", "Ohio");
            m_States.Add("OK", "Oklahoma");
            m_States.Add("OR", "Oregon");
            m_States.Add("PA", "Pennsylvania");
            m_States.Add("RI", "Rhode Island");
            m_States.Add("SC", "South Carolina");
            m_States.Add("SD", "South Dakota");
            m_States.Add("TN", "Tennessee");
            m_States.Add("TX", "Texas");
            m_States.Add("UT", "Utah");
            m_States.Add("VT", "Vermont");
            m_States.Add("VA", "Virginia");
            m_States.Add("WA", "Washington");
            m_States.Add("WV", "West Virginia");
            m_States.Add("WI", "Wisconsin");
            m_States.Add("WY", "Wyoming");
        }

        public override bool OpenRead() => OpenRead(m_Filename);

        /// <summary>
        /// Names the three columns whose values Load reads through FieldData.
        /// </summary>
        public override void DefineHeader()
        {
            HeaderLine.Clear();
            HeaderLine.Add("FIPS");
            HeaderLine.Add("CountyName");
            HeaderLine.Add("StateAbbreviation");
        }

        /// <summary>
        /// Takes the first two characters as the state code and the next three as the county code.
        /// A four-character code gets a leading zero, so "1001" becomes "01001" and yields (1, 1),
        /// while "06037" yields (6, 37). Blank input yields (0, 0), and characters past the fifth
        /// are ignored. A code of one to three characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static (int state, int county) fipsCodeToCodes(string fipsCode)
        {
            if (string.IsNullOrWhiteSpace(fipsCode))
                return (0, 0);

            if (fipsCode.Length == 4)
                fipsCode = "0" + fipsCode;

            int state = Conversion.ToInt32(fipsCode.Substring(0, 2), 0);
            int county = Conversion.ToInt32(fipsCode.Substring(2, 3), 0);
            return (state, county);
        }
    }
}
