/*
 * Registers a Language extender property whose members hold no behaviour. CanExtend returns false
 * for every object, so the designer offers Language on no control. GetLanguage returns an empty
 * string, and SetLanguage and currentC_Enter do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.Framework.Core;
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 输入法控件
    /// </summary>
    [ToolboxItem(true)]
    [Description("输入法控件与自动切换组件")]
    [ProvideProperty("Language", typeof(Control))]

    public class LanguageProvider : Component, IExtenderProvider
    {
        /// <summary>
        /// 控件的输入法控制
        /// </summary> 
        public Dictionary<Control, String> inputLanguageList = null;
        /// <summary>
        /// Captures the input language that is active when the provider is constructed.
        /// </summary>
        public InputLanguage input = InputLanguage.CurrentInputLanguage;
        public LanguageProvider() { }
        public LanguageProvider(IContainer container) { }

        [Category("输入法")]
        [Description("获取/设置控件的输入法状态")]
        public string GetLanguage(Control component)
        {
            return "";
        }

        [Category("输入法")]
        [Description("获取/设置控件的输入法状态")]
        public void SetLanguage(Control component, String c)
        {
        }

        public void currentC_Enter(object sender, System.EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                // Writes the exception text through Logger.Write; the try body above it is empty.
                Logger.Write("LanguageProvider Exception:" + ex);
            }
        }
        #region IExtenderProvider Members

        public bool CanExtend(object extendee)
        {
            return false;
        }

        #endregion
    }
}
