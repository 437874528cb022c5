namespace TOAAddInGlobals.Interfaces
{
    /// <summary>
    /// Marks a state class that handles the state's statutes.
    /// </summary>
    public interface IStateStatuteAuthority
    {
    }
}
