namespace C5.Exp.Client.BillInput
{
    using DevExpress.XtraLayout;
    using System;
    using System.ComponentModel;
    using NORRAREL.Framework.Client.CoreManager;

    public partial class FrmInputBill : FrmBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkToPay = new DevExpress.XtraEditors.CheckEdit();
            this.layAll = new DevExpress.XtraLayout.LayoutControl();
            this.check = new DevExpress.XtraEditors.CheckEdit();
            this.chkSupportAmt = new DevExpress.XtraEditors.CheckEdit();
            this.txtContentFour = new DevExpress.XtraEditors.TextEdit();
            this.txtContentThree = new DevExpress.XtraEditors.TextEdit();
            this.txtContentTwo = new DevExpress.XtraEditors.TextEdit();
            this.txtCountFour = new DevExpress.XtraEditors.TextEdit();
            this.txtCountThree = new DevExpress.XtraEditors.TextEdit();
            this.txtCountTwo = new DevExpress.XtraEditors.TextEdit();
            this.txtCountOne = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblShowMsg2 = new DevExpress.XtraEditors.LabelControl();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.chkSendPaiSongMsg = new DevExpress.XtraEditors.CheckEdit();
            this.chkSendQianShouMsg = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockReceive = new DevExpress.XtraEditors.CheckEdit();
            this.btnSelectSendCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.btnSelectDesOrg = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearReceiveUserInfo = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearSendUserInfo = new DevExpress.XtraEditors.SimpleButton();
            this.atxtSendProv = new DevExpress.XtraEditors.TextEdit();
            this.atxtSendStationCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.atxtSendCustomerName = new DevExpress.XtraEditors.TextEdit();
            this.btnSearchDesCode = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblSuccessMsg = new System.Windows.Forms.Label();
            this.rgPayType = new DevExpress.XtraEditors.RadioGroup();
            this.rgExpressType = new DevExpress.XtraEditors.RadioGroup();
            this.lblTotalCount = new System.Windows.Forms.Label();
            this.txtServiceAmt = new DevExpress.XtraEditors.TextEdit();
            this.txtVolume = new DevExpress.XtraEditors.TextEdit();
            this.chkLockSend = new DevExpress.XtraEditors.CheckEdit();
            this.chkCivilToPay = new DevExpress.XtraEditors.CheckEdit();
            this.atxtDesOrg = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtContentOne = new DevExpress.XtraEditors.TextEdit();
            this.atxtReceiveCounty = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtTotalAmt = new DevExpress.XtraEditors.TextEdit();
            this.atxtReceiveAddress = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtTransportAmt = new DevExpress.XtraEditors.TextEdit();
            this.atxtReceiveCustomerName = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtHeight = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.txtWaybillNo = new DevExpress.XtraEditors.TextEdit();
            this.txtWidth = new DevExpress.XtraEditors.TextEdit();
            this.txtLong = new DevExpress.XtraEditors.TextEdit();
            this.atxtReceiveCity = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.atxtReceiveTel = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.chkCollection = new DevExpress.XtraEditors.CheckEdit();
            this.atxtSendAddress = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.atxtReceiveName = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.chkSendLanShouMsg = new DevExpress.XtraEditors.CheckEdit();
            this.atxtSendCounty = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtCollectionAmt = new DevExpress.XtraEditors.TextEdit();
            this.atxtSendCustomerCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.atxtSendCity = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtToPaymentAmt = new DevExpress.XtraEditors.TextEdit();
            this.atxtSendTel = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.atxtReceivePhone = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.cbbExpressType = new DevExpress.XtraEditors.LookUpEdit();
            this.atxtSendName = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.detTakeDate = new DevExpress.XtraEditors.DateEdit();
            this.atxtTakeUserName = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.atxtSendPhone = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.atxtTakeUserCode = new NORRAREL.Framework.Client.CoreManager.AutoCompleteTextBox();
            this.txtSupportAmt = new DevExpress.XtraEditors.TextEdit();
            this.txtRemark = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layItemLockReceive = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpAll = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem109 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem64 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem65 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem61 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem62 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem63 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem69 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem66 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem67 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem68 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem70 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem71 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem72 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem73 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem74 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem60 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem59 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.ucBillImport1 = new UcBillImport();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.ucSelectServiceBill1 = new UcSelectServiceBill();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.ucInternationalInputBill1 = new C5.Exp.Client.BillInput.UserControl.UcInternationalInputBill();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.inputAllowProvider1 = new NORRAREL.Framework.Client.CoreManager.InputAllowProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkToPay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAll)).BeginInit();
            this.layAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSupportAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContentFour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContentThree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContentTwo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountFour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountThree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountTwo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCountOne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendPaiSongMsg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendQianShouMsg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockReceive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendProv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendStationCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgPayType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgExpressType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockSend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCivilToPay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtDesOrg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContentOne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtReceiveCounty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtReceiveAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtReceiveCustomerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtReceiveCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtReceiveTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCollection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtReceiveName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendLanShouMsg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendCounty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectionAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendCustomerCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToPaymentAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendTel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtReceivePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbExpressType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detTakeDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detTakeDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtTakeUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtSendPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.atxtTakeUserCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSupportAmt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layItemLockReceive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).BeginInit();
            this.SuspendLayout();

            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.CustomizationFormText = "Contents2:";
            this.layoutControlItem11.Location = new System.Drawing.Point(243, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(244, 24);
            this.layoutControlItem11.Text = "Contents2:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(60, 14);
            // 
            // chkToPay
            // 
            this.inputAllowProvider1.SetInputDataType(this.chkToPay, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.chkToPay.Location = new System.Drawing.Point(706, 50);
            this.inputAllowProvider1.SetMaxLength(this.chkToPay, 32767);
            this.chkToPay.Name = "chkToPay";
            this.chkToPay.Properties.Caption = "到付";
            this.chkToPay.Size = new System.Drawing.Size(59, 19);
            this.chkToPay.StyleController = this.layAll;
            this.chkToPay.TabIndex = 37;
            this.chkToPay.CheckStateChanged += new System.EventHandler(this.chkToPay_CheckStateChanged);
            this.chkToPay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkToPay_KeyDown);
            // 
            // layAll
            // 
            this.layAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.layAll.Controls.Add(this.check);
            this.layAll.Controls.Add(this.chkSupportAmt);
            this.layAll.Controls.Add(this.txtContentFour);
            this.layAll.Controls.Add(this.txtContentThree);
            this.layAll.Controls.Add(this.txtContentTwo);
            this.layAll.Controls.Add(this.txtCountFour);
            this.layAll.Controls.Add(this.txtCountThree);
            this.layAll.Controls.Add(this.txtCountTwo);
            this.layAll.Controls.Add(this.txtCountOne);
            this.layAll.Controls.Add(this.labelControl4);
            this.layAll.Controls.Add(this.labelControl3);
            this.layAll.Controls.Add(this.labelControl2);
            this.layAll.Controls.Add(this.labelControl1);
            this.layAll.Controls.Add(this.lblShowMsg2);
            this.layAll.Controls.Add(this.txtWeight);
            this.layAll.Controls.Add(this.chkSendPaiSongMsg);
            this.layAll.Controls.Add(this.chkSendQianShouMsg);
            this.layAll.Controls.Add(this.chkLockReceive);
            this.layAll.Controls.Add(this.btnSelectSendCustomer);
            this.layAll.Controls.Add(this.btnSelectDesOrg);
            this.layAll.Controls.Add(this.btnClearReceiveUserInfo);
            this.layAll.Controls.Add(this.btnClearSendUserInfo);
            this.layAll.Controls.Add(this.atxtSendProv);
            this.layAll.Controls.Add(this.atxtSendStationCode);
            this.layAll.Controls.Add(this.atxtSendCustomerName);
            this.layAll.Controls.Add(this.btnSearchDesCode);
            this.layAll.Controls.Add(this.labelControl11);
            this.layAll.Controls.Add(this.labelControl10);
            this.layAll.Controls.Add(this.labelControl9);
            this.layAll.Controls.Add(this.labelControl8);
            this.layAll.Controls.Add(this.panelControl1);
            this.layAll.Controls.Add(this.chkToPay);
            this.layAll.Controls.Add(this.rgPayType);
            this.layAll.Controls.Add(this.rgExpressType);
            this.layAll.Controls.Add(this.lblTotalCount);
            this.layAll.Controls.Add(this.txtServiceAmt);
            this.layAll.Controls.Add(this.txtVolume);
            this.layAll.Controls.Add(this.chkLockSend);
            this.layAll.Controls.Add(this.chkCivilToPay);
            this.layAll.Controls.Add(this.atxtDesOrg);
            this.layAll.Controls.Add(this.txtContentOne);
            this.layAll.Controls.Add(this.atxtReceiveCounty);
            this.layAll.Controls.Add(this.txtTotalAmt);
            this.layAll.Controls.Add(this.atxtReceiveAddress);
            this.layAll.Controls.Add(this.txtTransportAmt);
            this.layAll.Controls.Add(this.atxtReceiveCustomerName);
            this.layAll.Controls.Add(this.txtHeight);
            this.layAll.Controls.Add(this.btnSave);
            this.layAll.Controls.Add(this.txtWaybillNo);
            this.layAll.Controls.Add(this.txtWidth);
            this.layAll.Controls.Add(this.txtLong);
            this.layAll.Controls.Add(this.atxtReceiveCity);
            this.layAll.Controls.Add(this.atxtReceiveTel);
            this.layAll.Controls.Add(this.chkCollection);
            this.layAll.Controls.Add(this.atxtSendAddress);
            this.layAll.Controls.Add(this.btnReset);
            this.layAll.Controls.Add(this.atxtReceiveName);
            this.layAll.Controls.Add(this.chkSendLanShouMsg);
            this.layAll.Controls.Add(this.atxtSendCounty);
            this.layAll.Controls.Add(this.txtCollectionAmt);
            this.layAll.Controls.Add(this.atxtSendCustomerCode);
            this.layAll.Controls.Add(this.atxtSendCity);
            this.layAll.Controls.Add(this.txtToPaymentAmt);
            this.layAll.Controls.Add(this.atxtSendTel);
            this.layAll.Controls.Add(this.atxtReceivePhone);
            this.layAll.Controls.Add(this.cbbExpressType);
            this.layAll.Controls.Add(this.atxtSendName);
            this.layAll.Controls.Add(this.detTakeDate);
            this.layAll.Controls.Add(this.atxtTakeUserName);
            this.layAll.Controls.Add(this.atxtSendPhone);
            this.layAll.Controls.Add(this.atxtTakeUserCode);
            this.layAll.Controls.Add(this.txtSupportAmt);
            this.layAll.Controls.Add(this.txtRemark);
            this.layAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layAll.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem18,
            this.layItemLockReceive});
            this.layAll.Location = new System.Drawing.Point(0, 0);
            this.layAll.Name = "layAll";
            this.layAll.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(364, 220, 295, 350);
            this.layAll.Root = this.layGrpAll;
            this.layAll.Size = new System.Drawing.Size(1219, 617);
            this.layAll.TabIndex = 0;
            this.layAll.TabStop = false;
            this.layAll.Text = "layoutControl1";
            // 
            // check
            // 
            this.inputAllowProvider1.SetInputDataType(this.check, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.check.Location = new System.Drawing.Point(1080, 26);
            this.inputAllowProvider1.SetMaxLength(this.check, 32767);
            this.check.Name = "check";
            this.check.Properties.Caption = "代客签收";
            this.check.Size = new System.Drawing.Size(141, 19);
            this.check.StyleController = this.layAll;
            this.check.TabIndex = 39;
            // 
            // chkSupportAmt
            // 
            this.inputAllowProvider1.SetInputDataType(this.chkSupportAmt, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.chkSupportAmt.Location = new System.Drawing.Point(927, 26);
            this.inputAllowProvider1.SetMaxLength(this.chkSupportAmt, 32767);
            this.chkSupportAmt.Name = "chkSupportAmt";
            this.chkSupportAmt.Properties.Caption = "是否成本来券";
            this.chkSupportAmt.Size = new System.Drawing.Size(125, 19);
            this.chkSupportAmt.StyleController = this.layAll;
            this.chkSupportAmt.TabIndex = 38;
            this.chkSupportAmt.CheckStateChanged += new System.EventHandler(this.chkSupportAmt_CheckStateChanged);
            // 
            // txtContentFour
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtContentFour, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.txtContentFour.Location = new System.Drawing.Point(991, 219);
            this.inputAllowProvider1.SetMaxLength(this.txtContentFour, 32767);
            this.txtContentFour.Name = "txtContentFour";
            this.txtContentFour.Size = new System.Drawing.Size(67, 20);
            this.txtContentFour.StyleController = this.layAll;
            this.txtContentFour.TabIndex = 43;
            this.txtContentFour.TabStop = false;
            // 
            // txtContentThree
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtContentThree, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.txtContentThree.Location = new System.Drawing.Point(991, 195);
            this.inputAllowProvider1.SetMaxLength(this.txtContentThree, 32767);
            this.txtContentThree.Name = "txtContentThree";
            this.txtContentThree.Size = new System.Drawing.Size(67, 20);
            this.txtContentThree.StyleController = this.layAll;
            this.txtContentThree.TabIndex = 43;
            this.txtContentThree.TabStop = false;
            // 
            // txtContentTwo
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtContentTwo, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.txtContentTwo.Location = new System.Drawing.Point(991, 171);
            this.inputAllowProvider1.SetMaxLength(this.txtContentTwo, 32767);
            this.txtContentTwo.Name = "txtContentTwo";
            this.txtContentTwo.Size = new System.Drawing.Size(67, 20);
            this.txtContentTwo.StyleController = this.layAll;
            this.txtContentTwo.TabIndex = 43;
            this.txtContentTwo.TabStop = false;
            // 
            // txtCountFour
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtCountFour, NORRAREL.Framework.Client.CoreManager.InputType.不限制);
            this.txtCountFour.Location = new System.Drawing.Point(1137, 219);
            this.inputAllowProvider1.SetMaxLength(this.txtCountFour, 32767);
            this.txtCountFour.Name = "txtCountFour";
            this.txtCountFour.Properties.Mask.EditMask = "(((\\d+)?)(\\.\\d+)?)";
            this.txtCountFour.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountFour.Size = new System.Drawing.Size(84, 20);
            this.txtCountFour.StyleController = this.layAll;
            this.txtCountFour.TabIndex = 38;
            this.txtCountFour.TabStop = false;
            this.txtCountFour.Leave += new System.EventHandler(this.txtCountFour_Leave);
            // 
            // txtCountThree
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtCountThree, NORRAREL.Framework.Client.CoreManager.InputType.不限制);
            this.txtCountThree.Location = new System.Drawing.Point(1137, 195);
            this.inputAllowProvider1.SetMaxLength(this.txtCountThree, 32767);
            this.txtCountThree.Name = "txtCountThree";
            this.txtCountThree.Properties.Mask.EditMask = "(((\\d+)?)(\\.\\d+)?)";
            this.txtCountThree.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountThree.Size = new System.Drawing.Size(84, 20);
            this.txtCountThree.StyleController = this.layAll;
            this.txtCountThree.TabIndex = 38;
            this.txtCountThree.TabStop = false;
            this.txtCountThree.Leave += new System.EventHandler(this.txtCountThree_Leave);
            // 
            // txtCountTwo
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtCountTwo, NORRAREL.Framework.Client.CoreManager.InputType.不限制);
            this.txtCountTwo.Location = new System.Drawing.Point(1137, 171);
            this.inputAllowProvider1.SetMaxLength(this.txtCountTwo, 32767);
            this.txtCountTwo.Name = "txtCountTwo";
            this.txtCountTwo.Properties.Mask.EditMask = "(((\\d+)?)(\\.\\d+)?)";
            this.txtCountTwo.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountTwo.Size = new System.Drawing.Size(84, 20);
            this.txtCountTwo.StyleController = this.layAll;
            this.txtCountTwo.TabIndex = 38;
            this.txtCountTwo.TabStop = false;
            this.txtCountTwo.Leave += new System.EventHandler(this.txtCountTwo_Leave);
            // 
            // txtCountOne
            // 
            this.inputAllowProvider1.SetInputDataType(this.txtCountOne, NORRAREL.Framework.Client.CoreManager.InputType.不限制);
            this.txtCountOne.Location = new System.Drawing.Point(988, 147);
            this.inputAllowProvider1.SetMaxLength(this.txtCountOne, 32767);
            this.txtCountOne.Name = "txtCountOne";
            this.txtCountOne.Properties.Mask.EditMask = "(((\\d+)?)(\\.\\d+)?)";
            this.txtCountOne.Properties.Mask.ShowPlaceHolders = false;
            this.txtCountOne.Size = new System.Drawing.Size(84, 20);
            this.txtCountOne.StyleController = this.layAll;
            this.txtCountOne.TabIndex = 38;
            this.txtCountOne.TabStop = false;
            this.txtCountOne.Leave += new System.EventHandler(this.txtCountOne_Leave);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(891, 243);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Padding = new System.Windows.Forms.Padding(1, 3, 1, 2);
            this.labelControl4.Size = new System.Drawing.Size(18, 19);
            this.labelControl4.StyleController = this.layAll;
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "：";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(891, 219);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Padding = new System.Windows.Forms.Padding(1, 3, 1, 2);
            this.labelControl3.Size = new System.Drawing.Size(17, 19);
            this.labelControl3.StyleController = this.layAll;
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "：";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(890, 195);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(1, 3, 1, 2);
            this.labelControl2.Size = new System.Drawing.Size(18, 19);
            this.labelControl2.StyleController = this.layAll;
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "：";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(890, 171);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(1, 3, 1, 2);
            this.labelControl1.Size = new System.Drawing.Size(18, 19);
            this.labelControl1.StyleController = this.layAll;
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "：";
            // 
            // lblShowMsg2
            // 
            this.lblShowMsg2.Location = new System.Drawing.Point(890, 147);
            this.lblShowMsg2.Name = "lblShowMsg2";
            this.lblShowMsg2.Padding = new System.Windows.Forms.Padding(1, 3, 1, 2);
            this.lblShowMsg2.Size = new System.Drawing.Size(18, 19);
            this.lblShowMsg2.StyleController = this.layAll;
            this.lblShowMsg2.TabIndex = 10;
            this.lblShowMsg2.Text = "：";
            // 
            // txtWeight
            // 
            this.txtWeight.CausesValidation = false;
            this.inputAllowProvider1.SetInputDataType(this.txtWeight, NORRAREL.Framework.Client.CoreManager.InputType.小数浮点点数);
            this.txtWeight.Location = new System.Drawing.Point(781, 219);
            this.inputAllowProvider1.SetMaxLength(this.txtWeight, 32767);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(105, 20);
            this.txtWeight.StyleController = this.layAll;
            this.txtWeight.TabIndex = 39;
            this.txtWeight.TabStop = false;
            // 
            // chkSendPaiSongMsg
            // 
            this.inputAllowProvider1.SetInputDataType(this.chkSendPaiSongMsg, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.chkSendPaiSongMsg.Location = new System.Drawing.Point(139, 245);
            this.inputAllowProvider1.SetMaxLength(this.chkSendPaiSongMsg, 32767);
            this.chkSendPaiSongMsg.Name = "chkSendPaiSongMsg";
            this.chkSendPaiSongMsg.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSendPaiSongMsg.Properties.Appearance.Options.UseFont = true;
            this.chkSendPaiSongMsg.Properties.Caption = "发派通知";
            this.chkSendPaiSongMsg.Size = new System.Drawing.Size(131, 19);
            this.chkSendPaiSongMsg.StyleController = this.layAll;
            this.chkSendPaiSongMsg.TabIndex = 64;
            // 
            // chkSendQianShouMsg
            // 
            this.inputAllowProvider1.SetInputDataType(this.chkSendQianShouMsg, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.chkSendQianShouMsg.Location = new System.Drawing.Point(274, 245);
            this.inputAllowProvider1.SetMaxLength(this.chkSendQianShouMsg, 32767);
            this.chkSendQianShouMsg.Name = "chkSendQianShouMsg";
            this.chkSendQianShouMsg.Properties.Caption = "发厅签收";
            this.chkSendQianShouMsg.Size = new System.Drawing.Size(126, 19);
            this.chkSendQianShouMsg.StyleController = this.layAll;
            this.chkSendQianShouMsg.TabIndex = 63;
            // 
            // chkLockReceive
            // 
            this.inputAllowProvider1.SetInputDataType(this.chkLockReceive, NORRAREL.Framework.Client.CoreManager.InputType.ASCII_支持数字字母常规字符中文);
            this.chkLockReceive.Location = new System.Drawing.Point(319, 394);
            this.inputAllowProvider1.SetMaxLength(this.chkLockReceive, 32767);
            this.InitializeEditors();
            this.InitializeEditorsAndGroups();
            this.InitializeLayoutItems();
            this.InitializeTabPages();
        }
    }
}
