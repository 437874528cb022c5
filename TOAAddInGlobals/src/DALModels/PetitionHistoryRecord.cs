
/*
 * Holds one petition history text for a state, with an empty default.
 */
namespace TOAAddInGlobals.DALModels
{
    public class PetitionHistoryRecord
    {
        public int Id { get; set; }
        public int StateId { get; set; }
        public string PetitionHistory { get; set; } = "";
    }
}
