
/*
 * Holds one reporter name and its row id; the name defaults to empty.
 */
namespace TOAAddInGlobals.DALModels
{
    public class ReporterRecord
    {
        public int Id { get; set; }
        public string Reporter { get; set; } = "";
    }
}
