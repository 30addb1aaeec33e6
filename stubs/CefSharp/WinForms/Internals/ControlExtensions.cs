// Stand-in for CefSharp.WinForms.Internals: helpers for calling onto a control's UI thread and asking
// whether a control has the focus of its form.
using System;
using System.Windows.Forms;

namespace CefSharp.WinForms.Internals
{
    public static class ControlExtensions
    {
        /// <summary>Runs the action now when on the control's UI thread, else queues it there.</summary>
        public static void InvokeOnUiThreadIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>True when the control is, or holds, the active control of the active form.</summary>
        public static bool IsActiveControl(this Control control)
        {
            Form form = control as Form ?? control.FindForm();
            if (form == null || Form.ActiveForm != form)
            {
                return false;
            }
            if (control == form)
            {
                return true;
            }
            Control active = form.ActiveControl;
            ContainerControl container = active as ContainerControl;
            while (container != null && container.ActiveControl != null)
            {
                active = container.ActiveControl;
                container = active as ContainerControl;
            }
            return active != null && (active == control || control.Contains(active));
        }
    }
}
