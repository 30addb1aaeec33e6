using System.Drawing;

namespace NORRAREL.Framework.Client.IM
{
    public static class ImageHelper
    {
        /// <summary>
        /// 把图片缩放为 size×size 的图标
        /// </summary>
        public static Icon ConvertToIcon(Image image, int size)
        {
            using (Bitmap bitmap = new Bitmap(image, size, size))
            {
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
