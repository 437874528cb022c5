/*
 * Shows skinned DevExpress message boxes, an About dialog, a wait form and overlay forms for a
 * WinForms app, all through static members that share one LookAndFeel skin. The message helpers
 * wrap XtraMessageBox.Show with a fixed icon and default title. MessageDefaultButton acts as a
 * one-shot setting: every message helper except the two prompts resets it to Button1 after
 * showing. CancelProcessingPrompt and CloseCancelPrompt are linked only by the "Cancel Process"
 * caption, which lets ExitApplicationPrompt close an open cancel prompt before asking its own
 * question. The marquee and overlay methods work in show/hide pairs, with MarqueeVisible and the
 * control's Tag carrying state between the two calls of each pair.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DXLibrary.Forms;

namespace DXLibrary.DevExpressForm
{
    public class DXForm
    {
        /// <summary>
        /// Static, so it is shared by the whole application; every message box and prompt here is
        /// drawn with this skin, and replacing it restyles all of them at once.
        /// </summary>
        public static UserLookAndFeel LookAndFeel { get; set; } = UserLookAndFeel.Default;
        /// <summary>
        /// Only ConfirmationMessage passes this to the message box, and the message helpers set it
        /// back to Button1 after each dialog.
        /// </summary>
        public static MessageBoxDefaultButton MessageDefaultButton { get; set; } = MessageBoxDefaultButton.Button1;
        /// <summary>
        /// True between ShowProgressMarquee and HideProgressMarquee; it reflects only wait forms
        /// opened and closed through these two methods.
        /// </summary>
        public static bool MarqueeVisible { get; private set; } = false;

        public static DialogResult ConfirmationMessage(IWin32Window owner, string message, MessageBoxButtons buttons = MessageBoxButtons.YesNo, string dialogTitle = "Confirmation")
        {
            DialogResult result = XtraMessageBox.Show(LookAndFeel, owner, message, dialogTitle, buttons, MessageBoxIcon.Question, MessageDefaultButton);
            // Resets the default button so a choice made for one dialog does not carry over; for
            // example, after setting Button2 for one confirmation, the next confirmation defaults
            // to Button1 again.
            MessageDefaultButton = MessageBoxDefaultButton.Button1;
            return result;
        }

        public static DialogResult ValidationMessage(IWin32Window owner, string message, MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Validation")
        {
            // No default-button argument is passed here, so the message box's own default applies,
            // yet the shared value is still reset on the next line.
            DialogResult result = XtraMessageBox.Show(LookAndFeel, owner, message, dialogTitle, buttons, MessageBoxIcon.Exclamation);
            MessageDefaultButton = MessageBoxDefaultButton.Button1;
            return result;
        }

        public static DialogResult InformationMessage(IWin32Window owner, string message, MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Information")
        {
            DialogResult result = XtraMessageBox.Show(LookAndFeel, owner, message, dialogTitle, buttons, MessageBoxIcon.Asterisk);
            MessageDefaultButton = MessageBoxDefaultButton.Button1;
            return result;
        }

        public static DialogResult ErrorMessage(IWin32Window owner, string message, MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Error")
        {
            DialogResult result = XtraMessageBox.Show(LookAndFeel, owner, message, dialogTitle, buttons, MessageBoxIcon.Hand);
            MessageDefaultButton = MessageBoxDefaultButton.Button1;
            return result;
        }

        public static DialogResult FatalErrorMessage(IWin32Window owner, string message, MessageBoxButtons buttons = MessageBoxButtons.OK, string dialogTitle = "Fatal Error")
        {
            DialogResult result = XtraMessageBox.Show(LookAndFeel, owner, message, dialogTitle, buttons, MessageBoxIcon.Hand);
            MessageDefaultButton = MessageBoxDefaultButton.Button1;
            return result;
        }

        public static DialogResult WarningMessage(IWin32Window owner, string message, MessageBoxButtons buttons = MessageBoxButtons.YesNo, string dialogTitle = "Warning")
        {
            DialogResult result = XtraMessageBox.Show(LookAndFeel, owner, message, dialogTitle, buttons, MessageBoxIcon.Warning);
            MessageDefaultButton = MessageBoxDefaultButton.Button1;
            return result;
        }

        public static DialogResult CancelProcessingPrompt(IWin32Window owner, string overrideMessage = "", bool defaultNo = true)
        {
            // A null, empty or whitespace-only override falls back to the standard question.
            string message = (string.IsNullOrWhiteSpace(overrideMessage) ? "Cancel the current process?" : overrideMessage);
            // With YesNo, Button2 is No, so pressing Enter declines unless defaultNo is false;
            // this prompt neither reads nor resets MessageDefaultButton.
            MessageBoxDefaultButton button = (defaultNo ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1);
            // CloseCancelPrompt finds this dialog by its caption, so the "Cancel Process" title
            // must stay in step with the string compared there.
            return XtraMessageBox.Show(LookAndFeel, owner, message, "Cancel Process", MessageBoxButtons.YesNo, MessageBoxIcon.Question, button);
        }

        public static DialogResult ExitApplicationPrompt(IWin32Window owner, bool defaultNo = true)
        {
            // Closes any open cancel prompt first, so the exit question is not stacked over it.
            CloseCancelPrompt();
            string message = "Exit the application?";
            MessageBoxDefaultButton button = (defaultNo ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1);
            return XtraMessageBox.Show(LookAndFeel, owner, message, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, button);
        }

        public static void CloseCancelPrompt()
        {
            // Stops after the first match, so disposing a form cannot shift the indexes of forms
            // the loop has yet to visit.
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                Form form = Application.OpenForms[i];
                // The comparison ignores case, and any open form with this caption matches, not
                // only prompts created by CancelProcessingPrompt.
                if (string.Compare(form.Text, "Cancel Process", true) == 0)
                {
                    // No is recorded as the closed prompt's result, the same answer as declining
                    // it.
                    form.DialogResult = DialogResult.No;
                    form.Dispose();
                    // Processes pending window messages so the disposal takes effect before the
                    // caller continues, for example before ExitApplicationPrompt shows its own
                    // box.
                    Application.DoEvents();
                    break;
                }
            }
        }

        public static void AboutDialog(IWin32Window owner, string title, string applicationName, string applicationVersion, string description)
        {
            // A null or empty name or version is shown as "N/A", while the title and description
            // pass through unchanged; the using block disposes the dialog once its modal loop
            // ends.
            using (frmAbout dlg = new frmAbout()
            {
                Title = title,
                ApplicationName = (string.IsNullOrEmpty(applicationName) ? "N/A" : applicationName),
                ApplicationVersion = (string.IsNullOrEmpty(applicationVersion) ? "N/A" : applicationVersion),
                ApplicationDescription = description,
                TopLevel = true,
                StartPosition = (owner is null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent)
            })
            {
                dlg.ShowDialog(owner);
            }
        }

        public static void ShowProgressMarquee(Form parent, string title)
        {
            SplashScreenManager.ShowForm(parent, typeof(frmWaitLoading), true, true, false);
            // SplashScreenManager.Default refers to the wait form opened just above, so the
            // description can only be set after ShowForm.
            SplashScreenManager.Default.SetWaitFormDescription(title);
            MarqueeVisible = true;
        }

        public static void HideProgressMarquee()
        {
            // The flag is cleared after the close call, so HideProgressMarquee sets it to false
            // even when no marquee was shown.
            SplashScreenManager.CloseForm(false);
            MarqueeVisible = false;
        }

        public static void ShowOverlayForm(Control owner, OverlayWindowOptions options)
        {
            IOverlaySplashScreenHandle handle = SplashScreenManager.ShowOverlayForm(owner, options);
            // Stores the handle in the owner's Tag, replacing whatever value the control held;
            // HideOverlayForm reads it back from there.
            owner.Tag = handle;
        }

        public static void HideOverlayForm(Control owner)
        {
            // ShowOverlayForm must have been called on this same control, and its Tag left
            // unchanged since; a different object in Tag fails the cast, and a null Tag fails at
            // Close.
            IOverlaySplashScreenHandle handle = (IOverlaySplashScreenHandle)owner.Tag;
            handle.Close();
        }
    }
}
