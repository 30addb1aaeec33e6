/*
 * Singleton user control whose CallOutForAll only shows the shared FrmOutCall window; no number is
 * passed to it and nothing is dialled.
 */
using System.Windows.Forms;

namespace C5.CRM.Client.Common
{
    /// <summary>
    /// 软电话控件：外呼只打开外呼窗口显示号码。
    /// </summary>
    public class UcJustPhone : UserControl
    {
        private static readonly UcJustPhone instance = new UcJustPhone();

        public static UcJustPhone Instance()
        {
            return instance;
        }

        /// <summary>
        /// 外呼窗口中的号码
        /// </summary>
        public void CallOutForAll()
        {
            FrmOutCall.Instance().Show();
        }
    }
}
