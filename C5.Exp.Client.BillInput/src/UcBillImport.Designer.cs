namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 散单批量导入：上方按钮与图例，中间导入的表格，下方错误列表
    /// </summary>
    public partial class UcBillImport
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btn_ImportExecl = new DevExpress.XtraEditors.SimpleButton();
            this.btn_Save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_exportExecl = new DevExpress.XtraEditors.SimpleButton();
            this.btnForeignExport = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lbl_ErrorList = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ErrorList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btn_ImportExecl);
            this.groupControl1.Controls.Add(this.btn_Save);
            this.groupControl1.Controls.Add(this.btn_exportExecl);
            this.groupControl1.Controls.Add(this.btnForeignExport);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1227, 80);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "散单批量导入";
            // 
            // btn_ImportExecl
            // 
            this.btn_ImportExecl.Location = new System.Drawing.Point(10, 28);
            this.btn_ImportExecl.Name = "btn_ImportExecl";
            this.btn_ImportExecl.Size = new System.Drawing.Size(100, 24);
            this.btn_ImportExecl.TabIndex = 0;
            this.btn_ImportExecl.Text = "导入Excel";
            this.btn_ImportExecl.Click += new System.EventHandler(this.btn_ImportExecl_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(120, 28);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(100, 24);
            this.btn_Save.TabIndex = 1;
            this.btn_Save.Text = "保存";
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_exportExecl
            // 
            this.btn_exportExecl.Location = new System.Drawing.Point(230, 28);
            this.btn_exportExecl.Name = "btn_exportExecl";
            this.btn_exportExecl.Size = new System.Drawing.Size(120, 24);
            this.btn_exportExecl.TabIndex = 2;
            this.btn_exportExecl.Text = "导出国内模板";
            this.btn_exportExecl.Click += new System.EventHandler(this.btn_exportExecl_Click);
            // 
            // btnForeignExport
            // 
            this.btnForeignExport.Location = new System.Drawing.Point(360, 28);
            this.btnForeignExport.Name = "btnForeignExport";
            this.btnForeignExport.Size = new System.Drawing.Size(120, 24);
            this.btnForeignExport.TabIndex = 3;
            this.btnForeignExport.Text = "导出国际模板";
            this.btnForeignExport.Click += new System.EventHandler(this.btnForeignExport_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(500, 24);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "红色";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(540, 24);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "表示校验未通过的行";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Green;
            this.labelControl3.Location = new System.Drawing.Point(500, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "绿色";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(540, 42);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Text = "表示待保存的行";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(500, 60);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Text = "提示：";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(540, 60);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Text = "双击下方错误信息可定位到对应的行";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 80);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1227, 417);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView1_RowStyle);
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridView1_CustomDrawRowIndicator);
            // 
            // lbl_ErrorList
            // 
            this.lbl_ErrorList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_ErrorList.Location = new System.Drawing.Point(0, 497);
            this.lbl_ErrorList.Name = "lbl_ErrorList";
            this.lbl_ErrorList.Size = new System.Drawing.Size(1227, 120);
            this.lbl_ErrorList.TabIndex = 2;
            this.lbl_ErrorList.DoubleClick += new System.EventHandler(this.lbl_ErrorList_DoubleClick);
            // 
            // UcBillImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.lbl_ErrorList);
            this.Controls.Add(this.groupControl1);
            this.Name = "UcBillImport";
            this.Size = new System.Drawing.Size(1227, 617);
            this.Load += new System.EventHandler(this.UcBillImport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbl_ErrorList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
