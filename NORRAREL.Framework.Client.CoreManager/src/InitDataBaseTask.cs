/*
 * Prepares a local SQLite database file and registers it as a data source. Do stores three paths
 * in static fields. It deletes the database when the archive is newer, extracts it when it is
 * missing, and test-opens it through CheckSqlite. CheckSqlite reads crmDb, so it must run after
 * those fields are set. An exception anywhere shows a notice and skips saving the data source.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dapper.Data;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class InitDataBaseTask : InitTaskBase
    {
        private static string crmDb;
        private static string crmZip;
        private static string dbZip;

        public override void Do()
        {
            try
            {
                OnMessage(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60492));
                OnMessage(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60492));
                Assembly asm = Assembly.GetExecutingAssembly();
                // Each path is the assembly location cut after the last match of a looked-up
                // delimiter, plus a file name. With no match, LastIndexOf gives -1, the cut length
                // becomes 0 and the path is the bare file name.
                crmDb = asm.Location.Substring(0,asm.Location.LastIndexOf(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58296), StringComparison.Ordinal) + 1) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60512);
                crmZip = asm.Location.Substring(0, asm.Location.LastIndexOf(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58296), StringComparison.Ordinal) + 1) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60538);
                dbZip = asm.Location.Substring(0, asm.Location.LastIndexOf(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(58296), StringComparison.Ordinal) + 1) + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60566);

                if (File.Exists(crmDb) && File.Exists(crmZip))
                {
                    FileInfo crmZipFile = new FileInfo(crmZip);
                    FileInfo crmDbFile = new FileInfo(crmDb);
                    // The database is deleted only if it was created more than five minutes before
                    // the archive. With the database at minute 0 and the archive at minute 6, 5 <
                    // 6, so it is deleted and extracted again below; an archive at minute 4 keeps
                    // it.
                    if (crmDbFile.CreationTime.AddMinutes(5)<crmZipFile.CreationTime)
                    {
                        crmDbFile.Delete();
                    }
                }
                if (!File.Exists(crmDb))
                {
                    ZipHelper.UnZip(crmZip, dbZip);
                }
                // A failed open only shows an error, and the data source below is still saved.
                if (!CheckSqlite())
                {
                    CommonUI.ShowErrorMessageBox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60574));
                }
                //重新设置crm的数据源
                DbConfigs.SaveDataSource(new DataSource()
                {
                    DataSourceName = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(59756),
                    DbProvider = DbProviderType.SQLite,
                    IsConnEncrypt = true,
                    ConnectionString = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60632) + crmDb + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60660), DbPath = "", UsePool = true, MaxPoolSize = 5000,
                    MinPoolSize = 1, ConnectTimeout = 50000
                });
            }
            catch (Exception)
            {
                CommonUI.ShowNoticeMessageBox(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60574));
            }
            
        }

        private static bool CheckSqlite()
        {
            bool canOpen = false;
            // Uses the same prefix and database path as the saved connection string, but a
            // different looked-up suffix.
            System.Data.SQLite.SQLiteConnection connection=new System.Data.SQLite.SQLiteConnection(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60632)+crmDb+btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(60724));
            try
            {
                // Any exception here yields false, and finally closes the connection only if it
                // reached the Open state.
                connection.Open();
                canOpen = true;
            }
            catch (Exception)
            {
                canOpen = false;
            }
            finally
            {
                if (connection.State == System.Data.ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            if (canOpen)
            {
                return true;
            }
            return false;
        }
    }

}
