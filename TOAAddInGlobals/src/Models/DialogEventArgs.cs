/*
 * Carries a dialog's sender, DialogResult and untyped data; it does not derive from EventArgs.
 */
using System.Windows.Forms;

namespace TOAAddInGlobals.Models
{
    public class DialogEventArgs
    {
        public object sender { get; set; }

        public DialogResult dialogResult { get; set; }

        public object dialogData { get; set; }
    }
}
