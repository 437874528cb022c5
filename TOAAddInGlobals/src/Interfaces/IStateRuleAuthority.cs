namespace TOAAddInGlobals.Interfaces
{
    /// <summary>
    /// Marks a state class that handles the state's rules.
    /// </summary>
    public interface IStateRuleAuthority
    {
    }
}
