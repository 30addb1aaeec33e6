namespace NORRAREL.Framework.Client.IM
{
    partial class Group_Form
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
            this.lcUser = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.lcUser)).BeginInit();
            this.SuspendLayout();
            // 
            // lcUser
            // 
            this.lcUser.Appearance.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lcUser.Appearance.Options.UseFont = true;
            this.lcUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcUser.ItemHeight = 22;
            this.lcUser.Items.AddRange(new object[] {
            "",
            "",
            ""});
            this.lcUser.Location = new System.Drawing.Point(0, 0);
            this.lcUser.Name = "lcUser";
            this.lcUser.Size = new System.Drawing.Size(154, 229);
            this.lcUser.TabIndex = 155;
            this.lcUser.Click += new System.EventHandler(this.lcUser_Click);
            this.lcUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lcUser_KeyDown);
            // 
            // Group_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(154, 229);
            this.Controls.Add(this.lcUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Group_Form";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Group_Form";
            this.Load += new System.EventHandler(this.Group_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lcUser)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ListBoxControl lcUser;
    }
}
