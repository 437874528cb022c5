/*
 * Holds one regular-expression row with its sort order, jurisdiction codes, category and pattern
 * text; list controls display it by Name.
 */
using System.Collections.Generic;

namespace TOAAddInGlobals.DALModels
{
    /// <summary>
    /// Represents the Regular Expression Table in the DataBase
    /// </summary>
    public class RegularExpressionRecord
    {
        public int Id { get; set; }
        public int SortOrder { get; set; }
        public int NameIndex { get; set; }
        public int StateCode { get; set; }
        public int CountyCode { get; set; }
        public int CategoryId { get; set; }
        public string Name { get; set; } = "";
        public string CompositeIndex { get; set; } = "";

        /// <summary>
        /// A public field rather than a property, so property-based tools such as WinForms data
        /// binding skip it; nothing here keeps it in step with CompositeIndex.
        /// </summary>
        public List<int> CompositeIndexes = new List<int>();
        public string Description { get; set; } = "";
        public string LongDescription { get; set; } = "";
        public string Source { get; set; } = "";
        public string RegularExpression { get; set; } = "";

        public override string ToString()
        {
            return Name;
        }
    }
}
