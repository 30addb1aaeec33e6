/*
 * Binds form controls to layout items, giving each item a pixel position and size and gathering
 * items into captioned groups, where item locations are relative to their group.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using C5.Exp.Service.Contract;
using NORRAREL.Framework.Client.BaseConfig;
using C5.CRM.Client.Service;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Utility;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using C5.Mdm.Service.Contract;
using DevExpress.XtraEditors;

namespace C5.Exp.Client.BillInput
{
    public partial class FrmInputBill : FrmBase
    {
         /// <summary>
         /// The top groups sit side by side: 697 + 221 = 918 and 918 + 153 = 1071, and 1071 + 153 =
         /// 1224 matches the width of emptySpaceItem1. A width change must therefore shift the
         /// following groups' locations.
         /// </summary>
         private void InitializeLayoutItems()
        {
            this.layoutControlItem46.Control = this.btnSave;
            this.layoutControlItem46.CustomizationFormText = "保存";
            this.layoutControlItem46.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 10);
            this.layoutControlItem46.Size = new System.Drawing.Size(106, 42);
            this.layoutControlItem46.Text = "保存";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem46.TextVisible = false;
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.lblTotalCount;
            this.layoutControlItem52.CustomizationFormText = "单票总合计";
            this.layoutControlItem52.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(214, 86);
            this.layoutControlItem52.Text = "单票总合计";
            this.layoutControlItem52.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem52.TextVisible = false;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.btnReset;
            this.layoutControlItem48.CustomizationFormText = "重置";
            this.layoutControlItem48.Location = new System.Drawing.Point(106, 0);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 10);
            this.layoutControlItem48.Size = new System.Drawing.Size(108, 42);
            this.layoutControlItem48.Text = "重置";
            this.layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem48.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 419);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1224, 177);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "标记";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem14,
            this.layoutControlItem3,
            this.layoutControlItem21,
            this.layoutControlItem32,
            this.simpleLabelItem1,
            this.simpleLabelItem2,
            this.layoutControlItem40});
            this.layoutControlGroup3.Location = new System.Drawing.Point(697, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(221, 121);
            this.layoutControlGroup3.Text = "标记";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.txtToPaymentAmt;
            this.layoutControlItem16.CustomizationFormText = "到付款";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(137, 24);
            this.layoutControlItem16.Text = "到付款";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.chkCollection;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(63, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(63, 23);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkCivilToPay;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(126, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(87, 23);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.txtCollectionAmt;
            this.layoutControlItem21.CustomizationFormText = "代收金额";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 3);
            this.layoutControlItem21.Size = new System.Drawing.Size(137, 25);
            this.layoutControlItem21.Text = "代收金额";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.chkToPay;
            this.layoutControlItem32.CustomizationFormText = "layoutControlItem32";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(63, 23);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.CustomizationFormText = "元";
            this.simpleLabelItem1.Location = new System.Drawing.Point(137, 47);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(76, 24);
            this.simpleLabelItem1.Text = "元";
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(72, 14);
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.AllowHotTrack = false;
            this.simpleLabelItem2.CustomizationFormText = "元";
            this.simpleLabelItem2.Location = new System.Drawing.Point(137, 71);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(76, 25);
            this.simpleLabelItem2.Text = "元";
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.txtContentOne;
            this.layoutControlItem40.CustomizationFormText = "内件一";
            this.layoutControlItem40.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem40.Size = new System.Drawing.Size(213, 24);
            this.layoutControlItem40.Text = "内件一";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.AppearanceGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup5.AppearanceGroup.ForeColor = System.Drawing.Color.Purple;
            this.layoutControlGroup5.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup5.AppearanceGroup.Options.UseForeColor = true;
            this.layoutControlGroup5.AppearanceItemCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlGroup5.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlGroup5.CustomizationFormText = "收件信息";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23,
            this.layoutControlItem27,
            this.layoutControlItem28,
            this.emptySpaceItem2,
            this.layoutControlItem47,
            this.layoutControlItem26,
            this.layoutControlItem63,
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.layoutControlItem58,
            this.layoutControlItem33,
            this.layoutControlItem49});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 270);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup5.Size = new System.Drawing.Size(697, 149);
            this.layoutControlGroup5.Text = "收件信息";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.layoutControlItem23.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem23.Control = this.atxtReceivePhone;
            this.layoutControlItem23.CustomizationFormText = "收件人电话";
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(289, 24);
            this.layoutControlItem23.Text = "收件人电话";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem27.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem27.Control = this.atxtReceiveName;
            this.layoutControlItem27.CustomizationFormText = "*收件人名称";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(289, 24);
            this.layoutControlItem27.Text = "*收件人名称";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.atxtReceiveCustomerName;
            this.layoutControlItem28.CustomizationFormText = "收件人单位名称";
            this.layoutControlItem28.Location = new System.Drawing.Point(289, 24);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem28.Text = "收件人单位名称";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(72, 14);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(437, 98);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(104, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.btnClearReceiveUserInfo;
            this.layoutControlItem47.CustomizationFormText = "layoutControlItem47";
            this.layoutControlItem47.Location = new System.Drawing.Point(541, 98);
            this.layoutControlItem47.MaxSize = new System.Drawing.Size(148, 26);
            this.layoutControlItem47.MinSize = new System.Drawing.Size(148, 26);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(148, 26);
            this.layoutControlItem47.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem47.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem47.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.layoutControlItem26.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem26.Control = this.atxtReceiveTel;
            this.layoutControlItem26.CustomizationFormText = "收件人手机";
            this.layoutControlItem26.Location = new System.Drawing.Point(289, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem26.Text = "收件人手机";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem63
            // 
            this.layoutControlItem63.Control = this.chkLockReceive;
            this.layoutControlItem63.CustomizationFormText = "layoutControlItem63";
            this.layoutControlItem63.Location = new System.Drawing.Point(310, 98);
            this.layoutControlItem63.Name = "layoutControlItem63";
            this.layoutControlItem63.Size = new System.Drawing.Size(127, 26);
            this.layoutControlItem63.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem63.TextVisible = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem29.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem29.Control = this.atxtReceiveCity;
            this.layoutControlItem29.CustomizationFormText = "收件人城市";
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(289, 24);
            this.layoutControlItem29.Text = "收件人城市";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.atxtReceiveCounty;
            this.layoutControlItem30.CustomizationFormText = "*收件区县";
            this.layoutControlItem30.Location = new System.Drawing.Point(289, 48);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem30.Text = "*收件区县";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem31.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem31.Control = this.atxtReceiveAddress;
            this.layoutControlItem31.CustomizationFormText = "*收件地址";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(541, 26);
            this.layoutControlItem31.Text = "*收件地址";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem58
            // 
            this.layoutControlItem58.Control = this.btnSearchDesCode;
            this.layoutControlItem58.CustomizationFormText = "layoutControlItem58";
            this.layoutControlItem58.Location = new System.Drawing.Point(541, 72);
            this.layoutControlItem58.MaxSize = new System.Drawing.Size(148, 26);
            this.layoutControlItem58.MinSize = new System.Drawing.Size(148, 26);
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(148, 26);
            this.layoutControlItem58.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem58.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem58.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.AppearanceItemCaption.ForeColor = System.Drawing.Color.Red;
            this.layoutControlItem33.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem33.Control = this.atxtDesOrg;
            this.layoutControlItem33.CustomizationFormText = "*目的网点";
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(280, 26);
            this.layoutControlItem33.Text = "*目的网点";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.btnSelectDesOrg;
            this.layoutControlItem49.CustomizationFormText = "layoutControlItem49";
            this.layoutControlItem49.Location = new System.Drawing.Point(280, 98);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem49.Text = "layoutControlItem49";
            this.layoutControlItem49.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem49.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "订单信息";
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem34,
            this.layoutControlItem35,
            this.layoutControlItem36,
            this.layoutControlItem41,
            this.layoutControlItem69,
            this.layoutControlItem55,
            this.layoutControlItem56,
            this.layoutControlItem66,
            this.layoutControlItem67,
            this.layoutControlItem68,
            this.layoutControlItem70,
            this.layoutControlItem71,
            this.layoutControlItem72,
            this.layoutControlItem73,
            this.layoutControlItem39,
            this.layoutControlItem43,
            this.layoutControlItem53});
            this.layoutControlGroup6.Location = new System.Drawing.Point(697, 121);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(527, 145);
            this.layoutControlGroup6.Text = "订单信息";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txtLong;
            this.layoutControlItem2.CustomizationFormText = "长(CM)";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(184, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(184, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "长(CM)";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.txtWidth;
            this.layoutControlItem34.CustomizationFormText = "宽(CM)";
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem34.MaxSize = new System.Drawing.Size(184, 24);
            this.layoutControlItem34.MinSize = new System.Drawing.Size(184, 24);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem34.Text = "宽(CM)";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.txtHeight;
            this.layoutControlItem35.CustomizationFormText = "高(CM)";
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem35.MaxSize = new System.Drawing.Size(184, 24);
            this.layoutControlItem35.MinSize = new System.Drawing.Size(184, 24);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(184, 24);
            this.layoutControlItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem35.Text = "高(CM)";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.txtVolume;
            this.layoutControlItem36.CustomizationFormText = "体积(CM³)";
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem36.MaxSize = new System.Drawing.Size(185, 24);
            this.layoutControlItem36.MinSize = new System.Drawing.Size(185, 24);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 2);
            this.layoutControlItem36.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem36.Text = "体积(CM³)";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.txtRemark;
            this.layoutControlItem41.CustomizationFormText = "运单备注";
            this.layoutControlItem41.Location = new System.Drawing.Point(207, 96);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 2, 2);
            this.layoutControlItem41.Size = new System.Drawing.Size(312, 24);
            this.layoutControlItem41.Text = "运单备注";
            this.layoutControlItem41.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem69
            // 
            this.layoutControlItem69.Control = this.txtWeight;
            this.layoutControlItem69.CustomizationFormText = "重量(kg)";
            this.layoutControlItem69.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem69.MaxSize = new System.Drawing.Size(185, 24);
            this.layoutControlItem69.MinSize = new System.Drawing.Size(185, 24);
            this.layoutControlItem69.Name = "layoutControlItem69";
            this.layoutControlItem69.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 3, 2, 2);
            this.layoutControlItem69.Size = new System.Drawing.Size(185, 24);
            this.layoutControlItem69.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem69.Text = "重量(kg)";
            this.layoutControlItem69.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Control = this.lblShowMsg2;
            this.layoutControlItem55.CustomizationFormText = "layoutControlItem55";
            this.layoutControlItem55.Location = new System.Drawing.Point(184, 0);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(23, 24);
            this.layoutControlItem55.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem55.TextVisible = false;
            // 
            // layoutControlItem56
            // 
            this.layoutControlItem56.Control = this.labelControl1;
            this.layoutControlItem56.CustomizationFormText = "layoutControlItem56";
            this.layoutControlItem56.Location = new System.Drawing.Point(184, 24);
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Size = new System.Drawing.Size(23, 24);
            this.layoutControlItem56.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem56.TextVisible = false;
            // 
            // layoutControlItem66
            // 
            this.layoutControlItem66.Control = this.labelControl2;
            this.layoutControlItem66.CustomizationFormText = "layoutControlItem66";
            this.layoutControlItem66.Location = new System.Drawing.Point(184, 48);
            this.layoutControlItem66.Name = "layoutControlItem66";
            this.layoutControlItem66.Size = new System.Drawing.Size(23, 24);
            this.layoutControlItem66.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem66.TextVisible = false;
            // 
            // layoutControlItem67
            // 
            this.layoutControlItem67.Control = this.labelControl3;
            this.layoutControlItem67.CustomizationFormText = "layoutControlItem67";
            this.layoutControlItem67.Location = new System.Drawing.Point(185, 72);
            this.layoutControlItem67.Name = "layoutControlItem67";
            this.layoutControlItem67.Size = new System.Drawing.Size(22, 24);
            this.layoutControlItem67.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem67.TextVisible = false;
            // 
            // layoutControlItem68
            // 
            this.layoutControlItem68.Control = this.labelControl4;
            this.layoutControlItem68.CustomizationFormText = "layoutControlItem68";
            this.layoutControlItem68.Location = new System.Drawing.Point(185, 96);
            this.layoutControlItem68.Name = "layoutControlItem68";
            this.layoutControlItem68.Size = new System.Drawing.Size(22, 24);
            this.layoutControlItem68.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem68.TextVisible = false;
            // 
            // layoutControlItem70
            // 
            this.layoutControlItem70.Control = this.txtCountOne;
            this.layoutControlItem70.CustomizationFormText = "件数一";
            this.layoutControlItem70.Location = new System.Drawing.Point(207, 0);
            this.layoutControlItem70.MaxSize = new System.Drawing.Size(312, 24);
            this.layoutControlItem70.MinSize = new System.Drawing.Size(312, 24);
            this.layoutControlItem70.Name = "layoutControlItem70";
            this.layoutControlItem70.Size = new System.Drawing.Size(312, 24);
            this.layoutControlItem70.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem70.Text = "件数一";
            this.layoutControlItem70.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem71
            // 
            this.layoutControlItem71.Control = this.txtCountTwo;
            this.layoutControlItem71.CustomizationFormText = "件数一";
            this.layoutControlItem71.Location = new System.Drawing.Point(356, 24);
            this.layoutControlItem71.MinSize = new System.Drawing.Size(129, 24);
            this.layoutControlItem71.Name = "layoutControlItem71";
            this.layoutControlItem71.Size = new System.Drawing.Size(163, 24);
            this.layoutControlItem71.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem71.Text = "件数一";
            this.layoutControlItem71.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem72
            // 
            this.layoutControlItem72.Control = this.txtCountThree;
            this.layoutControlItem72.CustomizationFormText = "件数一";
            this.layoutControlItem72.Location = new System.Drawing.Point(356, 48);
            this.layoutControlItem72.MaxSize = new System.Drawing.Size(163, 24);
            this.layoutControlItem72.MinSize = new System.Drawing.Size(163, 24);
            this.layoutControlItem72.Name = "layoutControlItem72";
            this.layoutControlItem72.Size = new System.Drawing.Size(163, 24);
            this.layoutControlItem72.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem72.Text = "件数一";
            this.layoutControlItem72.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem73
            // 
            this.layoutControlItem73.Control = this.txtCountFour;
            this.layoutControlItem73.CustomizationFormText = "件数一";
            this.layoutControlItem73.Location = new System.Drawing.Point(356, 72);
            this.layoutControlItem73.MaxSize = new System.Drawing.Size(163, 24);
            this.layoutControlItem73.MinSize = new System.Drawing.Size(163, 24);
            this.layoutControlItem73.Name = "layoutControlItem73";
            this.layoutControlItem73.Size = new System.Drawing.Size(163, 24);
            this.layoutControlItem73.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem73.Text = "件数一";
            this.layoutControlItem73.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.txtContentTwo;
            this.layoutControlItem39.CustomizationFormText = "内件二";
            this.layoutControlItem39.Location = new System.Drawing.Point(207, 24);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem39.Size = new System.Drawing.Size(149, 24);
            this.layoutControlItem39.Text = "内件二";
            this.layoutControlItem39.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.txtContentThree;
            this.layoutControlItem43.CustomizationFormText = "内件三";
            this.layoutControlItem43.Location = new System.Drawing.Point(207, 48);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem43.Size = new System.Drawing.Size(149, 24);
            this.layoutControlItem43.Text = "内件三";
            this.layoutControlItem43.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.txtContentFour;
            this.layoutControlItem53.CustomizationFormText = "内件四";
            this.layoutControlItem53.Location = new System.Drawing.Point(207, 72);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem53.Size = new System.Drawing.Size(149, 24);
            this.layoutControlItem53.Text = "内件四";
            this.layoutControlItem53.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.CustomizationFormText = "快递类型";
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlItem74,
            this.layoutControlItem6,
            this.layoutControlItem60});
            this.layoutControlGroup9.Location = new System.Drawing.Point(1071, 0);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup9.Size = new System.Drawing.Size(153, 121);
            this.layoutControlGroup9.Text = "快递类型";
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 47);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(145, 49);
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem74
            // 
            this.layoutControlItem74.Control = this.check;
            this.layoutControlItem74.CustomizationFormText = "layoutControlItem74";
            this.layoutControlItem74.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem74.Name = "layoutControlItem74";
            this.layoutControlItem74.Size = new System.Drawing.Size(145, 23);
            this.layoutControlItem74.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem74.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.txtServiceAmt;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(129, 24);
            this.layoutControlItem6.Text = "快递类型";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem60
            // 
            this.layoutControlItem60.Control = this.labelControl9;
            this.layoutControlItem60.CustomizationFormText = "layoutControlItem60";
            this.layoutControlItem60.Location = new System.Drawing.Point(129, 23);
            this.layoutControlItem60.Name = "layoutControlItem60";
            this.layoutControlItem60.Size = new System.Drawing.Size(16, 24);
            this.layoutControlItem60.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem60.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.CustomizationFormText = "标识号";
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem59,
            this.layoutControlItem37,
            this.emptySpaceItem4,
            this.emptySpaceItem6});
            this.layoutControlGroup8.Location = new System.Drawing.Point(918, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup8.Size = new System.Drawing.Size(153, 121);
            this.layoutControlGroup8.Text = "加固结算费";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtSupportAmt;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(129, 24);
            this.layoutControlItem5.Text = "加固费";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 14);
            // 
            // layoutControlItem59
            // 
            this.layoutControlItem59.Control = this.labelControl8;
            this.layoutControlItem59.CustomizationFormText = "layoutControlItem59";
            this.layoutControlItem59.Location = new System.Drawing.Point(129, 23);
            this.layoutControlItem59.Name = "layoutControlItem59";
            this.layoutControlItem59.Size = new System.Drawing.Size(16, 24);
            this.layoutControlItem59.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem59.TextVisible = false;
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.chkSupportAmt;
            this.layoutControlItem37.CustomizationFormText = "layoutControlItem37";
            this.layoutControlItem37.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(129, 23);
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(129, 0);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(16, 23);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 47);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(145, 49);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
        }
    }
}
