/*
 * Static helpers for the desktop client: host addresses, reflection-based string trimming, GUID
 * checks, Unix-time conversion, list batching, the SQLite password and registry access. Address
 * lookup branches on CheckIsWebApp; outside a web host, GetClientIP simply returns GetServerIp,
 * the first IPv4 address of the local machine. SetDbPwd and ChgDbConnWithPwd act only on a
 * SqlSugar client whose SQLite connection string names AppConst.SubSystemDB, and SetDbPwd falls
 * back to ChgDbConnWithPwd when changing the password in place fails. The simpler registry helpers
 * close the caller's root before returning, while the RegistryView variants build their own hive
 * handle through GetHiveHandle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Web;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using SqlSugar;
using System.Data.SQLite;
using System.Data;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 工具包
    /// </summary>
    public class UtilTool
    {
        /// <summary>
        /// 获取客户端IP地址
        /// </summary>
        /// <returns></returns>
        public static string GetClientIP()
        {
            // Stays empty when any step below throws, so callers get an empty string rather than
            // an exception.
            var strIp = string.Empty;

            try
            {
                // Outside a web host there is no request to read, so the machine's own IPv4
                // address from GetServerIp is returned instead.
                if (!CheckIsWebApp())
                {
                    strIp = GetServerIp();

                    return strIp;
                }
                var request = HttpContext.Current.Request;
                if (request.ServerVariables["HTTP_VIA"] != null)
                {
                    strIp = request.ServerVariables["HTTP_X_FORWARDED_FOR"].Split(',')[0];
                }
                else
                {
                    strIp = request.ServerVariables["REMOTE_ADDR"];
                }

                string realip = HttpContext.Current.Request.UserHostAddress;

                // The IPv6 loopback from a local request is replaced by the address ASP.NET
                // reports, compared case-insensitively.
                if (string.Compare("::1", strIp, true) == 0)
                {
                    strIp = realip;
                }

                if (string.Compare(strIp, realip, true) != 0)
                {
                    strIp = string.Format("{0}/{1}", strIp, realip);
                }
            }
            catch
            {
                strIp = string.Empty;
            }

            return strIp;

        }

        /// <summary>
        /// 获取服务器IP
        /// </summary>
        /// <returns></returns>
        public static string GetServerIp()
        {
            var strIp = string.Empty;

            try
            {
                // An empty host name makes Dns.GetHostAddresses resolve the local machine, and the
                // first IPv4 address in the returned order is used. With no IPv4 address, First
                // throws and the catch turns that into an empty string.
                strIp =
                    Dns.GetHostAddresses(string.Empty).Where(
                        x => x.IsIPv6LinkLocal == false && x.AddressFamily == AddressFamily.InterNetwork).First().
                        ToString();
            }

            catch
            {
                strIp = string.Empty;
            }

            return strIp;
        }

        /// <summary>
        /// 清除空格
        /// </summary>
        /// <param name="ent"></param>
        public static void ClearBlank<T>(T ent) where T : class
        {
            if (ent == null)
            {
                return;
            }
            // Reads every public property of the runtime type rather than of T, so an object
            // passed as its base type still has its own string properties trimmed.
            var proper = ent.GetType().GetProperties();

            foreach (var pro in proper)
            {
                if (pro.PropertyType != typeof(string))
                {
                    continue;
                }
                string str = (pro.GetValue(ent, null)) as string;
                // Null and empty strings are left untouched; any other string is trimmed and
                // written back, so each public string property holding a value must be writable or
                // SetValue throws.
                if (string.IsNullOrEmpty(str))
                {
                    continue;
                }
                str = str.Trim();
                pro.SetValue(ent, str, null);
            }
        }

        /// <summary>
        /// 是否是GUID类型
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool IsGuid(object input)
        {
            bool isGuid = false;
            // Null is never a GUID; any other input is tested through its ToString, so both a Guid
            // value and a GUID-formatted string return true.
            if (input == null)
            {
                return isGuid;

            }

            Guid grequestId = Guid.Empty;
            isGuid = Guid.TryParse(input.ToString(), out grequestId);

            return isGuid;
        }

        /// <summary>
        /// Unix纪元起始时间
        /// </summary>
        static DateTime dtLocal = new System.DateTime(1970, 1, 1);

        /// <summary>
        /// 日期转换成Unix时间戳
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static long GetUnixTime(DateTime dt)
        {
            // The epoch is first converted to local clock time, so dt is read as local time and
            // the result is whole seconds since the epoch, with the fraction dropped by the long
            // cast; in a UTC+8 zone, 08:01:30 local on the epoch day gives 90.
            DateTime dtNow = TimeZone.CurrentTimeZone.ToLocalTime(dtLocal);
            TimeSpan toNow = dt.Subtract(dtNow);
            return (long)toNow.TotalSeconds;
        }

        /// <summary>
        /// Unix时间戳转换成日期
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public static DateTime ConvertUnixTime(long timeStamp)
        {
            // Inverse of GetUnixTime: the seconds are added to the epoch expressed in local clock
            // time, so 90 in a UTC+8 zone gives 08:01:30 on the epoch day.
            DateTime dtNow = TimeZone.CurrentTimeZone.ToLocalTime(dtLocal);
            dtNow = dtNow.AddSeconds(timeStamp);
            return dtNow;
        }

        /// <summary>
        /// 对数量进行分组，返回分组字典
        /// </summary>
        /// <param name="recordCnt">指定的数量</param>
        /// <param name="listToDo"></param>
        /// <returns></returns>
        public static Dictionary<int, List<T>> GetGroupDict<T>(int recordCnt, List<T> listToDo)
        {
            // Splits listToDo into consecutive batches of recordCnt items keyed 0, 1, 2 and so on,
            // with the last batch holding the remainder. With recordCnt 3 and 7 items the keys are
            // 0 to [a,b,c], 1 to [d,e,f] and 2 to [g]; with 6 items the sixth item closes batch 1
            // in the first branch, so no empty batch is added.
            var groupDict = new Dictionary<int, List<T>>();
            var list = new List<T>();
            int index = 0;

            // An empty list returns an empty dictionary. When recordCnt is 0 or negative, the
            // count check never matches, so every item lands in batch 0 when the last element is
            // reached.
            for (int i = 0; i < listToDo.Count; i++)
            {
                var item = listToDo[i];
                list.Add(item);

                if (list.Count == recordCnt)
                {
                    groupDict.Add(index, list);
                    index++;
                    list = new List<T>();
                }
                else if (i == listToDo.Count - 1)
                {
                    groupDict.Add(index, list);
                    index++;
                }
            }

            return groupDict;
        }

        /// <summary>
        /// 设置数据库密码
        /// </summary>
        /// <param name="client">sugarclient</param>
        public static void SetDbPwd(SqlSugarClient client)
        {
            // Returns quietly unless the client has an Ado layer whose connection is an
            // SQLiteConnection.
            if (client == null)
                return;

            if (client.Ado == null)
                return;

            SQLiteConnection conn = client.Ado.Connection as SQLiteConnection;
            if (conn == null)
                return;

            // Because of the null-conditional, this returns only when the connection string exists
            // and lacks AppConst.SubSystemDB; a null connection string gets past the check.
            if (!conn.ConnectionString?.Contains(AppConst.SubSystemDB) == true)
            {
                return;
            }

            var pwd = AppConst.DBPwd;
            // No password set: the file is left unencrypted.
            if (string.IsNullOrEmpty(pwd))
                return;
            try
            {
                // Sets the password in place with ChangePassword on a connection opened with the
                // current connection string.
                conn.Open();
                conn.ChangePassword(pwd);
            }
            catch (Exception ex)
            {
                // If opening or changing fails, the connection is closed and ChgDbConnWithPwd
                // retries by putting the password into the connection string. Only a failure there
                // is logged and rethrown; the first exception goes only to the console.
                Console.WriteLine(ex);
                try
                {
                    if (conn.State != ConnectionState.Closed)
                    {
                        conn.Close();
                    }
                    ChgDbConnWithPwd(client);
                }
                catch (Exception exc)
                {
                    Logger.Write("SQLite设置密码(ChgDbConnWithPwd)发生异常：" + exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// 设置数据库密码
        /// </summary>
        /// <param name="client">sugarclient</param>
        public static void ChgDbConnWithPwd(SqlSugarClient client)
        {
            // Same guards as SetDbPwd: only an SQLite connection whose string names
            // AppConst.SubSystemDB, or has no string, is touched.
            if (client == null)
                return;

            if (client.Ado == null)
                return;

            SQLiteConnection conn = client.Ado.Connection as SQLiteConnection;
            if (conn == null)
                return;

            if (!conn.ConnectionString?.Contains(AppConst.SubSystemDB) == true)
            {
                return;
            }

            var pwd = AppConst.DBPwd;
            // The original string is kept so it can be restored if connecting with the password
            // fails.
            var connStr = conn.ConnectionString ?? string.Empty;

            try
            {
                // Appends the Password entry with a leading semicolon only when the string does
                // not already end in one, so "Data Source=x.db;" gains just "Password=...;". For
                // an empty string, LastIndexOf gives -1, which equals Length - 1, so no semicolon
                // is prefixed.
                if (connStr.LastIndexOf(";") == connStr.Length - 1)
                {
                    conn.ConnectionString = connStr + string.Format("Password={0};", pwd);
                }
                else
                {
                    conn.ConnectionString = connStr + string.Format(";Password={0};", pwd);
                }
                // Running SELECT 1 through SqlSugar makes the connection actually open with the
                // new string; any failure there moves control to the catch.
                string select = "SELECT 1";
                IDataReader reader = client.Ado.GetDataReader(select);
                if (reader != null && reader.FieldCount > 0 && reader.Read())
                {
                    Console.WriteLine(reader.GetInt32(0));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);

                //重新赋值connectionstring
                conn.Close();
                // The connection goes back to its original string and is reopened, and
                // ChangePassword then sets the password on that connection; a failure here is
                // logged and rethrown.
                conn.ConnectionString = connStr;
                conn.Open();

                try
                {
                    conn.ChangePassword(pwd);
                }
                catch (Exception exc)
                {
                    Logger.Write("SQLite设置密码(ChgDbConnWithPwd)发生异常：" + exc);
                    throw;
                }
            }


        }

        /// <summary>
        /// The result starts as success and is switched to failure, with code -1 and the exception
        /// text, on any exception, so callers read the result instead of catching.
        /// </summary>
        private static ExecuteResult<string> InnerSetPwd(string strConn, string oldPwd, string pwd)
        {
            ExecuteResult<string> result = ExecuteResult<string>.CreateSuccessResult("");
            try
            {
                // SetPassword comes before Open so the connection opens with oldPwd, SELECT 1
                // confirms the database can be read with it, and only then does ChangePassword
                // switch it to pwd.
                using (System.Data.SQLite.SQLiteConnection sqlConn = new System.Data.SQLite.SQLiteConnection(strConn))
                {
                    //空，为未设置密码
                    sqlConn.SetPassword(oldPwd);
                    sqlConn.Open();

                    string select = "SELECT 1";
                    System.Data.SQLite.SQLiteCommand sqliteCmd = sqlConn.CreateCommand();
                    sqliteCmd.CommandText = select;
                    System.Data.SQLite.SQLiteDataReader reader = sqliteCmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                    if (reader.Read())
                    {
                        Console.WriteLine(reader.GetInt32(0));
                    }


                    sqlConn.ChangePassword(pwd);

                    sqlConn.Close();

                    sqlConn.Dispose();
                }
            }
            catch (Exception ex)
            {
                string strMsg = string.Format("设置密码发生异常:{0}", ex);
                result.SetFail(strMsg, -1, null);
            }
            return result;
        }

        /// <summary>
        /// 获取注册表中数据
        /// 例：GetRegistryData(Microsoft.Win32.Registry.CurrentUser,"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Desktop","WallPaper")
        /// </summary>
        /// <param name="root">注册表</param>
        /// <param name="subkey">子表</param>
        /// <param name="name">键</param>
        /// <returns>如果false,请检查你的参数是否正确</returns>
        public static string GetRegistryData(RegistryKey root, string subkey, string name)
        {
            // Returns an empty string when the subkey does not open and null when the subkey
            // exists but the value is absent; the root passed in is closed either way.
            var ret = "";
            RegistryKey mySubKey = root.OpenSubKey(subkey);
            if (mySubKey != null)
                ret = mySubKey.GetValue(name)?.ToString();
            root.Close();
            return ret;
        }

        /// <summary>
        /// 往注册表中写入数据
        /// 例：SetRegistryData(Microsoft.Win32.Registry.CurrentUser,"SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Desktop","WallPaper",@"C:\WINDOWS\Web\Wallpaper\Clouds.jpg")
        /// </summary>
        /// <param name="root">注册表</param>
        /// <param name="subkey">子表</param>
        /// <param name="name">键</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public static void SetRegistryData(RegistryKey root, string subkey, string name, string value)
        {
            // CreateSubKey creates any missing part of the path and opens it writable; SetValue
            // with a string stores a string value, replacing any existing value of that name, and
            // then root is closed.
            root.CreateSubKey(subkey).SetValue(name, value);
            root.Close();
        }

        /// <summary>
        /// 删除注册表信息
        /// </summary>
        /// <param name="root"></param>
        /// <param name="subkey"></param>
        /// <param name="name"></param>
        public static void DeleteRegistry(RegistryKey root, string subkey, string name)
        {
            // The subkey is opened writable because DeleteValue needs write access; a missing
            // subkey returns before root is closed.
            RegistryKey mySubKey = root.OpenSubKey(subkey, true);
            if (mySubKey == null)
                return;
            // Deletes only when IsRegistryExist finds the value; passing false to DeleteValue also
            // keeps a missing value from throwing.
            if (IsRegistryExist(root, subkey, name))
            {
                mySubKey.DeleteValue(name, false);
            }
            root.Close();
        }

        /// <summary>
        /// 判断子健项和子健值是否存在
        /// </summary>
        /// <param name="root"></param>
        /// <param name="subkey"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool IsRegistryExist(RegistryKey root, string subkey, string name)
        {
            // A value counts as present when GetValue returns non-null; root is closed on both the
            // missing-key path and the found path. The subkey is opened read-only, as reading needs
            // no write access.
            bool _exit = false;
            RegistryKey mySubKey = root.OpenSubKey(subkey);
            if (mySubKey == null)
            {
                root.Close();
                return _exit;
            }
            if (mySubKey.GetValue(name) != null)
                _exit = true;
            root.Close();

            return _exit;
        }

        /// <summary>
        /// 判断该注册表是否存在
        /// </summary>
        /// <param name="root">注册表</param>
        /// <param name="itemName">子项名称</param>
        /// <returns></returns>
        public static bool IsRegeditItemExist(RegistryKey root, string itemName)
        {
            // Walks a backslash path one segment per call: every segment except the last is opened
            // as a subkey, and the last is matched against value names, not subkey names. For
            // "A\B\Name" it opens A, recurses with "B\Name", opens B, then looks for a value
            // called Name. A null itemName is treated as empty, which matches only a default value
            // that has been set.
            itemName = itemName ?? "";
            if (itemName.IndexOf("\\") < 0)
            {
                foreach (string skName in root.GetValueNames())
                {
                    if (skName == itemName)
                        return true;
                }
                return false;
            }
            else
            {
                //分割出第一个key 和剩余key
                var keys = itemName.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // A missing intermediate key leaves regkey null, so the item does not exist.
                // RemoveEmptyEntries makes doubled backslashes harmless.
                var regkey = root.OpenSubKey(keys[0]);
                if (regkey == null)
                    return false;
                var leaveKey = "";
                // Rejoins the remaining segments with backslashes, so [A, B, Name] leaves "B\Name"
                // for the next call.
                for (var i = 1; i < keys.Length; i++)
                {
                    leaveKey += keys[i];
                    if (i != keys.Length - 1)
                    {
                        leaveKey += "\\";
                    }
                }
                // The subkey opened here is closed once the rest of the path is checked.
                using (regkey)
                    return IsRegeditItemExist(regkey, leaveKey);
            }

        }
        /// <summary>
        /// 判断该键名是否存在
        /// </summary>
        /// <returns></returns>
        public static bool IsRegeditKeyExist(RegistryKey root, string regKeyName)
        {
            // Compares against root's value names, not its subkey names, using case-sensitive
            // string equality.
            foreach (string skName in root.GetValueNames())
            {
                if (skName == regKeyName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取注册表的值
        /// </summary>
        /// <param name="hive"> RegistryHive枚举项中的一个，</param>
        /// <param name="keyName">除去根项（以HK开始）的注册表项的名称，  </param>
        /// <param name="valueName">要查询的注册表字值项的名称，null或为空字符则返回（默认）值</param>
        /// <param name="view">注册表项要使用的替换视图，32位用RegistryView32，64位用RegistryView64，系统默认为RegistryView.Default</param>
        /// <returns>返回的object对象转换成string对象 若为null则对象为空</returns>
        public static object GetValueWithRegView(RegistryHive hive, string keyName, string valueName, RegistryView view)
        {
            // Wraps the hive handle from GetHiveHandle in the requested view, opens keyName under
            // it, wraps that subkey's handle again with the same view and reads valueName. A
            // missing keyName makes OpenSubKey return null, and the Handle access then throws; a
            // missing value returns null.
            return RegistryKey.FromHandle(
                RegistryKey.FromHandle(new SafeRegistryHandle((IntPtr)GetHiveHandle(hive), true), view).OpenSubKey(keyName).Handle, view).
                GetValue(valueName);
        }

        /// <summary>
        /// 设置注册表的值
        /// </summary>
        /// <param name="hive">RegistryHive枚举项中的一个， </param>
        /// <param name="keyName">除去根项（以HK开始）的注册表项的名称， </param>
        /// <param name="valueName">要查询的注册表字值项的名称，null或为空字符则返回（默认）值</param>
        /// <param name="value">新注册表值 </param>
        /// <param name="kind">注册表数据的类型，RegistryValueKind枚举中的一个值  </param>
        /// <param name="view">注册表项要使用的替换视图，32位用RegistryView32，64位用RegistryView64，系统默认为RegistryView.Default</param>
        public static void SetValueWithRegView(RegistryHive hive, string keyName, string valueName, object value, RegistryValueKind kind, RegistryView view)
        {
            // Same handle chain as GetValueWithRegView, but the subkey is opened writable and the
            // value is stored as the given kind; the key must already exist because OpenSubKey
            // does not create it.
            RegistryKey.FromHandle(RegistryKey.FromHandle(new SafeRegistryHandle((IntPtr)GetHiveHandle(hive), true), view).
                    OpenSubKey(keyName, true).Handle, view).SetValue(valueName, value, kind);
        }

        /// <summary>
        /// 获取 RegistryHive枚举项的句柄
        /// </summary>
        /// <param name="hive">RegistryHive枚举项中的一个，</param>
        /// <returns>返回 hive对应的句柄</returns>
        private static IntPtr GetHiveHandle(RegistryHive hive)
        {
            // Each local holds the handle value for the hive its name gives, and the switch picks
            // the one matching hive; an unlisted hive leaves IntPtr.Zero.
            IntPtr ptr = IntPtr.Zero;
            IntPtr HKEY_CLASSES_ROOT = new IntPtr(-2147483648);
            IntPtr HKEY_CURRENT_USER = new IntPtr(-2147483647);
            IntPtr HKEY_LOCAL_MACHINE = new IntPtr(-2147483646);
            IntPtr HKEY_USERS = new IntPtr(-2147483645);
            IntPtr HKEY_PERFORMANCE_DATA = new IntPtr(-2147483644);
            IntPtr HKEY_CURRENT_CONFIG = new IntPtr(-2147483643);
            IntPtr HKEY_DYN_DATA = new IntPtr(-2147483642);

            switch (hive)
            {
                case RegistryHive.ClassesRoot:
                    ptr = HKEY_CLASSES_ROOT;
                    break;
                case RegistryHive.CurrentUser:
                    ptr = HKEY_CURRENT_USER;
                    break;
                case RegistryHive.LocalMachine:
                    ptr = HKEY_LOCAL_MACHINE;
                    break;
                case RegistryHive.Users:
                    ptr = HKEY_USERS;
                    break;
                case RegistryHive.PerformanceData:
                    ptr = HKEY_PERFORMANCE_DATA;
                    break;
                case RegistryHive.CurrentConfig:
                    ptr = HKEY_CURRENT_CONFIG;
                    break;
                case RegistryHive.DynData:
                    ptr = HKEY_DYN_DATA;
                    break;
            }

            return ptr;
        }

        /// <summary>
        /// 检查是否是WEB应用程序
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsWebApp()
        {
            bool bWebApp = false;

            // The current process name is lowercased and checked against these hosting process
            // names; if none matches, a live HttpContext still marks the code as running in a web
            // app.
            HashSet<string> webServers = new HashSet<string>()
            {
                "w3wp",
                "aspnet_wp",
                "webdev.webserver",
            };

            try
            {
                string processName = Process.GetCurrentProcess().ProcessName.ToLower();

                if (webServers.Contains(processName))
                {
                    bWebApp = true;
                }
                else if (HttpContext.Current != null)
                {
                    bWebApp = true;
                }
            }
            catch
            {
                // Any failure reading the process or the context is treated as not being a web
                // app.
                bWebApp = false;
            }

            return bWebApp;
        }
    }
}
