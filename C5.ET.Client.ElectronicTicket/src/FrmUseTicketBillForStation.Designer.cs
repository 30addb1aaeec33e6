namespace C5.ET.Client.ElectronicTicket
{
    partial class FrmUseTicketBillForStation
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

        private void InitializeComponent()
        {
            this.ucUseTicektBillForStation1 = new C5.ET.Client.ElectronicTicket.UserControl.UcUseTicektBillForStation();
            this.SuspendLayout();
            // 
            // ucUseTicektBillForStation1
            // 
            this.ucUseTicektBillForStation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucUseTicektBillForStation1.FrmBase = null;
            this.ucUseTicektBillForStation1.Location = new System.Drawing.Point(0, 0);
            this.ucUseTicektBillForStation1.Name = "ucUseTicektBillForStation1";
            this.ucUseTicektBillForStation1.Size = new System.Drawing.Size(1103, 554);
            this.ucUseTicektBillForStation1.TabIndex = 0;
            // 
            // FrmUseTicketBillForStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 554);
            this.Controls.Add(this.ucUseTicektBillForStation1);
            this.Name = "FrmUseTicketBillForStation";
            this.Text = "抵用券使用账单（网点）";
            this.Load += new System.EventHandler(this.FrmUseTicketBillForStation_Load);
            this.ResumeLayout(false);
        }

        private C5.ET.Client.ElectronicTicket.UserControl.UcUseTicektBillForStation ucUseTicektBillForStation1;
    }
}
