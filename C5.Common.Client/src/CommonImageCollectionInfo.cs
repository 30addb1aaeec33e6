/*
 * Holds one image's file name, path and decoded Image, plus a static slot for the most recently
 * created instance. Reading CreateInstance replaces that slot with a fresh empty object, and
 * Instance stays null until CreateInstance has been read once. SetValue fills all three fields in
 * one call.
 */
using System;
using System.Drawing;

namespace C5.Common.Client
{
    public class CommonImageCollectionInfo
    {
        /// <summary>

        /// 当前实例

        /// </summary>

        private static CommonImageCollectionInfo m_Instance;

        public void SetValue(String fileName, String filePath, Image image)
        {
            this.FileName = fileName;
            this.FilePath = filePath;
            this.Image = image;
        }

        [Newtonsoft.Json.JsonIgnore]
        public static CommonImageCollectionInfo CreateInstance
        {
            get
            {
                // Every read discards the previous shared instance, so values set earlier through
                // Instance are lost.
                m_Instance = new CommonImageCollectionInfo();
                return m_Instance;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public static CommonImageCollectionInfo Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Excluded from JSON because it returns the object itself, which serialization would
        /// otherwise meet as a self-reference.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public CommonImageCollectionInfo GetCollectionInfo
        {
            get
            {
                return this;
            }
        }

        private string _FileName;
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        private Image _Image;
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        private string _FilePath;
        public string FilePath
        {
            get { return _FilePath; }
            set { _FilePath = value; }
        }

    }

}
