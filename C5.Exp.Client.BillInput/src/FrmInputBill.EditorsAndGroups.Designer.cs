namespace C5.Exp.Client.BillInput
{
    partial class FrmInputBill
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeEditorsAndGroups()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            this.atxtSendCity.Name = "atxtSendCity";
            this.atxtSendCity.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtSendCity.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtSendCity.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtSendCity.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.atxtSendCity.Properties.Appearance.Options.UseForeColor = true;
            this.atxtSendCity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.atxtSendCity.SelectAll = false;
            this.atxtSendCity.SelectItem = null;
            this.atxtSendCity.SelectValue = null;
            this.atxtSendCity.Size = new System.Drawing.Size(126, 20);
            this.atxtSendCity.StyleController = this.layAll;
            this.atxtSendCity.TabIndex = 16;
            this.atxtSendCity.TriggersEnabled = true;
            this.atxtSendCity.ItemSelected += new System.Action<object>(this.atxtSendCity_ItemSelected);
            this.atxtSendCity.EditValueChanged += new System.EventHandler(this.atxtSendCity_EditValueChanged);
            // 
            // txtToPaymentAmt
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtToPaymentAmt, NORRAREL.Framework.Client.CoreManager.InputType.Digital);
            this.txtToPaymentAmt.Location = new System.Drawing.Point(781, 73);
            this.inputAllowProvider1.SetMaxLength(this.txtToPaymentAmt, 32767);
            this.txtToPaymentAmt.Name = "txtToPaymentAmt";
            this.txtToPaymentAmt.Properties.Mask.EditMask = "0.##";//数值为0-9，而且最多一个小数点，小数点后面最多两位
            this.txtToPaymentAmt.Size = new System.Drawing.Size(58, 20);
            this.txtToPaymentAmt.StyleController = this.layAll;
            this.txtToPaymentAmt.TabIndex = 8;
            this.txtToPaymentAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToPaymentAmt_KeyDown);
            this.txtToPaymentAmt.Leave += new System.EventHandler(this.txtTransportAmt_Leave);
            // 
            // atxtSendTel
            // 
            this.inputAllowProvider1.SetInputDataType(this.atxtSendTel, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.atxtSendTel.ItemCount = 0;
            this.atxtSendTel.Location = new System.Drawing.Point(287, 171);
            this.inputAllowProvider1.SetMaxLength(this.atxtSendTel, 32767);
            this.atxtSendTel.Name = "atxtSendTel";
            this.atxtSendTel.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtSendTel.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtSendTel.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtSendTel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.atxtSendTel.SelectAll = false;
            this.atxtSendTel.SelectItem = null;
            this.atxtSendTel.SelectValue = null;
            this.atxtSendTel.Size = new System.Drawing.Size(127, 20);
            this.atxtSendTel.StyleController = this.layAll;
            this.atxtSendTel.TabIndex = 20;
            this.atxtSendTel.TriggersEnabled = true;
            this.atxtSendTel.ItemSelected += new System.Action<object>(this.atxtSendPhone_ItemSelected);
            // 
            // atxtReceivePhone
            // 
            this.inputAllowProvider1.SetInputDataType(this.atxtReceivePhone, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.atxtReceivePhone.ItemCount = 0;
            this.atxtReceivePhone.Location = new System.Drawing.Point(84, 296);
            this.inputAllowProvider1.SetMaxLength(this.atxtReceivePhone, 32767);
            this.atxtReceivePhone.Name = "atxtReceivePhone";
            this.atxtReceivePhone.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtReceivePhone.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtReceivePhone.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtReceivePhone.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.atxtReceivePhone.Properties.Appearance.Options.UseForeColor = true;
            this.atxtReceivePhone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.atxtReceivePhone.SelectAll = false;
            this.atxtReceivePhone.SelectItem = null;
            this.atxtReceivePhone.SelectValue = null;
            this.atxtReceivePhone.Size = new System.Drawing.Size(210, 20);
            this.atxtReceivePhone.StyleController = this.layAll;
            this.atxtReceivePhone.TabIndex = 24;
            this.atxtReceivePhone.TriggersEnabled = true;
            this.atxtReceivePhone.ItemSelected += new System.Action<object>(this.atxtReceivePhone_ItemSelected);
            // 
            // cbbExpressType
            // 
            this.inputAllowProvider1.SetInputDataType(this.cbbExpressType, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.cbbExpressType.Location = new System.Drawing.Point(82, 74);
            this.inputAllowProvider1.SetMaxLength(this.cbbExpressType, 32767);
            this.cbbExpressType.Name = "cbbExpressType";
            this.cbbExpressType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbExpressType.Size = new System.Drawing.Size(228, 20);
            this.cbbExpressType.StyleController = this.layAll;
            this.cbbExpressType.TabIndex = 5;
            // 
            // atxtSendName
            // 
            this.inputAllowProvider1.SetInputDataType(this.atxtSendName, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.atxtSendName.ItemCount = 0;
            this.atxtSendName.Location = new System.Drawing.Point(84, 195);
            this.inputAllowProvider1.SetMaxLength(this.atxtSendName, 32767);
            this.atxtSendName.Name = "atxtSendName";
            this.atxtSendName.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtSendName.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtSendName.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtSendName.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.atxtSendName.Properties.Appearance.Options.UseForeColor = true;
            this.atxtSendName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.atxtSendName.SelectAll = false;
            this.atxtSendName.SelectItem = null;
            this.atxtSendName.SelectValue = null;
            this.atxtSendName.Size = new System.Drawing.Size(124, 20);
            this.atxtSendName.StyleController = this.layAll;
            this.atxtSendName.TabIndex = 22;
            this.atxtSendName.TriggersEnabled = true;
            this.atxtSendName.ItemSelected += new System.Action<object>(this.atxtSendPhone_ItemSelected);
            // 
            // detTakeDate
            // 
            this.detTakeDate.EditValue = null;
            this.inputAllowProvider1.SetInputDataType(this.detTakeDate, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.detTakeDate.Location = new System.Drawing.Point(389, 26);
            this.inputAllowProvider1.SetMaxLength(this.detTakeDate, 32767);
            this.detTakeDate.Name = "detTakeDate";
            this.detTakeDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.detTakeDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.detTakeDate.Properties.DisplayFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            this.detTakeDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.detTakeDate.Properties.EditFormat.FormatString = "yyyy/MM/dd HH:mm:ss";
            this.detTakeDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.detTakeDate.Properties.Mask.EditMask = "yyyy/MM/dd HH:mm:ss";
            this.detTakeDate.Size = new System.Drawing.Size(305, 20);
            this.detTakeDate.StyleController = this.layAll;
            this.detTakeDate.TabIndex = 2;
            this.detTakeDate.TabStop = false;
            // 
            // atxtTakeUserName
            // 
            this.atxtTakeUserName.Enabled = false;
            this.inputAllowProvider1.SetInputDataType(this.atxtTakeUserName, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.atxtTakeUserName.ItemCount = 0;
            this.atxtTakeUserName.Location = new System.Drawing.Point(389, 50);
            this.inputAllowProvider1.SetMaxLength(this.atxtTakeUserName, 32767);
            this.atxtTakeUserName.Name = "atxtTakeUserName";
            this.atxtTakeUserName.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtTakeUserName.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtTakeUserName.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtTakeUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, true)});
            this.atxtTakeUserName.SelectAll = false;
            this.atxtTakeUserName.SelectItem = null;
            this.atxtTakeUserName.SelectValue = null;
            this.atxtTakeUserName.Size = new System.Drawing.Size(305, 20);
            this.atxtTakeUserName.StyleController = this.layAll;
            this.atxtTakeUserName.TabIndex = 3;
            this.atxtTakeUserName.TabStop = false;
            this.atxtTakeUserName.TriggersEnabled = true;
            // 
            // atxtSendPhone
            // 
            this.inputAllowProvider1.SetInputDataType(this.atxtSendPhone, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.atxtSendPhone.ItemCount = 0;
            this.atxtSendPhone.Location = new System.Drawing.Point(84, 171);
            this.inputAllowProvider1.SetMaxLength(this.atxtSendPhone, 32767);
            this.atxtSendPhone.Name = "atxtSendPhone";
            this.atxtSendPhone.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtSendPhone.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtSendPhone.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtSendPhone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "", null, null, true)});
            this.atxtSendPhone.SelectAll = false;
            this.atxtSendPhone.SelectItem = null;
            this.atxtSendPhone.SelectValue = null;
            this.atxtSendPhone.Size = new System.Drawing.Size(124, 20);
            this.atxtSendPhone.StyleController = this.layAll;
            this.atxtSendPhone.TabIndex = 19;
            this.atxtSendPhone.TriggersEnabled = true;
            this.atxtSendPhone.ItemSelected += new System.Action<object>(this.atxtSendPhone_ItemSelected);
            // 
            // atxtTakeUserCode
            // 
            this.inputAllowProvider1.SetInputDataType(this.atxtTakeUserCode, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.atxtTakeUserCode.ItemCount = 0;
            this.atxtTakeUserCode.Location = new System.Drawing.Point(82, 50);
            this.inputAllowProvider1.SetMaxLength(this.atxtTakeUserCode, 32767);
            this.atxtTakeUserCode.Name = "atxtTakeUserCode";
            this.atxtTakeUserCode.PopupOffset = new System.Drawing.Point(12, 0);
            this.atxtTakeUserCode.PopupSelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.atxtTakeUserCode.PopupSelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.atxtTakeUserCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, "", null, null, true)});
            this.atxtTakeUserCode.SelectAll = false;
            this.atxtTakeUserCode.SelectItem = null;
            this.atxtTakeUserCode.SelectValue = null;
            this.atxtTakeUserCode.Size = new System.Drawing.Size(228, 20);
            this.atxtTakeUserCode.StyleController = this.layAll;
            this.atxtTakeUserCode.TabIndex = 4;
            this.atxtTakeUserCode.TriggersEnabled = true;
            this.atxtTakeUserCode.ItemSelected += new System.Action<object>(this.atxtTakeUserCode_ItemSelected);
            this.atxtTakeUserCode.TextChanged += new System.EventHandler(this.atxtTakeUserCode_TextChanged);
            // 
            // txtSupportAmt
            // 
            this.txtSupportAmt.Enabled = false;
            this.inputAllowProvider1.SetInputDataType(this.txtSupportAmt, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.txtSupportAmt.Location = new System.Drawing.Point(1002, 49);
            this.inputAllowProvider1.SetMaxLength(this.txtSupportAmt, 32767);
            this.txtSupportAmt.Name = "txtSupportAmt";
            this.txtSupportAmt.Properties.Mask.EditMask = "0.##"; //数值为0-9，而且最多一个小数点，小数点后面最多两位
            this.txtSupportAmt.Size = new System.Drawing.Size(50, 20);
            this.txtSupportAmt.StyleController = this.layAll;
            this.txtSupportAmt.TabIndex = 10;
            this.txtSupportAmt.TabStop = false;
            this.txtSupportAmt.Leave += new System.EventHandler(this.txtTransportAmt_Leave);
            // 
            // txtRemark
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtRemark, NORRAREL.Framework.Client.CoreManager.InputType.DigitalSpecialChar);
            this.txtRemark.Location = new System.Drawing.Point(991, 243);
            this.inputAllowProvider1.SetMaxLength(this.txtRemark, 32767);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(232, 20);
            this.txtRemark.StyleController = this.layAll;
            this.txtRemark.TabIndex = 43;
            this.txtRemark.TabStop = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.atxtSendCustomerCode;
            this.layoutControlItem18.CustomizationFormText = "大客户代码:";
            this.layoutControlItem18.Location = new System.Drawing.Point(170, 48);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(165, 24);
            this.layoutControlItem18.Text = "大客户代码:";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layItemLockReceive
            // 
            this.layItemLockReceive.CustomizationFormText = "layoutControlItem38";
            this.layItemLockReceive.Location = new System.Drawing.Point(260, 96);
            this.layItemLockReceive.Name = "layItemLockReceive";
            this.layItemLockReceive.Size = new System.Drawing.Size(246, 24);
            this.layItemLockReceive.TextSize = new System.Drawing.Size(0, 0);
            this.layItemLockReceive.TextVisible = false;
            // 
            // layGrpAll
            // 
            this.layGrpAll.CustomizationFormText = "layoutControlGroup2";
            this.layGrpAll.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGrpAll.GroupBordersVisible = false;
            this.layGrpAll.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlGroup7,
            this.layoutControlGroup4,
            this.emptySpaceItem1,
            this.layoutControlGroup3,
            this.layoutControlGroup5,
            this.layoutControlGroup6,
            this.layoutControlGroup9,
            this.layoutControlGroup8});
            this.layGrpAll.Location = new System.Drawing.Point(0, 0);
            this.layGrpAll.Name = "LayGrpAll";
            this.layGrpAll.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layGrpAll.Size = new System.Drawing.Size(1228, 600);
            this.layGrpAll.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "基础信息";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem9,
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.layoutControlItem10,
            this.layoutControlItem13,
            this.layoutControlItem12});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(697, 121);
            this.layoutControlGroup2.Text = "基础信息";
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem9.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem9.Control = this.atxtTakeUserCode;
            this.layoutControlItem9.CustomizationFormText = "收件员";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem9.Name = "layoutControlItem12";
            this.layoutControlItem9.Size = new System.Drawing.Size(307, 24);
            this.layoutControlItem9.Text = "收件员";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem1.Control = this.txtWaybillNo;
            this.layoutControlItem1.CustomizationFormText = "运单编号";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem7";
            this.layoutControlItem1.Size = new System.Drawing.Size(307, 24);
            this.layoutControlItem1.Text = "运单编号";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.detTakeDate;
            this.layoutControlItem8.CustomizationFormText = "收件时间";
            this.layoutControlItem8.Location = new System.Drawing.Point(307, 0);
            this.layoutControlItem8.Name = "layoutControlItem2";
            this.layoutControlItem8.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem8.Text = "收件时间";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem10.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem10.Control = this.cbbExpressType;
            this.layoutControlItem10.CustomizationFormText = "快件产品类型";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem10.Name = "layoutControlItem1";
            this.layoutControlItem10.Size = new System.Drawing.Size(307, 48);
            this.layoutControlItem10.Text = "快件产品类型";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.rgExpressType;
            this.layoutControlItem13.CustomizationFormText = "快件性质";
            this.layoutControlItem13.Location = new System.Drawing.Point(307, 48);
            this.layoutControlItem13.Name = "layoutControlItem11";
            this.layoutControlItem13.Size = new System.Drawing.Size(384, 48);
            this.layoutControlItem13.Text = "快件性质";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.atxtTakeUserName;
            this.layoutControlItem12.CustomizationFormText = "收件员姓名";
            this.layoutControlItem12.Location = new System.Drawing.Point(307, 24);
            this.layoutControlItem12.Name = "layoutControlItem13";
            this.layoutControlItem12.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem12.Text = "收件员姓名";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceGroup.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup1.AppearanceGroup.ForeColor = System.Drawing.Color.Purple;
            this.layoutControlGroup1.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup1.AppearanceGroup.Options.UseForeColor = true;
            this.layoutControlGroup1.CustomizationFormText = "寄件方";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem22,
            this.layoutControlItem24,
            this.layoutControlItem17,
            this.layoutControlItem109,
            this.layoutControlItem15,
            this.layoutControlItem50,
            this.layoutControlItem20,
            this.layoutControlItem51,
            this.layoutControlItem19,
            this.layoutControlItem25,
            this.layoutControlItem38,
            this.layoutControlItem57,
            this.layoutControlItem64,
            this.layoutControlItem65,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 121);
            this.layoutControlGroup1.Name = "layoutControlGroup2";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(697, 149);
            this.layoutControlGroup1.Text = "寄方信息";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.layoutControlItem7.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem7.Control = this.atxtSendPhone;
            this.layoutControlItem7.CustomizationFormText = "寄件方电话:";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem7.Name = "layoutControlItem23";
            this.layoutControlItem7.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem7.Text = "寄件方电话:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem22.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem22.Control = this.atxtSendAddress;
            this.layoutControlItem22.CustomizationFormText = "寄件方地址:";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem22.Name = "layoutControlItem6";
            this.layoutControlItem22.Size = new System.Drawing.Size(689, 24);
            this.layoutControlItem22.Text = "寄件方地址:";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.chkSendLanShouMsg;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem17.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem17.Control = this.atxtSendName;
            this.layoutControlItem17.CustomizationFormText = "寄件方名称";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem17.Name = "layoutControlItem14";
            this.layoutControlItem17.Size = new System.Drawing.Size(203, 26);
            this.layoutControlItem17.Text = "寄件方名称";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem109
            // 
            this.layoutControlItem109.Control = this.atxtSendCustomerName;
            this.layoutControlItem109.CustomizationFormText = "大客户名称:";
            this.layoutControlItem109.Location = new System.Drawing.Point(203, 48);
            this.layoutControlItem109.Name = "layoutControlItem7";
            this.layoutControlItem109.Size = new System.Drawing.Size(456, 26);
            this.layoutControlItem109.Text = "大客户名称";
            this.layoutControlItem109.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.layoutControlItem15.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem15.Control = this.atxtSendTel;
            this.layoutControlItem15.CustomizationFormText = "寄件方座机:";
            this.layoutControlItem15.Location = new System.Drawing.Point(203, 24);
            this.layoutControlItem15.Name = "layoutControlItem8";
            this.layoutControlItem15.Size = new System.Drawing.Size(206, 24);
            this.layoutControlItem15.Text = "寄件方座机:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.atxtSendStationCode;
            this.layoutControlItem50.CustomizationFormText = "寄件方所属站点";
            this.layoutControlItem50.Location = new System.Drawing.Point(409, 24);
            this.layoutControlItem50.Name = "layoutControlItem32";
            this.layoutControlItem50.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem50.Text = "寄件方所属站点";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.atxtSendCounty;
            this.layoutControlItem20.CustomizationFormText = "寄件方区县";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.Name = "layoutControlItem10";
            this.layoutControlItem20.Size = new System.Drawing.Size(204, 24);
            this.layoutControlItem20.Text = "寄件方区县";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.atxtSendProv;
            this.layoutControlItem51.CustomizationFormText = "寄件方省份";
            this.layoutControlItem51.Location = new System.Drawing.Point(409, 0);
            this.layoutControlItem51.Name = "layoutControlItem36";
            this.layoutControlItem51.Size = new System.Drawing.Size(280, 24);
            this.layoutControlItem51.Text = "寄件方省份";
            this.layoutControlItem51.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem19.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem19.Control = this.atxtSendCity;
            this.layoutControlItem19.CustomizationFormText = "寄件方城市";
            this.layoutControlItem19.Location = new System.Drawing.Point(204, 0);
            this.layoutControlItem19.Name = "layoutControlItem9";
            this.layoutControlItem19.Size = new System.Drawing.Size(205, 24);
            this.layoutControlItem19.Text = "寄件方城市";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.chkLockSend;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(405, 98);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(128, 23);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(128, 23);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(128, 26);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.btnClearSendUserInfo;
            this.layoutControlItem38.CustomizationFormText = "layoutControlItem38";
            this.layoutControlItem38.Location = new System.Drawing.Point(533, 98);
            this.layoutControlItem38.MaxSize = new System.Drawing.Size(156, 26);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(156, 26);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(156, 26);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.btnSelectSendCustomer;
            this.layoutControlItem57.CustomizationFormText = "layoutControlItem57";
            this.layoutControlItem57.Location = new System.Drawing.Point(659, 48);
            this.layoutControlItem57.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem57.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem57.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem57.TextVisible = false;
            // 
            // layoutControlItem64
            // 
            this.layoutControlItem64.Control = this.chkSendQianShouMsg;
            this.layoutControlItem64.CustomizationFormText = "layoutControlItem64";
            this.layoutControlItem64.Location = new System.Drawing.Point(265, 98);
            this.layoutControlItem64.MaxSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem64.MinSize = new System.Drawing.Size(130, 26);
            this.layoutControlItem64.Name = "layoutControlItem64";
            this.layoutControlItem64.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItem64.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem64.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem64.TextVisible = false;
            // 
            // layoutControlItem65
            // 
            this.layoutControlItem65.Control = this.chkSendPaiSongMsg;
            this.layoutControlItem65.CustomizationFormText = "layoutControlItem65";
            this.layoutControlItem65.Location = new System.Drawing.Point(130, 98);
            this.layoutControlItem65.MaxSize = new System.Drawing.Size(135, 26);
            this.layoutControlItem65.MinSize = new System.Drawing.Size(135, 26);
            this.layoutControlItem65.Name = "layoutControlItem65";
            this.layoutControlItem65.Size = new System.Drawing.Size(135, 26);
            this.layoutControlItem65.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem65.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem65.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(395, 98);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CustomizationFormText = "计费信息";
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem45,
            this.layoutControlItem44,
            this.layoutControlItem4,
            this.layoutControlItem42,
            this.layoutControlItem61,
            this.layoutControlItem62});
            this.layoutControlGroup7.Location = new System.Drawing.Point(697, 266);
            this.layoutControlGroup7.Name = "layPayInfo";
            this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup7.Size = new System.Drawing.Size(305, 153);
            this.layoutControlGroup7.Text = "计费信息";
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.txtTotalAmt;
            this.layoutControlItem45.CustomizationFormText = "总费用";
            this.layoutControlItem45.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem45.Name = "layoutControlItem31";
            this.layoutControlItem45.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem45.Text = "总费用";
            this.layoutControlItem45.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.txtTransportAmt;
            this.layoutControlItem44.CustomizationFormText = "运费";
            this.layoutControlItem44.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem44.Name = "layoutControlItem30";
            this.layoutControlItem44.Size = new System.Drawing.Size(209, 24);
            this.layoutControlItem44.Text = "运费";
            this.layoutControlItem44.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.rgPayType;
            this.layoutControlItem4.CustomizationFormText = "付款方式:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem27";
            this.layoutControlItem4.Size = new System.Drawing.Size(297, 26);
            this.layoutControlItem4.Text = "付款方式";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.panelControl1;
            this.layoutControlItem42.CustomizationFormText = "layoutControlItem42";
            this.layoutControlItem42.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(297, 54);
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextVisible = false;
            // 
            // layoutControlItem61
            // 
            this.layoutControlItem61.Control = this.labelControl10;
            this.layoutControlItem61.CustomizationFormText = "layoutControlItem61";
            this.layoutControlItem61.Location = new System.Drawing.Point(209, 26);
            this.layoutControlItem61.Name = "layoutControlItem61";
            this.layoutControlItem61.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem61.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem61.TextVisible = false;
            // 
            // layoutControlItem62
            // 
            this.layoutControlItem62.Control = this.labelControl11;
            this.layoutControlItem62.CustomizationFormText = "layoutControlItem62";
            this.layoutControlItem62.Location = new System.Drawing.Point(209, 50);
            this.layoutControlItem62.Name = "layoutControlItem62";
            this.layoutControlItem62.Size = new System.Drawing.Size(88, 24);
            this.layoutControlItem62.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem62.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "LayPriceItem";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem46,
            this.layoutControlItem52,
            this.layoutControlItem48});
            this.layoutControlGroup4.Location = new System.Drawing.Point(1002, 266);
            this.layoutControlGroup4.Name = "LayPriceItem";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(222, 153);
            this.layoutControlGroup4.Text = "保价信息";
        }

        #endregion
    }
}
