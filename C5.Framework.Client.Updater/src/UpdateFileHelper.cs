/*
 * Moves staged update files from TEMP\Update under Config.AppPath into Config.AppPath itself,
 * replacing files of the same name, then removes the staging folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C5.Framework.Client.Updater
{
    public static class UpdateFileHelper
    {
        public static void CopyFile()
        {
            try
            {
                // The staging folder is fixed relative to Config.AppPath.
                string newUpdate = Path.Combine(Config.AppPath, "TEMP", "Update");
                MoveFolder(newUpdate, Config.AppPath);
                Directory.Delete(newUpdate, true);
            }
            catch (Exception e)
            {
                // Errors are only logged; files already moved before a failure stay moved.
                Logger.WriteLog("拷贝或删除DLL文件发生错误" + e.Message);
            }
        }

        // Moves all files and subdirectories of a directory into another directory
        public static void MoveFolder(string sourcePath, string destPath)
        {
            // A missing source throws DirectoryNotFoundException; CopyFile catches it and only
            // logs it.
            if (Directory.Exists(sourcePath))
            {
                if (!Directory.Exists(destPath))
                {
                    try
                    {
                        Directory.CreateDirectory(destPath);
                    }
                    catch (Exception exception)
                    {
                        throw new Exception("Create directory failed.[" + exception.Message);
                    }
                }

                List<string> files = new List<string>(Directory.GetFiles(sourcePath));
                files.ForEach(c =>
                {
                    string destFile = Path.Combine(new string[] { destPath, Path.GetFileName(c) });

                    if (File.Exists(destFile))
                    {
                        // The existing file is deleted first because File.Move throws when the
                        // destination already exists.
                        File.Delete(destFile);
                    }

                    File.Move(c, destFile);
                });

                List<string> folders = new List<string>(Directory.GetDirectories(sourcePath));
                folders.ForEach(c =>
                {
                    string destDir = Path.Combine(new string[] { destPath, Path.GetFileName(c) });
                    // Subfolders are merged recursively; the emptied source folders remain, which
                    // is why CopyFile deletes the staging tree afterwards.
                    MoveFolder(c, destDir);
                });
            }
            else
            {
                throw new DirectoryNotFoundException("源路径不存在!");
            }
        }
    }
}
