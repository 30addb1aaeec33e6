#pragma warning disable 1591

namespace C5.Exp.Client.BillInput
{
    public partial class FrmInputBill
    {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeTabPages()
        {
            this.xtraTabControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.ImeMode = global::System.Windows.Forms.ImeMode.KatakanaHalf;
            this.xtraTabControl1.Location = new global::System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new global::System.Drawing.Size(1225, 646);
            this.xtraTabControl1.TabIndex = 9;
            this.xtraTabControl1.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage5,
            this.xtraTabPage2,
            this.xtraTabPage4});
            this.xtraTabControl1.TabStop = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.layAll);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new global::System.Drawing.Size(1219, 617);
            this.xtraTabPage1.Text = "散件单录入";
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.ucBillImport1);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new global::System.Drawing.Size(1227, 617);
            this.xtraTabPage5.Text = "散单批量导入";
            // 
            // ucBillImport1
            // 
            this.ucBillImport1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ucBillImport1.FrmBase = null;
            this.ucBillImport1.Location = new global::System.Drawing.Point(0, 0);
            this.ucBillImport1.Name = "ucBillImport1";
            this.ucBillImport1.Size = new global::System.Drawing.Size(1227, 617);
            this.ucBillImport1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.ucSelectServiceBill1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new global::System.Drawing.Size(1227, 617);
            this.xtraTabPage2.Text = "选取运单录入";
            // 
            // ucSelectServiceBill1
            // 
            this.ucSelectServiceBill1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ucSelectServiceBill1.FrmBase = null;
            this.ucSelectServiceBill1.Location = new global::System.Drawing.Point(0, 0);
            this.ucSelectServiceBill1.Name = "ucSelectServiceBill1";
            this.ucSelectServiceBill1.Size = new global::System.Drawing.Size(1227, 617);
            this.ucSelectServiceBill1.TabIndex = 0;
            this.ucSelectServiceBill1.DoUpdateLoadBill += new global::System.Action<WaybillInputInfo>(this.ucSelectServiceBill1_DoUpdateLoadBill);
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.ucInternationalInputBill1);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new global::System.Drawing.Size(1227, 617);
            this.xtraTabPage4.Text = "国际单录入";
            // 
            // ucInternationalInputBill1
            // 
            this.ucInternationalInputBill1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.ucInternationalInputBill1.FrmBase = null;
            this.ucInternationalInputBill1.Location = new global::System.Drawing.Point(0, 0);
            this.ucInternationalInputBill1.Name = "ucInternationalInputBill1";
            this.ucInternationalInputBill1.Size = new global::System.Drawing.Size(1227, 617);
            this.ucInternationalInputBill1.TabIndex = 0;
            // 
            // simpleLabelItem3
            // 
            this.simpleLabelItem3.AllowHotTrack = false;
            this.simpleLabelItem3.CustomizationFormText = "示例区样板路1号示范大厦2号楼";
            this.simpleLabelItem3.Location = new global::System.Drawing.Point(167, 23);
            this.simpleLabelItem3.Name = "simpleLabelItem3";
            this.simpleLabelItem3.Size = new global::System.Drawing.Size(114, 24);
            this.simpleLabelItem3.Text = "示例区样板路1号示范大厦2号楼";
            this.simpleLabelItem3.TextSize = new global::System.Drawing.Size(72, 14);
            // 
            // FrmInputBill
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(1225, 646);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "FrmInputBill";
            this.Text = "散件单录入";
            this.Load += new global::System.EventHandler(this.FrmInputBill_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkToPay.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layAll)).EndInit();
            this.layAll.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.check.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkSupportAmt.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtContentFour.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtContentThree.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtContentTwo.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtCountFour.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtCountThree.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtCountTwo.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtCountOne.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkSendPaiSongMsg.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkSendQianShouMsg.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkLockReceive.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendProv.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendStationCode.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendCustomerName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.rgPayType.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rgExpressType.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtServiceAmt.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtVolume.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkLockSend.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkCivilToPay.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtDesOrg.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtContentOne.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtReceiveCounty.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTotalAmt.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtReceiveAddress.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtTransportAmt.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtReceiveCustomerName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtWaybillNo.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtWidth.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtLong.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtReceiveCity.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtReceiveTel.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkCollection.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendAddress.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtReceiveName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.chkSendLanShouMsg.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendCounty.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtCollectionAmt.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendCustomerCode.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendCity.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtToPaymentAmt.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendTel.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtReceivePhone.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cbbExpressType.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.detTakeDate.Properties.CalendarTimeProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.detTakeDate.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtTakeUserName.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtSendPhone.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.atxtTakeUserCode.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtSupportAmt.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtRemark.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layItemLockReceive)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layGrpAll)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem109)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem64)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem65)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem61)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem62)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem63)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem69)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem66)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem67)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem68)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem70)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem71)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem72)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem73)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem74)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem60)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem59)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.simpleLabelItem3)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore 1591
