using System;
using System.Windows.Forms;
using garrovio;
using garrovio.Entities;
using SettingsDAL;
using SettingsDAL.Classes;
using TOAAddInGlobals;

namespace CalvoVo.Forms
{
    /// <summary>
    /// Signs the user in to the web API with a user name and password. The client stores the
    /// license it receives; the form stores the user name, leads the license's state to its
    /// activation screens and closes with OK when the sign-in succeeds, and otherwise shows why it
    /// was refused.
    /// </summary>
    public partial class SignInForm : Form
    {
        #region Class Constructors

        public SignInForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Methods

        private void SignIn()
        {
            string userName = TextUserName.Text.Trim();
            string password = TextPassword.Text;

            Cursor cursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ShowMessage("");

                ApiClientImpl client = new ApiClientImpl(new Config(GarlaDor.Globals.BenchlyTOA.BenchlyEnvironment));
                AuthStatus status = client.AuthenticateUser(userName, password);

                if (status.Status == AuthStatusEnum.SUCCESS)
                {
                    SettingsDataAccessLayer.Instance.SetSetting(SettingsCommon.ApplicationSection, SettingsCommon.UserNameKey, userName);
                    ActivateLicense(client);
                    DialogResult = DialogResult.OK;
                    return;
                }

                ShowMessage(RefusalMessage(status));
            }
            catch (Exception ex)
            {
                LogMessage("SignIn", ex);
                ShowMessage("The sign-in could not be completed: " + ex.Message);
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// Leads the signed-in license where its state says: an expired license is shown as
        /// such; one not activated on this computer is activated, and when the device limit is
        /// reached the activation dialog lets the user sign out another computer.
        /// </summary>
        private static void ActivateLicense(ApiClientImpl client)
        {
            LicenseStatusEnum license = client.ValidateLicense().Status;
            if (license == LicenseStatusEnum.LICENSE_EXPIRED)
            {
                using (var expired = new LicenseExpired()) expired.ShowDialog();
            }
            else if (license == LicenseStatusEnum.VALID_LICENSE_NOT_ACTIVATED && !client.ActivateDevice())
            {
                LicenseManifest manifest = client.GetLicense(true);
                if (manifest.Devices.Count >= manifest.MaxDevices)
                {
                    using (var activation = new ActivationForm(client)) activation.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The refusal as a sentence followed by the client's status. The connection state is
        /// reported first, since a refusal without a connection says nothing about the user name
        /// or password.
        /// </summary>
        private static string RefusalMessage(AuthStatus status)
        {
            string reason;
            switch (status.OnlineStatus)
            {
                case OnlineStatusEnum.NO_INTERNET_AVAILABLE:
                    reason = "No internet connection is available. Please check the connection and try again.";
                    break;
                case OnlineStatusEnum.REMOTE_SERVER_UNAVAILABLE:
                    reason = "The sign-in service cannot be reached. Please try again later.";
                    break;
                default:
                    reason = (status.Status == AuthStatusEnum.FAILED_NO_STORED_CREDENTIALS)
                        ? "No stored sign-in was found. Please enter your user name and password."
                        : "The sign-in was refused. Please check your user name and password.";
                    break;
            }

            return $"{reason} ({status.Status}, {status.OnlineStatus})";
        }

        private void ShowMessage(string message)
        {
            LabelMessage.Text = message;
        }

        private void ControlState()
        {
            ButtonSignIn.Enabled = !string.IsNullOrWhiteSpace(TextUserName.Text) && !string.IsNullOrEmpty(TextPassword.Text);
        }

        private void LogMessage(string procedureName, Exception ex = null) => TOAGlobal.LogMessage("SignInForm.cs", "SignInForm", procedureName, ex);

        #endregion

        #region Event Handlers

        private void ButtonSignIn_Click(object sender, EventArgs e)
        {
            SignIn();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void TextCredentials_TextChanged(object sender, EventArgs e)
        {
            ControlState();
        }

        private void SignInForm_Shown(object sender, EventArgs e)
        {
            ControlState();
            TextUserName.Focus();
        }

        #endregion
    }
}
