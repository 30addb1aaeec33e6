/*
 * Resizes and crops images with GDI+ and builds gallery items that carry thumbnails. ResizeImage
 * draws a scaled copy of the image onto a new bitmap, reports success through a ref flag and logs
 * any exception. CutImage copies a rectangle, clipped to the source edges, into a 24-bit RGB
 * bitmap and returns null on bad input or error. CreateGalleryItem pairs a source image with a
 * thumbnail taken from the shared CommonImageThumbnailHelper.Default instance.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Drawing;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace C5.Common.Client
{
    /// <summary>
    /// 图片功能类
    /// </summary>
    public class CommonImageHelper
    {
        /// <summary>
        /// 调整图片
        /// </summary>
        /// <param name="destroyImage">重设图片的时候是否销毁原图</param>
        /// <param name="originalWidth">原始宽度</param>
        /// <param name="originalHeight">原始高度</param>
        /// <param name="image">图片信息</param>
        /// <param name="multiple">缩放比例</param>
        /// <param name="status">处理成功状态</param>
        /// <returns>处理后的图片</returns>
        public Bitmap ResizeImage(int originalWidth, int originalHeight, Image image, decimal multiple, ref bool status, bool destroyImage = false)
        {
            Bitmap resizeImage = null;
            Bitmap originalBM = null;
            Bitmap dstImage = null;
            Graphics dstGraphics = null;
            try
            {
                // Drawing works on this copy, so the caller's image is only disposed when
                // destroyImage is set.
                originalBM = new Bitmap(image);
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // value: 1000 × 0.25 gives 250, and 333 × 0.5 = 166.5 gives 166. A factor that
                // yields 0 makes the Bitmap constructor throw, which the catch turns into status
                // false.
                int width = Convert.ToInt32((decimal)originalWidth * multiple);
                int height = Convert.ToInt32((decimal)originalHeight * multiple);

                dstImage = new Bitmap(width, height);
                dstGraphics = Graphics.FromImage(dstImage);  //直接把处理后的图片放置到画板上

                dstGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                dstGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                dstGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                dstGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                // The source rectangle covers the whole copy, so the full image is stretched to
                // width × height rather than cropped.
                dstGraphics.DrawImage(originalBM, new Rectangle(0, 0, width, height), new Rectangle(0, 0, originalBM.Width, originalBM.Height), GraphicsUnit.Pixel);
                status = true;

                // The clone is the returned result, because dstImage is disposed right after.
                resizeImage = dstImage.Clone() as Bitmap;

                //资源回收
                dstGraphics.Flush();
                dstGraphics.Dispose();
                dstImage.Dispose();
                originalBM.Dispose();
                if (destroyImage)
                {
                    // The caller's image is disposed only on this success path; after an exception
                    // it is left alive.
                    image.Dispose();
                }
            }
            catch (Exception e)
            {
                // The error is logged and status is false; resizeImage stays null unless the clone
                // was already made.
                status = false;
                Logger.Write(e);
            }
            finally
            {
                // Disposing again here does no harm for objects already disposed above, and it
                // releases them when an exception skipped those calls.
                if (dstGraphics != null) dstGraphics.Dispose();
                if (dstImage != null) dstImage.Dispose();
                if (originalBM != null) originalBM.Dispose();
                // Runs a full garbage collection on every call, whether or not the resize
                // succeeded.
                GC.Collect();
            }
            return resizeImage;
        }

        /// <summary>
        /// 图片裁切
        /// </summary>
        public static Bitmap CutImage(Image b, int startX, int startY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;
            // A start point beyond the right or bottom edge gives null instead of an empty bitmap.
            if (startX >= w || startY >= h)
            {
                return null;
            }
            // Clips the width at the source edge: for a 100-wide image with startX 80 and iWidth
            // 50, iWidth becomes 20.
            if (startX + iWidth > w)
            {
                iWidth = w - startX;
            }
            if (startY + iHeight > h)
            {
                iHeight = h - startY;
            }

            Bitmap bmpOut = null;
            Graphics g = null;
            try
            {
                // A width or height of zero or less makes this constructor throw, and the catch
                // then returns null.
                bmpOut = new Bitmap(iWidth, iHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                g = Graphics.FromImage(bmpOut);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(startX, startY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();

                // The caller owns and must dispose the returned bitmap; the source b is never
                // disposed here.
                return bmpOut;
            }
            catch (Exception e)
            {
                Logger.Write(e);
                if (g != null) g.Dispose();
                if (bmpOut != null) bmpOut.Dispose();
                return null;
            }
        }

        protected virtual GalleryItem CreateGalleryItem(Image file)
        {
            // Tag keeps the full-size image, and the displayed Image is a separate thumbnail that
            // fits a 208-pixel square.
            return new GalleryItem()
            {
                Tag = file,
                Image = CommonImageThumbnailHelper.Default.CreateThumbnail(file, 208),
            };
        }
    }
}
