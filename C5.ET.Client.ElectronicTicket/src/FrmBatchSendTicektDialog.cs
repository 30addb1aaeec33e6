/*
 * Collects how many vouchers to send and which face value to use, checks both, locks the inputs
 * and raises btnSubmitClick. The subscriber gets the count, the face value ID and the amount, and
 * can reach the progress bar, the percentage label and the form through DicControls. The form
 * itself only resets the bar to 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C5.ET.Client.ElectronicTicket.BaseData;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.ET.Client.ElectronicTicket
{
    /// <summary>
    /// 批量发送抵用券：发送条数、面值，提交后显示发送进度
    /// </summary>
    public class FrmBatchSendTicektDialog : XtraForm
    {
        /// <summary>
        /// 提交：发送条数、面值ID、面值
        /// </summary>
        public event Action<object, EventArgs, int, string, double> btnSubmitClick;

        private readonly int totality;
        private LabelControl lbTotal;
        private TextEdit txtNumber;
        private LookUpEdit lueAmount;
        private SimpleButton btnSubmit;
        private SimpleButton btnCancel;
        private ProgressBar progressBar;
        private LabelControl lbPercentage;

        public FrmBatchSendTicektDialog(int totality, string ticketSourceId)
        {
            this.totality = totality;
            InitializeComponent();
            lbTotal.Text = string.Format("待发送客户共{0}条", totality);
            txtNumber.Text = totality.ToString();
            DicControls = new Dictionary<string, Control>
            {
                { "progressBar", progressBar },
                { "lbPercentage", lbPercentage },
                { "FrmBatchSendTicektDialog", this }
            };
            // The face value list is filled on Load rather than in the constructor, so it is
            // fetched only when the dialog is shown.
            Load += (s, e) => ComBoxHelper.InitTicketAmount(lueAmount, ticketSourceId, false);
        }

        /// <summary>
        /// 发送方更新的控件：进度条、进度文字、对话框本身
        /// </summary>
        public Dictionary<string, Control> DicControls { get; private set; }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            int number;
            // The count must parse and fall between 1 and totality. With totality 50, "0" and "51"
            // are rejected and "50" passes.
            if (!int.TryParse(txtNumber.Text.Trim(), out number) || number <= 0 || number > totality)
            {
                CommonUI.ShowNoticeMessageBox(string.Format("发送条数须在1到{0}之间", totality));
                return;
            }
            double amount;
            // The amount is parsed from the lookup's displayed text, while its EditValue is passed
            // on as the face value ID.
            if (lueAmount.EditValue == null || !double.TryParse(lueAmount.Text, out amount))
            {
                CommonUI.ShowNoticeMessageBox("请选择面值");
                return;
            }
            // The inputs are not re-enabled in this form, so a dialog submits at most once. The
            // bar's Maximum equals the chosen count, so progress is counted in items.
            btnSubmit.Enabled = false;
            txtNumber.Enabled = false;
            lueAmount.Enabled = false;
            progressBar.Maximum = number;
            progressBar.Value = 0;
            btnSubmitClick?.Invoke(this, e, number, lueAmount.EditValue.ToString(), amount);
        }

        private void InitializeComponent()
        {
            this.lbTotal = new LabelControl();
            this.txtNumber = new TextEdit();
            this.lueAmount = new LookUpEdit();
            this.btnSubmit = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.progressBar = new ProgressBar();
            this.lbPercentage = new LabelControl();
            this.SuspendLayout();
            this.lbTotal.Location = new Point(16, 16);
            this.lbTotal.AutoSize = true;
            this.Controls.Add(new LabelControl { Text = "发送条数", Location = new Point(16, 48), AutoSize = true });
            this.txtNumber.Location = new Point(80, 44);
            this.txtNumber.Size = new Size(100, 22);
            this.Controls.Add(new LabelControl { Text = "面值", Location = new Point(200, 48), AutoSize = true });
            this.lueAmount.Location = new Point(240, 44);
            this.lueAmount.Size = new Size(100, 22);
            this.btnSubmit.Text = "提交";
            this.btnSubmit.Location = new Point(360, 42);
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            this.btnCancel.Text = "关闭";
            this.btnCancel.Location = new Point(450, 42);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.progressBar.Location = new Point(16, 84);
            this.progressBar.Size = new Size(510, 20);
            this.lbPercentage.Location = new Point(16, 112);
            this.lbPercentage.AutoSize = true;
            this.Controls.AddRange(new Control[] { this.lbTotal, this.txtNumber, this.lueAmount, this.btnSubmit, this.btnCancel, this.progressBar, this.lbPercentage });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(545, 144);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmBatchSendTicektDialog";
            this.Text = "批量发送抵用券";
            this.ResumeLayout(false);
        }
    }
}
