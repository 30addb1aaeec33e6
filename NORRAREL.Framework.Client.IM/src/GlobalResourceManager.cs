/*
 * Loads every image file in the Images\Emotions folder under the startup directory into a
 * dictionary keyed 0, 1, 2 and so on. The dictionary is built the first time EmotionDictionary is
 * read. Files are first ordered with CompareEmotionName, so numbered files keep their numeric
 * order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 表情图片：程序目录 Images\Emotions 下按文件名（序号）排列的图片
    /// </summary>
    public static class GlobalResourceManager
    {
        private static Dictionary<uint, Image> emotionDictionary;

        public static Dictionary<uint, Image> EmotionDictionary
        {
            get
            {
                // Initialize always assigns a dictionary, even an empty one when the folder is
                // missing, so the folder is scanned only once.
                if (emotionDictionary == null)
                {
                    Initialize();
                }
                return emotionDictionary;
            }
        }

        public static void Initialize()
        {
            var dictionary = new Dictionary<uint, Image>();
            string folder = Path.Combine(Application.StartupPath, "Images", "Emotions");
            if (Directory.Exists(folder))
            {
                List<string> files = new List<string>(Directory.GetFiles(folder));
                // Numeric order puts "2.png" before "10.png", where a plain string sort would put
                // "10" first.
                files.Sort(CompareEmotionName);
                uint index = 0;
                foreach (string file in files)
                {
                    try
                    {
                        dictionary[index] = Image.FromFile(file);
                        // The index advances only after a successful load, so a file that fails to
                        // load leaves no gap in the keys.
                        index++;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            emotionDictionary = dictionary;
        }

        /// <summary>
        /// 按文件名中的序号比较，不是序号的按文件名比较
        /// </summary>
        public static int CompareEmotionName(string a, string b)
        {
            int x, y;
            // Both names must parse as integers to compare numerically; "3.gif" against
            // "smile.gif" falls through to a case-insensitive name comparison.
            if (int.TryParse(Path.GetFileNameWithoutExtension(a), out x) && int.TryParse(Path.GetFileNameWithoutExtension(b), out y))
            {
                return x.CompareTo(y);
            }
            return string.Compare(Path.GetFileName(a), Path.GetFileName(b), StringComparison.OrdinalIgnoreCase);
        }
    }
}
