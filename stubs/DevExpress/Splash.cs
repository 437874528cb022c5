// Stand-in for DevExpress WinForms (XtraSplashScreen, XtraWaitForm: the wait form and its manager):
// the types and members DXLibrary uses, written from those callers; the wait form is a small
// modeless form on the caller's thread. Not the vendor's code.
using System;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraWaitForm
{
    /// <summary>Base of wait forms: a form that shows a description.</summary>
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>Shows a description of what is being waited for.</summary>
        public virtual void SetDescription(string description) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows and closes one wait form at a time.</summary>
    public class SplashScreenManager
    {
        private readonly WaitForm m_Form;

        private SplashScreenManager(WaitForm form) { m_Form = form; }

        /// <summary>The manager of the wait form being shown, or null.</summary>
        public static SplashScreenManager Default { get; private set; }

        /// <summary>Shows a wait form of the given type over the parent form (centred on the screen without one).</summary>
        public static void ShowForm(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (Default != null)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("The wait form is already shown.");
                return;
            }
            var form = (WaitForm)Activator.CreateInstance(splashFormType);
            var owner = (parentForm != null && parentForm.Visible) ? parentForm : null;
            var area = (owner != null) ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            form.Location = new System.Drawing.Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
            form.TopMost = (owner == null);
            if (owner != null) form.Show(owner); else form.Show();
            form.Update();
            Default = new SplashScreenManager(form);
        }

        public void SetWaitFormDescription(string description)
        {
            m_Form.SetDescription(description);
            m_Form.Update();
        }

        /// <summary>Closes the wait form being shown.</summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            var manager = Default;
            if (manager == null)
            {
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("No wait form is shown.");
                return;
            }
            Default = null;
            manager.m_Form.Close();
            manager.m_Form.Dispose();
        }
    }
}
