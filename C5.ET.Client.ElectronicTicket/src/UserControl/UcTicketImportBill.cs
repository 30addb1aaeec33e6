/*
 * User control holding the inputs for voucher import: a source lookup, an amount box, buttons for
 * template download, Excel import and save, a save-progress label and a red error list. It holds
 * no logic of its own. Each button click is relayed to a public event, and the host reads the
 * inputs and writes progress and errors through the exposed properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C5.ET.Client.ElectronicTicket.BaseData;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using static C5.ET.Client.ElectronicTicket.UserControl.UcLayout;

namespace C5.ET.Client.ElectronicTicket.UserControl
{
    /// <summary>
    /// 抵用券信息导入：来源、金额、模板下载、导入、保存，保存进度与错误列表
    /// </summary>
    public class UcTicketImportBill : UcBaseControl
    {
        public event Action<object, EventArgs> btnExportExecl;
        public event Action<object, EventArgs> btnImportExecl;
        public event Action<object, EventArgs> btnSave;

        private LookUpEdit lueTicketSource;
        private TextEdit txtAmount;
        private SimpleButton btnExport;
        private SimpleButton btnImport;
        private SimpleButton btnSaveData;
        private LabelControl lblSaveStatus;
        private ListBoxControl lstError;

        public UcTicketImportBill()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // Only the source list is filled, and only on Load.
                Load += (s, e) => ComBoxHelper.InitTicketSource(lueTicketSource, false);
            }
        }

        /// <summary>
        /// 抵用券来源
        /// </summary>
        public LookUpEdit TicketSource
        {
            get { return lueTicketSource; }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public TextEdit TxtAmount
        {
            get { return txtAmount; }
        }

        public SimpleButton BtnSave
        {
            get { return btnSaveData; }
        }

        public SimpleButton BtnImportExecl
        {
            get { return btnImport; }
        }

        /// <summary>
        /// 保存进度
        /// </summary>
        public LabelControl SaveStatus
        {
            get { return lblSaveStatus; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public ListBoxControl ErrorList
        {
            get { return lstError; }
        }

        /// <summary>
        /// There is no query panel here: fields and buttons sit directly on the control in one row
        /// at y 8. The error list below is anchored on all four sides, so it resizes with the
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.lueTicketSource = new LookUpEdit();
            this.txtAmount = new TextEdit();
            this.btnExport = new SimpleButton();
            this.btnImport = new SimpleButton();
            this.btnSaveData = new SimpleButton();
            this.lblSaveStatus = new LabelControl();
            this.lstError = new ListBoxControl();
            this.SuspendLayout();
            AddField(this, "抵用券来源", this.lueTicketSource, 8, 8);
            AddField(this, "金额", this.txtAmount, 200, 8, 80);
            this.btnExport.Text = "模板下载";
            this.btnExport.Location = new Point(360, 6);
            this.btnExport.Click += (s, e) => btnExportExecl?.Invoke(s, e);
            this.btnImport.Text = "导入Excel";
            this.btnImport.Location = new Point(450, 6);
            this.btnImport.Click += (s, e) => btnImportExecl?.Invoke(s, e);
            this.btnSaveData.Text = "保存";
            this.btnSaveData.Location = new Point(540, 6);
            this.btnSaveData.Click += (s, e) => btnSave?.Invoke(s, e);
            this.lblSaveStatus.Location = new Point(640, 12);
            this.lblSaveStatus.AutoSize = true;
            this.lstError.Location = new Point(8, 40);
            this.lstError.Size = new Size(1000, 104);
            this.lstError.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.lstError.ForeColor = Color.Red;
            this.Controls.AddRange(new Control[] { this.btnExport, this.btnImport, this.btnSaveData, this.lblSaveStatus, this.lstError });
            this.Name = "UcTicketImportBill";
            this.Size = new Size(1048, 152);
            this.ResumeLayout(false);
        }
    }
}
