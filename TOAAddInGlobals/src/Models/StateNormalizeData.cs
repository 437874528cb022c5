
/*
 * Pairs an expression with normalized text per state and county; both strings start null.
 */
namespace TOAAddInGlobals.Models
{
    public class StateNormalizeData
    {
        public int Id { get; set; } = 1;
        public int StateCode { get; set; } = -1;
        public int CountyCode { get; set; }
        public string Expression { get; set; }
        public string Normalized { get; set; }
    }
}
