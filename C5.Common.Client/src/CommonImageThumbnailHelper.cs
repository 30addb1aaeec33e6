/*
 * Makes thumbnails that fit a square box, and names cached thumbnails by the MD5 hex of the length
 * and file name. GetThumbnail builds that key under thumbPath and checks the in-memory Thumbnails
 * dictionary, then a file of that name on disk. Otherwise it loads the source file and calls the
 * four-argument CreateThumbnail, which ensures the cache folder exists and returns the result of
 * the two-argument overload. Default and Thumbnails are both created on first access. A null image
 * and some I/O errors are shown in message boxes instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using System.Drawing;
using System.Security.Cryptography;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    /// <summary>
    /// 缩略图生成类
    /// </summary>
    public class CommonImageThumbnailHelper
    {
        private static CommonImageThumbnailHelper defaultHelper;
        /// <summary>
        /// 默认的缩略图生成类实例
        /// </summary>
        public static CommonImageThumbnailHelper Default
        {
            get
            {
                if (defaultHelper == null)
                {
                    // Created on first access; later calls return this same instance.
                    defaultHelper = new CommonImageThumbnailHelper();
                }
                return defaultHelper;
            }
        }

        private Dictionary<string, Image> thumbnails;
        /// <summary>
        /// 缩略图字典实例
        /// </summary>
        protected Dictionary<string, Image> Thumbnails
        {
            get
            {
                if (thumbnails == null)
                {
                    thumbnails = new Dictionary<string, Image>();
                }
                return thumbnails;
            }
        }

        /// <summary>
        /// 创建缩略图
        /// </summary>
        public Image CreateThumbnail(Image image, int length)
        {
            if (image == null)
            {
                CommonUI.ShowErrorMessageBox("image 为空!");
                return null;
            }
            // ZoomInside fits the image into a length × length square and keeps its aspect ratio:
            // an 800×400 image with length 208 gives 208×104.
            Rectangle r = ImageLayoutHelper.GetImageBounds(new Rectangle(0, 0, length, length), image.Size, ImageLayoutMode.ZoomInside);
            Bitmap thumbnail = new Bitmap(r.Width, r.Height);
            using (Graphics g = Graphics.FromImage(thumbnail))
            {
                // Only the size of the fitted rectangle is used; its offset is zeroed so drawing
                // starts at the thumbnail's top-left corner.
                r.X = r.Y = 0;
                g.DrawImage(image, r);

            }
            // The caller owns the new bitmap, and the source image is not disposed.
            return thumbnail;
        }

        /// <summary>
        /// 创建缩略图
        /// </summary>
        /// <param name="image">源图片</param>
        /// <param name="fileName">存储到本地时的图片名称</param>
        /// <param name="length">长度</param>
        /// <param name="thumbPath">存储路径</param>
        public Image CreateThumbnail(Image image, string fileName,int length,string thumbPath)
        {
            if (image == null)
            {
                CommonUI.ShowErrorMessageBox("image 为空!");
                return null;
            }
            // The thumbnail is built before the folder check, so it is returned even if creating
            // the folder fails.
            Image thumbnail = CreateThumbnail(image, length);
            //1、现将缩略图名称和生成时的长度拼成一个字符串
            string str = length.ToString() + "_" + fileName;
            //2、对其进行MD5计算
            str = CalculateMD5Hash(str);
            //3、确保缓存目录存在
            try
            {
                // A folder error is shown to the user but not rethrown.
                if(!System.IO.Directory.Exists(thumbPath))System.IO.Directory.CreateDirectory(thumbPath);//文件夹不存在则创建
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("生成图片import_" + fileName + "出错，错误原因：" + ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return thumbnail;
        }

        /// <summary>
        /// 对字符串进行MD5计算
        /// </summary>
        public string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
           
                MD5 md5 = System.Security.Cryptography.MD5.Create();
                // ASCII encoding turns each non-ASCII character into '?', so file names that
                // differ only in such characters give the same key.
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hash = md5.ComputeHash(inputBytes);

                // step 2, convert byte array to hex string
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    // X2 writes two uppercase hex digits per byte, so the 16-byte MD5 hash gives a
                    // 32-character key.
                    sb.Append(hash[i].ToString("X2"));
                }
                return sb.ToString();
        }

        /// <summary>
        /// 获取缩略图,根据文件名和生成缩略图时的长度
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="length">图片长度</param>
        /// <param name="thumbPath">缓存路径</param>
        public Image GetThumbnail(string fileName, int length, string thumbPath)
        {
            string str = length.ToString() + "_" + fileName;
            str = CalculateMD5Hash(str);
            // Plain concatenation: thumbPath needs a trailing separator, or the hash is joined
            // onto the folder name itself.
            str = thumbPath + str;
            // Memory is checked before the disk, so a key found here skips all file access.
            if (Thumbnails.ContainsKey(str))
            {
                return Thumbnails[str];
            }
            else 
            {
                try
                {
                    if (System.IO.File.Exists(str))//若缓存中的缩略图已存在，则直接显示
                    {
                        // Image.FromFile keeps the cache file locked until the returned image is
                        // disposed.
                        return Image.FromFile(str);
                    }
                }
                catch (Exception ex)
                {
                    // After a read failure is shown, control falls through to building the
                    // thumbnail from the source file.
                    DevExpress.XtraEditors.XtraMessageBox.Show("生成图片import_" + fileName + "出错，错误原因：" + ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            
            //若缓存中的缩略图不存在，则新生成一个
            using (Image image = Image.FromFile(@fileName))
            {
                // The source image is disposed when the using block ends, but the returned
                // thumbnail is a separate bitmap and stays usable.
                return CreateThumbnail(image, fileName, length, thumbPath);
            }
        }
    }
}
