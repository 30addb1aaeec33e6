/*
 * Adds two designer properties, MaxLength and InputDataType, to text editors and enforces them
 * while the user types. Each setter stores its value per control and, when the control first
 * enters that dictionary, subscribes control_KeyPress. The handler reads both values back through
 * the getters and lets backspace, copy and paste through. It refuses any other key once the text
 * is full. Otherwise it tests the text with the key appended against the rule of the input type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using NORRAREL.SecurityCenter.Core;
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// ProvideProperty makes the designer show MaxLength and InputDataType on each control that
    /// CanExtend accepts, backed by the Get and Set method pairs of those names.
    /// </summary>
    [ToolboxItem(true)]
    [Description("TextBox必须输入组件。")]
    [ProvideProperty("MaxLength", typeof(Control))]
    [ProvideProperty("InputDataType", typeof(Control))]
    public class InputAllowProvider : Component, IExtenderProvider
    {
        /// <summary>
        /// Per-control maximum length; controls without an entry use 32767.
        /// </summary>
        private Dictionary<Control, int> maxLengthList = new Dictionary<Control, int>();
        /// <summary>
        /// Input type per control; a control with no entry is treated as InputType.None, which adds
        /// no character rule.
        /// </summary>
        private Dictionary<Control, InputType> dateTypeList = new Dictionary<Control, InputType>();

        public InputAllowProvider()
        {
        }

        /// <summary>
        /// Adding itself to the form's component container means that disposing the container also
        /// disposes this provider.
        /// </summary>
        public InputAllowProvider(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only this stored value limits typing; the key handler does not read the control's own
        /// MaxLength property.
        /// </summary>
        [Category("输入验证"), Description("获取/设置文本框是否必须输入")]
        public int GetMaxLength(Control control)
        {
            if (maxLengthList.ContainsKey(control))
            {
                return maxLengthList[control];
            }
            // The default of 32767 matches the standard TextBox length limit.
            return 32767;
        }

        [Category("输入验证"), Description("获取/设置文本框的输入类型")]
        public InputType GetInputDataType(Control control)
        {
            if (dateTypeList.ContainsKey(control))
            {
                return dateTypeList[control];
            }
            return InputType.None;
        }


        /// <summary>
        /// The handler is subscribed once per dictionary, and SetMaxLength subscribes too, so a
        /// control given both properties runs the handler twice per key; both runs read the same
        /// text and only ever set Handled to true.
        /// </summary>
        public void SetInputDataType(Control control, InputType dataType)
        {
            if (!dateTypeList.ContainsKey(control))
            {
                //添加没有的控件
                dateTypeList.Add(control, dataType);

                //绑定事件
                control.KeyPress += new KeyPressEventHandler(control_KeyPress);
            }
            else
            {
                //修改控件属性
                dateTypeList[control] = dataType;
            }
        }

        //设置输入范围
        public void SetMaxLength(Control control, int maxLength)
        {
            if (!maxLengthList.ContainsKey(control))
            {
                //添加没有的控件
                maxLengthList.Add(control, maxLength);

                //绑定事件
                control.KeyPress += new KeyPressEventHandler(control_KeyPress);
            }
            else
            {
                //修改控件属性
                maxLengthList[control] = maxLength;
            }
        }
        /// <summary>
        /// The * quantifier also matches an empty string, but the handler never passes one because
        /// it appends the typed key. Example: "12a" fails, "120" passes.
        /// </summary>
        private bool IsInt(string str)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(str, "^([0-9]*)$");
        }
        /// <summary>
        /// Letters A to Z in either case and the underscore; digits fail, so "ab1" is refused.
        /// </summary>
        private bool IsEnglish(string str)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(str, "^([a-zA-Z_]*)$");
        }
        /// <summary>
        /// Digits, letters and the underscore; a space or a hyphen fails.
        /// </summary>
        private bool IsUsable(string str)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(str, "^([0-9a-zA-Z_]*)$");
        }

        /// <summary>
        /// Accepts one to eight digits, then optionally a dot and up to two digits. Example: "12."
        /// and "12.3" pass, "123456789" and "1.234" fail.
        /// </summary>
        private bool IsFloat(string str)
        {
            // A lone dot is rejected, so a number cannot start with the decimal point.
            if (str == ".")
            {
                return false;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^\d{1,8}(\.\d{0,2})?$"))
            {
                return System.Text.RegularExpressions.Regex.IsMatch(str, @"^([0-9().]*)$");
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only characters in the CJK Unified Ideographs range U+4E00 to U+9FA5 pass, and + needs
        /// at least one; letters, digits and Chinese punctuation fail.
        /// </summary>
        private bool IsChinese(string str)
        {
            System.Text.RegularExpressions.Regex fucha = new System.Text.RegularExpressions.Regex("^[\u4e00-\u9fa5]+$");
            return fucha.IsMatch(str);
        }


        /// <summary>
        /// Validates the text as it would read if the key were appended at the end, ignoring caret
        /// position and any selection.
        /// </summary>
        void control_KeyPress(object sender, KeyPressEventArgs e)
        {
            Control control = sender as Control;
            int maxLeng = GetMaxLength(control);
            InputType dataType = GetInputDataType(control);

            //退格
            if (e.KeyChar == 8 || e.KeyChar == 3 || e.KeyChar == 22) //Ctrl+C,Ctrl+V
            {
                // Returning before the length check keeps backspace, copy and paste working even
                // when the text is at its maximum length.
                return;
            }

            if (control != null)
            {
                //判断文本框的长度
                if (maxLeng <= control.Text.Length)
                {
                    // Example: with maximum 5 and text "12345", any further key is refused,
                    // including one that would replace a selection.
                    e.Handled = true;
                }
                else
                {
                    // Types without a case here, such as DigitalSpecialChar, PessoalName and
                    // ASCII_支持数字字母常规字符中文, match nothing, so only the length limit applies to them.
                    switch (dataType)
                    {
                        case InputType.IntType:
                            if (!IsInt(control.Text + e.KeyChar.ToString()))
                            {
                                e.Handled = true;
                            }
                            else
                            {

                            }
                            break;
                        case InputType.EnglishType:
                            if (!IsEnglish(control.Text + e.KeyChar.ToString()))
                            {
                                e.Handled = true;
                            }
                            else
                            {

                            }
                            break;
                        case InputType.NumAndEngType:
                            if (!IsUsable(control.Text + e.KeyChar.ToString()))
                            {
                                e.Handled = true;
                            }
                            else
                            {

                            }
                            break;
                        case InputType.FloatType:
                            //控制小数在有效的范围里！
                            if (e.KeyChar.ToString() == " ")
                            {
                                ////////////空格出现////////
                                e.Handled = true;
                                break;
                            }
                            // The whole text with the key appended must pass IsFloat; the checks
                            // after this one refuse a dot in the last slot, a second dot and a
                            // third decimal digit.
                            if (!IsFloat(control.Text + e.KeyChar.ToString()))
                            {
                                e.Handled = true;
                                break;
                            }
                            // A dot is refused as the last allowed character, so the text cannot
                            // end in a dot at full length. Example: max 5, text "1234", "." is
                            // blocked.
                            if (control.Text.Length == maxLeng - 1)
                            {
                                if (e.KeyChar == '.')
                                {
                                    e.Handled = true;
                                    break;
                                }
                            }
                            if (control.Text.Contains("."))
                            {
                                if (e.KeyChar.ToString() == ".")
                                {
                                    e.Handled = true;
                                    break;
                                }
                                // sc[1] is the part after the first dot, which exists because the
                                // text was just found to contain one.
                                string[] sc = control.Text.Split('.');
                                // Allows at most two digits after the decimal point. Example:
                                // "3.14" already has two, so the next key is blocked.
                                if (sc[1].Length > 1)
                                {
                                    e.Handled = true;
                                    break;
                                }
                            }
                            // Reached only when the key is accepted.
                            control.ForeColor = Color.Black;
                            break;
                        case InputType.ChineseType:
                            if (!IsChinese(control.Text + e.KeyChar.ToString()))
                            {
                                e.Handled = true;
                            }
                            else
                            {

                            }
                            break;
                        case InputType.None:
                            //什么都不输入！

                            break;
                    }
                }
            }
        }

        #region IExtenderProvider Members
        /// <summary>
        /// BaseEdit covers the DevExpress editors and TextBoxBase the WinForms TextBox and
        /// RichTextBox, so only these controls get the two properties.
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
