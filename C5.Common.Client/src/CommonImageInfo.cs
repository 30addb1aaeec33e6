/*
 * Carries an image file's name with its raw bytes, where CommonImageCollectionInfo holds a decoded
 * Image instead.
 */
namespace C5.Common.Client
{
    public class CommonImageInfo
    {
        private string _FileName;
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        private byte[] _Data;
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
    }

}
