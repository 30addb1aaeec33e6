/*
 * Builds a fixed dialog that stays on top from a MsgBoxInfo: its title, whether the control box
 * shows, the message in a label and up to two buttons. Clicking a button closes the dialog with OK
 * or Cancel, and Enter or Escape press the matching button when it is shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 统一风格的消息框：按 MsgBoxInfo 显示标题、提示内容及确定（返回 OK）、取消（返回 Cancel）按钮
    /// </summary>
    public class FrmMsgBox : Form
    {
        public FrmMsgBox(MsgBoxInfo info)
        {
            Text = info.titleName;
            ControlBox = info.titleClose;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(360, 160);
            var label = new Label { Text = info.msgInfo };
            label.SetBounds(20, 20, 320, 80);
            Controls.Add(label);
            AddButton(info.buttonOk, DialogResult.OK);
            AddButton(info.buttonCancel, DialogResult.Cancel);
        }

        private void AddButton(MsgBoxButtonInfo buttonInfo, DialogResult result)
        {
            // A null or hidden button info adds no button and leaves AcceptButton or CancelButton
            // unset.
            if (buttonInfo == null || !buttonInfo.buttonVisible)
            {
                return;
            }
            // left/right 两按钮并排，center 居中
            int x = buttonInfo.buttonlocation == "left" ? 75 : buttonInfo.buttonlocation == "right" ? 195 : 135;
            // Any location other than left or right gets 135, which centres the 90-wide button in
            // the 360-wide client area (135 + 90 + 135).
            var button = new Button { Text = buttonInfo.buttonName, DialogResult = result, Location = new Point(x, 115), Size = new Size(90, 28) };
            Controls.Add(button);
            if (result == DialogResult.OK)
            {
                AcceptButton = button;
            }
            else
            {
                CancelButton = button;
            }
        }
    }
}
