/*
 * Shown by the station login form when the sign-in refuses the computer because the account is
 * bound to another one ("HAVEBIND"): the server's message, to read and copy.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 机器绑定提示
    /// </summary>
    public class FrmMacaddress : XtraForm
    {
        public MemoEdit memoEdit1;

        public FrmMacaddress()
        {
            memoEdit1 = new MemoEdit { Dock = DockStyle.Fill };
            memoEdit1.Properties.ReadOnly = true;
            SimpleButton btnOk = new SimpleButton { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(memoEdit1);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            Text = "提示";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 220);
        }
    }
}
