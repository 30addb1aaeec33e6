using System;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 选中的表情
    /// </summary>
    public class SelectFaceArgs : EventArgs
    {
        public SelectFaceArgs(ImageEntity img) : this(img, -1)
        {
        }

        public SelectFaceArgs(ImageEntity img, int index)
        {
            Img = img;
            Index = index;
        }

        public ImageEntity Img { get; private set; }
        public int Index { get; private set; }
    }
}
