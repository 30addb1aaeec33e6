/*
 * Reads and writes Windows INI files through the kernel32 private profile functions. Both read
 * methods first call ExistINIFile, which throws NotImplementedException when the file is missing,
 * so a missing file reaches callers as an exception rather than a null result. Writes skip that
 * check. ReadKeys splits a section's key names out of the raw byte buffer from the ANSI function,
 * and IniReadValue reads a single value into a fixed-size buffer.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace C5.Exp.Client.BillInput
{
    public class PrivateProFile
    {
        #region INI文件操作

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileStringA(string segName, string keyName, string sDefault, byte[] buffer, int iLen, string fileName);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// 检查INI文件是否已经存在，否则抛出NotImplementedException异常
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool ExistINIFile(string path)
        {
            if (File.Exists(path))
            {
                return true;
            }
            else
            {
                throw new NotImplementedException("文件不存在" + path);
            }
        }
        ///   <summary>   
        ///   写入INI文件   
        ///   </summary>   
        ///   <param   name="Section">项目名称(如   [TypeName]   )</param>   
        ///   <param   name="Key">键</param>   
        ///   <param   name="Value">值</param>   
        public static void IniWriteValue(string Section, string Key, string Value, string Path)
        {
            // WritePrivateProfileString creates the file if it is absent. A null Key removes the
            // whole section, and a null Value removes the key.
            WritePrivateProfileString(Section, Key, Value, Path);
        }

        /// <summary>
        /// 读取key键列表
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static ArrayList ReadKeys(string sectionName, string path)
        {
            if (ExistINIFile(path))
            {
                //获取节点下key
                byte[] buffer = new byte[1024 * 5];
                // A null key name makes the function return every key name in the section, each
                // ended by a zero byte. The 5120-byte buffer is passed with size 5119, and the
                // returned count leaves out the final terminator.
                int bufLen = PrivateProFile.GetPrivateProfileStringA(sectionName, null, "", buffer, buffer.GetUpperBound(0), path);
                ArrayList keyList = new ArrayList();
                //对前面的读键值函数执行后的返回结果进行处理
                if (bufLen > 0)
                {
                    int i, j = 0;
                    j = 0;
                    // Each zero byte closes one key that starts at j, decoded with the ANSI code
                    // page. Example: 'Name\0Port\0\0' returns 10, and the zeros at 4 and 9 give
                    // 'Name' and 'Port'. Blank keys are dropped.
                    for (i = 0; i < bufLen; i++)
                    {
                        //遍历整个数组，查找结束符
                        if (buffer[i] == 0)
                        {
                            //定位指针在前面循环中均未移动，值为0；通过和在i，将前后的IniKeys的值分开到List里
                            string key = Encoding.Default.GetString(buffer, j, (i - j)).Trim();
                            j = i + 1;
                            if (key != "")
                            {
                                keyList.Add(key);
                            }
                        }
                    }
                }
                return keyList;
            }
            return null;
        }
        /// <summary>   
        ///   读出INI文件   
        ///   </summary>   
        ///   <param   name="Section">项目名称(如   [TypeName]   )</param>   
        ///   <param   name="Key">键</param>   
        public static string IniReadValue(string Section, string Key, string Path)
        {
            //   每次从ini中读取多少字节－   
            if (ExistINIFile(Path))
            {
                System.Text.StringBuilder temp = new System.Text.StringBuilder(500);
                // A missing key returns the empty default. Values longer than 499 characters are
                // cut to fit the 500-character buffer.
                GetPrivateProfileString(Section, Key, "", temp, 500, Path);
                return temp.ToString();
            }
            return null;
        }

        #endregion
    }
}
