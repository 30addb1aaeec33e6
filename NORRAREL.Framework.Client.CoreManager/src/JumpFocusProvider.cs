/*
 * Moves focus between editors from the keyboard. Six dictionaries, one per direction, map a source
 * control to a target. The first Set call for a control and direction attaches that direction's
 * KeyDown handler. Enter or PageDown jumps to the Next target, PageUp to the Previous target, and
 * Ctrl with an arrow key to the Up, Down, Left or Right target. Handlers look up the target when
 * the key is pressed, so a later Set changes the jump without rebinding, and a target that is null
 * or cannot take focus is ignored.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.SecurityCenter.Core;
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 焦点跳转组件
    /// </summary>
    [ToolboxItem(true)]
    [Description("控制焦点跳转组件")]
    [ProvideProperty("NextControl", typeof(Control))]
    [ProvideProperty("PreviousControl", typeof(Control))]
    [ProvideProperty("UpControl", typeof(Control))]
    [ProvideProperty("DownControl", typeof(Control))]
    [ProvideProperty("LeftControl", typeof(Control))]
    [ProvideProperty("RightControl", typeof(Control))]

    public class JumpFocusProvider : Component, IExtenderProvider
    {
        /// <summary>
        /// Maps source to target for Enter/PageDown; each dictionary below works the same way for
        /// its own key.
        /// </summary>
        private Dictionary<Control, Control> _NextFocus = new Dictionary<Control, Control>();
        private Dictionary<Control,Control> _PreviousFocus = new Dictionary<Control,Control>();

        private Dictionary<Control, Control> _UpFocus = new Dictionary<Control, Control>();
        private Dictionary<Control, Control> _DownFocus = new Dictionary<Control, Control>();
        private Dictionary<Control, Control> _LeftFocus = new Dictionary<Control, Control>();
        private Dictionary<Control, Control> _RightFocus = new Dictionary<Control, Control>();

        public JumpFocusProvider()
        {
        }
        /// <summary>
        /// Adds the provider to the designer's container. The dictionaries are field initializers,
        /// so both constructors start with empty maps.
        /// </summary>
        public JumpFocusProvider(IContainer container)
        {
            container.Add(this);
        }



        [Category("焦点跳转"), Description("获取/设置向后跳转控件,PgDn/Enter")]
        public Control GetNextControl(Control control)
        {
            // A control without an entry gets null, which the handler treats as nothing to do. A
            // null control throws ArgumentNullException from the dictionary.
            if (_NextFocus.ContainsKey(control))
            {
                return _NextFocus[control];
            }
            return null;
        }
        public void SetNextControl(Control control, Control nextControl)
        {
            // The first call stores the target and subscribes NextControl_KeyDown once; later
            // calls just replace the target. Setting null keeps the entry and the handler, so the
            // key then does nothing.
            if (!_NextFocus.ContainsKey(control))
            {
                //添加没有的控件
                _NextFocus.Add(control, nextControl);
                //绑定事件
                control.KeyDown += new KeyEventHandler(NextControl_KeyDown);
            }
            else
            {
                //修改Control属性
                _NextFocus[control] = nextControl;
            }
        }


        [Category("焦点跳转"), Description("获取/设置向前跳转控件,PgUp")]
        public Control GetPreviousControl(Control control)
        {
            if (_PreviousFocus.ContainsKey(control))
            {
                return _PreviousFocus[control];
            }
            return null;
        }
        /// <summary>
        /// Follows the same pattern as SetNextControl, hooking PreviousControl_KeyDown.
        /// </summary>
        public void SetPreviousControl(Control control, Control previousControl)
        {
            if (!_PreviousFocus.ContainsKey(control))
            {
                //添加没有的控件
                _PreviousFocus.Add(control, previousControl);
                //绑定事件
                control.KeyDown += new KeyEventHandler(PreviousControl_KeyDown);
            }
            else
            {
                //修改Control属性
                _PreviousFocus[control] = previousControl;
            }
        }

        /// <summary>
        /// The key that uses this target is Ctrl+Up, checked in UpControl_KeyDown.
        /// </summary>
        [Category("焦点跳转"), Description("获取/设置向后跳转控件,PgDn/Enter")]
        public Control GetUpControl(Control control)
        {
            if (_UpFocus.ContainsKey(control))
            {
                return _UpFocus[control];
            }
            return null;
        }
        public void SetUpControl(Control control, Control upControl)
        {
            if (!_UpFocus.ContainsKey(control))
            {
                //添加没有的控件
                _UpFocus.Add(control, upControl);
                //绑定事件
                control.KeyDown += new KeyEventHandler(UpControl_KeyDown);
            }
            else
            {
                //修改Control属性
                _UpFocus[control] = upControl;
            }
        }

        /// <summary>
        /// Used by Ctrl+Down in DownControl_KeyDown.
        /// </summary>
        [Category("焦点跳转"), Description("获取/设置向后跳转控件,PgDn/Enter")]
        public Control GetDownControl(Control control)
        {
            if (_DownFocus.ContainsKey(control))
            {
                return _DownFocus[control];
            }
            return null;
        }
        public void SetDownControl(Control control, Control downControl)
        {
            if (!_DownFocus.ContainsKey(control))
            {
                //添加没有的控件
                _DownFocus.Add(control, downControl);
                //绑定事件
                control.KeyDown += new KeyEventHandler(DownControl_KeyDown);
            }
            else
            {
                //修改Control属性
                _DownFocus[control] = downControl;
            }
        }

        /// <summary>
        /// Used by Ctrl+Left in LeftControl_KeyDown.
        /// </summary>
        [Category("焦点跳转"), Description("获取/设置向后跳转控件,PgDn/Enter")]
        public Control GetLeftControl(Control control)
        {
            if (_LeftFocus.ContainsKey(control))
            {
                return _LeftFocus[control];
            }
            return null;
        }
        public void SetLeftControl(Control control, Control leftControl)
        {
            if (!_LeftFocus.ContainsKey(control))
            {
                //添加没有的控件
                _LeftFocus.Add(control, leftControl);
                //绑定事件
                control.KeyDown += new KeyEventHandler(LeftControl_KeyDown);
            }
            else
            {
                //修改Control属性
                _LeftFocus[control] = leftControl;
            }
        }

        /// <summary>
        /// Used by Ctrl+Right in RightControl_KeyDown.
        /// </summary>
        [Category("焦点跳转"), Description("获取/设置向后跳转控件,PgDn/Enter")]
        public Control GetRightControl(Control control)
        {
            if (_RightFocus.ContainsKey(control))
            {
                return _RightFocus[control];
            }
            return null;
        }
        public void SetRightControl(Control control, Control rightControl)
        {
            if (!_RightFocus.ContainsKey(control))
            {
                //添加没有的控件
                _RightFocus.Add(control, rightControl);
                //绑定事件
                control.KeyDown += new KeyEventHandler(RightControl_KeyDown);
            }
            else
            {
                //修改Control属性
                _RightFocus[control] = rightControl;
            }
        }
        private void NextControl_KeyDown(object sender, KeyEventArgs e)
        {
            // e.Handled is left false, so other KeyDown handlers and the control's own key
            // processing still see Enter or PageDown.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.PageDown)
            {
                Control control = GetNextControl(sender as Control);
                // CanFocus is false for a hidden or disabled target, such as one hidden by the
                // authorize provider, so the jump is skipped and focus stays where it is.
                if (control != null && control.CanFocus)
                    control.Focus();
            }
        }
        private void PreviousControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.PageUp)
            {
                // Modifiers are not checked here, so Ctrl+PageUp or Shift+PageUp also jumps back.
                Control control = GetPreviousControl(sender as Control);
                if (control != null && control.CanFocus)
                    control.Focus();
            }
        }

        private void UpControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Control.ModifierKeys reads the live keyboard state rather than e.Modifiers. Only the
            // Ctrl bit is tested, so Ctrl+Shift+Up also jumps, while a bare Up arrow is left to
            // the control.
            if ((Control.ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.Up)
            {
                Control control = GetUpControl(sender as Control);
                if (control != null && control.CanFocus)
                    control.Focus();
            }
        }

        private void DownControl_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.Down)
            {
                Control control = GetDownControl(sender as Control);
                if (control != null && control.CanFocus)
                    control.Focus();
            }
        }

        private void LeftControl_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.Left)
            {
                Control control = GetLeftControl(sender as Control);
                if (control != null && control.CanFocus)
                    control.Focus();
            }
        }

        private void RightControl_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != 0 && e.KeyCode == Keys.Right)
            {
                Control control = GetRightControl(sender as Control);
                if (control != null && control.CanFocus)
                    control.Focus();
            }
        }

        #region IExtenderProvider Members

        /// <summary>
        /// Only DevExpress BaseEdit editors and TextBoxBase controls receive the six properties.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            if (extendee is BaseEdit || extendee is TextBoxBase)
            {
                return true;
            }

            return false;

        }
        #endregion



    }
}
