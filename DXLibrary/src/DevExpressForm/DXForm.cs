/*
 * Shows every application message box through one DevExpress XtraMessageBoxForm path, and also
 * offers an about dialog and a wait-form marquee. Each public message method stores its per-call
 * options (ShowAgainBox, m_MessageDefaultButton) in static state and then calls CustomMessageBox.
 * CustomMessageBox's Showing, Load and Closed handlers read that state while the dialog is open.
 * When the "do not show again" box is on, Load hashes the caption and the first message line into
 * HashCode and passes it with StorageSectionName to OnDialogLoad. Closed passes the same pair to
 * OnDialogSave, so subscribers decide where the choice is kept. Because the state is static and
 * set just before each show, one call's options hold only until the next call overwrites them.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DXLibrary.Forms;
using WellaRio.Cryptography;
using System;
using System.Drawing;
using System.Windows.Forms;
using DXAppearance = DevExpress.Utils.AppearanceObject;

namespace DXLibrary.DevExpressForm
{
    /// <summary>
    /// Has no instance state; every member is static, and the constructor exists only for its side
    /// effect.
    /// </summary>
    public class DXForm
    {
        // Constructor.
        public DXForm()
        {
            // Turns on HashFunction.UpperCase, which the hash in MessageBoxLoad runs under. This
            // only happens if an instance is created, since every message method is static.
            HashFunction.UpperCase = true;
        }

        // Confirmation message (defaults to Yes/No buttons).
        public static DialogResult ConfirmationMessage(IWin32Window owner, string message, bool showAgainBox = false, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, 
                                                       MessageBoxButtons buttons = MessageBoxButtons.YesNo, string dialogTitle = "Confirmation")
        {
            // ShowAgainBox is read later by MessageBoxLoad and MessageBoxClosed, so it must be set
            // before CustomMessageBox opens the dialog.
            ShowAgainBox = showAgainBox;
            // Used by one dialog only: CustomMessageBox turns it into DefaultButtonIndex and
            // resets it to Button1 in its finally block.
            m_MessageDefaultButton = defaultButton;
            return CustomMessageBox(owner, message, buttons, MessageBoxIcon.Question, dialogTitle);
        }

        public static DialogResult ConfirmationMessage(string message, bool showAgainBox = false, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, 
                                                       MessageBoxButtons buttons = MessageBoxButtons.YesNo, string dialogTitle = "Confirmation")
        {
            ShowAgainBox = showAgainBox;
            m_MessageDefaultButton = defaultButton;
            return CustomMessageBox(null, message, buttons, MessageBoxIcon.Question, dialogTitle);
        }

        // Without showAgainBox; defaultButton has no default value, so (owner, message) stays unambiguous.
        public static DialogResult ConfirmationMessage(IWin32Window owner, string message, MessageBoxDefaultButton defaultButton,
                                                       MessageBoxButtons buttons = MessageBoxButtons.YesNo, string dialogTitle = "Confirmation")
        {
            return ConfirmationMessage(owner, message, false, defaultButton, buttons, dialogTitle);
        }

        // Validation message (defaults to OK button).
        public static DialogResult ValidationMessage(IWin32Window owner, string message, bool showAgainBox = false,
                                                     MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Validation")
        {
            // Validation leaves m_MessageDefaultButton alone, and it is Button1 after any
            // completed CustomMessageBox call.
            ShowAgainBox = showAgainBox;
            return CustomMessageBox(owner, message, buttons, MessageBoxIcon.Exclamation, dialogTitle);
        }

        public static DialogResult ValidationMessage(string message, bool showAgainBox = false, 
                                                     MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Validation")
        {
            ShowAgainBox = showAgainBox;
            return CustomMessageBox(null, message, buttons, MessageBoxIcon.Exclamation, dialogTitle);
        }

        // Information message (defaults to OK button)
        public static DialogResult InformationMessage(IWin32Window owner, string message, bool showAgainBox = false, 
                                                      MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Information")
        {
            ShowAgainBox = showAgainBox;
            // Asterisk is the same enum value as Information, so MessageBoxIconToIcon shows
            // SystemIcons.Information.
            return CustomMessageBox(owner, message, buttons, MessageBoxIcon.Asterisk, dialogTitle);
        }

        public static DialogResult InformationMessage(string message, bool showAgainBox = false, 
                                                      MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Information")
        {
            ShowAgainBox = showAgainBox;
            return CustomMessageBox(null, message, buttons, MessageBoxIcon.Asterisk, dialogTitle);
        }

        // Without showAgainBox; buttons has no default value, so the calls above stay unambiguous.
        public static DialogResult InformationMessage(IWin32Window owner, string message, MessageBoxButtons buttons, string dialogTitle = "Information")
        {
            return InformationMessage(owner, message, false, buttons, dialogTitle);
        }

        public static DialogResult InformationMessage(string message, MessageBoxButtons buttons, string dialogTitle = "Information")
        {
            return InformationMessage(message, false, buttons, dialogTitle);
        }

        // Error message (defaults to OK button).
        public static DialogResult ErrorMessage(IWin32Window owner, string message, bool showAgainBox = false, 
                                                MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Error")
        {
            ShowAgainBox = showAgainBox;
            // Hand is the same enum value as Error and Stop and maps to SystemIcons.Error.
            return CustomMessageBox(owner, message, buttons, MessageBoxIcon.Hand, dialogTitle);
        }

        public static DialogResult ErrorMessage(string message, bool showAgainBox = false, 
                                                MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Error")
        {
            ShowAgainBox = showAgainBox;
            return CustomMessageBox(null, message, buttons, MessageBoxIcon.Hand, dialogTitle);
        }

        // Fatal error message (defaults to OK button).
        public static DialogResult FatalErrorMessage(IWin32Window owner, string message, bool showAgainBox = false,
                                                     MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Fatal Error")
        {
            ShowAgainBox = showAgainBox;
            // Same icon and flow as ErrorMessage; only the default caption differs.
            return CustomMessageBox(owner, message, buttons, MessageBoxIcon.Hand, dialogTitle);
        }

        public static DialogResult FatalErrorMessage(string message, bool showAgainBox = false, 
                                                     MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Fatal Error")
        {
            ShowAgainBox = showAgainBox;
            return CustomMessageBox(null, message, buttons, MessageBoxIcon.Hand, dialogTitle);
        }

        // Warning message (defaults to Yes/No buttons).
        public static DialogResult WarningMessage(IWin32Window owner, string message, bool showAgainBox = false, 
                                                  MessageBoxButtons buttons = MessageBoxButtons.YesNo, string dialogTitle = "Warning")
        {
            ShowAgainBox = showAgainBox;
            // Exclamation equals Warning in the enum, so this maps to SystemIcons.Exclamation.
            return CustomMessageBox(owner, message, buttons, MessageBoxIcon.Exclamation, dialogTitle);
        }

        public static DialogResult WarningMessage(string message, bool showAgainBox = false, 
                                                  MessageBoxButtons buttons = MessageBoxButtons.YesNo, string dialogTitle = "Warning")
        {
            ShowAgainBox = showAgainBox;
            return CustomMessageBox(null, message, buttons, MessageBoxIcon.Exclamation, dialogTitle);
        }

        // Cancel process message (defaults to Yes/No buttons and No default button).
        public static DialogResult CancelProcessingPrompt(IWin32Window owner, string overrideMessage = "", bool defaultNo = true)
        {
            // Null, empty or whitespace-only overrides fall back to the stock question.
            var message = (string.IsNullOrWhiteSpace(overrideMessage)) ? "Cancel the current process?" : overrideMessage;
            ShowAgainBox = false;
            // Button2 is No in a Yes/No box, so with defaultNo the default answer is No.
            m_MessageDefaultButton = (defaultNo) ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
            // The caption "Cancel Process" is what CloseCancelPrompt searches for, so the two
            // strings must stay in step.
            return CustomMessageBox(owner, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question, "Cancel Process");
        }

        // Exit application popup (defaults to Yes/No buttons and No default button).
        public static DialogResult ExitApplicationPrompt(IWin32Window owner, bool defaultNo = true)
        {
            // Closes an open cancel prompt first so the exit question is not stacked on top of it.
            CloseCancelPrompt();
            var message = "Exit the application?";
            ShowAgainBox = false;
            m_MessageDefaultButton = (defaultNo) ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
            return CustomMessageBox(owner, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question, "Confirmation");
        }

        public static void CloseCancelPrompt()
        {
            // Walks Application.OpenForms by index and returns right after the first disposal, so
            // the collection shrinking does not affect the loop.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                var form = Application.OpenForms[i];
                // Matches the caption case-insensitively; any open form titled "Cancel Process"
                // counts, not only one made by CancelProcessingPrompt.
                if (string.Compare(form.Text, "Cancel Process", true) == 0)
                {
                    // Sets No before disposing, so the prompt is closed with the No result.
                    form.DialogResult = DialogResult.No;
                    form.Dispose();
                    // Pumps pending window messages so the disposed prompt is processed before the
                    // caller continues.
                    Application.DoEvents();
                    return;
                }
            }
        }

        // About Dialog Box Display.
        public static void AboutDialog(IWin32Window owner, string title, string applicationName, string applicationVersion, string description)
        {
            using (var dlg = new frmAbout())
            {
                dlg.Title = title;
                // Null or empty name and version show as "N/A"; the description is passed through
                // unchanged.
                dlg.ApplicationName = (string.IsNullOrEmpty(applicationName)) ? "N/A" : applicationName;
                dlg.ApplicationVersion = (string.IsNullOrEmpty(applicationVersion)) ? "N/A" : applicationVersion;
                dlg.ApplicationDescription = description;
                dlg.TopLevel = true;
                // Centres on the owner when one is given, otherwise on the screen.
                dlg.StartPosition = (owner == null) ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                dlg.ShowDialog(owner);
            }
        }

        // Display Progress Bar 
        public static void ShowProgressMarquee(Form parent, string title)
        {
            SplashScreenManager.ShowForm(parent, typeof(frmWaitLoading), true, true, false);
            SplashScreenManager.Default.SetWaitFormDescription(title);
            // Lets callers check whether the wait form was opened here and not yet hidden.
            MarqueeVisible = true;
        }

        public static void HideProgressMarquee()
        {
            SplashScreenManager.CloseForm(false);
            MarqueeVisible = false;
        }

        // Helper Methods ----------------------------------------------------------------------------------------------
        private static DialogResult[] MessageBoxButtonsToDialogResults(MessageBoxButtons buttons)
        {
            // Values outside the enum are rejected first; the default branch only catches a
            // defined value missing from the switch.
            if (!Enum.IsDefined(typeof(MessageBoxButtons), buttons))
            {
                throw new System.ComponentModel.InvalidEnumArgumentException("buttons", (int)buttons, typeof(DialogResult));
            }
            // Array order is the button order that DefaultButtonIndex indexes into; YesNo gives
            // [Yes, No], so index 1 is No.
            switch (buttons)
            {
                case MessageBoxButtons.OK: return new[] { DialogResult.OK };
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                default: throw new ArgumentException("buttons");
            }
        }

        private static Icon MessageBoxIconToIcon(MessageBoxIcon icon)
        {
            if (!Enum.IsDefined(typeof(MessageBoxIcon), icon))
            {
                throw new System.ComponentModel.InvalidEnumArgumentException("icon", (int)icon, typeof(DialogResult));
            }
            // Several MessageBoxIcon names share one value, so each case also covers its aliases;
            // None gives no icon.
            switch (icon)
            {
                case MessageBoxIcon.None: return null;
                case MessageBoxIcon.Hand: return SystemIcons.Error;        // Stop, Hand, Error
                case MessageBoxIcon.Warning: return SystemIcons.Exclamation;    // Warning
                case MessageBoxIcon.Information: return SystemIcons.Information;  // Asterisk and Information
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: throw new ArgumentException("icon");
            }
        }

        // Display DevExpress Messages.
        private static DialogResult CustomMessageBox(IWin32Window owner, string message, MessageBoxButtons buttons = MessageBoxButtons.YesNo, MessageBoxIcon messageIcon = MessageBoxIcon.None, string dialogTitle = "Confirmation")
        {
            using (var msgBoxDlg = new XtraMessageBoxForm())
            {
                try
                {
                    // Every message box shares m_FormFont and a white background.
                    msgBoxDlg.Font = m_FormFont;
                    msgBoxDlg.BackColor = System.Drawing.Color.White;
                    // DefaultButtonIndex divides the enum value by Button2's. Button1 is 0,
                    // Button2 is 256 and Button3 is 512, which gives indexes 0, 1 and 2.
                    var args = new XtraMessageBoxArgs
                    {
                        Owner = owner,
                        Caption = dialogTitle,
                        Text = message,
                        Icon = MessageBoxIconToIcon(messageIcon),
                        Buttons = MessageBoxButtonsToDialogResults(buttons),
                        ButtonAlignment = ButtonAlignment,
                        DefaultButtonIndex = (int)m_MessageDefaultButton / (int)MessageBoxDefaultButton.Button2
                    };
                    // The handlers are attached to this args object, so they fire only for this
                    // dialog.
                    args.Showing += MessageBoxArgs_Showing;
                    args.Load += MessageBoxArgs_Load;
                    args.Closed += MessageBoxArgs_Closed;
                    return msgBoxDlg.ShowMessageBoxDialog(args);
                }
                catch
                {
                    // Any failure while building or showing, such as an undefined buttons or icon
                    // value, returns DialogResult.None instead of throwing.
                    return DialogResult.None;
                }
                finally
                {
                    // Resetting here makes a chosen default button apply to one dialog only.
                    // ShowAgainBox is not reset and keeps its value until the next public call
                    // sets it.
                    m_MessageDefaultButton = MessageBoxDefaultButton.Button1;
                }
            }
        }

        private static void MessageBoxShowing(XtraMessageShowingArgs e)
        {
            // Looks up every standard result; the null check below skips results this dialog has
            // no button for.
            var buttons = new SimpleButton[]
            {
                e.Buttons[DialogResult.OK],
                e.Buttons[DialogResult.Cancel],
                e.Buttons[DialogResult.Abort],
                e.Buttons[DialogResult.Retry],
                e.Buttons[DialogResult.Ignore],
                e.Buttons[DialogResult.Yes],
                e.Buttons[DialogResult.No],
            };
            foreach (var button in buttons)
            { 
                if (button != null)
                {
                    // Flat style with skins off lets the custom back colour show instead of the
                    // skin's painting.
                    button.LookAndFeel.SetStyle(DevExpress.LookAndFeel.LookAndFeelStyle.Flat, false, false);
                    button.Font = m_ButtonFont;
                    button.Appearance.BackColor = Color.FromArgb(13, 60, 96);
                    button.Appearance.ForeColor = Color.White;
                }
            }
        }

        private static void MessageBoxLoad(XtraMessageBoxLoadArgs e)
        {
            // The checkbox appears only when the calling method asked for it.
            e.MessageBoxArgs.DoNotShowAgainCheckBoxVisible = ShowAgainBox;
            if (ShowAgainBox)
            {
                // The key is the SHA-256 of the caption plus the first message line. For example,
                // "Confirmation" and "Save?\r\nDetails" hash "ConfirmationSave?", so messages with
                // the same caption and first line share one stored choice.
                HashCode = HashFunction.Hash(e.MessageBoxArgs.Caption + GetMessageTitle(ref e), HashType.SHA256, EncodingType.UTF8);
                // Subscribers get the section name, the key and the args, and may change the args
                // before the message is shown.
                OnDialogLoad?.Invoke(StorageSectionName, HashCode, e);
            }

            // Shows the message with whatever Visible value the args hold after the subscriber
            // ran.
            e.ShowMessage(e.Visible);
        }

        private static void MessageBoxClosed(XtraMessageBoxClosedArgs e)
        {
            if (ShowAgainBox)
            {
                // Reuses the HashCode computed in MessageBoxLoad, so load and save use the same
                // key.
                OnDialogSave?.Invoke(StorageSectionName, HashCode, e);
            }
        }

        // Extract the first line of the message text
        private static string GetMessageTitle(ref XtraMessageBoxLoadArgs e)
        {
            // Trimming first means a message that starts with a line break still yields its first
            // non-empty line; only "\r\n" splits, not a bare "\n".
            var messageTitle = e.MessageBoxArgs.Text.Trim();
            var pos = messageTitle.IndexOf("\r\n");
            // Cuts at the line break, so "Save?\r\nDetails" gives "Save?".
            return (pos == -1) ? messageTitle : messageTitle.Substring(0, pos);
        }

        // Properties --------------------------------------------------------------------------------------------------
        // Message box dialog event handlers
        private static void MessageBoxArgs_Showing(object sender, XtraMessageShowingArgs e) { MessageBoxShowing(e); }
        private static void MessageBoxArgs_Load(object sender, XtraMessageBoxLoadArgs e) { MessageBoxLoad(e); }
        private static void MessageBoxArgs_Closed(object sender, XtraMessageBoxClosedArgs e) { MessageBoxClosed(e); } 

        // DevExpress message box properties
        private static readonly Font m_FormFont = new Font("Calibri", 10, FontStyle.Regular);
        /// <summary>
        /// Fonts are created once and shared by all message boxes for the life of the process.
        /// </summary>
        private static readonly Font m_ButtonFont = new Font("Calibri", 10, FontStyle.Bold);

        /// <summary>
        /// Reset to Button1 after every CustomMessageBox call.
        /// </summary>
        private static MessageBoxDefaultButton m_MessageDefaultButton = MessageBoxDefaultButton.Button1;

        /// <summary>
        /// Applies to every later message box, not just the next one.
        /// </summary>
        public static HorzAlignment ButtonAlignment { get; set; } = HorzAlignment.Default;

        // Message box don't show again functionality properties
        public static string StorageSectionName { get; set; } = string.Empty;

        /// <summary>
        /// Set by each public message method and read by the Load and Closed handlers.
        /// </summary>
        private static bool ShowAgainBox { get; set; } = false;

        /// <summary>
        /// Holds the key of the most recent dialog shown with the box, from its Load through its
        /// Closed.
        /// </summary>
        private static string HashCode { get; set; } = string.Empty;

        // Marquee progress vars
        public static bool MarqueeVisible { get; private set; } = false;

        // Delegate message box events declaration
        public delegate void DialogLoadEvent(string storageSectionName, string hashCode, DevExpress.XtraEditors.XtraMessageBoxLoadArgs e);

        public delegate void DialogSaveEvent(string storageSectionName, string hashCode, DevExpress.XtraEditors.XtraMessageBoxClosedArgs e);

        // Delegate message box events properties
        public static event DialogLoadEvent OnDialogLoad = null;

        /// <summary>
        /// Null until subscribed; the ?.Invoke calls skip raising when no handler is attached.
        /// </summary>
        public static event DialogSaveEvent OnDialogSave = null;
    }
}
