/*
 * A WinForms user control for editing one stored database data source. On load it reads the saved
 * connection string by position (address and optional port, instance name, user name, password)
 * and fills the text boxes. On save it checks the fields and tests a live connection to SQL Server
 * or MySQL, chosen by the combo box index. It then writes the type and name settings, checks the
 * instance name against a second data source, and saves the new data source. A check box fills or
 * resets the credentials, and a second button shows or hides the credentials panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using NORRAREL.Framework.Client.BaseConfig;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.BaseConfig
{
    using System.Linq;
    using System.Data.SqlClient;

    /// <summary>
    /// Both load and save use positional parts of the connection string, so the order address,
    /// instance name, user name, password must stay the same on both sides.
    /// </summary>
    public class UcDatabaseConfig : UserControl
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl palip;
        private DevExpress.XtraEditors.LabelControl labCaption;
        private DevExpress.XtraEditors.LabelControl lblDbAddress;
        private DevExpress.XtraEditors.TextEdit txtAddress;
        private DevExpress.XtraEditors.LabelControl lblInstanceName;
        private DevExpress.XtraEditors.TextEdit txtInstanceName;
        /// <summary>
        /// Hidden and read-only, so its SelectedIndex is set only in code: 0 means SQL Server and 1
        /// means MySQL in every method that reads it.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbbDbType;
        private DevExpress.XtraEditors.LabelControl lblDbType;
        /// <summary>
        /// Holds the user name, password and preset check box; simpleButton1 toggles its
        /// visibility.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl palusser;
        private DevExpress.XtraEditors.CheckEdit chkuser;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.PanelControl palbtn;
        /// <summary>
        /// Toggles the credentials panel instead of saving or testing.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        /// <summary>
        /// Cleared or invalid text is handled when focus leaves the box, not on save.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPort;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UcDatabaseConfig()
        {
            // Left null on purpose, because the designer code creates no container.
            components = null;
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UcDatabaseConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs before the DesignMode check, so the credential boxes get their unchecked
                // defaults even in the designer, before any stored values replace them.
                this.chkuser_CheckedChanged(null, null);
                if (!DesignMode)
                {
                    // The same table key is used as DataSourceName in btnSave_Click, so this reads
                    // back what that method saved.
                    var ds = Smart.Data.DbConfig.DbConfigs.GetDataSource(Resources.StringTable.GetString(570));
                    if (ds != null)
                    {
                        // The parts are read by index in the same order btnSave_Click passes them
                        // to its format string.
                        var connectionParts = ds.ConnectionString.Split(';');
                        var dbtype = ds.DbProvider;
                        if (connectionParts.Length > 0)
                        {
                            // After the prefix is removed, the first part splits on commas. For
                            // example, "A,B" gives address A and port B; with no comma the port
                            // falls back to the default entry that txtPort also starts with.
                            string[] addr = connectionParts[0].Replace(Resources.StringTable.GetString(584), "").Split(',');
                            txtAddress.Text = addr[0];
                            txtPort.Text = addr.Count() > 1 ? addr[1] : Resources.StringTable.GetString(612);
                            txtInstanceName.Text =
                                connectionParts[1].Replace(Resources.StringTable.GetString(624), "");
                            txtUserName.Text =
                                connectionParts[2].Replace(Resources.StringTable.GetString(646), "");
                            txtPassword.Text =
                                connectionParts[3].Replace(
                                    Resources.StringTable.GetString(666),
                                    "");
                            palusser.Visible = !String.IsNullOrEmpty(txtPassword.Text);
                        }
                        // Maps the stored provider to the combo index; any other provider leaves
                        // the current selection unchanged.
                        if (dbtype == Smart.Data.DbUtilities.DbProviderType.SqlServer)
                        {
                            cbbDbType.SelectedIndex = 0;
                        }
                        else if (dbtype == Smart.Data.DbUtilities.DbProviderType.MySql)
                        {
                            cbbDbType.SelectedIndex = 1;
                        }
                        
                        if(String.IsNullOrEmpty(txtPassword.Text))
                            palusser.Show();
                        else
                            palusser.Hide();
                    }
                }
            }
            catch
            {
                // Any failure while reading the stored data source keeps whatever fields were
                // already filled and selects the SQL Server index.
                cbbDbType.SelectedIndex = 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string dbAddress = txtAddress.Text.Trim();
                string username = txtUserName.Text.Trim();
                string password = txtPassword.Text.Trim();
                string instanceName = txtInstanceName.Text.Trim();
                string port = txtPort.Text.Trim();
                // Stays false when the combo index is neither 0 nor 1, which then leads to the
                // connection error message.
                bool isDbConnSuccess = false;
                // Checks run in this order and stop at the first empty field, passing that editor
                // along with the notice. The port is not checked here.
                if (string.IsNullOrEmpty(dbAddress))
                {
                    CommonUI.ShowNoticeMessageBox(Resources.StringTable.GetString(688), txtAddress);
                    return;
                }
                if (string.IsNullOrEmpty(username))
                {
                    CommonUI.ShowNoticeMessageBox(Resources.StringTable.GetString(726), txtUserName);
                    return;
                }
                if (string.IsNullOrEmpty(password))
                {
                    CommonUI.ShowNoticeMessageBox(Resources.StringTable.GetString(742), txtPassword);
                    return;
                }
                if (string.IsNullOrEmpty(instanceName))
                {
                    CommonUI.ShowNoticeMessageBox(Resources.StringTable.GetString(756), txtInstanceName);
                    return;
                }
                // The test uses the same index-to-provider mapping as the load handler and the
                // DbProvider choice below.
                if (cbbDbType.SelectedIndex == 0)
                {
                    isDbConnSuccess = CheckSqlServer();
                }
                else if (cbbDbType.SelectedIndex == 1)
                {
                    isDbConnSuccess = CheckMySql();
                }
                if (!isDbConnSuccess)
                {
                    CommonUI.ShowErrorMessageBox(Resources.StringTable.GetString(788));
                    return;
                }
                // Index 0 keeps these defaults; index 1 uses the same table entry for both values,
                // which is also the second combo item.
                string _dbtype = Resources.StringTable.GetString(834);
                string _dbname = Resources.StringTable.GetString(856);
                if (cbbDbType.SelectedIndex == 1)
                {
                    _dbtype = Resources.StringTable.GetString(884);
                    _dbname = Resources.StringTable.GetString(884);
                }
                // The settings are written before the instance-name check below, so a later early
                // return still leaves them saved.
                BaseSettings.Instance().SetValue(Resources.StringTable.GetString(898), _dbtype);
                BaseSettings.Instance().SetValue(Resources.StringTable.GetString(938), _dbname);
                BaseSettings.Instance().Write();
                // The server part is the address, a separator and the port, the same way
                // CheckSqlServer builds it. The instance name, user and password are only
                // end-trimmed here, while the test used fully trimmed values.
                var ds = new Smart.Data.DbConfig.DataSource
                {
                    DataSourceName = Resources.StringTable.GetString(570),
                    DbProvider = cbbDbType.SelectedIndex == 1 ? Smart.Data.DbUtilities.DbProviderType.MySql : Smart.Data.DbUtilities.DbProviderType.SqlServer,
                    IsConnEncrypt = true,
                    ConnectionString = string.Format(
                        Resources.StringTable.GetString(994),
                        txtAddress.Text.Trim() + Resources.StringTable.GetString(1132) + port,
                        txtInstanceName.Text.TrimEnd(),
                        txtUserName.Text.TrimEnd(),
                        txtPassword.Text.TrimEnd()),
                    DbPath = "",
                    UsePool = true,
                    MaxPoolSize = 50,
                    MinPoolSize = 1,
                    ConnectTimeout = 50000,
                };
                // Loads a second, differently keyed data source only to compare its instance name
                // with the entered one.
                var ds1 = Smart.Data.DbConfig.DbConfigs.GetDataSource(Resources.StringTable.GetString(1138));
                if (ds1 != null)
                {
                    var connectionParts = ds1.ConnectionString.Split(';');
                    if (connectionParts.Length > 0)
                    {
                        // Uses the same prefix the load handler strips from the instance-name
                        // part.
                        var serverName = connectionParts[1].Replace(Resources.StringTable.GetString(624), "");
                        if (!string.IsNullOrEmpty(serverName))
                        {
                            // The comparison ignores case through ToLower. For example, "Db1" and
                            // "DB1" match, so the save is stopped before SaveDataSource runs.
                            if (instanceName.ToLower().Equals(serverName.ToLower()))
                            {
                                CommonUI.ShowNoticeMessageBox(Resources.StringTable.GetString(1156), txtInstanceName);
                                return;
                            }
                        }
                    }
                }
                Smart.Data.DbConfig.DbConfigs.SaveDataSource(ds);
                // Called right after the new data source is saved, so the Dapper DbSettings
                // instance drops its pending changes.
                Dapper.Data.DbSettings.Instance.DiscardChanges();
                CommonUI.ShowNoticeMessageBox(Resources.StringTable.GetString(1208));
                // Setting DialogResult on a form shown with ShowDialog closes it. A control hosted
                // without a parent form just stays open.
                if (ParentForm != null)
                {
                    ParentForm.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, settings or saving is passed to the shared UI
                // handler instead of reaching the caller.
                CommonUI.HandleUIException(ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnTest_Click(object sender, EventArgs e)
        {
            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckMySql()
        {
            bool isDbConnSuccess = false;

            #region 为了不影响视觉使用平常的方式硬编码在下面的连接数据库代码。以后如果有变动需要数据库连接验证可必须补充相应的项目名称与版本 

            string connectionString =
                Resources.StringTable.GetString(1250);
            #endregion

            // Fills placeholders {0} to {3} with address, instance name, user and password; the
            // port box is not passed to this template.
            connectionString = string.Format(connectionString, txtAddress.Text.Trim(),
                txtInstanceName.Text.Trim(), txtUserName.Text.Trim(), txtPassword.Text.Trim());    

            var connection = new MySqlConnection(connectionString);   //建立连接，里面括号的内容上面已经添加  

            // Success means only that Open returned; any exception counts as failure, and the
            // finally block closes an open connection.
            try
            {
                connection.Open();
                isDbConnSuccess = true;
            }
            catch (Exception)
            {
                isDbConnSuccess = false;
            }
            finally
            {
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return isDbConnSuccess;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckSqlServer()
        {
            bool isDbConnSuccess = false;

            // Joins address and port with the same table separator that btnSave_Click uses for the
            // saved connection string.
            string servername = txtAddress.Text.Trim() + Resources.StringTable.GetString(1132) + txtPort.Text.Trim();

            #region 为了不影响视觉使用平常的方式硬编码在下面的连接数据库代码。以后如果有变动需要数据库连接验证可必须补充相应的项目名称与版本 

            string connectionString =
                Resources.StringTable.GetString(1428);

            string commandstring = 
                Resources.StringTable.GetString(1596);
            #endregion

            // The template takes the combined server name, then instance name, user and password,
            // all fully trimmed.
            connectionString = string.Format(connectionString, servername,
                txtInstanceName.Text.Trim(), txtUserName.Text.Trim(), txtPassword.Text.Trim());

            SqlConnection myConnection = new SqlConnection(connectionString);
            try
            {
                myConnection.Open();
                // A connection that opens but fails this command still returns false, since the
                // exception skips the success flag.
                SqlCommand myCommand = new SqlCommand(commandstring, myConnection);

                myCommand.ExecuteNonQuery();
                myCommand.Dispose();    
                isDbConnSuccess = true;
            }
            catch (Exception)
            {
                isDbConnSuccess = false;
            }
            finally
            {
                // Closes only when Open succeeded, so a failed Open needs no cleanup here.
                if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
            }
            return isDbConnSuccess;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chkuser_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, both boxes are filled from the table. When unchecked, the user name
            // goes back to the designer default and the password is cleared.
            if (chkuser.Checked)
            {
                txtUserName.Text = Resources.StringTable.GetString(2278);
                txtPassword.Text = Resources.StringTable.GetString(2300);
            }
            else
            {
                txtUserName.Text = Resources.StringTable.GetString(2330);
                txtPassword.Text = "";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (palusser.Visible)
                palusser.Hide();
            else
                palusser.Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPort_Leave(object sender, EventArgs e)
        {
            // Reads the sender rather than txtPort, so any TextEdit wired to this handler is
            // checked the same way.
            var port = sender as DevExpress.XtraEditors.TextEdit;
            if(port == null)
                return ;
            int portNumber;
            // Non-numeric text such as "abc" is replaced with the default port entry. Numeric text
            // outside 1 to 65535, such as "70000", only shows a notice and keeps the text.
            if (!int.TryParse(port.Text.Trim(), out portNumber))
            {
                port.Text = Resources.StringTable.GetString(612);
            }
            else
            {
                if (portNumber <= 0 || portNumber > 65535)
                {
                    CommonUI.ShowNoticeMessageBox(Resources.StringTable.GetString(2338));
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Frees the container's components only on an explicit dispose, then lets the base
            // class free the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three top-to-bottom panels: address, port, instance name and the hidden type
        /// combo; then credentials; then the buttons. cbbDbType and lblDbType sit at the same spot
        /// as the address row but are hidden, and the save button, credential check box and port
        /// box are wired to the handlers above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.palip = new DevExpress.XtraEditors.PanelControl();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.labCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblDbAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblInstanceName = new DevExpress.XtraEditors.LabelControl();
            this.txtInstanceName = new DevExpress.XtraEditors.TextEdit();
            this.cbbDbType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDbType = new DevExpress.XtraEditors.LabelControl();
            this.palusser = new DevExpress.XtraEditors.PanelControl();
            this.chkuser = new DevExpress.XtraEditors.CheckEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.palbtn = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.palip)).BeginInit();
            this.palip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstanceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palusser)).BeginInit();
            this.palusser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkuser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palbtn)).BeginInit();
            this.palbtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // palip
            // 
            this.palip.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palip.Controls.Add(this.txtPort);
            this.palip.Controls.Add(this.labCaption);
            this.palip.Controls.Add(this.lblDbAddress);
            this.palip.Controls.Add(this.txtAddress);
            this.palip.Controls.Add(this.lblInstanceName);
            this.palip.Controls.Add(this.txtInstanceName);
            this.palip.Controls.Add(this.cbbDbType);
            this.palip.Controls.Add(this.lblDbType);
            this.palip.Dock = System.Windows.Forms.DockStyle.Top;
            this.palip.Location = new System.Drawing.Point(0, 0);
            this.palip.Name = Resources.StringTable.GetString(2358);
            this.palip.Size = new System.Drawing.Size(483, 125);
            this.palip.TabIndex = 0;
            // 
            // txtPort
            // 
            this.txtPort.EditValue = Resources.StringTable.GetString(612);
            this.txtPort.Location = new System.Drawing.Point(338, 61);
            this.txtPort.Name = Resources.StringTable.GetString(2372);
            this.txtPort.Size = new System.Drawing.Size(61, 20);
            this.txtPort.TabIndex = 49;
            this.txtPort.Leave += new System.EventHandler(this.txtPort_Leave);
            // 
            // labCaption
            // 
            this.labCaption.Appearance.Font = new System.Drawing.Font(Resources.StringTable.GetString(2390), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labCaption.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labCaption.Location = new System.Drawing.Point(136, 18);
            this.labCaption.Name = Resources.StringTable.GetString(2402);
            this.labCaption.Size = new System.Drawing.Size(224, 22);
            this.labCaption.TabIndex = 48;
            this.labCaption.Text = Resources.StringTable.GetString(2426);
            // 
            // lblDbAddress
            // 
            this.lblDbAddress.Location = new System.Drawing.Point(46, 62);
            this.lblDbAddress.Name = Resources.StringTable.GetString(2458);
            this.lblDbAddress.Size = new System.Drawing.Size(84, 14);
            this.lblDbAddress.TabIndex = 42;
            this.lblDbAddress.Text = Resources.StringTable.GetString(2486);
            // 
            // txtAddress
            // 
            this.txtAddress.EditValue = Resources.StringTable.GetString(2504);
            this.txtAddress.Location = new System.Drawing.Point(155, 61);
            this.txtAddress.Name = Resources.StringTable.GetString(2526);
            this.txtAddress.Size = new System.Drawing.Size(174, 20);
            this.txtAddress.TabIndex = 41;
            // 
            // lblInstanceName
            // 
            this.lblInstanceName.Location = new System.Drawing.Point(82, 98);
            this.lblInstanceName.Name = Resources.StringTable.GetString(2550);
            this.lblInstanceName.Size = new System.Drawing.Size(48, 14);
            this.lblInstanceName.TabIndex = 39;
            this.lblInstanceName.Text = Resources.StringTable.GetString(2584);
            // 
            // txtInstanceName
            // 
            this.txtInstanceName.EditValue = Resources.StringTable.GetString(570);
            this.txtInstanceName.Location = new System.Drawing.Point(155, 97);
            this.txtInstanceName.Name = Resources.StringTable.GetString(2596);
            this.txtInstanceName.Size = new System.Drawing.Size(174, 20);
            this.txtInstanceName.TabIndex = 45;
            // 
            // cbbDbType
            // 
            this.cbbDbType.EditValue = Resources.StringTable.GetString(2630);
            this.cbbDbType.Location = new System.Drawing.Point(155, 61);
            this.cbbDbType.Name = Resources.StringTable.GetString(2660);
            this.cbbDbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbDbType.Properties.Items.AddRange(new object[] {
            Resources.StringTable.GetString(2630),
            Resources.StringTable.GetString(884)});
            this.cbbDbType.Properties.ReadOnly = true;
            this.cbbDbType.Size = new System.Drawing.Size(244, 20);
            this.cbbDbType.TabIndex = 40;
            this.cbbDbType.Visible = false;
            // 
            // lblDbType
            // 
            this.lblDbType.Location = new System.Drawing.Point(70, 62);
            this.lblDbType.Name = Resources.StringTable.GetString(2682);
            this.lblDbType.Size = new System.Drawing.Size(60, 14);
            this.lblDbType.TabIndex = 36;
            this.lblDbType.Text = Resources.StringTable.GetString(2704);
            this.lblDbType.Visible = false;
            // 
            // palusser
            // 
            this.palusser.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palusser.Controls.Add(this.chkuser);
            this.palusser.Controls.Add(this.lblPassword);
            this.palusser.Controls.Add(this.txtPassword);
            this.palusser.Controls.Add(this.lblUserName);
            this.palusser.Controls.Add(this.txtUserName);
            this.palusser.Dock = System.Windows.Forms.DockStyle.Top;
            this.palusser.Location = new System.Drawing.Point(0, 125);
            this.palusser.Name = Resources.StringTable.GetString(2718);
            this.palusser.Size = new System.Drawing.Size(483, 78);
            this.palusser.TabIndex = 1;
            // 
            // chkuser
            // 
            this.chkuser.Location = new System.Drawing.Point(324, 9);
            this.chkuser.Name = Resources.StringTable.GetString(2738);
            this.chkuser.Properties.Caption = Resources.StringTable.GetString(2756);
            this.chkuser.Size = new System.Drawing.Size(106, 19);
            this.chkuser.TabIndex = 54;
            this.chkuser.CheckedChanged += new System.EventHandler(this.chkuser_CheckedChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(106, 46);
            this.lblPassword.Name = Resources.StringTable.GetString(2768);
            this.lblPassword.Size = new System.Drawing.Size(24, 14);
            this.lblPassword.TabIndex = 51;
            this.lblPassword.Text = Resources.StringTable.GetString(2794);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(155, 45);
            this.txtPassword.Name = Resources.StringTable.GetString(2802);
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(244, 20);
            this.txtPassword.TabIndex = 53;
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new System.Drawing.Point(94, 10);
            this.lblUserName.Name = Resources.StringTable.GetString(2828);
            this.lblUserName.Size = new System.Drawing.Size(36, 14);
            this.lblUserName.TabIndex = 50;
            this.lblUserName.Text = Resources.StringTable.GetString(2854);
            // 
            // txtUserName
            // 
            this.txtUserName.EditValue = Resources.StringTable.GetString(2330);
            this.txtUserName.Location = new System.Drawing.Point(155, 9);
            this.txtUserName.Name = Resources.StringTable.GetString(2864);
            this.txtUserName.Size = new System.Drawing.Size(147, 20);
            this.txtUserName.TabIndex = 52;
            // 
            // palbtn
            // 
            this.palbtn.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palbtn.Controls.Add(this.simpleButton1);
            this.palbtn.Controls.Add(this.btnSave);
            this.palbtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palbtn.Location = new System.Drawing.Point(0, 203);
            this.palbtn.Name = Resources.StringTable.GetString(2890);
            this.palbtn.Size = new System.Drawing.Size(483, 144);
            this.palbtn.TabIndex = 2;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(290, 9);
            this.simpleButton1.MaximumSize = new System.Drawing.Size(75, 25);
            this.simpleButton1.MinimumSize = new System.Drawing.Size(75, 25);
            this.simpleButton1.Name = Resources.StringTable.GetString(2906);
            this.simpleButton1.Size = new System.Drawing.Size(75, 25);
            this.simpleButton1.TabIndex = 52;
            this.simpleButton1.Text = Resources.StringTable.GetString(2936);
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(150, 9);
            this.btnSave.MaximumSize = new System.Drawing.Size(75, 25);
            this.btnSave.MinimumSize = new System.Drawing.Size(75, 25);
            this.btnSave.Name = Resources.StringTable.GetString(2948);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 50;
            this.btnSave.Text = Resources.StringTable.GetString(2966);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UcDatabaseConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.palbtn);
            this.Controls.Add(this.palusser);
            this.Controls.Add(this.palip);
            this.Font = new System.Drawing.Font(Resources.StringTable.GetString(40), 9F);
            this.Name = Resources.StringTable.GetString(2980);
            this.Size = new System.Drawing.Size(483, 347);
            this.Load += new System.EventHandler(this.UcDatabaseConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.palip)).EndInit();
            this.palip.ResumeLayout(false);
            this.palip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInstanceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palusser)).EndInit();
            this.palusser.ResumeLayout(false);
            this.palusser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkuser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palbtn)).EndInit();
            this.palbtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
