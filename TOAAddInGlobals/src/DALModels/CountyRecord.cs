
/*
 * Holds one county row: a state code and county code pair plus the county name, which defaults to
 * empty rather than null.
 */
namespace TOAAddInGlobals.DALModels
{
    public class CountyRecord
    {
        public int Id { get; set; }

        public int StateCode { get; set; }

        public int CountyCode { get; set; }

        public string CountyName { get; set; } = "";

        public CountyRecord()
        {
        }

        /// <summary>
        /// Id stays 0 here; only the codes and name are set.
        /// </summary>
        public CountyRecord(int stateCode, int countyCode, string countyName)
        {
            StateCode = stateCode;
            CountyCode = countyCode;
            CountyName = countyName;
        }

        /// <summary>
        /// Lets county lists display the name directly.
        /// </summary>
        public override string ToString() =>CountyName;
    }
}
