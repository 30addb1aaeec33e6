// Stand-in for DevExpress: DevExpress.XtraSplashScreen.SplashScreenManager, shows one wait form at a time, topmost and centred
// over the given form, on the calling thread; CloseForm closes it.
using System;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager
    {
        static Form shown;

        /// <summary>The manager of the wait form shown now.</summary>
        public static SplashScreenManager Default { get; } = new SplashScreenManager();

        /// <summary>
        /// The form runs on the calling thread and both fade flags are ignored, unlike DevExpress,
        /// which shows the wait form on its own thread.
        /// </summary>
        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut)
        {
            CloseForm(false);
            var form = (Form)Activator.CreateInstance(formType);
            form.StartPosition = FormStartPosition.Manual;
            form.TopMost = true;
            form.ShowInTaskbar = false;
            if (parentForm != null && parentForm.Visible)
            {
                var r = parentForm.RectangleToScreen(parentForm.ClientRectangle);
                form.Location = new System.Drawing.Point(r.Left + (r.Width - form.Width) / 2, r.Top + (r.Height - form.Height) / 2);
            }
            shown = form;
            form.Show();
            form.Refresh();
        }

        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (shown == null)
            {
                if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("No wait form is shown.");
                return;
            }
            var form = shown;
            shown = null;
            if (form.InvokeRequired) form.BeginInvoke(new Action(form.Close)); else form.Close();
        }

        public void SetWaitFormDescription(string description) => Invoke(f => f.SetDescription(description));

        static void Invoke(Action<WaitForm> action)
        {
            if (!(shown is WaitForm f)) return;
            if (f.InvokeRequired) f.BeginInvoke(action, f); else { action(f); f.Refresh(); }
        }
    }
}
