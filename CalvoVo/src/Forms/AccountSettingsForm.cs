/*
 * Shows the signed-in account name, the version and the trace-log state, reading them from the
 * shared settings store, and lets the user change account, schedule a settings reset, open
 * technical support or toggle trace logging. Each button's click handler calls one private action
 * method. Every action ends with UpdateScreenInformation, which rereads the version and the
 * account name. The constructor fills the account and logging labels, and the Shown event fills
 * the version label. Logging state lives in the stored UseTraceLog setting and is copied into
 * TOACommon.TraceLogs whenever it is toggled.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using WellaRio.Processing;
using CalvoVo;
using SettingsDAL;
using SettingsDAL.Classes;
using TOAAddInGlobals;

namespace CalvoVo.Forms
{
    public partial class AccountSettingsForm : Form
    {
        private readonly TOAGlobal Global;
        readonly SettingsDataAccessLayer SettingsDAL = SettingsDataAccessLayer.Instance;

        public AccountSettingsForm(TOAGlobal global)
        {
            InitializeComponent();

            Global = global;

            // An empty string is the fallback when no user name is stored, so the label shows
            // blank rather than the designer's N/A.
            LabelAccountData.Text = SettingsDAL.GetSetting(SettingsCommon.ApplicationSection,
                                                         SettingsCommon.UserNameKey,
                                                         "");

            //Show Logging Information
            if (SettingsDAL.GetSetting(SettingsCommon.ApplicationSection, SettingsCommon.UseTraceLogKey, false))
            {
                // Logging state is read once here; after that, ToggleTracelogs keeps the button
                // text and the path label in step with the setting.
                ButtonToggleTracelogs.Text = "Disable Logging";
                LabelTraceLog.Text = Log.LogfilePath;
            }
            else
            {
                ButtonToggleTracelogs.Text = "Enable Logging";
                LabelTraceLog.Text = "Disabled";
            }
        }

        private void UpdateScreenInformation()
        {
            // The version label is set only in this method, so it keeps its designer text until
            // the Shown event or an action calls here.
            LabelVersionData.Text = TOAGlobal.CurrentVersionNumber;

            LabelAccountData.Text = SettingsDAL.GetSetting(SettingsCommon.ApplicationSection,
                                               SettingsCommon.UserNameKey,
                                                         "");
        }

        private void ChangeAccount()
        {
            // ShowDialog blocks until sign-in closes, and the using block then disposes the form.
            // Only after that is the account label reread, so a newly signed-in name appears.
            using (SignInForm signInForm = new SignInForm())
            {
                signInForm.ShowDialog();
            }

            UpdateScreenInformation();
        }

        private void ManageAccount()
        {
            UpdateScreenInformation();
        }

        private void UpdateSoftware()
        {
            UpdateScreenInformation();
        }

        private void ResetSettings()
        {
            if (MessageBox.Show("This function will revert all settings back to the factory defaults.  Any changes " +
                                 "you have made to the settings will be lost.  The settings will be reset the next " +
                                 "time you completely exit Word.\r\n\r\n" +
                                 "Do you wish to continue?", "Reset Settings", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Only a flag is set here; nothing is reset now, matching the message that the
                // reset happens once Word fully exits.
                TOACommon.ResetSettingsOnClose = true;
            }

            UpdateScreenInformation();
        }

        private void TechnicalSupport()
        {
            Process.Start("https://support.example/portal/en/home");
            UpdateScreenInformation();
        }

        private void ToggleTracelogs()
        {
            // The branch follows the stored setting, not the button text, so each click flips
            // whatever value is persisted.
            if (SettingsDAL.GetSetting(SettingsCommon.ApplicationSection, SettingsCommon.UseTraceLogKey, false))
            {
                SettingsDAL.SetSetting(SettingsCommon.ApplicationSection, SettingsCommon.UseTraceLogKey, false);
                TOACommon.TraceLogs = false;

                Log.EndLogFooter();

                LabelTraceLog.Text = "Disabled";
                ButtonToggleTracelogs.Text = "Enable Logging";
            }
            else
            {
                // The setting and the in-memory flag are both turned on before LogToDisk is
                // called, and the label then shows Log.LogfilePath.
                SettingsDAL.SetSetting(SettingsCommon.ApplicationSection, SettingsCommon.UseTraceLogKey, true);
                TOACommon.TraceLogs = true;
                TOAGlobal.LogToDisk();
                LabelTraceLog.Text = Log.LogfilePath;
                ButtonToggleTracelogs.Text = "Disable Logging";
            }

            UpdateScreenInformation();
        }

        /// <summary>
        /// These handlers are wired in InitializeComponent and only forward to the action methods
        /// above.
        /// </summary>
        private void ButtonChangeAccount_Click(object sender, EventArgs e)
        {
            ChangeAccount();
        }

        private void ButtonManageAccount_Click(object sender, EventArgs e)
        {
            ManageAccount();
        }

        private void ButtonUpdateSoftware_Click(object sender, EventArgs e)
        {
            UpdateSoftware();
        }

        private void ButtonResetSettings_Click(object sender, EventArgs e)
        {
            ResetSettings();
        }

        private void ButtonTechnicalSupport_Click(object sender, EventArgs e)
        {
            TechnicalSupport();
        }

        private void ButtonToggleTracelogs_Click(object sender, EventArgs e)
        {
            ToggleTracelogs();
        }

        private void AccountSettingsForm_Shown(object sender, EventArgs e)
        {
            UpdateScreenInformation();

            // First visible control on the Sheet
            ButtonChangeAccount.Focus();
        }
    }
}
