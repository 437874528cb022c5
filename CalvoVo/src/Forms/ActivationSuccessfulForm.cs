namespace CalvoVo.Forms
{
    /// <summary>
    /// Dialog shown after this computer has been activated on the licence.
    /// </summary>
    public class ActivationSuccessfulForm : MessageForm
    {
        public ActivationSuccessfulForm() : base("Activation Successful", "This computer is activated",
            "The licence now includes this computer, and all the features of the add-in are ready to use.", "OK")
        {
        }
    }
}
