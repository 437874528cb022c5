namespace CalvoVo.Forms
{
    /// <summary>
    /// Dialog shown when the device activation is left without activating this computer.
    /// </summary>
    public class ExitWorkflowForm : MessageForm
    {
        public ExitWorkflowForm() : base("Activation Cancelled", "This computer is not activated",
            "The features of the add-in stay unavailable on this computer. To activate it later, sign in again from Account Settings and sign out one of the other computers.", "Close")
        {
        }
    }
}
