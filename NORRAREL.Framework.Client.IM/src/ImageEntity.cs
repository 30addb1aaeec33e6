using System;
using System.Drawing;
using System.IO;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 一个表情图片：文件、图片、内容的 MD5、是否自定义、是否已删除
    /// </summary>
    [Serializable]
    public class ImageEntity
    {
        public ImageEntity(string fullName)
        {
            FullName = fullName;
            try
            {
                MD5 = SecurityHelper.GetMD5(fullName);
                Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(fullName)));
            }
            catch (Exception)
            {
                Image = null;
            }
        }

        public string FullName { get; set; }
        public Image Image { get; set; }
        public string MD5 { get; set; }
        public bool IsCustom { get; set; }
        public bool IsDelete { get; set; }
    }
}
