/*
 * Single-instance WinForms window that shows a number in a text box and places no call. Instance()
 * hands out the shared form and builds a new one once the old one has been closed and disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace C5.CRM.Client.Common
{
    /// <summary>
    /// 外呼窗口：只显示要拨打的号码，不拨号。
    /// </summary>
    public class FrmOutCall : Form
    {
        private static FrmOutCall instance;

        public TextBox txtCallNumber = new TextBox();

        /// <summary>
        /// 要拨打的号码
        /// </summary>
        public string PhoneNum { get; set; }

        public static FrmOutCall Instance()
        {
            // A disposed form cannot be shown again, so a closed window is replaced rather than
            // reused.
            if (instance == null || instance.IsDisposed)
            {
                instance = new FrmOutCall();
            }
            return instance;
        }

        private FrmOutCall()
        {
            this.Text = "外呼";
            this.ClientSize = new Size(260, 60);
            txtCallNumber.SetBounds(10, 18, 240, 22);
            this.Controls.Add(txtCallNumber);
        }
    }
}
