/*
 * A fixed-size, centred dialog with no control box that shows how a download is going: the
 * constructor fills the application and server labels from Config, then callers on any thread post
 * status text, set the progress maximum and step the bar by one per item. Each public setter
 * checks InvokeRequired on the progress bar and, off the UI thread, re-enters itself through
 * Invoke, so controls are only changed on the thread that owns them.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace C5.Framework.Client.Updater
{
    public class DownloadProgress : System.Windows.Forms.Form
    {
        /// <summary>
        /// Held across the increment and the label refresh in SetDownlaodValue so both use the same
        /// Value.
        /// </summary>
        object thisLock;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DownloadProgress()
        {
            thisLock = new object();
            InitializeComponent();
            this.labAppName.Text = "正在下载 " + Config.AppName;
            this.labServer.Text = "服务器 " + Config.DownloadUrl;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMessage(string message)
        {
            if (this.progressBarDownlaod.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread runs the call; that nested call
                // sees InvokeRequired false and takes the else branch.
                this.Invoke(new MethodInvoker(() => SetMessage(message)));
            }
            else
            {
                this.labSystem.Text = message;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDownlaodMax(int max)
        {
            if (this.progressBarDownlaod.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => SetDownlaodMax(max)));
            }
            else
            {
                // Set this before stepping: Value starts at 0 and each SetDownlaodValue adds 1,
                // and ProgressBar throws ArgumentOutOfRangeException once Value would pass
                // Maximum.
                this.progressBarDownlaod.Maximum = max;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDownlaodValue()
        {
            if (this.progressBarDownlaod.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { this.SetDownlaodValue(); }));
            }
            else
            {
                lock (thisLock)
                {
                    this.progressBarDownlaod.Value += 1;
                    // Overwrites any SetMessage text with a count, e.g. the fourth step with
                    // Maximum 10 shows "4 / 10".
                    this.labSystem.Text = this.progressBarDownlaod.Value + " / " + this.progressBarDownlaod.Maximum;
                }
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Child components are only released on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Label labelCurrentItem;
        private global::System.Windows.Forms.Panel panel1;
        private global::System.Windows.Forms.PictureBox pictureBox1;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.Panel panel2;
        private global::System.Windows.Forms.ProgressBar progressBarDownlaod;
        private global::System.Windows.Forms.Label labDownlo;
        private global::System.Windows.Forms.Label labServer;
        private global::System.Windows.Forms.Label labSystem;
        private global::System.Windows.Forms.Label labAppName;
        private global::System.Windows.Forms.Splitter splitter1;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DownloadProgress));
            this.labelCurrentItem = new global::System.Windows.Forms.Label();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.label3 = new global::System.Windows.Forms.Label();
            this.panel2 = new global::System.Windows.Forms.Panel();
            this.progressBarDownlaod = new global::System.Windows.Forms.ProgressBar();
            this.labDownlo = new global::System.Windows.Forms.Label();
            this.labServer = new global::System.Windows.Forms.Label();
            this.labAppName = new global::System.Windows.Forms.Label();
            this.labSystem = new global::System.Windows.Forms.Label();
            this.splitter1 = new global::System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCurrentItem
            // 
            this.labelCurrentItem.AutoSize = true;
            this.labelCurrentItem.Location = new global::System.Drawing.Point(84, 92);
            this.labelCurrentItem.Name = "labelCurrentItem";
            this.labelCurrentItem.Size = new global::System.Drawing.Size(0, 13);
            this.labelCurrentItem.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = global::System.Drawing.SystemColors.ButtonHighlight;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new global::System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(498, 68);
            this.panel1.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((global::System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new global::System.Drawing.Point(409, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(79, 60);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(33, 29);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(211, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "正在从服务器下载应用程序所需要的文件..";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new global::System.Drawing.Point(11, 9);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(59, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "下载应用";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.progressBarDownlaod);
            this.panel2.Controls.Add(this.labDownlo);
            this.panel2.Controls.Add(this.labServer);
            this.panel2.Controls.Add(this.labAppName);
            this.panel2.Controls.Add(this.labSystem);
            this.panel2.ForeColor = global::System.Drawing.SystemColors.ControlDark;
            this.panel2.Location = new global::System.Drawing.Point(-3, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new global::System.Drawing.Size(502, 145);
            this.panel2.TabIndex = 4;
            // 
            // progressBarDownlaod
            // 
            this.progressBarDownlaod.Location = new global::System.Drawing.Point(35, 66);
            this.progressBarDownlaod.Name = "progressBarDownlaod";
            this.progressBarDownlaod.Size = new global::System.Drawing.Size(438, 13);
            this.progressBarDownlaod.Step = 1;
            this.progressBarDownlaod.TabIndex = 4;
            // 
            // labDownlo
            // 
            this.labDownlo.AutoSize = true;
            this.labDownlo.ForeColor = global::System.Drawing.Color.Black;
            this.labDownlo.Location = new global::System.Drawing.Point(33, 46);
            this.labDownlo.Name = "labDownlo";
            this.labDownlo.Size = new global::System.Drawing.Size(58, 13);
            this.labDownlo.TabIndex = 2;
            this.labDownlo.Text = "已下载：";
            // 
            // labServer
            // 
            this.labServer.AutoSize = true;
            this.labServer.ForeColor = global::System.Drawing.Color.Black;
            this.labServer.Location = new global::System.Drawing.Point(186, 10);
            this.labServer.Name = "labServer";
            this.labServer.Size = new global::System.Drawing.Size(116, 13);
            this.labServer.TabIndex = 0;
            this.labServer.Text = "服务器：http://winup";
            // 
            // labAppName
            // 
            this.labAppName.AutoSize = true;
            this.labAppName.ForeColor = global::System.Drawing.Color.Black;
            this.labAppName.Location = new global::System.Drawing.Point(32, 10);
            this.labAppName.Name = "labAppName";
            this.labAppName.Size = new global::System.Drawing.Size(133, 13);
            this.labAppName.TabIndex = 0;
            this.labAppName.Text = "正在下载应用程序名称";
            // 
            // labSystem
            // 
            this.labSystem.AutoSize = true;
            this.labSystem.ForeColor = global::System.Drawing.Color.Black;
            this.labSystem.Location = new global::System.Drawing.Point(32, 94);
            this.labSystem.Name = "labSystem";
            this.labSystem.Size = new global::System.Drawing.Size(116, 13);
            this.labSystem.TabIndex = 0;
            this.labSystem.Text = "系统正在判断已下载..";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = global::System.Drawing.SystemColors.InactiveBorder;
            this.splitter1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new global::System.Drawing.Point(0, 68);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new global::System.Drawing.Size(498, 2);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // DownloadProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 218);
            this.ControlBox = false;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelCurrentItem);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadProgress";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在下载更新程序";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
