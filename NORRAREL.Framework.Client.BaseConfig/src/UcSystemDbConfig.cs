/*
 * A WinForms user control that edits the default database connection, either a SQL Server address,
 * port, catalog and credentials, or a pair of local SQLite files chosen by cbbDbType index 1. On
 * load it reads the saved default data source back into the fields, and the type combo drives
 * SetEnable to swap which fields and which of the two save buttons are visible. Saving, wired to
 * both btnSave and btnSaveSqlite, validates input, then prepares and probes the database through
 * CheckSqlServer, or through GetUnZip followed by CheckSqlite. It then writes data sources through
 * DbConfigs and records a DB mode pair in BaseSettings. The remaining helpers cover MySQL probing,
 * local-host detection, port checks and recursive folder deletion.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using Smart.Data;
using Smart.Data.DbConfig;
using Smart.Data.DbUtilities;
using MySql.Data.MySqlClient;
using System.Data.SQLite;

namespace NORRAREL.Framework.Client.BaseConfig
{
    /// <summary>
    /// UcSystemDbConfig
    /// </summary>
    public partial class UcSystemDbConfig : UserControl
    {
        /// <summary>
        /// UcSystemDbConfig
        /// </summary>
        public UcSystemDbConfig()
        {
            // Builds the controls and hooks every event handler, so it must run before any field
            // is read or written.
            InitializeComponent();
        }

        /// <summary>
        /// UcSystemDbConfig_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcSystemDbConfig_Load(object sender, EventArgs e)
        {
            // Any exception here, such as a missing default data source or a short connection
            // string, is swallowed and leaves the combo on index 1, the SQLite layout.
            try
            {
            // Keeps the designer from reading runtime configuration when the control is opened
            // there.
            if (!this.DesignMode)
            {
                // The expected layout is four ';'-separated segments in the order Data Source,
                // Initial Catalog, user id, Password. Each segment is read by position and has its
                // key text removed with a literal Replace. A string with fewer than four segments
                // throws below and ends in the catch.
                string[] vValue = Smart.Data.DbConfig.DbConfigs.GetDataSource(DbConstants.DATASOURCE_DEFAULT_NAME).ConnectionString.Split(';');
                DbProviderType vDbProviderType = Smart.Data.DbConfig.DbConfigs.GetDataSource(DbConstants.DATASOURCE_DEFAULT_NAME).DbProvider;
                if (vDbProviderType == DbProviderType.SqlServer)
                {
                    cbbDbType.SelectedIndex = 0;
                    if (vValue.Length > 0)
                    {
                        string[] vValue1 = vValue[0].Replace("Data Source=", "").Split(',');
                        txtAddress.Text = vValue1[0];
                        txtPort.Text = vValue1.Count() > 1 ? vValue1[1] : "1433";
                        // A stored catalog equal to Common.DbInstance310 is shown as
                        // Common.DbInstance311; any other name is shown as stored.
                        txtInstanceName.Text = vValue[1].Replace("Initial Catalog=", "") == Common.DbInstance310 ? Common.DbInstance311 : vValue[1].Replace("Initial Catalog=", "");
                        txtUserName.Text = vValue[2].Replace("user id=", "");
                        // Changing chkuser raises chkuser_CheckedChanged, which overwrites both
                        // the user name and password boxes. The stored password is written back
                        // just after this block, so that assignment has to stay after it.
                        if (vValue[2].Replace("user id=", "") == "appuser")
                        {
                            chkuser.Checked = true;
                        }
                        else
                        {
                            chkuser.Checked = false;
                        }
                        txtPassword.Text = vValue[3].Replace("Password=", "");
                        palusser.Visible = !string.IsNullOrEmpty(txtPassword.Text);
                    }
                    // Called explicitly because assigning SelectedIndex raises
                    // SelectedIndexChanged only when the index actually changes.
                    SetEnable(true);
                }
                else if (vDbProviderType == DbProviderType.SQLite)
                {
                    cbbDbType.SelectedIndex = 1;
                    SetEnable(false);
                }
                // The credential panel ends up hidden on every runtime load, whatever visibility
                // was set above; simpleButton1 toggles it.
                palusser.Hide();
            }
            }
            catch
            {
                // Falls back to the second item, which through SelectedIndexChanged shows the
                // SQLite layout.
                cbbDbType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// btnSave_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any exception goes to HandleUIException, and nothing after the failing step is
            // saved.
            try
            {
                #region Sqlserver

                // Shared by both branches to hold the result of the probe each branch runs.
                bool vResult = false;
                // Index 0 is the "SqlServer" item.
                if (cbbDbType.SelectedIndex == 0)
                {
                    string vAdress = txtAddress.Text.Trim();
                    string vUserName = txtUserName.Text.Trim();
                    string vPassword = txtPassword.Text.Trim();
                    string vInstanceName = txtInstanceName.Text.Trim();
                    string vPort = txtPort.Text.Trim();

                    // Fields are checked in screen order. The first empty one shows a notice,
                    // passes that editor along, and stops the save.
                    if (string.IsNullOrEmpty(vAdress))
                    {
                        CommonUI.ShowNoticeMessageBox("请输入数据库地址", txtAddress);
                        return;
                    }
                    if (string.IsNullOrEmpty(vUserName))
                    {
                        CommonUI.ShowNoticeMessageBox("请输入用户名", txtUserName);
                        return;
                    }
                    if (string.IsNullOrEmpty(vPassword))
                    {
                        CommonUI.ShowNoticeMessageBox("请输入用户密码", txtPassword);
                        return;
                    }
                    if (string.IsNullOrEmpty(vInstanceName))
                    {
                        CommonUI.ShowNoticeMessageBox("请输入数据库实例名", txtInstanceName);
                        return;
                    }
                    // A blank port reaching this point falls back to 1433, the same default that
                    // Load and textEdit1_Leave use.
                    if (string.IsNullOrEmpty(vPort))
                    {
                        vPort = "1433";
                    }

                    string Message = string.Empty;
                    // CheckSqlServer may create the catalog and a QuickTestDB database before it
                    // returns. Any message it fills in replaces the generic error text.
                    vResult = CheckSqlServer(vInstanceName, vPort, out Message);

                    if (!vResult)
                    {
                        CommonUI.ShowErrorMessageBox(!string.IsNullOrEmpty(Message) ? Message : "数据库连接失败请检查数据库服务或数据库配置参数。");
                        return;
                    }

                    DataSource vSource1 = new DataSource
                    {
                        DataSourceName = DbConstants.DATASOURCE_DEFAULT_NAME,
                        DbProvider = DbProviderType.SqlServer,
                        IsConnEncrypt = true,
                        ConnectionString = string.Format(
                            "Data Source={0};Initial Catalog={1};User id={2};Password={3}",
                            vAdress + ',' + vPort,
                            txtInstanceName.Text.TrimEnd(),
                            txtUserName.Text.TrimEnd(),
                            txtPassword.Text.TrimEnd()
                            ),
                        DbPath = "",
                        UsePool = true,
                        MaxPoolSize = 5000,
                        MinPoolSize = 1,
                        ConnectTimeout = 50000
                    };
                    // This compares against a separate data source named "DataSource". A catalog
                    // with the same name, compared case-insensitively, blocks the save. The check
                    // runs after CheckSqlServer, so any creation done there has already happened
                    // when this notice appears.
                    DataSource vSource = DbConfigs.GetDataSource("DataSource");
                    if (vSource != null)
                    {
                        string[] vValue = DbConfigs.GetDataSource("DataSource").ConnectionString.Split(';');
                        if (vValue.Length > 0)
                        {
                            // Reads segment 1 by position, the same way Load reads it.
                            string vInstanceName1 = vValue[1].Replace("Initial Catalog=", "");
                            if (!string.IsNullOrEmpty(vInstanceName1))
                            {
                                if (vInstanceName.ToLower().Equals(vInstanceName1.ToLower()))
                                {
                                    CommonUI.ShowNoticeMessageBox("系统检测到数据库实例名系统已存在，请修改为其他名称后再重新创建！", txtInstanceName);
                                    return;
                                }
                            }
                        }
                    }
                    // Reached only when the probe succeeded and no name clash was found.
                    DbConfigs.SaveDataSource(vSource1);
                    CommonUI.ShowNoticeMessageBox("数据库配置参数保存成功。");
                }

                #endregion

                #region Sqlite

                // GetUnZip runs first so that both database files are in place before CheckSqlite
                // opens them.
                if (cbbDbType.SelectedIndex == 1)
                {
                    GetUnZip();
                    // Message is not filled in this branch, so a failed open shows the fixed
                    // fallback text.
                    string Message = string.Empty;
                    vResult = CheckSqlite();
                    if (!vResult)
                    {
                        CommonUI.ShowErrorMessageBox(!string.IsNullOrEmpty(Message) ? Message : "本地sqlite数据库未找到，请联系IT部修改配置。");
                        return;
                    }

                    // The paths are relative to the process's current directory and must match the
                    // strings in CheckSqlite character for character; change them together.
                    DataSource vSource1 = new DataSource
                    {
                        DataSourceName = DbConstants.DATASOURCE_DEFAULT_NAME,
                        DbProvider = DbProviderType.SQLite,
                        IsConnEncrypt = true,
                        ConnectionString = @"Data Source=..\DatabaseScripts\1.customAppointmentDB.db; BusyTimeout=300000;FailIfMissing=False;Version=3;PRAGMA Journal_mode=Off;Foreign Keys=False",
                        DbPath = "",
                        UsePool = true,
                        MaxPoolSize = 5000,
                        MinPoolSize = 1,
                        ConnectTimeout = 50000
                    };

                    //20180725 快捷检件sqlite库
                    DataSource vSource2 = new DataSource
                    {
                        DataSourceName = @"快捷检件Sqlite",
                        DbProvider = DbProviderType.SQLite,
                        IsConnEncrypt = true,
                        ConnectionString = @"Data Source=..\DatabaseScripts\2.QuickTestDB.db; BusyTimeout=300000;FailIfMissing=False;Version=3;PRAGMA Journal_mode=Off;Foreign Keys=False",
                        DbPath = "",
                        UsePool = true,
                        MaxPoolSize = 5000,
                        MinPoolSize = 1,
                        ConnectTimeout = 50000
                    };

                    // Both sources are saved only after CheckSqlite has opened both files.
                    DbConfigs.SaveDataSource(vSource1);

                    DbConfigs.SaveDataSource(vSource2);

                    CommonUI.ShowNoticeMessageBox("数据库配置参数保存成功。");
                }

                #endregion

                // Index 1 writes "MQ" for both keys; any other index, including 0 and -1, writes
                // "Local" and "Remote". This runs only when neither branch returned early.
                string vDBMode = "Local";
                string vDBMode1 = "Remote";
                if (cbbDbType.SelectedIndex == 1)
                {
                    vDBMode = "MQ";
                    vDBMode1 = "MQ";
                }

                BaseSettings.Instance().SetValue(BaseConstants.BASE_DBMODE_LOCAL, vDBMode);
                BaseSettings.Instance().SetValue(BaseConstants.BASE_DBMODE_REMOTE, vDBMode1);
                // Persists both SetValue calls together.
                BaseSettings.Instance().Write();
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 解压
        /// </summary>
        private void GetUnZip()
        {
            // Any extraction or delete error is swallowed; CheckSqlite then decides whether the
            // save goes on.
            try
            {
                // An existing 1.customAppointmentDB.db is deleted before extraction, so each
                // SQLite save resets the local database to the archive's copy. Both branches
                // extract the same archive into the same folder.
                if (!File.Exists(@"..\DatabaseScripts\1.customAppointmentDB.db"))
                {
                    ZipHelper.UnZip(@"..\DatabaseScripts\物流大体积筛选软件本地数据库.zip", @"..\DatabaseScripts\");
                }
                else
                {
                    File.Delete(@"..\DatabaseScripts\1.customAppointmentDB.db");
                    ZipHelper.UnZip(@"..\DatabaseScripts\物流大体积筛选软件本地数据库.zip", @"..\DatabaseScripts\");
                }

                // The second step checks for and deletes QuickTestDB.rar, then extracts
                // QuickTestDB.zip into the same folder in either case.
                if (!File.Exists(@"..\DatabaseScripts\QuickTestDB.rar"))
                {
                    ZipHelper.UnZip(@"..\DatabaseScripts\QuickTestDB.zip", @"..\DatabaseScripts\");
                }
                else
                {
                    File.Delete(@"..\DatabaseScripts\QuickTestDB.rar");
                    ZipHelper.UnZip(@"..\DatabaseScripts\QuickTestDB.zip", @"..\DatabaseScripts\");
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateLocalDataBase_Click(object sender, EventArgs e)
        {
            // Only the credentials are checked here; the address and instance are not.
            if (string.IsNullOrEmpty(txtUserName.Text.Trim()))
            {
                CommonUI.ShowNoticeMessageBox("请输入用户名");
                return;
            }
            else if (string.IsNullOrEmpty(txtPassword.Text.Trim()))
            {
                CommonUI.ShowNoticeMessageBox("请输入用户密码");
                return;
            }

            // LoadFrom resolves this relative path against the current directory; a missing file
            // throws, and nothing here catches it.
            Assembly vAssembly = Assembly.LoadFrom("NORRAREL.Framework.Client.DataBaseManager.dll");
            // CreateInstance returns null when the type is not found, and the as cast yields null
            // when the object does not implement IDataBaseManager. Either case ends without a
            // message.
            IDataBaseManager vCreateManager = vAssembly.CreateInstance("NORRAREL.DataBaseManager.CreateManager") as IDataBaseManager;
            if (vCreateManager != null)
            {
                vCreateManager.CreateDataBase();
            }

        }

        /// <summary>
        /// 测试数据库连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Unlike the save path, the port is not read or checked here.
            string vAdress = txtAddress.Text.Trim();
            string vUserName = txtUserName.Text.Trim();
            string vPassword = txtPassword.Text.Trim();
            string vInstanceName = txtInstanceName.Text.Trim();

            if (string.IsNullOrEmpty(vAdress))
            {
                CommonUI.ShowNoticeMessageBox("请输入数据库地址");
                return;
            }
            else if (string.IsNullOrEmpty(vUserName))
            {
                CommonUI.ShowNoticeMessageBox("请输入用户名");
                return;
            }
            else if (string.IsNullOrEmpty(vPassword))
            {
                CommonUI.ShowNoticeMessageBox("请输入用户密码");
                return;
            }
            else if (string.IsNullOrEmpty(vInstanceName))
            {
                CommonUI.ShowNoticeMessageBox("请输入数据库实例名");
                return;
            }

            // Only index 1 leads to a probe, through CheckMySql; for index 0 the method ends after
            // validation.
            if (cbbDbType.SelectedIndex == 1)
            {
                CheckMySql();
            }
        }

        /// <summary>
        /// Sqlite
        /// </summary>
        /// <returns></returns>
        private bool CheckSqlite()
        {
            // Each file gets its own flag, and the method returns true only when both opened.
            bool vResult = false;
            bool vResult1 = false;
            // With FailIfMissing=False, System.Data.SQLite creates an absent file on Open, so this
            // mainly tests that each path can be opened.
            string ConnectionString = @"Data Source=..\DatabaseScripts\1.customAppointmentDB.db; BusyTimeout=300000;FailIfMissing=False;Version=3;PRAGMA Journal_mode=Off;Foreign Keys=False";
            string ConnectionString1 = @"Data Source=..\DatabaseScripts\2.QuickTestDB.db; BusyTimeout=300000;FailIfMissing=False;Version=3;PRAGMA Journal_mode=Off;Foreign Keys=False";
            SQLiteConnection vSQLiteConnection = new SQLiteConnection(ConnectionString);
            try
            {
                vSQLiteConnection.Open();
                vResult = true;
            }
            catch (Exception ex)
            {
                vResult = false;
            }
            finally
            {
                // A failed Open leaves the connection closed, so Close runs only after a
                // successful open.
                if (vSQLiteConnection.State == ConnectionState.Open)
                {
                    vSQLiteConnection.Close();
                }
            }

            SQLiteConnection vSQLiteConnection1 = new SQLiteConnection(ConnectionString1);
            try
            {
                vSQLiteConnection1.Open();
                vResult1 = true;
            }
            catch (Exception ex)
            {
                vResult1 = false;
            }
            finally
            {
                if (vSQLiteConnection1.State == ConnectionState.Open)
                {
                    vSQLiteConnection1.Close();
                }
            }

            if (vResult && vResult1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// MySql
        /// </summary>
        /// <returns></returns>
        private bool CheckMySql()
        {
            bool vResult = false;
            // Built from the same boxes: the address goes to server and the instance to database,
            // while the port box is not used.
            string vValues = "server={0};database={1};uid={2};pwd={3};Charset=utf8;";
            vValues = string.Format(vValues, txtAddress.Text.Trim(), txtInstanceName.Text.Trim(), txtUserName.Text.Trim(), txtPassword.Text.Trim());
            MySqlConnection vRedisConnection = new MySqlConnection(vValues);
            try
            {
                vRedisConnection.Open();
                vResult = true;
            }
            catch (Exception ex)
            {
                vResult = false;
            }
            finally
            {
                if (vRedisConnection.State == ConnectionState.Open)
                {
                    vRedisConnection.Close();
                }
            }
            return vResult;
        }

        /// <summary>
        /// 检查sqlserver
        /// </summary>
        /// <param name="dbInstance"></param>
        /// <param name="port"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool CheckSqlServer(string dbInstance, string port, out string message)
        {
            // Runs in two phases. The first checks for and may create the catalog through master;
            // the second runs a statement on the chosen catalog. Only the second phase decides the
            // return value.
            bool vResult = false;
            bool vResult1 = false;
            message = "";
            string vValues = "Data Source={0};Initial Catalog={1};User id={2};Password={3}";
            string vDataSource = txtAddress.Text.Trim() + ',' + port;
            vValues = string.Format(vValues, vDataSource,
               "master", txtUserName.Text.Trim(), txtPassword.Text.Trim());
            // Both statements pass the name as a parameter. The create statement builds dynamic
            // SQL with QUOTENAME, so the name goes in as a bracketed identifier.
            string vSqlQueryCreated = "SELECT COUNT(*) FROM master..sysdatabases WHERE NAME = @name";
            string vSqlCreated = "IF NOT EXISTS (select * from sys.databases where name=@name) BEGIN DECLARE @sql nvarchar(max) = N'CREATE DATABASE ' + QUOTENAME(@name); EXEC(@sql); END";
            SqlConnection vSqlConnection = new SqlConnection(vValues);
            try
            {
                vSqlConnection.Open();
                SqlCommand vSqlCommand = new SqlCommand(vSqlQueryCreated, vSqlConnection);
                vSqlCommand.Parameters.AddWithValue("@name", dbInstance);
                object vCountObj = vSqlCommand.ExecuteScalar();

                // A null scalar leaves -1, which falls into the else branch and counts as an
                // existing database.
                int vCount = -1;
                if (vCountObj != null)
                {
                    vCount = int.Parse(vCountObj.ToString());
                }
                // A count of 0 creates the catalog only when the address matches one of this
                // machine's addresses. Otherwise the message is set and vResult stays false.
                if (vCount == 0)
                {
                    if (IsLocalHost(txtAddress.Text.Trim()))
                    {
                        // Creates the folder on the machine running this client, before CREATE
                        // DATABASE; the statement itself does not refer to the folder.
                        if (!System.IO.Directory.Exists(@"C:\CollaborativeSort"))
                        {
                            System.IO.Directory.CreateDirectory(@"C:\CollaborativeSort");
                        }
                        SqlCommand vCommandCreated = new SqlCommand(vSqlCreated, vSqlConnection);
                        vCommandCreated.Parameters.AddWithValue("@name", dbInstance);
                        vCommandCreated.ExecuteNonQuery();
                        vResult = true;
                    }
                    else
                    {
                        message = "数据库本地不存在，无法自动创建，请先创建数据库后重试。";
                    }

                    if (vResult)
                    {
                        // The notice appears only after the create statement has run without
                        // error.
                        CommonUI.ShowNoticeMessageBox("系统检测到配置数据库实例不存在，已自动创建:" + System.Environment.NewLine + "数据库实例名:" + dbInstance);
                    }
                }
                else
                {
                    vResult = true;
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in phase one, whether on open, query or create, sets the same
                // generic message.
                message = "数据库连接失败，请检查数据库服务或数据库配置参数。";
                vResult = false;
            }
            finally
            {
                if (vSqlConnection.State == ConnectionState.Open)
                {
                    vSqlConnection.Close();
                }
            }

            // A phase-one failure skips phase two entirely.
            if (!vResult)
            {
                return false;
            }

            // Connecting to the chosen catalog here also proves it is reachable with the entered
            // credentials.
            string vValues1 = "Data Source={0};Initial Catalog={1};User id={2};Password={3}";
            vValues1 = string.Format(vValues1, vDataSource, txtInstanceName.Text.Trim(),
                txtUserName.Text.Trim(), txtPassword.Text.Trim());

            // The method returns true only when this CREATE DATABASE statement runs without error;
            // any exception sets the generic failure message.
            string vSqlCreated1 = "CREATE DATABASE [QuickTestDB] ";
            SqlConnection vSqlConnection1 = new SqlConnection(vValues1);
            try
            {
                vSqlConnection1.Open();
                SqlCommand vSqlCommand1 = new SqlCommand(vSqlCreated1, vSqlConnection1);
                vSqlCommand1.ExecuteNonQuery();
                vSqlCommand1.Dispose();
                vResult1 = true;
            }
            catch (Exception ex)
            {
                message = "数据库连接失败，请检查数据库服务或数据库配置参数。";
                vResult1 = false;
            }
            finally
            {
                if (vSqlConnection1.State == ConnectionState.Open)
                {
                    vSqlConnection1.Close();
                }
            }
            return vResult1;
        }

        /// <summary>
        /// chkuser_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkuser_CheckedChanged(object sender, EventArgs e)
        {
            // Checking fills in the fixed default account; unchecking restores "sa" and a blank
            // password. It fires only when the checked state actually changes.
            if (chkuser.Checked)
            {
                txtUserName.Text = "appuser";
                txtPassword.Text = "YOUR_DB_PASSWORD";
            }
            else
            {
                txtUserName.Text = "sa";
                txtPassword.Text = "";
            }
        }

        /// <summary>
        /// 是否是本机
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <returns></returns>
        private static bool IsLocalHost(string ipAddr)
        {
            // Stays false when no address matches or when the DNS lookup throws.
            bool result = false;
            try
            {
                // Collects the addresses registered for this machine's own host name.
                string name = Dns.GetHostName();
                IPHostEntry ipadrlist = Dns.GetHostEntry(name);

                foreach (IPAddress item in ipadrlist.AddressList)
                {
                    if (ipAddr.Contains(item.ToString()))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            { }
            return result;
        }

        /// <summary>
        /// CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkLock_CheckedChanged(object sender, EventArgs e)
        {
            // chkLock starts checked and disabled in the designer, so the instance box stays
            // disabled unless code changes chkLock.
            txtInstanceName.Enabled = !chkLock.Checked;
        }

        /// <summary>
        /// DeleteFolder
        /// </summary>
        /// <param name="dir"></param>
        public static void DeleteFolder(string dir)
        {
            // Empties dir but never deletes dir itself. GetFileSystemEntries throws if dir does
            // not exist.
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(d))
                {
                    FileInfo fi = new FileInfo(d);
                    // Attributes.ToString gives flag names such as "ReadOnly, Archive". ReadOnly
                    // is cleared because File.Delete refuses read-only files.
                    if (fi.Attributes.ToString().IndexOf("ReadOnly", StringComparison.Ordinal) != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(d);//直接删除文件 
                }
                else
                {
                    DirectoryInfo d1 = new DirectoryInfo(d);
                    // Recurses only when the subfolder holds files directly. Directory.Delete
                    // without the recursive flag requires the folder to be empty.
                    if (d1.GetFiles().Length != 0)
                    {
                        DeleteFolder(d1.FullName);////递归删除子文件夹
                    }
                    Directory.Delete(d);//删除已空文件夹                   
                }
            }
        }

        /// <summary>
        /// DeleteFolder1
        /// </summary>
        /// <param name="dir"></param>
        public static void DeleteFolder1(string dir)
        {
            // Same as DeleteFolder, except every subfolder is emptied through DeleteFolder before
            // it is deleted, whether or not it holds files directly.
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                if (File.Exists(d))
                {
                    FileInfo fi = new FileInfo(d);
                    if (fi.Attributes.ToString().IndexOf("ReadOnly", StringComparison.Ordinal) != -1)
                        fi.Attributes = FileAttributes.Normal;
                    File.Delete(d);//直接删除文件 
                }
                else
                {
                    DeleteFolder(d);////递归删除子文件夹
                    Directory.Delete(d);//删除已空文件夹
                }
            }
        }

        /// <summary>
        /// simpleButton1_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Toggles the credential panel that Load leaves hidden.
            if (palusser.Visible)
            {
                palusser.Hide();
            }
            else
            {
                palusser.Show();
            }
        }

        /// <summary>
        /// textEdit1_Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEdit1_Leave(object sender, EventArgs e)
        {
            // The sender cast lets this handler serve any TextEdit; in the designer only txtPort
            // is wired to it.
            DevExpress.XtraEditors.TextEdit vTextEdit = sender as DevExpress.XtraEditors.TextEdit;
            if (vTextEdit == null) return;

            int vValue = 0;
            // Example: "abc" or a blank box becomes "1433"; "70000" or "0" shows a notice and
            // keeps the text; "5432" is accepted silently.
            if (!int.TryParse(vTextEdit.Text.Trim(), out vValue))
            {
                vTextEdit.Text = "1433";
                return;
            }
            else
            {
                if (vValue <= 0 || vValue > 65535)
                {
                    CommonUI.ShowNoticeMessageBox("请输入正确的端口值！");
                    return;
                }
            }
        }

        /// <summary>
        /// cbbDbType_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbDbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 matches neither branch and leaves the layout unchanged.
            if (cbbDbType.SelectedIndex == 0)
            {
                SetEnable(true);
            }
            if (cbbDbType.SelectedIndex == 1)
            {
                SetEnable(false);
            }
        }

        /// <summary>
        /// SetEnable
        /// </summary>
        /// <param name="enable"></param>
        private void SetEnable(bool enable)
        {
            // true shows the SQL Server fields and btnSave in the bottom panel. false hides them
            // and shows the lbl notice and btnSaveSqlite in the top panel. The palusser panel's
            // own visibility is not changed here, only its children's.
            labelControl5.Visible = enable;
            txtAddress.Visible = enable;
            txtPort.Visible = enable;
            labelControl4.Visible = enable;
            txtInstanceName.Visible = enable;
            chkLock.Visible = enable;
            lblUserName.Visible = enable;
            txtUserName.Visible = enable;
            chkuser.Visible = enable;
            lblPassword.Visible = enable;
            txtPassword.Visible = enable;
            simpleButton1.Visible = enable;
            btnSaveSqlite.Visible = !enable;
            btnSave.Visible = enable;
            lbl.Visible = !enable;
        }
    }
}
