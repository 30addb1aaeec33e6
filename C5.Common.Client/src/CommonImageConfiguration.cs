/*
 * Keeps process-wide image settings in static fields behind plain get/set properties: the
 * supported image formats, an image length, a default server folder, a thumbnail scale factor, the
 * folder name for problem-item images, and three record count limits. No property validates its
 * value, so any assignment is seen by every later reader in the same process. The numeric settings
 * start as length 500, scale 0.1, waybill limit 1, and package and appeal limits 4, while the
 * string settings stay null until something assigns them.
 */
namespace C5.Common.Client
{
    /// <summary>
    /// 图片配置类
    /// </summary>
    public class CommonImageConfiguration
    {
        /// <summary>
        /// Null until assigned, so readers must allow for a missing format list.
        /// </summary>
        private static string _imageType;
        private static int _imageLengh = 500;
        private static string _imageUrl;
        /// <summary>
        /// Read as a scale factor, 0.1 turns a 2000-pixel side into 200 pixels.
        /// </summary>
        private static double _multiple = 0.1;
        private static string _wrongPicture;
        /// <summary>
        /// 支持的图片格式
        /// </summary>
        public static string ImageType
        {
            get
            {
                return _imageType;
            }
            set
            {
                // Stored as given; no format parsing or checking happens here.
                _imageType = value;
            }
        }
        /// <summary>
        /// 图片长度
        /// </summary>
        public static int ImageLenght
        {
            get
            {
                return _imageLengh;
            }
            set
            {
                _imageLengh = value;
            }
        }

        /// <summary>
        /// 图片在FTP服务器上的默认目录路径
        /// </summary>
        public static string ImageUrl
        {
            get
            {
                return _imageUrl;
            }

            set
            {
                _imageUrl = value;
            }
        }

        /// <summary>
        /// 缩略图倍数
        /// </summary>
        public static double Multiple
        {
            get
            {
                return _multiple;
            }

            set
            {
                _multiple = value;
            }
        }

        /// <summary>
        /// 问题件图片文件夹名
        /// </summary>
        public static string WrongPicture
        {
            get
            {
                return _wrongPicture;
            }

            set
            {
                _wrongPicture = value;
            }
        }
        /// <summary>
        /// 运单数据数量限制
        /// </summary>
        private static int _limitWaybillNum = 1;
        public static int LimitWaybillNum
        {
            get
            {
                return _limitWaybillNum;
            }

            // Zero or negative values are accepted and stored unchanged.
            set
            {
                _limitWaybillNum = value;
            }
        }
        /// <summary>
        /// 货物数据数量限制
        /// </summary>
        private static int _limitPackageNum = 4;
        public static int LimitPackageNum
        {
            get
            {
                return _limitPackageNum;
            }

            set
            {
                // Shares the default of 4 with LimitAppealNum, but each limit has its own field
                // and changes independently.
                _limitPackageNum = value;
            }
        }
        /// <summary>
        /// 理赔数据数量限制
        /// </summary>
        private static int _limitAppealNum = 4;
        public static int LimitAppealNum
        {
            get
            {
                return _limitAppealNum;
            }

            set
            {
                _limitAppealNum = value;
            }
        }
    }
}
