namespace C5.ET.Client.ElectronicTicket
{
    partial class FrmSendTicketForTest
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
            this.bgWorkerSendTicket = new System.ComponentModel.BackgroundWorker();
            this.ucSendTicket1 = new C5.ET.Client.ElectronicTicket.UserControl.UcSendTicket();
            this.SuspendLayout();
            // 
            // ucSendTicket1
            // 
            this.ucSendTicket1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSendTicket1.FrmBase = null;
            this.ucSendTicket1.Location = new System.Drawing.Point(0, 0);
            this.ucSendTicket1.Name = "ucSendTicket1";
            this.ucSendTicket1.Size = new System.Drawing.Size(1067, 530);
            this.ucSendTicket1.TabIndex = 0;
            // 
            // FrmSendTicketForTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 530);
            this.Controls.Add(this.ucSendTicket1);
            this.Name = "FrmSendTicketForTest";
            this.Text = "FrmSendTicketForTest";
            this.Load += new System.EventHandler(this.FrmSendTicketForTest_Load);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.BackgroundWorker bgWorkerSendTicket;
        private C5.ET.Client.ElectronicTicket.UserControl.UcSendTicket ucSendTicket1;
    }
}
