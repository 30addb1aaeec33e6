/*
 * Deletes files in a LOG folder that sits beside the running assembly, either because they are
 * older than five days or because they are larger than 5 MB. Both public methods rebuild the
 * folder path with GetFilePath, do nothing when the folder does not exist, and check only the
 * files directly inside it, not subfolders. The two methods share no state and can be called in
 * either order.
 */
using System;
using System.IO;
using System.Reflection;
using NORRAREL.Framework.Client.CoreManager;


namespace C5.Common.Client
{
    /// <summary>
    /// 日志管理器
    /// </summary>
    public class LocalLogManager
    {
        /// <summary>
        /// 获取日志文件存放路径
        /// </summary>
        /// <returns></returns>
        private string GetFilePath()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The path is cut after the last directory separator, so the separator is kept. For
            // example, C:\App\bin\X.dll gives C:\App\bin\LOG.
            return assembly.Location.Substring(0, assembly.Location.LastIndexOf(Path.DirectorySeparatorChar) + 1) + @"LOG";
        }

        /// <summary>
        /// 删除5天前的日志
        /// </summary>
        public void DeleteOldLog()
        {
            string filePath = this.GetFilePath();
            if (Directory.Exists(filePath))
            {
                DirectoryInfo theFolder = new DirectoryInfo(filePath);
                FileInfo[] FileList = theFolder.GetFiles();
                foreach (FileInfo theFile in FileList)
                {
                    //创建时间早于5天的文件删除
                    if (theFile.CreationTime < CoreTime.SystemTime.AddDays(-5))
                    {
                        theFile.Delete();
                    }
                }
            }
        }

        /// <summary>
        /// 删除大于5m的日志
        /// </summary>
        public void DeleteLargeLog()
        {
            string filePath = this.GetFilePath();
            if (Directory.Exists(filePath))
            {
                DirectoryInfo theFolder = new DirectoryInfo(filePath);
                FileInfo[] FileList = theFolder.GetFiles();
                foreach (FileInfo theFile in FileList)
                {
                    //文件大小大于5m则删除
                    if (theFile.Length > (1024 * 1024 * 5))
                    {
                        theFile.Delete();
                    }
                }
            }
        }
    }
}
