/*
 * File helpers: create a missing directory, list every file in a tree, and save or load one object
 * with BinaryFormatter.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 文件和目录的辅助方法
    /// </summary>
    public static class FileTools
    {
        public static void CreateDir(string dir)
        {
            // A null or empty dir is ignored, so a bare file name passed through BinarySerializer
            // writes to the current directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
        }

        /// <summary>
        /// 目录及其子目录下的所有文件
        /// </summary>
        public static List<string> GetOffspringFiles(string dir)
        {
            var files = new List<string>();
            // A missing directory gives an empty list instead of an exception.
            if (Directory.Exists(dir))
            {
                files.AddRange(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
            }
            return files;
        }

        public static void BinarySerializer<T>(T obj, string path)
        {
            CreateDir(Path.GetDirectoryName(path));
            // FileMode.Create overwrites any existing file at path.
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new BinaryFormatter().Serialize(stream, obj);
            }
        }

        public static T BinaryDeserialize<T>(string path)
        {
            // A missing file throws FileNotFoundException, and the cast throws
            // InvalidCastException if the stored object is not a T.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (T)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
