namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    partial class FrmAddProblem
    {
        /// <summary>
        /// 设计器必需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddProblem));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.ContextButton contextButton1 = new DevExpress.Utils.ContextButton();
            DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.txtNewPhone = new DevExpress.XtraEditors.TextEdit();
            this.btnAnalysis = new DevExpress.XtraEditors.SimpleButton();
            this.MemoNewInfo = new DevExpress.XtraEditors.MemoEdit();
            this.txtNewPerson = new DevExpress.XtraEditors.TextEdit();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.s_acp_area = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.s_acp_city = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.s_acp_prov = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtReason = new DevExpress.XtraEditors.TextEdit();
            this.dtContractCustom = new DevExpress.XtraEditors.DateEdit();
            this.dtLastDate = new DevExpress.XtraEditors.DateEdit();
            this.txtProxy = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.atxtAcceptStation2 = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.btnTelSettingsS = new DevExpress.XtraEditors.SimpleButton();
            this.chkWanted = new DevExpress.XtraEditors.CheckEdit();
            this.chkSubscribeWaybillNo = new DevExpress.XtraEditors.CheckEdit();
            this.chkSendXingZhe = new DevExpress.XtraEditors.CheckEdit();
            this.txtMobile4 = new DevExpress.XtraEditors.TextEdit();
            this.txtMobile3 = new DevExpress.XtraEditors.TextEdit();
            this.txtMobile2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAmountNo = new DevExpress.XtraEditors.TextEdit();
            this.txtMobile = new DevExpress.XtraEditors.TextEdit();
            this.btn_SetOfen = new DevExpress.XtraEditors.SimpleButton();
            this.lcOfenlan = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.galleryControl1 = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.cmbSmallProblem = new DevExpress.XtraEditors.LookUpEdit();
            this.cmbBigProblem = new DevExpress.XtraEditors.LookUpEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtProblemDesc = new DevExpress.XtraEditors.MemoEdit();
            this.atxtAcceptStation = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtWaybillNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemTel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcCardNo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutNeedSend = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutWanted = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlProxy = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemNewField = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemLastTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemContractCustom = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemReason = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemNewField1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemProv = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCity = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemArea = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAddressMemo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAddressBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAddressTip = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemPerson = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemNewPhone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemNewPhone2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoNewInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPerson.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s_acp_area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s_acp_city.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.s_acp_prov.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContractCustom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContractCustom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtAcceptStation2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWanted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubscribeWaybillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendXingZhe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcOfenlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryControl1)).BeginInit();
            this.galleryControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSmallProblem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBigProblem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProblemDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtAcceptStation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcCardNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNeedSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutWanted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLastTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemContractCustom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemReason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewField1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddressMemo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddressTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewPhone2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.txtNewPhone);
            this.layoutControl1.Controls.Add(this.btnAnalysis);
            this.layoutControl1.Controls.Add(this.MemoNewInfo);
            this.layoutControl1.Controls.Add(this.txtNewPerson);
            this.layoutControl1.Controls.Add(this.txtAddress);
            this.layoutControl1.Controls.Add(this.s_acp_area);
            this.layoutControl1.Controls.Add(this.s_acp_city);
            this.layoutControl1.Controls.Add(this.s_acp_prov);
            this.layoutControl1.Controls.Add(this.txtReason);
            this.layoutControl1.Controls.Add(this.dtContractCustom);
            this.layoutControl1.Controls.Add(this.dtLastDate);
            this.layoutControl1.Controls.Add(this.txtProxy);
            this.layoutControl1.Controls.Add(this.atxtAcceptStation2);
            this.layoutControl1.Controls.Add(this.btnTelSettingsS);
            this.layoutControl1.Controls.Add(this.chkWanted);
            this.layoutControl1.Controls.Add(this.chkSubscribeWaybillNo);
            this.layoutControl1.Controls.Add(this.chkSendXingZhe);
            this.layoutControl1.Controls.Add(this.txtMobile4);
            this.layoutControl1.Controls.Add(this.txtMobile3);
            this.layoutControl1.Controls.Add(this.txtMobile2);
            this.layoutControl1.Controls.Add(this.txtAmountNo);
            this.layoutControl1.Controls.Add(this.txtMobile);
            this.layoutControl1.Controls.Add(this.btn_SetOfen);
            this.layoutControl1.Controls.Add(this.lcOfenlan);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.galleryControl1);
            this.layoutControl1.Controls.Add(this.btnReset);
            this.layoutControl1.Controls.Add(this.cmbSmallProblem);
            this.layoutControl1.Controls.Add(this.cmbBigProblem);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.txtProblemDesc);
            this.layoutControl1.Controls.Add(this.atxtAcceptStation);
            this.layoutControl1.Controls.Add(this.txtWaybillNo);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(653, 521, 727, 440);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(707, 422);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // txtNewPhone
            // 
            this.txtNewPhone.EditValue = "";
            this.txtNewPhone.Location = new System.Drawing.Point(335, 254);
            this.txtNewPhone.Name = "txtNewPhone";
            this.txtNewPhone.Size = new System.Drawing.Size(172, 20);
            this.txtNewPhone.StyleController = this.layoutControl1;
            this.txtNewPhone.TabIndex = 528;
            // 
            // btnAnalysis
            // 
            this.btnAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnAnalysis.Image")));
            this.btnAnalysis.Location = new System.Drawing.Point(607, 160);
            this.btnAnalysis.Name = "btnAnalysis";
            this.btnAnalysis.Size = new System.Drawing.Size(88, 47);
            this.btnAnalysis.StyleController = this.layoutControl1;
            this.btnAnalysis.TabIndex = 527;
            this.btnAnalysis.Text = "智能解析";
            this.btnAnalysis.Click += new System.EventHandler(this.btnAnalysis_Click);
            // 
            // MemoNewInfo
            // 
            this.MemoNewInfo.EditValue = "";
            this.MemoNewInfo.Location = new System.Drawing.Point(87, 160);
            this.MemoNewInfo.Name = "MemoNewInfo";
            this.MemoNewInfo.Size = new System.Drawing.Size(516, 47);
            this.MemoNewInfo.StyleController = this.layoutControl1;
            this.MemoNewInfo.TabIndex = 526;
            // 
            // txtNewPerson
            // 
            this.txtNewPerson.EditValue = "";
            this.txtNewPerson.Location = new System.Drawing.Point(87, 254);
            this.txtNewPerson.Name = "txtNewPerson";
            this.txtNewPerson.Size = new System.Drawing.Size(169, 20);
            this.txtNewPerson.StyleController = this.layoutControl1;
            this.txtNewPerson.TabIndex = 525;
            this.txtNewPerson.TextChanged += new System.EventHandler(this.s_acp_prov_TextChanged);
            // 
            // txtAddress
            // 
            this.txtAddress.EditValue = "";
            this.txtAddress.Location = new System.Drawing.Point(458, 229);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(237, 20);
            this.txtAddress.StyleController = this.layoutControl1;
            this.txtAddress.TabIndex = 524;
            this.txtAddress.TextChanged += new System.EventHandler(this.s_acp_prov_TextChanged);
            // 
            // s_acp_area
            // 
            this.s_acp_area.ItemCount = 0;
            this.s_acp_area.Location = new System.Drawing.Point(335, 229);
            this.s_acp_area.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.s_acp_area.Name = "s_acp_area";
            this.s_acp_area.PopupOffset = new System.Drawing.Point(12, 0);
            this.s_acp_area.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.s_acp_area.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.s_acp_area.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.s_acp_area.SelectAll = false;
            this.s_acp_area.SelectItem = null;
            this.s_acp_area.SelectValue = null;
            this.s_acp_area.Size = new System.Drawing.Size(66, 20);
            this.s_acp_area.StyleController = this.layoutControl1;
            this.s_acp_area.TabIndex = 523;
            this.s_acp_area.TriggersEnabled = true;
            this.s_acp_area.ItemSelected += new System.Action<object>(this.s_acp_area_ItemSelected);
            this.s_acp_area.TextChanged += new System.EventHandler(this.s_acp_prov_TextChanged);
            // 
            // s_acp_city
            // 
            this.s_acp_city.ItemCount = 0;
            this.s_acp_city.Location = new System.Drawing.Point(191, 229);
            this.s_acp_city.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.s_acp_city.Name = "s_acp_city";
            this.s_acp_city.PopupOffset = new System.Drawing.Point(12, 0);
            this.s_acp_city.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.s_acp_city.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.s_acp_city.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.s_acp_city.SelectAll = false;
            this.s_acp_city.SelectItem = null;
            this.s_acp_city.SelectValue = null;
            this.s_acp_city.Size = new System.Drawing.Size(65, 20);
            this.s_acp_city.StyleController = this.layoutControl1;
            this.s_acp_city.TabIndex = 522;
            this.s_acp_city.TriggersEnabled = true;
            this.s_acp_city.ItemSelected += new System.Action<object>(this.s_acp_city_ItemSelected);
            this.s_acp_city.TextChanged += new System.EventHandler(this.s_acp_prov_TextChanged);
            // 
            // s_acp_prov
            // 
            this.s_acp_prov.ItemCount = 0;
            this.s_acp_prov.Location = new System.Drawing.Point(87, 229);
            this.s_acp_prov.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.s_acp_prov.Name = "s_acp_prov";
            this.s_acp_prov.PopupOffset = new System.Drawing.Point(12, 0);
            this.s_acp_prov.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.s_acp_prov.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.s_acp_prov.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.s_acp_prov.SelectAll = false;
            this.s_acp_prov.SelectItem = null;
            this.s_acp_prov.SelectValue = null;
            this.s_acp_prov.Size = new System.Drawing.Size(66, 20);
            this.s_acp_prov.StyleController = this.layoutControl1;
            this.s_acp_prov.TabIndex = 521;
            this.s_acp_prov.TriggersEnabled = true;
            this.s_acp_prov.ItemSelected += new System.Action<object>(this.s_acp_prov_ItemSelected);
            this.s_acp_prov.TextChanged += new System.EventHandler(this.s_acp_prov_TextChanged);
            // 
            // txtReason
            // 
            this.txtReason.EditValue = "";
            this.txtReason.Location = new System.Drawing.Point(87, 136);
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(442, 20);
            this.txtReason.StyleController = this.layoutControl1;
            this.txtReason.TabIndex = 520;
            this.txtReason.TextChanged += new System.EventHandler(this.dtLastDate_TextChanged);
            // 
            // dtContractCustom
            // 
            this.dtContractCustom.EditValue = null;
            this.dtContractCustom.Location = new System.Drawing.Point(359, 112);
            this.dtContractCustom.Name = "dtContractCustom";
            this.dtContractCustom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtContractCustom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtContractCustom.Size = new System.Drawing.Size(170, 20);
            this.dtContractCustom.StyleController = this.layoutControl1;
            this.dtContractCustom.TabIndex = 517;
            this.dtContractCustom.TextChanged += new System.EventHandler(this.dtLastDate_TextChanged);
            // 
            // dtLastDate
            // 
            this.dtLastDate.EditValue = null;
            this.dtLastDate.Location = new System.Drawing.Point(87, 112);
            this.dtLastDate.Name = "dtLastDate";
            this.dtLastDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtLastDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtLastDate.Size = new System.Drawing.Size(193, 20);
            this.dtLastDate.StyleController = this.layoutControl1;
            this.dtLastDate.TabIndex = 516;
            this.dtLastDate.TextChanged += new System.EventHandler(this.dtLastDate_TextChanged);
            // 
            // txtProxy
            // 
            this.txtProxy.ItemCount = 0;
            this.txtProxy.Location = new System.Drawing.Point(608, 60);
            this.txtProxy.Name = "txtProxy";
            this.txtProxy.PopupOffset = new System.Drawing.Point(12, 0);
            this.txtProxy.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.txtProxy.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.txtProxy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.txtProxy.SelectAll = false;
            this.txtProxy.SelectItem = null;
            this.txtProxy.SelectValue = null;
            this.txtProxy.Size = new System.Drawing.Size(87, 20);
            this.txtProxy.StyleController = this.layoutControl1;
            this.txtProxy.TabIndex = 488;
            this.txtProxy.TriggersEnabled = true;
            // 
            // atxtAcceptStation2
            // 
            this.atxtAcceptStation2.ItemCount = 0;
            this.atxtAcceptStation2.Location = new System.Drawing.Point(555, 12);
            this.atxtAcceptStation2.Name = "atxtAcceptStation2";
            this.atxtAcceptStation2.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtAcceptStation2.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtAcceptStation2.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtAcceptStation2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, true)});
            this.atxtAcceptStation2.SelectAll = false;
            this.atxtAcceptStation2.SelectItem = null;
            this.atxtAcceptStation2.SelectValue = null;
            this.atxtAcceptStation2.Size = new System.Drawing.Size(140, 20);
            this.atxtAcceptStation2.StyleController = this.layoutControl1;
            this.atxtAcceptStation2.TabIndex = 487;
            this.atxtAcceptStation2.TriggersEnabled = true;
            this.atxtAcceptStation2.ItemSelected += new System.Action<object>(this.atxtAcceptStation2_ItemSelected);
            this.atxtAcceptStation2.EditValueChanged += new System.EventHandler(this.atxtAcceptStation2_EditValueChanged);
            // 
            // btnTelSettingsS
            // 
            this.btnTelSettingsS.Image = ((System.Drawing.Image)(resources.GetObject("btnTelSettingsS.Image")));
            this.btnTelSettingsS.Location = new System.Drawing.Point(527, 86);
            this.btnTelSettingsS.Name = "btnTelSettingsS";
            this.btnTelSettingsS.Size = new System.Drawing.Size(73, 22);
            this.btnTelSettingsS.StyleController = this.layoutControl1;
            this.btnTelSettingsS.TabIndex = 31;
            this.btnTelSettingsS.Text = "设置(&S)";
            this.btnTelSettingsS.Click += new System.EventHandler(this.btnTelSettingsS_Click);
            // 
            // chkWanted
            // 
            this.chkWanted.Location = new System.Drawing.Point(157, 388);
            this.chkWanted.Name = "chkWanted";
            this.chkWanted.Properties.Caption = "该客户是否限制寄件";
            this.chkWanted.Size = new System.Drawing.Size(141, 19);
            this.chkWanted.StyleController = this.layoutControl1;
            this.chkWanted.TabIndex = 29;
            // 
            // chkSubscribeWaybillNo
            // 
            this.chkSubscribeWaybillNo.Location = new System.Drawing.Point(302, 388);
            this.chkSubscribeWaybillNo.Name = "chkSubscribeWaybillNo";
            this.chkSubscribeWaybillNo.Properties.Caption = "是否订阅此运单单号信息反馈";
            this.chkSubscribeWaybillNo.Size = new System.Drawing.Size(151, 19);
            this.chkSubscribeWaybillNo.StyleController = this.layoutControl1;
            this.chkSubscribeWaybillNo.TabIndex = 28;
            // 
            // chkSendXingZhe
            // 
            this.chkSendXingZhe.EditValue = true;
            this.chkSendXingZhe.Enabled = false;
            this.chkSendXingZhe.Location = new System.Drawing.Point(284, 36);
            this.chkSendXingZhe.Name = "chkSendXingZhe";
            this.chkSendXingZhe.Properties.Caption = "需要发送至行者系统";
            this.chkSendXingZhe.Size = new System.Drawing.Size(127, 19);
            this.chkSendXingZhe.StyleController = this.layoutControl1;
            this.chkSendXingZhe.TabIndex = 27;
            // 
            // txtMobile4
            // 
            this.txtMobile4.Location = new System.Drawing.Point(417, 86);
            this.txtMobile4.Name = "txtMobile4";
            this.txtMobile4.Size = new System.Drawing.Size(106, 20);
            this.txtMobile4.StyleController = this.layoutControl1;
            this.txtMobile4.TabIndex = 14;
            this.txtMobile4.TextChanged += new System.EventHandler(this.txtMobile_TextChanged);
            // 
            // txtMobile3
            // 
            this.txtMobile3.Location = new System.Drawing.Point(307, 86);
            this.txtMobile3.Name = "txtMobile3";
            this.txtMobile3.Size = new System.Drawing.Size(106, 20);
            this.txtMobile3.StyleController = this.layoutControl1;
            this.txtMobile3.TabIndex = 13;
            this.txtMobile3.TextChanged += new System.EventHandler(this.txtMobile_TextChanged);
            // 
            // txtMobile2
            // 
            this.txtMobile2.Location = new System.Drawing.Point(197, 86);
            this.txtMobile2.Name = "txtMobile2";
            this.txtMobile2.Size = new System.Drawing.Size(106, 20);
            this.txtMobile2.StyleController = this.layoutControl1;
            this.txtMobile2.TabIndex = 12;
            this.txtMobile2.TextChanged += new System.EventHandler(this.txtMobile_TextChanged);
            // 
            // txtAmountNo
            // 
            this.txtAmountNo.Location = new System.Drawing.Point(453, 60);
            this.txtAmountNo.Name = "txtAmountNo";
            this.txtAmountNo.Size = new System.Drawing.Size(76, 20);
            this.txtAmountNo.StyleController = this.layoutControl1;
            this.txtAmountNo.TabIndex = 26;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(87, 86);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(106, 20);
            this.txtMobile.StyleController = this.layoutControl1;
            this.txtMobile.TabIndex = 11;
            this.txtMobile.TextChanged += new System.EventHandler(this.txtMobile_TextChanged);
            // 
            // btn_SetOfen
            // 
            this.btn_SetOfen.Image = ((System.Drawing.Image)(resources.GetObject("btn_SetOfen.Image")));
            this.btn_SetOfen.Location = new System.Drawing.Point(284, 60);
            this.btn_SetOfen.Name = "btn_SetOfen";
            this.btn_SetOfen.Size = new System.Drawing.Size(90, 22);
            this.btn_SetOfen.StyleController = this.layoutControl1;
            this.btn_SetOfen.TabIndex = 20;
            this.btn_SetOfen.Text = "设置常用(&P)";
            this.btn_SetOfen.Click += new System.EventHandler(this.btn_SetOfen_Click);
            // 
            // lcOfenlan
            // 
            this.lcOfenlan.Location = new System.Drawing.Point(87, 60);
            this.lcOfenlan.Name = "lcOfenlan";
            this.lcOfenlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lcOfenlan.Size = new System.Drawing.Size(193, 20);
            this.lcOfenlan.StyleController = this.layoutControl1;
            this.lcOfenlan.TabIndex = 19;
            this.lcOfenlan.EditValueChanged += new System.EventHandler(this.lcOfenlan_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.labelControl1.Location = new System.Drawing.Point(12, 370);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(384, 14);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 18;
            this.labelControl1.Text = "同一问题（电话、投诉、协商、跟踪提示等）录入多次，系统只认接收到的第一次主题";
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            // 
            // galleryControl1
            // 
            this.galleryControl1.AllowDrop = true;
            this.galleryControl1.Controls.Add(this.galleryControlClient1);
            this.galleryControl1.DesignGalleryGroupIndex = 0;
            this.galleryControl1.DesignGalleryItemIndex = 0;
            contextButton1.Alignment = DevExpress.Utils.ContextItemAlignment.BottomNear;
            contextButton1.Glyph = ((System.Drawing.Image)(resources.GetObject("contextButton1.Glyph")));
            contextButton1.Id = new System.Guid("3986d5e9-f559-4a4b-9fb7-c8ec4d31a2bb");
            contextButton1.Name = "Contracti";
            this.galleryControl1.Gallery.ContextButtons.Add(contextButton1);
            galleryItemGroup1.Caption = "常用附件";
            this.galleryControl1.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
            galleryItemGroup1});
            this.galleryControl1.Gallery.ItemSize = new System.Drawing.Size(50, 35);
            this.galleryControl1.Gallery.ShowGroupCaption = false;
            this.galleryControl1.Gallery.ContextButtonClick += new DevExpress.Utils.ContextItemClickEventHandler(this.galleryControl1_Gallery_ContextButtonClick);
            this.galleryControl1.Gallery.ItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.galleryControl1_Gallery_ItemClick);
            this.galleryControl1.Location = new System.Drawing.Point(87, 334);
            this.galleryControl1.Name = "galleryControl1";
            this.galleryControl1.Size = new System.Drawing.Size(608, 32);
            this.galleryControl1.StyleController = this.layoutControl1;
            this.galleryControl1.TabIndex = 17;
            this.galleryControl1.Text = "galleryControl1";
            this.galleryControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.galleryControl1_DragDrop);
            this.galleryControl1.DragEnter += new System.Windows.Forms.DragEventHandler(this.galleryControl1_DragEnter);
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this.galleryControl1;
            this.galleryControlClient1.Location = new System.Drawing.Point(2, 2);
            this.galleryControlClient1.Size = new System.Drawing.Size(587, 28);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(541, 388);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(72, 22);
            this.btnReset.StyleController = this.layoutControl1;
            this.btnReset.TabIndex = 16;
            this.btnReset.Text = "重置(&R)";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // cmbSmallProblem
            // 
            this.cmbSmallProblem.Location = new System.Drawing.Point(490, 36);
            this.cmbSmallProblem.Name = "cmbSmallProblem";
            this.cmbSmallProblem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSmallProblem.Properties.PopupFormMinSize = new System.Drawing.Size(400, 250);
            this.cmbSmallProblem.Properties.PopupWidth = 300;
            this.cmbSmallProblem.Size = new System.Drawing.Size(205, 20);
            this.cmbSmallProblem.StyleController = this.layoutControl1;
            this.cmbSmallProblem.TabIndex = 15;
            this.cmbSmallProblem.EditValueChanged += new System.EventHandler(this.cmbSmallProblem_EditValueChanged);
            // 
            // cmbBigProblem
            // 
            this.cmbBigProblem.Location = new System.Drawing.Point(87, 36);
            this.cmbBigProblem.Name = "cmbBigProblem";
            this.cmbBigProblem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBigProblem.Properties.PopupFormMinSize = new System.Drawing.Size(400, 500);
            this.cmbBigProblem.Properties.PopupWidth = 300;
            this.cmbBigProblem.Size = new System.Drawing.Size(193, 20);
            this.cmbBigProblem.StyleController = this.layoutControl1;
            this.cmbBigProblem.TabIndex = 14;
            this.cmbBigProblem.EditValueChanged += new System.EventHandler(this.cmbBigProblem_EditValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(617, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.Location = new System.Drawing.Point(457, 388);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 22);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtProblemDesc
            // 
            this.txtProblemDesc.EditValue = "";
            this.txtProblemDesc.Location = new System.Drawing.Point(87, 278);
            this.txtProblemDesc.Name = "txtProblemDesc";
            this.txtProblemDesc.Size = new System.Drawing.Size(608, 52);
            this.txtProblemDesc.StyleController = this.layoutControl1;
            this.txtProblemDesc.TabIndex = 15;
            this.txtProblemDesc.TextChanged += new System.EventHandler(this.txtProblemDesc_TextChanged);
            this.txtProblemDesc.Leave += new System.EventHandler(this.txtProblemDesc_Leave);
            // 
            // atxtAcceptStation
            // 
            this.atxtAcceptStation.ItemCount = 0;
            this.atxtAcceptStation.Location = new System.Drawing.Point(359, 12);
            this.atxtAcceptStation.Name = "atxtAcceptStation";
            this.atxtAcceptStation.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtAcceptStation.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtAcceptStation.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtAcceptStation.SelectAll = false;
            this.atxtAcceptStation.SelectItem = null;
            this.atxtAcceptStation.SelectValue = null;
            this.atxtAcceptStation.Size = new System.Drawing.Size(117, 20);
            this.atxtAcceptStation.StyleController = this.layoutControl1;
            this.atxtAcceptStation.TabIndex = 8;
            this.atxtAcceptStation.TriggersEnabled = true;
            this.atxtAcceptStation.ItemSelected += new System.Action<object>(this.atxtAcceptStation_ItemSelected);
            this.atxtAcceptStation.EditValueChanged += new System.EventHandler(this.atxtAcceptStation_EditValueChanged);
            this.atxtAcceptStation.Leave += new System.EventHandler(this.atxtAcceptStation_Leave);
            // 
            // txtWaybillNo
            // 
            this.txtWaybillNo.Location = new System.Drawing.Point(87, 12);
            this.txtWaybillNo.Name = "txtWaybillNo";
            this.txtWaybillNo.Size = new System.Drawing.Size(193, 20);
            this.txtWaybillNo.StyleController = this.layoutControl1;
            this.txtWaybillNo.TabIndex = 4;
            this.txtWaybillNo.TextChanged += new System.EventHandler(this.txtWaybillNo_TextChanged);
            this.txtWaybillNo.Leave += new System.EventHandler(this.txtWaybillNo_Leave);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl2.Location = new System.Drawing.Point(12, 211);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(683, 14);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 18;
            this.labelControl2.Text = "请输入完整的发件人地址，智能识别省市区，如北京市东城区东四十条1998号6-8斜街7楼，在收派员登门服务6次不遇后，将处理单反馈至NSC";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem10,
            this.layoutControlItem3,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem19,
            this.layoutControlItem14,
            this.layoutControlItem17,
            this.emptySpaceItem2,
            this.layoutItemTel,
            this.lcCardNo,
            this.layoutNeedSend,
            this.layoutControlItem16,
            this.layoutWanted,
            this.layoutControlItem18,
            this.layoutControlItem15,
            this.layoutControlProxy,
            this.layoutItemNewField,
            this.layoutItemLastTime,
            this.layoutItemContractCustom,
            this.layoutControlItem7,
            this.layoutItemReason,
            this.layoutItemNewField1,
            this.layoutItemProv,
            this.layoutItemCity,
            this.layoutItemArea,
            this.layoutItemAddress,
            this.layoutItemAddressMemo,
            this.layoutItemAddressBtn,
            this.layoutItemAddressTip,
            this.layoutItemPerson,
            this.layoutItemNewPhone,
            this.layoutItemNewPhone2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(707, 422);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnSave;
            this.layoutControlItem8.Location = new System.Drawing.Point(445, 376);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(84, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(84, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(84, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.btnCancel;
            this.layoutControlItem9.Location = new System.Drawing.Point(605, 376);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 376);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(145, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnReset;
            this.layoutControlItem4.Location = new System.Drawing.Point(529, 376);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(76, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(76, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(76, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.galleryControl1;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 322);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(79, 4);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(687, 36);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "协商凭证";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.labelControl1;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 358);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(687, 18);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Control = this.txtWaybillNo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(272, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(272, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(272, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "    运单号:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem2.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem2.Control = this.atxtAcceptStation;
            this.layoutControlItem2.Location = new System.Drawing.Point(272, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(112, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "咨询来源:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem10.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem10.Control = this.cmbBigProblem;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(272, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(272, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(272, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "    问题大类:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem3.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem3.Control = this.cmbSmallProblem;
            this.layoutControlItem3.CustomizationFormText = "    问题小类:";
            this.layoutControlItem3.Location = new System.Drawing.Point(403, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(284, 24);
            this.layoutControlItem3.Text = "    问题小类:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this.layoutControlItem11.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem11.Control = this.lcOfenlan;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(272, 26);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(272, 26);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(272, 26);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "      常用场景:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.btn_SetOfen;
            this.layoutControlItem12.Location = new System.Drawing.Point(272, 48);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(94, 26);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(94, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(94, 26);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.txtMobile2;
            this.layoutControlItem19.Location = new System.Drawing.Point(185, 74);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.txtMobile3;
            this.layoutControlItem14.Location = new System.Drawing.Point(295, 74);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(110, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.txtMobile4;
            this.layoutControlItem17.Location = new System.Drawing.Point(405, 74);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(592, 74);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(95, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemTel
            // 
            this.layoutItemTel.Control = this.txtMobile;
            this.layoutItemTel.Location = new System.Drawing.Point(0, 74);
            this.layoutItemTel.Name = "layoutItemTel";
            this.layoutItemTel.Size = new System.Drawing.Size(185, 26);
            this.layoutItemTel.Text = "咨询电话:";
            this.layoutItemTel.TextSize = new System.Drawing.Size(72, 14);
            // 
            // lcCardNo
            // 
            this.lcCardNo.Control = this.txtAmountNo;
            this.lcCardNo.Location = new System.Drawing.Point(366, 48);
            this.lcCardNo.Name = "lcCardNo";
            this.lcCardNo.Size = new System.Drawing.Size(155, 26);
            this.lcCardNo.Text = "    代收货款单:";
            this.lcCardNo.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutNeedSend
            // 
            this.layoutNeedSend.Control = this.chkSendXingZhe;
            this.layoutNeedSend.Location = new System.Drawing.Point(272, 24);
            this.layoutNeedSend.Name = "layoutNeedSend";
            this.layoutNeedSend.Size = new System.Drawing.Size(131, 24);
            this.layoutNeedSend.TextSize = new System.Drawing.Size(0, 0);
            this.layoutNeedSend.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.chkSubscribeWaybillNo;
            this.layoutControlItem16.Location = new System.Drawing.Point(290, 376);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(155, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutWanted
            // 
            this.layoutWanted.Control = this.chkWanted;
            this.layoutWanted.Location = new System.Drawing.Point(145, 376);
            this.layoutWanted.Name = "layoutWanted";
            this.layoutWanted.Size = new System.Drawing.Size(145, 26);
            this.layoutWanted.TextSize = new System.Drawing.Size(0, 0);
            this.layoutWanted.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.btnTelSettingsS;
            this.layoutControlItem18.Location = new System.Drawing.Point(515, 74);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(77, 26);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(77, 26);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(77, 26);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.atxtAcceptStation2;
            this.layoutControlItem15.Location = new System.Drawing.Point(468, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(219, 24);
            this.layoutControlItem15.Text = "            接入ID:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlProxy
            // 
            this.layoutControlProxy.Control = this.txtProxy;
            this.layoutControlProxy.Location = new System.Drawing.Point(521, 48);
            this.layoutControlProxy.Name = "layoutControlProxy";
            this.layoutControlProxy.Size = new System.Drawing.Size(166, 26);
            this.layoutControlProxy.Text = "  上级备案编号:";
            this.layoutControlProxy.TextSize = new System.Drawing.Size(72, 14);
            this.layoutControlProxy.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemNewField
            // 
            this.layoutItemNewField.AllowHotTrack = false;
            this.layoutItemNewField.Location = new System.Drawing.Point(521, 100);
            this.layoutItemNewField.MaxSize = new System.Drawing.Size(166, 24);
            this.layoutItemNewField.MinSize = new System.Drawing.Size(166, 24);
            this.layoutItemNewField.Name = "layoutItemNewField";
            this.layoutItemNewField.Size = new System.Drawing.Size(166, 24);
            this.layoutItemNewField.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemNewField.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemLastTime
            // 
            this.layoutItemLastTime.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutItemLastTime.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutItemLastTime.Control = this.dtLastDate;
            this.layoutItemLastTime.Location = new System.Drawing.Point(0, 100);
            this.layoutItemLastTime.MaxSize = new System.Drawing.Size(272, 24);
            this.layoutItemLastTime.MinSize = new System.Drawing.Size(272, 24);
            this.layoutItemLastTime.Name = "layoutItemLastTime";
            this.layoutItemLastTime.Size = new System.Drawing.Size(272, 24);
            this.layoutItemLastTime.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemLastTime.Text = "最早发生时间:";
            this.layoutItemLastTime.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutItemContractCustom
            // 
            this.layoutItemContractCustom.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutItemContractCustom.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutItemContractCustom.Control = this.dtContractCustom;
            this.layoutItemContractCustom.Location = new System.Drawing.Point(272, 100);
            this.layoutItemContractCustom.MaxSize = new System.Drawing.Size(249, 24);
            this.layoutItemContractCustom.MinSize = new System.Drawing.Size(249, 24);
            this.layoutItemContractCustom.Name = "layoutItemContractCustom";
            this.layoutItemContractCustom.Size = new System.Drawing.Size(249, 24);
            this.layoutItemContractCustom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemContractCustom.Text = "超时联系客户:";
            this.layoutItemContractCustom.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem7.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem7.Control = this.txtProblemDesc;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 266);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(89, 20);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(687, 56);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "处理详情:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutItemReason
            // 
            this.layoutItemReason.Control = this.txtReason;
            this.layoutItemReason.Location = new System.Drawing.Point(0, 124);
            this.layoutItemReason.MaxSize = new System.Drawing.Size(521, 24);
            this.layoutItemReason.MinSize = new System.Drawing.Size(521, 24);
            this.layoutItemReason.Name = "layoutItemReason";
            this.layoutItemReason.Size = new System.Drawing.Size(521, 24);
            this.layoutItemReason.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemReason.Text = "故障名称:";
            this.layoutItemReason.TextSize = new System.Drawing.Size(72, 14);
            this.layoutItemReason.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemNewField1
            // 
            this.layoutItemNewField1.AllowHotTrack = false;
            this.layoutItemNewField1.Location = new System.Drawing.Point(521, 124);
            this.layoutItemNewField1.Name = "layoutItemNewField1";
            this.layoutItemNewField1.Size = new System.Drawing.Size(166, 24);
            this.layoutItemNewField1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemProv
            // 
            this.layoutItemProv.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutItemProv.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutItemProv.Control = this.s_acp_prov;
            this.layoutItemProv.Location = new System.Drawing.Point(0, 217);
            this.layoutItemProv.MaxSize = new System.Drawing.Size(145, 25);
            this.layoutItemProv.MinSize = new System.Drawing.Size(145, 25);
            this.layoutItemProv.Name = "layoutItemProv";
            this.layoutItemProv.Size = new System.Drawing.Size(145, 25);
            this.layoutItemProv.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemProv.Text = "发货地址:";
            this.layoutItemProv.TextSize = new System.Drawing.Size(72, 14);
            this.layoutItemProv.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemCity
            // 
            this.layoutItemCity.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutItemCity.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutItemCity.Control = this.s_acp_city;
            this.layoutItemCity.Location = new System.Drawing.Point(145, 217);
            this.layoutItemCity.MaxSize = new System.Drawing.Size(103, 25);
            this.layoutItemCity.MinSize = new System.Drawing.Size(103, 25);
            this.layoutItemCity.Name = "layoutItemCity";
            this.layoutItemCity.Size = new System.Drawing.Size(103, 25);
            this.layoutItemCity.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemCity.Text = "市:";
            this.layoutItemCity.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutItemCity.TextSize = new System.Drawing.Size(29, 14);
            this.layoutItemCity.TextToControlDistance = 5;
            this.layoutItemCity.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemArea
            // 
            this.layoutItemArea.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutItemArea.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutItemArea.Control = this.s_acp_area;
            this.layoutItemArea.Location = new System.Drawing.Point(248, 217);
            this.layoutItemArea.MaxSize = new System.Drawing.Size(145, 25);
            this.layoutItemArea.MinSize = new System.Drawing.Size(145, 25);
            this.layoutItemArea.Name = "layoutItemArea";
            this.layoutItemArea.Size = new System.Drawing.Size(145, 25);
            this.layoutItemArea.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemArea.Text = "区/县:";
            this.layoutItemArea.TextSize = new System.Drawing.Size(72, 14);
            this.layoutItemArea.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemAddress
            // 
            this.layoutItemAddress.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutItemAddress.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutItemAddress.Control = this.txtAddress;
            this.layoutItemAddress.Location = new System.Drawing.Point(393, 217);
            this.layoutItemAddress.MaxSize = new System.Drawing.Size(294, 25);
            this.layoutItemAddress.MinSize = new System.Drawing.Size(294, 25);
            this.layoutItemAddress.Name = "layoutItemAddress";
            this.layoutItemAddress.Size = new System.Drawing.Size(294, 25);
            this.layoutItemAddress.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemAddress.Text = "地址:";
            this.layoutItemAddress.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutItemAddress.TextSize = new System.Drawing.Size(48, 14);
            this.layoutItemAddress.TextToControlDistance = 5;
            this.layoutItemAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemAddressMemo
            // 
            this.layoutItemAddressMemo.Control = this.MemoNewInfo;
            this.layoutItemAddressMemo.Location = new System.Drawing.Point(0, 148);
            this.layoutItemAddressMemo.MaxSize = new System.Drawing.Size(595, 51);
            this.layoutItemAddressMemo.MinSize = new System.Drawing.Size(595, 51);
            this.layoutItemAddressMemo.Name = "layoutItemAddressMemo";
            this.layoutItemAddressMemo.Size = new System.Drawing.Size(595, 51);
            this.layoutItemAddressMemo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemAddressMemo.Text = "增量记录:";
            this.layoutItemAddressMemo.TextSize = new System.Drawing.Size(72, 14);
            this.layoutItemAddressMemo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemAddressBtn
            // 
            this.layoutItemAddressBtn.Control = this.btnAnalysis;
            this.layoutItemAddressBtn.Location = new System.Drawing.Point(595, 148);
            this.layoutItemAddressBtn.MaxSize = new System.Drawing.Size(92, 51);
            this.layoutItemAddressBtn.MinSize = new System.Drawing.Size(92, 51);
            this.layoutItemAddressBtn.Name = "layoutItemAddressBtn";
            this.layoutItemAddressBtn.Size = new System.Drawing.Size(92, 51);
            this.layoutItemAddressBtn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemAddressBtn.Text = "智能解析";
            this.layoutItemAddressBtn.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutItemAddressBtn.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemAddressBtn.TextToControlDistance = 0;
            this.layoutItemAddressBtn.TextVisible = false;
            this.layoutItemAddressBtn.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemAddressTip
            // 
            this.layoutItemAddressTip.Control = this.labelControl2;
            this.layoutItemAddressTip.CustomizationFormText = "layoutControlItem6";
            this.layoutItemAddressTip.Location = new System.Drawing.Point(0, 199);
            this.layoutItemAddressTip.MaxSize = new System.Drawing.Size(687, 18);
            this.layoutItemAddressTip.MinSize = new System.Drawing.Size(687, 18);
            this.layoutItemAddressTip.Name = "layoutItemAddressTip";
            this.layoutItemAddressTip.Size = new System.Drawing.Size(687, 18);
            this.layoutItemAddressTip.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemAddressTip.Text = "layoutControlItem6";
            this.layoutItemAddressTip.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemAddressTip.TextVisible = false;
            this.layoutItemAddressTip.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemPerson
            // 
            this.layoutItemPerson.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutItemPerson.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutItemPerson.Control = this.txtNewPerson;
            this.layoutItemPerson.Location = new System.Drawing.Point(0, 242);
            this.layoutItemPerson.MaxSize = new System.Drawing.Size(248, 24);
            this.layoutItemPerson.MinSize = new System.Drawing.Size(248, 24);
            this.layoutItemPerson.Name = "layoutItemPerson";
            this.layoutItemPerson.Size = new System.Drawing.Size(248, 24);
            this.layoutItemPerson.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemPerson.Text = "寄件人:";
            this.layoutItemPerson.TextSize = new System.Drawing.Size(72, 14);
            this.layoutItemPerson.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemNewPhone
            // 
            this.layoutItemNewPhone.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutItemNewPhone.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutItemNewPhone.Control = this.txtNewPhone;
            this.layoutItemNewPhone.Location = new System.Drawing.Point(248, 242);
            this.layoutItemNewPhone.MaxSize = new System.Drawing.Size(251, 24);
            this.layoutItemNewPhone.MinSize = new System.Drawing.Size(251, 24);
            this.layoutItemNewPhone.Name = "layoutItemNewPhone";
            this.layoutItemNewPhone.Size = new System.Drawing.Size(251, 24);
            this.layoutItemNewPhone.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemNewPhone.Text = "寄件者电话:";
            this.layoutItemNewPhone.TextSize = new System.Drawing.Size(72, 14);
            this.layoutItemNewPhone.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutItemNewPhone2
            // 
            this.layoutItemNewPhone2.AllowHotTrack = false;
            this.layoutItemNewPhone2.Location = new System.Drawing.Point(499, 242);
            this.layoutItemNewPhone2.Name = "layoutItemNewPhone2";
            this.layoutItemNewPhone2.Size = new System.Drawing.Size(188, 24);
            this.layoutItemNewPhone2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemNewPhone2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // FrmAddProblem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 422);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddProblem";
            this.Text = "问题录入";
            this.Activated += new System.EventHandler(this.FrmAddProblem_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddProblem_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddProblem_Load);
            this.Shown += new System.EventHandler(this.FrmAddProblem_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MemoNewInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewPerson.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s_acp_area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s_acp_city.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.s_acp_prov.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContractCustom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtContractCustom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtLastDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtAcceptStation2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWanted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubscribeWaybillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendXingZhe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmountNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMobile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcOfenlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.galleryControl1)).EndInit();
            this.galleryControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSmallProblem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBigProblem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProblemDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtAcceptStation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcCardNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutNeedSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutWanted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemLastTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemContractCustom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemReason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewField1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddressMemo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAddressTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemNewPhone2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.TextEdit txtNewPhone;
        private DevExpress.XtraEditors.SimpleButton btnAnalysis;
        private DevExpress.XtraEditors.MemoEdit MemoNewInfo;
        private DevExpress.XtraEditors.TextEdit txtNewPerson;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox s_acp_area;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox s_acp_city;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox s_acp_prov;
        private DevExpress.XtraEditors.TextEdit txtReason;
        private DevExpress.XtraEditors.DateEdit dtContractCustom;
        private DevExpress.XtraEditors.DateEdit dtLastDate;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox txtProxy;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox atxtAcceptStation2;
        private DevExpress.XtraEditors.SimpleButton btnTelSettingsS;
        private DevExpress.XtraEditors.CheckEdit chkWanted;
        private DevExpress.XtraEditors.CheckEdit chkSubscribeWaybillNo;
        private DevExpress.XtraEditors.CheckEdit chkSendXingZhe;
        private DevExpress.XtraEditors.TextEdit txtMobile4;
        private DevExpress.XtraEditors.TextEdit txtMobile3;
        private DevExpress.XtraEditors.TextEdit txtMobile2;
        private DevExpress.XtraEditors.TextEdit txtAmountNo;
        private DevExpress.XtraEditors.TextEdit txtMobile;
        private DevExpress.XtraEditors.SimpleButton btn_SetOfen;
        private DevExpress.XtraEditors.LookUpEdit lcOfenlan;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.Ribbon.GalleryControl galleryControl1;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient1;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraEditors.LookUpEdit cmbSmallProblem;
        private DevExpress.XtraEditors.LookUpEdit cmbBigProblem;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.MemoEdit txtProblemDesc;
        private NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox atxtAcceptStation;
        internal DevExpress.XtraEditors.TextEdit txtWaybillNo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTel;
        private DevExpress.XtraLayout.LayoutControlItem lcCardNo;
        private DevExpress.XtraLayout.LayoutControlItem layoutNeedSend;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutWanted;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlProxy;
        private DevExpress.XtraLayout.EmptySpaceItem layoutItemNewField;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLastTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemContractCustom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemReason;
        private DevExpress.XtraLayout.EmptySpaceItem layoutItemNewField1;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemProv;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCity;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAddressMemo;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAddressBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAddressTip;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemPerson;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemNewPhone;
        private DevExpress.XtraLayout.EmptySpaceItem layoutItemNewPhone2;
    }
}
