/*
 * Lets background threads read and change WinForms controls and a form's DialogResult. Every
 * public method follows one pattern: if the target needs invoking, it wraps itself in a private
 * delegate and runs again through form.Invoke, which blocks until the UI thread finishes; on that
 * second run InvokeRequired is false and the property is touched directly. The form is used only
 * as the marshalling target and for a disposal check, so it should be the form that owns the
 * control. When the form is already disposed, setters do nothing and getters return a fallback
 * value.
 */
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 跨线程辅助类
    /// </summary>
    public static class CrossThreadHelper
    {

        #region 委托声明

        /// <summary>
        /// One private delegate type per method signature lets each generic method be passed to
        /// Invoke as a plain callback; its parameter types must match the method's, with TObject
        /// bound to Control, CheckBox or ProgressBar.
        /// </summary>
        private delegate string GetTextCallback(Control control, Form form);

        private delegate DialogResult GetDialogResultCallback(Form form);

        private delegate void SetFocusCallback(Control control, Form form);

        private delegate void SetEnableCallback(Control control, bool isEnable, Form form);

        private delegate void SetVisibleCallback(Control control, bool isVisible, Form form);

        private delegate void SetTextCallback(Control control, string text, Form form);

        private delegate void SetCheckedCallback(CheckBox checkBox, bool isChecked, Form form);

        private delegate void SetDialogResultCallback(DialogResult dialogResult, Form form);

        private delegate void SetValueCallback(ProgressBar progressBar, int value, Form form);
        #endregion

        #region 跨线程取值

        /// <summary>
        /// 获取控件的文本值
        /// </summary>
        /// <typeparam name="TObject">控件对象类型</typeparam>
        /// <param name="control">控件对象</param>
        /// <param name="form">窗体对象</param>
        /// <returns></returns>
        public static string GetText<TObject>(TObject control, Form form)
            where TObject : Control
        {
            if (control.InvokeRequired)
            {
                // The method group conversion infers TObject as Control, so the call that runs
                // through Invoke uses the base type.
                var d = new GetTextCallback(GetText);
                // A disposed form cannot marshal the call, so an empty string is returned in place
                // of the text.
                if (form.IsDisposed) return string.Empty;
                // Invoke blocks until the UI thread runs GetText again and hands back its result
                // as object, hence ToString.
                return form.Invoke(d, new object[] { control, form }).ToString();
            }
            else
            {
                return control.Text;
            }
        }
        #endregion

        /// <summary>
        /// 设置文本
        /// </summary>
        /// <typeparam name="TObject">控件对象类型</typeparam>
        /// <param name="control">控件对象</param>
        /// <param name="text">文本</param>
        /// <param name="form">窗体对象</param>
        public static void SetText<TObject>(this TObject control, string text, Form form)
            where TObject : Control
        {
            if (control.InvokeRequired)
            {
                var d = new SetTextCallback(SetText);
                if (form.IsDisposed) return;
                // The same method runs again on the UI thread, where InvokeRequired is false and
                // the text is assigned.
                form.Invoke(d, new object[] { control, text, form });
            }
            else
            {
                control.Text = text;
            }
        }

        /// <summary>
        /// 设置控件是否允许输入
        /// </summary>
        /// <typeparam name="TObject">控件对象类型</typeparam>
        /// <param name="control">控件对象</param>
        /// <param name="enable">是否允许输入</param>
        /// <param name="form">窗体对象</param>
        public static void SetEnable<TObject>(TObject control, bool enable, Form form)
            where TObject : Control
        {
            if (control.InvokeRequired)
            {
                var d = new SetEnableCallback(SetEnable);
                if (form.IsDisposed) return;
                form.Invoke(d, new object[] { control, enable, form });
            }
            else
            {
                control.Enabled = enable;
            }
        }
        /// <summary>
        /// Marshalled the same way as the setters; the bool that Focus returns is discarded, so
        /// callers learn nothing about whether focus was taken.
        /// </summary>
        public static void SetFocus<TObject>(TObject control, Form form)
            where TObject : Control
        {
            if (control.InvokeRequired)
            {
                var d = new SetFocusCallback(SetFocus);
                if (form.IsDisposed) return;
                form.Invoke(d, new object[] { control, form });
            }
            else
            {
                control.Focus();
            }
        }
        /// <summary>
        /// 设置控件是否选中
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="control"></param>
        /// <param name="isChecked"></param>
        /// <param name="form"></param>
        public static void SetChecked<TObject>(TObject control, bool isChecked, Form form)
            where TObject : CheckBox
        {
            if (control.InvokeRequired)
            {
                // The delegate parameter is CheckBox, so TObject is inferred as CheckBox for the
                // marshalled call.
                var d = new SetCheckedCallback(SetChecked);
                if (form.IsDisposed) return;
                form.Invoke(d, new object[] { control, isChecked, form });
            }
            else
            {
                control.Checked = isChecked;
            }
        }

        /// <summary>
        /// 设置控件是否可见
        /// </summary>
        /// <typeparam name="TObject">控件对象类型</typeparam>
        /// <param name="control">控件对象</param>
        /// <param name="isVisible">是否可见</param>
        /// <param name="form">窗体对象</param>
        public static void SetVisible<TObject>(TObject control, bool isVisible, Form form)
            where TObject : Control
        {
            if (control.InvokeRequired)
            {
                var d = new SetVisibleCallback(SetVisible);
                if (form.IsDisposed) return;
                form.Invoke(d, new object[] { control, isVisible, form });
            }
            else
            {
                control.Visible = isVisible;
            }
        }

        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <param name="form">窗体对象</param>
        /// <returns></returns>
        public static DialogResult GetDialogResult(Form form)
        {
            // Here and in SetDialogResult the form itself is checked for InvokeRequired, because
            // the form is the only target.
            if (form.InvokeRequired)
            {
                var d = new GetDialogResultCallback(GetDialogResult);
                // Cancel is returned for a disposed form, so callers cannot tell it from a real
                // Cancel result.
                if (form.IsDisposed) return DialogResult.Cancel;
                return (DialogResult)form.Invoke(d, new object[] { form });
            }
            else
            {
                return form.DialogResult;
            }
        }

        /// <summary>
        /// 设置窗体的返回值
        /// </summary>
        /// <param name="dialogResult">DialogResult 值</param>
        /// <param name="form">窗体对象</param>
        public static void SetDialogResult(DialogResult dialogResult, Form form)
        {
            if (form.InvokeRequired)
            {
                var d = new SetDialogResultCallback(SetDialogResult);
                if (form.IsDisposed) return;
                // Setting DialogResult on a modal form closes it, so this call can end a
                // ShowDialog from a background thread.
                form.Invoke(d, new object[] { dialogResult, form });
            }
            else
            {
                form.DialogResult = dialogResult;
            }
        }
        /// <summary>
        /// 设置进度条进度
        /// </summary>
        /// <typeparam name="TObject"></typeparam>
        /// <param name="control"></param>
        /// <param name="value"></param>
        /// <param name="form"></param>
        public static void SetValue<TObject>(TObject control, int value, Form form)
            where TObject : ProgressBar
        {
            if (control.InvokeRequired)
            {
                // TObject is inferred as ProgressBar; the value must lie within the bar's Minimum
                // and Maximum, else the setter throws, and through Invoke that exception reaches
                // the calling thread.
                var d = new SetValueCallback(SetValue);
                if (form.IsDisposed) return;
                form.Invoke(d, new object[] { control, value, form });
            }
            else
            {
                control.Value = value;
            }
        }
    }
}
