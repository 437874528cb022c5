/*
 * Pairs a term with an integer position; both are set in the constructor and stay writable
 * afterwards.
 */
namespace GarlaDor.Classes
{
    // --------------------------------------------------------
    internal class WeightEntry { 
        public WeightEntry(int  indexPosition, string  term ) {
            IndexPosition = indexPosition;
            Term = term;
        }
        /// <summary>
        /// These defaults are always overwritten by the only constructor.
        /// </summary>
        public int IndexPosition { get; set; } = 0;
        public string Term { get; set; } = "";
    }
    // --------------------------------------------------------
}
