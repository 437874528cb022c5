
/*
 * Holds one row of expression data with its category, state and county codes and descriptions;
 * list controls display it by Description.
 */
namespace TOAAddInGlobals.DALModels
{
    public class MultiExpressionRecord
    {
        public int Id { get; set; }
        public int NameIndex { get; set; }
        public int CategoryId { get; set; }
        public int StateCode { get; set; }
        public int CountyCode { get; set; }
        public string CompositeIndex { get; set; } = "";
        public string Description { get; set; } = "";
        public string LongDescription { get; set; } = "";

        public MultiExpressionRecord()
        {
        }

        /// <summary>
        /// Sets only CategoryId; every other member keeps its default of 0 or an empty string.
        /// </summary>
        public MultiExpressionRecord(int categoryId)
        {
            CategoryId = categoryId;
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
