using System;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 把云信回调（在 SDK 线程上）交到窗体的 UI 线程执行
    /// </summary>
    public class InvokeActionWrapper
    {
        private readonly Control control;

        public InvokeActionWrapper(Control control)
        {
            this.control = control;
        }

        public void InvokeAction(Action action)
        {
            if (control.IsDisposed)
            {
                return;
            }
            if (control.IsHandleCreated && control.InvokeRequired)
            {
                try
                {
                    control.Invoke(action);
                }
                catch (ObjectDisposedException)
                {
                }
                return;
            }
            action();
        }
    }
}
