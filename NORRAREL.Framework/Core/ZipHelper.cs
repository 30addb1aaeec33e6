/*
 * Extracts every entry of a zip archive beneath a target directory, creating folders as needed and
 * overwriting existing files.
 */
using System.IO;
using System.IO.Compression;

namespace NORRAREL.Framework.Core
{
    /// <summary>
    /// 压缩文件帮助类
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// 解压 zip 文件到目录，已有的同名文件被覆盖
        /// </summary>
        public static void UnZip(string zipFile, string targetDirectory)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.Combine(targetDirectory, entry.FullName);
                    // Directory entries have an empty Name because their FullName ends in a slash;
                    // they only create the folder.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    // Parent folders are created first, since ExtractToFile does not create them.
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                    entry.ExtractToFile(path, true);
                }
            }
        }
    }
}
