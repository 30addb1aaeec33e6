namespace C5.Exp.Client.BillInput
{
    partial class UcSelectServiceBill
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblChangDDbill = new System.Windows.Forms.Label();
            this.chkIsPayment = new DevExpress.XtraEditors.CheckEdit();
            this.lblShowColose = new DevExpress.XtraEditors.LabelControl();
            this.atxtStationCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.rgInputType = new DevExpress.XtraEditors.RadioGroup();
            this.btnSelectReset = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectBill = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.detEndTime = new DevExpress.XtraEditors.DateEdit();
            this.atxtSelectSendUserTel = new DevExpress.XtraEditors.TextEdit();
            this.txtSelectWaybillNo = new DevExpress.XtraEditors.TextEdit();
            this.atxtSelectSendUserName = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.atxtSelectTakeUserCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.detBeginTime = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbExpressType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbExpressContent = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbDesOrg = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSenderName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSenderProv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbSendProv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcSenderCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbSendCity = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcSenderTown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbSendTown = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcSenderApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSenderMobilePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSenderTel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReceiverName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReceiverProv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbReceiveProv = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcReceiverCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbReceiveCity = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcReceiverTown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbReceiveTown = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gcReceiverApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReceiverMobilePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReceiverTel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcbbPayType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreateUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn66 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.getFocusChangeColorProvider1 = new NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider(this.components);
            this.pagerControl1 = new NORRAREL.Framework.Client.CoreManager.NewPagerControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPayment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtStationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgInputType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detEndTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSelectSendUserTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectWaybillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSelectSendUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSelectTakeUserCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detBeginTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detBeginTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbExpressType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbExpressContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbDesOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbSendProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbSendCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbSendTown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbReceiveProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbReceiveCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbReceiveTown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbPayType)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblChangDDbill);
            this.panelControl1.Controls.Add(this.chkIsPayment);
            this.panelControl1.Controls.Add(this.lblShowColose);
            this.panelControl1.Controls.Add(this.atxtStationCode);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.btnUpdate);
            this.panelControl1.Controls.Add(this.btnDelete);
            this.panelControl1.Controls.Add(this.rgInputType);
            this.panelControl1.Controls.Add(this.btnSelectReset);
            this.panelControl1.Controls.Add(this.btnSelectBill);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.detEndTime);
            this.panelControl1.Controls.Add(this.atxtSelectSendUserTel);
            this.panelControl1.Controls.Add(this.txtSelectWaybillNo);
            this.panelControl1.Controls.Add(this.atxtSelectSendUserName);
            this.panelControl1.Controls.Add(this.atxtSelectTakeUserCode);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.labelControl13);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Controls.Add(this.detBeginTime);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1024, 82);
            this.panelControl1.TabIndex = 6;
            this.panelControl1.TabStop = true;
            // 
            // lblChangDDbill
            // 
            this.lblChangDDbill.AutoSize = true;
            this.lblChangDDbill.ForeColor = System.Drawing.Color.Red;
            this.lblChangDDbill.Location = new System.Drawing.Point(570, 34);
            this.lblChangDDbill.Name = "lblChangDDbill";
            this.lblChangDDbill.Size = new System.Drawing.Size(430, 14);
            this.lblChangDDbill.TabIndex = 45;
            // 
            // chkIsPayment
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.chkIsPayment, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.chkIsPayment.Location = new System.Drawing.Point(373, 55);
            this.chkIsPayment.Name = "chkIsPayment";
            this.chkIsPayment.Size = new System.Drawing.Size(119, 19);
            this.chkIsPayment.TabIndex = 44;
            this.chkIsPayment.CheckedChanged += new System.EventHandler(this.chkIsPayment_CheckedChanged);
            // 
            // lblShowColose
            // 
            this.lblShowColose.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblShowColose.Location = new System.Drawing.Point(571, 5);
            this.lblShowColose.Name = "lblShowColose";
            this.lblShowColose.Size = new System.Drawing.Size(204, 19);
            this.lblShowColose.TabIndex = 43;
            this.lblShowColose.Text = "未启用自动入库，不能选取运单录入";
            this.lblShowColose.Visible = false;
            // 
            // atxtStationCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.atxtStationCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.atxtStationCode.ItemCount = 0;
            this.atxtStationCode.Location = new System.Drawing.Point(432, 6);
            this.atxtStationCode.Name = "atxtStationCode";
            this.atxtStationCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtStationCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtStationCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtStationCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.atxtStationCode.SelectAll = false;
            this.atxtStationCode.SelectItem = null;
            this.atxtStationCode.SelectValue = null;
            this.atxtStationCode.Size = new System.Drawing.Size(110, 20);
            this.atxtStationCode.TabIndex = 6;
            this.atxtStationCode.TriggersEnabled = true;
            this.atxtStationCode.ItemSelected += new System.Action<object>(this.atxtStationCode_ItemSelected);
            this.atxtStationCode.TextChanged += new System.EventHandler(this.atxtStationCode_TextChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(369, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 27;
            this.labelControl2.Text = "所属网点";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(643, 54);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(65, 21);
            this.btnUpdate.TabIndex = 22;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.TabStop = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(714, 54);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 21);
            this.btnDelete.TabIndex = 23;
            this.btnDelete.Text = "删除";
            this.btnDelete.TabStop = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // rgInputType
            // 
            this.rgInputType.EditValue = "0";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.rgInputType, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.rgInputType.Location = new System.Drawing.Point(248, 53);
            this.rgInputType.Name = "rgInputType";
            this.rgInputType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgInputType.Properties.Appearance.Options.UseBackColor = true;
            this.rgInputType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgInputType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem { Value = "0", Description = "未录入" },
            new DevExpress.XtraEditors.Controls.RadioGroupItem { Value = "1", Description = "已录入" }});
            this.rgInputType.Size = new System.Drawing.Size(115, 22);
            this.rgInputType.TabIndex = 14;
            this.rgInputType.TabStop = false;
            // 
            // btnSelectReset
            // 
            this.btnSelectReset.Location = new System.Drawing.Point(572, 54);
            this.btnSelectReset.Name = "btnSelectReset";
            this.btnSelectReset.Size = new System.Drawing.Size(65, 21);
            this.btnSelectReset.TabIndex = 16;
            this.btnSelectReset.Text = "重置";
            this.btnSelectReset.Click += new System.EventHandler(this.btnSelectReset_Click);
            // 
            // btnSelectBill
            // 
            this.btnSelectBill.Location = new System.Drawing.Point(501, 54);
            this.btnSelectBill.Name = "btnSelectBill";
            this.btnSelectBill.Size = new System.Drawing.Size(65, 21);
            this.btnSelectBill.TabIndex = 15;
            this.btnSelectBill.Text = "查询";
            this.btnSelectBill.Click += new System.EventHandler(this.btnSelectBill_Click);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(185, 57);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(60, 14);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "录入状态";
            // 
            // detEndTime
            // 
            this.detEndTime.EditValue = "";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.detEndTime, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.detEndTime.Location = new System.Drawing.Point(244, 6);
            this.detEndTime.Name = "detEndTime";
            this.detEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.detEndTime.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.detEndTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.detEndTime.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Classic;
            this.detEndTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.detEndTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.detEndTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.detEndTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.detEndTime.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.detEndTime.Size = new System.Drawing.Size(120, 20);
            this.detEndTime.TabIndex = 4;
            // 
            // atxtSelectSendUserTel
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.atxtSelectSendUserTel, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.atxtSelectSendUserTel.Location = new System.Drawing.Point(432, 30);
            this.atxtSelectSendUserTel.Name = "atxtSelectSendUserTel";
            this.atxtSelectSendUserTel.Size = new System.Drawing.Size(110, 20);
            this.atxtSelectSendUserTel.TabIndex = 12;
            // 
            // txtSelectWaybillNo
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.txtSelectWaybillNo, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.txtSelectWaybillNo.Location = new System.Drawing.Point(59, 55);
            this.txtSelectWaybillNo.Name = "txtSelectWaybillNo";
            this.txtSelectWaybillNo.Size = new System.Drawing.Size(120, 20);
            this.txtSelectWaybillNo.TabIndex = 13;
            this.txtSelectWaybillNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSelectWaybillNo_KeyDown);
            // 
            // atxtSelectSendUserName
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.atxtSelectSendUserName, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.atxtSelectSendUserName.ItemCount = 0;
            this.atxtSelectSendUserName.Location = new System.Drawing.Point(244, 30);
            this.atxtSelectSendUserName.Name = "atxtSelectSendUserName";
            this.atxtSelectSendUserName.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtSelectSendUserName.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtSelectSendUserName.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtSelectSendUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.atxtSelectSendUserName.SelectAll = false;
            this.atxtSelectSendUserName.SelectItem = null;
            this.atxtSelectSendUserName.SelectValue = null;
            this.atxtSelectSendUserName.Size = new System.Drawing.Size(120, 20);
            this.atxtSelectSendUserName.TabIndex = 10;
            this.atxtSelectSendUserName.TriggersEnabled = true;
            // 
            // atxtSelectTakeUserCode
            // 
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.atxtSelectTakeUserCode, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.atxtSelectTakeUserCode.ItemCount = 0;
            this.atxtSelectTakeUserCode.Location = new System.Drawing.Point(59, 30);
            this.atxtSelectTakeUserCode.Name = "atxtSelectTakeUserCode";
            this.atxtSelectTakeUserCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtSelectTakeUserCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtSelectTakeUserCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtSelectTakeUserCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.atxtSelectTakeUserCode.SelectAll = false;
            this.atxtSelectTakeUserCode.SelectItem = null;
            this.atxtSelectTakeUserCode.SelectValue = null;
            this.atxtSelectTakeUserCode.Size = new System.Drawing.Size(120, 20);
            this.atxtSelectTakeUserCode.TabIndex = 8;
            this.atxtSelectTakeUserCode.TriggersEnabled = true;
            this.atxtSelectTakeUserCode.ItemSelected += new System.Action<object>(this.atxtSelectTakeUserCode_ItemSelected);
            this.atxtSelectTakeUserCode.TextChanged += new System.EventHandler(this.atxtSelectTakeUserCode_TextChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(369, 32);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(60, 14);
            this.labelControl6.TabIndex = 6;
            this.labelControl6.Text = "寄件人手机";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(181, 32);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(36, 14);
            this.labelControl12.TabIndex = 5;
            this.labelControl12.Text = "寄件人";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl13.Location = new System.Drawing.Point(181, 8);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(12, 14);
            this.labelControl13.TabIndex = 4;
            this.labelControl13.Text = "至";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl14.Location = new System.Drawing.Point(9, 32);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(36, 14);
            this.labelControl14.TabIndex = 3;
            this.labelControl14.Text = "业务员";
            // 
            // detBeginTime
            // 
            this.detBeginTime.EditValue = "";
            this.getFocusChangeColorProvider1.SetIsChangeColor(this.detBeginTime, NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider.IsChange.Yes);
            this.detBeginTime.Location = new System.Drawing.Point(59, 6);
            this.detBeginTime.Name = "detBeginTime";
            this.detBeginTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.detBeginTime.Properties.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            this.detBeginTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.detBeginTime.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Classic;
            this.detBeginTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.detBeginTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.detBeginTime.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.detBeginTime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.detBeginTime.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.detBeginTime.Size = new System.Drawing.Size(120, 20);
            this.detBeginTime.TabIndex = 2;
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl15.Location = new System.Drawing.Point(9, 8);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(48, 14);
            this.labelControl15.TabIndex = 1;
            this.labelControl15.Text = "开始时间";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl16.Location = new System.Drawing.Point(9, 57);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 14);
            this.labelControl16.TabIndex = 0;
            this.labelControl16.Text = "运单编号";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 82);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.gcbbExpressContent,
            this.gcbbExpressType,
            this.gcbbPayType,
            this.gcbbSendProv,
            this.gcbbSendCity,
            this.gcbbSendTown,
            this.gcbbReceiveProv,
            this.gcbbDesOrg,
            this.gcbbReceiveCity,
            this.gcbbReceiveTown});
            this.gridControl1.Size = new System.Drawing.Size(1024, 599);
            this.gridControl1.TabIndex = 8;
            this.gridControl1.TabStop = false;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn28,
            this.gridColumn18,
            this.gridColumn29,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn26,
            this.gcSenderName,
            this.gcSenderProv,
            this.gcSenderCity,
            this.gcSenderTown,
            this.gcSenderApp,
            this.gcSenderMobilePhone,
            this.gcSenderTel,
            this.gcReceiverName,
            this.gcReceiverProv,
            this.gcReceiverCity,
            this.gcReceiverTown,
            this.gcReceiverApp,
            this.gcReceiverMobilePhone,
            this.gcReceiverTel,
            this.gridColumn38,
            this.gridColumn39,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn40,
            this.gridColumn41,
            this.gridColumn42,
            this.gridColumn43,
            this.gridColumn44,
            this.gridColumn45,
            this.gcCreateUserName,
            this.gcCreateTime,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn27,
            this.gridColumn66});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView1_RowCellStyle);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "运单号";
            this.gridColumn1.FieldName = "WaybillNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 99;
            // 
            // gridColumn28
            // 
            this.gridColumn28.ColumnEdit = this.gcbbExpressType;
            this.gridColumn28.Caption = "时效类型";
            this.gridColumn28.FieldName = "EffectiveTypeCode";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 2;
            this.gridColumn28.Width = 79;
            // 
            // gcbbExpressType
            // 
            this.gcbbExpressType.AutoHeight = false;
            this.gcbbExpressType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbExpressType.Name = "gcbbExpressType";
            // 
            // gridColumn18
            // 
            this.gridColumn18.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 1;
            this.gridColumn18.Width = 125;
            // 
            // gridColumn29
            // 
            this.gridColumn29.ColumnEdit = this.gcbbExpressContent;
            this.gridColumn29.Caption = "内件类型";
            this.gridColumn29.FieldName = "ExpressContentCode";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 3;
            this.gridColumn29.Width = 86;
            // 
            // gcbbExpressContent
            // 
            this.gcbbExpressContent.AutoHeight = false;
            this.gcbbExpressContent.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbExpressContent.Name = "gcbbExpressContent";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "重量";
            this.gridColumn4.FieldName = "InputWeight";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 96;
            // 
            // gridColumn5
            // 
            this.gridColumn5.ColumnEdit = this.gcbbDesOrg;
            this.gridColumn5.Caption = "目的网点";
            this.gridColumn5.FieldName = "DesOrgCode";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 107;
            // 
            // gcbbDesOrg
            // 
            this.gcbbDesOrg.AutoHeight = false;
            this.gcbbDesOrg.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbDesOrg.Name = "gcbbDesOrg";
            // 
            // gridColumn26
            // 
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Width = 94;
            // 
            // gcSenderName
            // 
            this.gcSenderName.Caption = "寄件人";
            this.gcSenderName.FieldName = "SenderName";
            this.gcSenderName.Name = "gcSenderName";
            this.gcSenderName.Visible = true;
            this.gcSenderName.VisibleIndex = 6;
            this.gcSenderName.Width = 82;
            // 
            // gcSenderProv
            // 
            this.gcSenderProv.ColumnEdit = this.gcbbSendProv;
            this.gcSenderProv.Caption = "寄件省";
            this.gcSenderProv.FieldName = "SenderProv";
            this.gcSenderProv.Name = "gcSenderProv";
            this.gcSenderProv.Visible = true;
            this.gcSenderProv.VisibleIndex = 7;
            this.gcSenderProv.Width = 97;
            // 
            // gcbbSendProv
            // 
            this.gcbbSendProv.AutoHeight = false;
            this.gcbbSendProv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbSendProv.Name = "gcbbSendProv";
            // 
            // gcSenderCity
            // 
            this.gcSenderCity.ColumnEdit = this.gcbbSendCity;
            this.gcSenderCity.Caption = "寄件市";
            this.gcSenderCity.FieldName = "SenderCity";
            this.gcSenderCity.Name = "gcSenderCity";
            this.gcSenderCity.Visible = true;
            this.gcSenderCity.VisibleIndex = 8;
            this.gcSenderCity.Width = 87;
            // 
            // gcbbSendCity
            // 
            this.gcbbSendCity.AutoHeight = false;
            this.gcbbSendCity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbSendCity.Name = "gcbbSendCity";
            // 
            // gcSenderTown
            // 
            this.gcSenderTown.ColumnEdit = this.gcbbSendTown;
            this.gcSenderTown.Caption = "寄件区县";
            this.gcSenderTown.FieldName = "SenderTown";
            this.gcSenderTown.Name = "gcSenderTown";
            this.gcSenderTown.Visible = true;
            this.gcSenderTown.VisibleIndex = 9;
            this.gcSenderTown.Width = 92;
            // 
            // gcbbSendTown
            // 
            this.gcbbSendTown.AutoHeight = false;
            this.gcbbSendTown.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbSendTown.Name = "gcbbSendTown";
            // 
            // gcSenderApp
            // 
            this.gcSenderApp.Caption = "寄件地址";
            this.gcSenderApp.FieldName = "SenderApp";
            this.gcSenderApp.Name = "gcSenderApp";
            this.gcSenderApp.Visible = true;
            this.gcSenderApp.VisibleIndex = 12;
            this.gcSenderApp.Width = 143;
            // 
            // gcSenderMobilePhone
            // 
            this.gcSenderMobilePhone.Caption = "寄件人手机";
            this.gcSenderMobilePhone.FieldName = "SenderMobilePhone";
            this.gcSenderMobilePhone.Name = "gcSenderMobilePhone";
            this.gcSenderMobilePhone.Visible = true;
            this.gcSenderMobilePhone.VisibleIndex = 10;
            this.gcSenderMobilePhone.Width = 88;
            // 
            // gcSenderTel
            // 
            this.gcSenderTel.Caption = "寄件人电话";
            this.gcSenderTel.FieldName = "SenderTel";
            this.gcSenderTel.Name = "gcSenderTel";
            this.gcSenderTel.Visible = true;
            this.gcSenderTel.VisibleIndex = 11;
            this.gcSenderTel.Width = 82;
            // 
            // gcReceiverName
            // 
            this.gcReceiverName.Caption = "收件人";
            this.gcReceiverName.FieldName = "ReceiverName";
            this.gcReceiverName.Name = "gcReceiverName";
            this.gcReceiverName.Visible = true;
            this.gcReceiverName.VisibleIndex = 13;
            this.gcReceiverName.Width = 69;
            // 
            // gcReceiverProv
            // 
            this.gcReceiverProv.ColumnEdit = this.gcbbReceiveProv;
            this.gcReceiverProv.Caption = "收件省";
            this.gcReceiverProv.FieldName = "ReceiverProv";
            this.gcReceiverProv.Name = "gcReceiverProv";
            this.gcReceiverProv.Visible = true;
            this.gcReceiverProv.VisibleIndex = 14;
            this.gcReceiverProv.Width = 84;
            // 
            // gcbbReceiveProv
            // 
            this.gcbbReceiveProv.AutoHeight = false;
            this.gcbbReceiveProv.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbReceiveProv.Name = "gcbbReceiveProv";
            // 
            // gcReceiverCity
            // 
            this.gcReceiverCity.ColumnEdit = this.gcbbReceiveCity;
            this.gcReceiverCity.Caption = "收件市";
            this.gcReceiverCity.FieldName = "ReceiverCity";
            this.gcReceiverCity.Name = "gcReceiverCity";
            this.gcReceiverCity.Visible = true;
            this.gcReceiverCity.VisibleIndex = 15;
            this.gcReceiverCity.Width = 92;
            // 
            // gcbbReceiveCity
            // 
            this.gcbbReceiveCity.AutoHeight = false;
            this.gcbbReceiveCity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbReceiveCity.Name = "gcbbReceiveCity";
            // 
            // gcReceiverTown
            // 
            this.gcReceiverTown.ColumnEdit = this.gcbbReceiveTown;
            this.gcReceiverTown.Caption = "收件区县";
            this.gcReceiverTown.FieldName = "ReceiverTown";
            this.gcReceiverTown.Name = "gcReceiverTown";
            this.gcReceiverTown.Visible = true;
            this.gcReceiverTown.VisibleIndex = 16;
            this.gcReceiverTown.Width = 95;
            // 
            // gcbbReceiveTown
            // 
            this.gcbbReceiveTown.AutoHeight = false;
            this.gcbbReceiveTown.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbReceiveTown.Name = "gcbbReceiveTown";
            // 
            // gcReceiverApp
            // 
            this.gcReceiverApp.Caption = "收件地址";
            this.gcReceiverApp.FieldName = "ReceiverApp";
            this.gcReceiverApp.Name = "gcReceiverApp";
            this.gcReceiverApp.Visible = true;
            this.gcReceiverApp.VisibleIndex = 19;
            this.gcReceiverApp.Width = 170;
            // 
            // gcReceiverMobilePhone
            // 
            this.gcReceiverMobilePhone.Caption = "收件人手机";
            this.gcReceiverMobilePhone.FieldName = "ReceiverMobilePhone";
            this.gcReceiverMobilePhone.Name = "gcReceiverMobilePhone";
            this.gcReceiverMobilePhone.Visible = true;
            this.gcReceiverMobilePhone.VisibleIndex = 17;
            this.gcReceiverMobilePhone.Width = 94;
            // 
            // gcReceiverTel
            // 
            this.gcReceiverTel.Caption = "收件人电话";
            this.gcReceiverTel.FieldName = "ReceiverTel";
            this.gcReceiverTel.Name = "gcReceiverTel";
            this.gcReceiverTel.Visible = true;
            this.gcReceiverTel.VisibleIndex = 18;
            this.gcReceiverTel.Width = 90;
            // 
            // gridColumn38
            // 
            this.gridColumn38.Name = "gridColumn38";
            this.gridColumn38.Visible = true;
            this.gridColumn38.VisibleIndex = 20;
            // 
            // gridColumn39
            // 
            this.gridColumn39.Name = "gridColumn39";
            this.gridColumn39.Visible = true;
            this.gridColumn39.VisibleIndex = 21;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 22;
            this.gridColumn22.Width = 121;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 23;
            // 
            // gridColumn40
            // 
            this.gridColumn40.Name = "gridColumn40";
            this.gridColumn40.Visible = true;
            this.gridColumn40.VisibleIndex = 24;
            this.gridColumn40.Width = 116;
            // 
            // gridColumn41
            // 
            this.gridColumn41.Name = "gridColumn41";
            this.gridColumn41.Visible = true;
            this.gridColumn41.VisibleIndex = 25;
            // 
            // gridColumn42
            // 
            this.gridColumn42.ColumnEdit = this.gcbbPayType;
            this.gridColumn42.Caption = "付款方式";
            this.gridColumn42.FieldName = "PayType";
            this.gridColumn42.Name = "gridColumn42";
            this.gridColumn42.Visible = true;
            this.gridColumn42.VisibleIndex = 26;
            // 
            // gcbbPayType
            // 
            this.gcbbPayType.AutoHeight = false;
            this.gcbbPayType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gcbbPayType.Name = "gcbbPayType";
            // 
            // gridColumn43
            // 
            this.gridColumn43.Name = "gridColumn43";
            this.gridColumn43.Visible = true;
            this.gridColumn43.VisibleIndex = 27;
            // 
            // gridColumn44
            // 
            this.gridColumn44.Name = "gridColumn44";
            this.gridColumn44.Visible = true;
            this.gridColumn44.VisibleIndex = 28;
            this.gridColumn44.Width = 95;
            // 
            // gridColumn45
            // 
            this.gridColumn45.Name = "gridColumn45";
            this.gridColumn45.Visible = true;
            this.gridColumn45.VisibleIndex = 29;
            // 
            // gcCreateUserName
            // 
            this.gcCreateUserName.Caption = "录入人";
            this.gcCreateUserName.FieldName = "CreateUserName";
            this.gcCreateUserName.Name = "gcCreateUserName";
            this.gcCreateUserName.Visible = true;
            this.gcCreateUserName.VisibleIndex = 30;
            this.gcCreateUserName.Width = 80;
            // 
            // gcCreateTime
            // 
            this.gcCreateTime.Caption = "录入时间";
            this.gcCreateTime.FieldName = "CreateTime";
            this.gcCreateTime.Name = "gcCreateTime";
            this.gcCreateTime.Visible = true;
            this.gcCreateTime.VisibleIndex = 31;
            this.gcCreateTime.Width = 125;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Width = 93;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Width = 200;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Width = 92;
            // 
            // gridColumn15
            // 
            this.gridColumn15.FieldName = "StateCode";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn16
            // 
            this.gridColumn16.Name = "gridColumn16";
            // 
            // gridColumn17
            // 
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn19
            // 
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn20
            // 
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn24
            // 
            this.gridColumn24.Name = "gridColumn24";
            // 
            // gridColumn25
            // 
            this.gridColumn25.Name = "gridColumn25";
            // 
            // gridColumn27
            // 
            this.gridColumn27.Name = "gridColumn27";
            // 
            // gridColumn66
            // 
            this.gridColumn66.Name = "gridColumn66";
            // 
            // pagerControl1
            // 
            this.pagerControl1.BindingSource = null;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.Location = new System.Drawing.Point(0, 681);
            this.pagerControl1.Marked = false;
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 10;
            this.pagerControl1.RecordSimpleDisplayFormat = null;
            this.pagerControl1.Size = new System.Drawing.Size(1024, 32);
            this.pagerControl1.TabIndex = 9;
            this.pagerControl1.TotalRecords = 0;
            // 
            // UcSelectServiceBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pagerControl1);
            this.Name = "UcSelectServiceBill";
            this.Size = new System.Drawing.Size(1024, 713);
            this.Load += new System.EventHandler(this.UcSelectServiceBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPayment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtStationCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgInputType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detEndTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSelectSendUserTel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSelectWaybillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSelectSendUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSelectTakeUserCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detBeginTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detBeginTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbExpressType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbExpressContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbDesOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbSendProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbSendCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbSendTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbReceiveProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbReceiveCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbReceiveTown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcbbPayType)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txtSelectWaybillNo;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox atxtSelectTakeUserCode;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.DateEdit detBeginTime;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gcSenderName;
        private DevExpress.XtraGrid.Columns.GridColumn gcSenderProv;
        private DevExpress.XtraGrid.Columns.GridColumn gcSenderCity;
        private DevExpress.XtraGrid.Columns.GridColumn gcSenderTown;
        private DevExpress.XtraGrid.Columns.GridColumn gcSenderApp;
        private DevExpress.XtraGrid.Columns.GridColumn gcSenderMobilePhone;
        private DevExpress.XtraGrid.Columns.GridColumn gcSenderTel;
        private DevExpress.XtraGrid.Columns.GridColumn gcReceiverName;
        private DevExpress.XtraGrid.Columns.GridColumn gcReceiverProv;
        private DevExpress.XtraGrid.Columns.GridColumn gcReceiverCity;
        private DevExpress.XtraGrid.Columns.GridColumn gcReceiverTown;
        private DevExpress.XtraGrid.Columns.GridColumn gcReceiverApp;
        private DevExpress.XtraGrid.Columns.GridColumn gcReceiverMobilePhone;
        private DevExpress.XtraGrid.Columns.GridColumn gcReceiverTel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreateUserName;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn66;
        private System.Windows.Forms.BindingSource bindingSource1;
        private NORRAREL.Framework.Client.CoreManager.GetFocusChangeColorProvider getFocusChangeColorProvider1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbExpressContent;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbExpressType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbPayType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbSendProv;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbSendCity;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbSendTown;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbReceiveProv;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbDesOrg;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbReceiveCity;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit gcbbReceiveTown;
        private NORRAREL.Framework.Client.CoreManager.NewPagerControl pagerControl1;
        private DevExpress.XtraEditors.LabelControl lblShowColose;
        private DevExpress.XtraEditors.CheckEdit chkIsPayment;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox atxtStationCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.RadioGroup rgInputType;
        private DevExpress.XtraEditors.SimpleButton btnSelectReset;
        private DevExpress.XtraEditors.SimpleButton btnSelectBill;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.DateEdit detEndTime;
        private DevExpress.XtraEditors.TextEdit atxtSelectSendUserTel;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox atxtSelectSendUserName;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private System.Windows.Forms.Label lblChangDDbill;
    }
}
