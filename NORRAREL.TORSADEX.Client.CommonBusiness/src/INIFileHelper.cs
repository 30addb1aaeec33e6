/*
 * Static helpers that read and write Windows INI files through the kernel32 private-profile
 * functions, plus one that turns an image file into a Base64 JPEG string. The read methods first
 * check that the file exists. They return null when it does not, or when an exception is caught,
 * which they log. Writing calls the API directly with no such check.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using NORRAREL.Framework.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>  
    /// 操作ini文件类  
    /// </summary>  
    public class INIFileHelper
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        //声明读写INI文件的API函数
        [System.Runtime.InteropServices.DllImport("kernel32")]
        public static extern int GetPrivateProfileStringA(string segName, string keyName, string sDefault, Byte[] buffer, int iLen, string fileName);


        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        /// <summary>  
        /// 判断INI文件是否存在  
        /// </summary>  
        /// <param name="path">文件路径</param>  
        /// <returns></returns>  
        public static bool ExistINIFile(string path)
        {
            if (File.Exists(path))
                return true;
            else
                return false;
        }

        /// <summary>  
        /// 写INI文件  
        /// </summary>  
        /// <param name="Section">段落</param>  
        /// <param name="Key">键</param>  
        /// <param name="Value">值</param>  
        /// <param name="Path">路径</param>  
        public static void IniWriteValue(string Section, string Key, string Value, string Path)
        {
            // The API's result is discarded, so callers get no sign of whether the value was
            // written.
            WritePrivateProfileString(Section, Key, Value, Path);
        }

        /// <summary>  
        /// 读取Key键集合  
        /// </summary>  
        /// <param name="sectionName">节点名称</param>  
        /// <param name="path">ini文件路径</param>  
        /// <returns></returns>  
        public static ArrayList ReadKeys(string sectionName, string path)
        {
            try
            {
                if (ExistINIFile(path) == true)
                {
                    // Passing a null key asks the API for every key name in the section, written
                    // as zero-separated strings. The size passed is GetUpperBound(0), which is
                    // 5119, one less than the buffer.
                    Byte[] buf = new Byte[5120];

                    int iLen = GetPrivateProfileStringA(sectionName, null, "", buf, buf.GetUpperBound(0), path);
                    int MaxNum, i;
                    ArrayList tmpArray = new ArrayList();

                    if (iLen > 0)
                    {
                        MaxNum = 0;
                        i = 0;

                        //拆分出Key字符串并添加到字符串数组
                        for (MaxNum = 0; MaxNum < iLen; MaxNum++)
                        {
                            // Each zero byte ends one key. The bytes from i up to the zero are
                            // decoded with the system default code page, trimmed, and added unless
                            // empty. With bytes a,0,b,c,0 and iLen 5, this yields "a" and then
                            // "bc". A last key with no zero before iLen is not added.
                            if (buf[MaxNum] == 0x00)
                            {
                                string Key = Encoding.Default.GetString(buf, i, MaxNum - i).Trim();
                                i = MaxNum + 1;
                                if (Key != "")
                                    tmpArray.Add(Key);
                            }
                        }
                    }

                    // An existing file whose section has no keys gives an empty list. Null means
                    // the file is missing or an exception was caught.
                    return tmpArray;
                }

                else
                    return null;
            }
            catch (Exception ex)
            {
                Logger.Write("ReadKeys" + ex.Message);
                return null;
            }

        }

        /// <summary>  
        /// 读INI文件  
        /// </summary>  
        /// <param name="Section">项目名称(如 [TypeName] )</param>  
        /// <param name="Key">键</param>  
        /// <param name="Path">文件路径</param>  
        /// <returns></returns>  
        public static string IniReadValue(string Section, string Key, string Path)
        {
            try
            {
                if (ExistINIFile(Path) == true)
                {
                    // Values are cut to fit the 500-character buffer. A missing key or section
                    // yields an empty string because the default is "", while a missing file
                    // yields null.
                    StringBuilder temp = new StringBuilder(500);
                    GetPrivateProfileString(Section, Key, "", temp, 500, Path);
                    return temp.ToString();
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                Logger.Write("IniReadValue" + ex.Message);
                return null;
            }

        }

        /// <summary>
        /// 图片转64位字符码
        /// </summary>
        /// <param name="Imagefilename"></param>
        /// <returns></returns>
        public static string ImgToBase64String(string Imagefilename)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // The bitmap is disposed right after it is saved as JPEG, whatever its source
                // format. The stream is then rewound and copied into a byte array for encoding. A
                // missing or unreadable image is logged and gives null.
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(Imagefilename))
                    bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);

            }
            catch (Exception ex)
            {
                Logger.Write("ImgToBase64String" + ex.Message);
                return null;
            }
        }
    }
}
