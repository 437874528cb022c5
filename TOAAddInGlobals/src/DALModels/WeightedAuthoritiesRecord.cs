
/*
 * Holds one stored regular expression pattern and its row id.
 */
namespace TOAAddInGlobals.DALModels
{
    public class WeightedAuthoritiesRecord
    {
        public int Id { get; set; }
        
        public string RegEx { get; set; } = "";

        public WeightedAuthoritiesRecord()
        {
        }
    }
}
