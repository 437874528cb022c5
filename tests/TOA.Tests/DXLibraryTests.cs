using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DXLibrary.DevExpressForm;
using Xunit;

namespace TOA.Tests
{
    /// <summary>
    /// DXForm's message boxes (shown under Xvfb and answered by a timer) and its "don't show
    /// again" rule, kept in an in-memory settings section through OnDialogLoad/OnDialogSave.
    /// </summary>
    [Collection("WinForms")]
    public class DXFormMessageTests
    {
        /// <summary>
        /// Runs a dialog call while a timer answers the first message box that opens: it may tick
        /// the "do not show again" box, then presses the button for the given result. Returns the
        /// call's result and the text and caption of the box seen (null when none opened).
        /// </summary>
        private static (DialogResult Result, string Text, string Caption) Answer(Func<DialogResult> show, DialogResult answer, bool doNotShowAgain = false)
        {
            string text = null, caption = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<XtraMessageBoxForm>().FirstOrDefault(f => f.Visible);
                    if (box == null) return;
                    timer.Stop();
                    caption = box.Text;
                    text = box.Controls.OfType<Label>().First().Text;
                    if (doNotShowAgain)
                        box.Controls.OfType<CheckBox>().Single().Checked = true;
                    box.Controls.OfType<SimpleButton>().Single(b => b.DialogResult == answer).PerformClick();
                };
                timer.Start();
                var result = show();
                return (result, text, caption);
            }
        }

        [Fact]
        public void DialogTheUserChoseNotToSeeAgainIsNotShownAndReturnsTheStoredResult()
        {
            // The settings store: section -> (dialog key -> stored result).
            var store = new Dictionary<string, Dictionary<string, DialogResult>>();
            var loads = new List<(string Section, string Key)>();
            DXForm.DialogLoadEvent load = (section, key, e) =>
            {
                loads.Add((section, key));
                if (store.TryGetValue(section, out var dialogs) && dialogs.TryGetValue(key, out var stored))
                {
                    e.DialogResult = stored;
                    e.ShowMessage(false);
                }
            };
            DXForm.DialogSaveEvent save = (section, key, e) =>
            {
                if (!e.DoNotShowAgain) return;
                if (!store.TryGetValue(section, out var dialogs)) store[section] = dialogs = new Dictionary<string, DialogResult>();
                dialogs[key] = e.DialogResult;
            };
            var oldSection = DXForm.StorageSectionName;
            DXForm.StorageSectionName = "DialogChoices";
            DXForm.OnDialogLoad += load;
            DXForm.OnDialogSave += save;
            try
            {
                const string message = "Save the changes to the citation?";

                // Shown the first time; the user ticks "do not show again" and answers Yes.
                var (first, text, _) = Answer(() => DXForm.ConfirmationMessage(message, true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.Yes, doNotShowAgain: true);
                Assert.Equal(DialogResult.Yes, first);
                Assert.Equal(message, text);
                var key = Assert.Single(store["DialogChoices"]).Key;

                // Next time it is not shown and the stored answer comes back.
                var (second, secondText, _) = Answer(() => DXForm.ConfirmationMessage(message, true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Null(secondText);
                Assert.Equal(DialogResult.Yes, second);
                Assert.Equal(("DialogChoices", key), loads.Last());

                // Another message has no stored choice and is shown.
                var (other, otherText, _) = Answer(() => DXForm.ConfirmationMessage("Discard the changes?", true, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Equal(DialogResult.No, other);
                Assert.Equal("Discard the changes?", otherText);

                // Without the "don't show again" box the stored choice is not consulted.
                var (plain, plainText, _) = Answer(() => DXForm.ConfirmationMessage(message, false, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation"), DialogResult.No);
                Assert.Equal(DialogResult.No, plain);
                Assert.Equal(message, plainText);
            }
            finally
            {
                DXForm.OnDialogLoad -= load;
                DXForm.OnDialogSave -= save;
                DXForm.StorageSectionName = oldSection;
            }
        }
    }
}
