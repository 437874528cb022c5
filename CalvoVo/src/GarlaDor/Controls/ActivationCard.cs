using System;
using DevExpress.XtraEditors;

namespace GarlaDor.Controls
{
    /// <summary>
    /// Card for one activated computer of the licence in the device activation dialog: the
    /// computer's name, a check mark while it is activated and a Sign Out button. The dialog signs
    /// the computer out when the button raises ClickEvent.
    /// </summary>
    public partial class ActivationCard : XtraUserControl
    {
        #region Class Public Properties

        /// <summary>
        /// The licence's id of the computer; null for a card that stands for no listed device.
        /// </summary>
        public string DeviceId { get; private set; } = null;

        public string NameText { get => LabelName.Text; set => LabelName.Text = value ?? ""; }

        public bool SecondLineVisible { get => LabelSecondLine.Visible; set => LabelSecondLine.Visible = value; }

        public bool CheckMarkVisible { get => LabelCheckMark.Visible; set => LabelCheckMark.Visible = value; }

        public bool ButtonVisible { get => ButtonSignOut.Visible; set => ButtonSignOut.Visible = value; }

        #endregion

        #region Events

        /// <summary>
        /// Raised by the Sign Out button, with the card as the sender.
        /// </summary>
        public event EventHandler<ClickEventArgs> ClickEvent = null;

        #endregion

        #region Class Constructors

        public ActivationCard(string deviceId)
        {
            InitializeComponent();

            DeviceId = deviceId;
        }

        #endregion

        #region Event Handlers

        private void ButtonSignOut_Click(object sender, EventArgs e)
        {
            ClickEvent?.Invoke(this, new ClickEventArgs());
        }

        #endregion
    }

    /// <summary>
    /// Data of an activation card's click; the card itself is the sender.
    /// </summary>
    public class ClickEventArgs : EventArgs
    {
    }
}
