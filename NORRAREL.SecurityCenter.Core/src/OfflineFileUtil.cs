/*
 * Holds file-system helpers for the offline login feature, most of which catch exceptions and log
 * them through OfflineLogger instead of throwing. The Safe* delete methods wrap a private single
 * attempt that returns true on success or when the target is already gone. When that attempt
 * fails, they retry it up to OfflineConst.MaxRetryCount times with growing pauses. The permission
 * methods read and write directory ACLs for the built-in Users group, and
 * SafeSetDirModifyPermission combines them to grant full control only when Users lacks it. The two
 * Make* methods convert between the header-switch dictionary and the serializable name/value list
 * stored in the offline record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Linq;

namespace NORRAREL.SecurityCenter.Core
{
    public class OfflineFileUtil
    {
        /// <summary>
        /// 安全删除文件
        /// 删除3次
        /// </summary>
        /// <param name="path"></param>
        public static void SafeDeleteFile(string path)
        {
            // DeleteFile treats a missing file as success, so an absent path returns at once
            // without sleeping.
            if (OfflineFileUtil.DeleteFile(path))
            {
                return;
            }
            // With MaxRetryCount 3 the retries wait 500, 1000 and 1500 ms. A file that stays
            // locked therefore blocks the caller about 3 seconds and then gives up silently, since
            // nothing is returned.
            for (int i = 1; i <= OfflineConst.MaxRetryCount; i++)
            {
                Thread.Sleep(500 * i);
                if (OfflineFileUtil.DeleteFile(path))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same retry schedule as SafeDeleteFile. Because DeleteDirectory is not
        /// recursive, a directory that still has contents fails every attempt.
        /// </summary>
        public static void SafeDeleteDirectory(string dir)
        {
            if (OfflineFileUtil.DeleteDirectory(dir))
            {
                return;
            }
            for (int i = 1; i <= OfflineConst.MaxRetryCount; i++)
            {
                Thread.Sleep(500 * i);
                if (OfflineFileUtil.DeleteDirectory(dir))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 安全设置所有用户对指定目录权限
        /// 设置3次
        /// </summary>
        /// <param name="path"></param>
        public static void SafeSetDirModifyPermission(string path)
        {
            OfflineLogger.WriteLog(string.Format("【设置用户目录权限】目录：{0} 权限：完全控制", path));
            List<FileSystemRights> listNew = new List<FileSystemRights>();
            listNew.Add(FileSystemRights.FullControl);
            List<FileSystemRights> permission = OfflineFileUtil.GetUsersDirectoryPermissions(path);
            // Only Allow rules for Users are examined, and a rule matches only if its rights value
            // equals FullControl exactly, so a narrower grant such as Modify leads on to the write
            // below.
            if (permission.Intersect(listNew).Count() == listNew.Count())
            {
                OfflineLogger.WriteLog("【设置用户目录权限】应用程序根目录权限已经是完全控制");
                return;
            }
            bool isSucess = OfflineFileUtil.SetDirectoryPermissions(path, listNew);
            OfflineLogger.WriteLog(string.Format("【设置用户目录权限】目录：{0} 权限：完全控制 设置结果：{1}", path, isSucess));
            if (isSucess)
            {
                return;
            }
            // A directory that does not exist makes every attempt return false, so the caller
            // waits about 3 seconds and four false results are logged.
            for (int i = 1; i <= OfflineConst.MaxRetryCount; i++)
            {
                Thread.Sleep(500 * i);
                isSucess = OfflineFileUtil.SetDirectoryPermissions(path, listNew);
                OfflineLogger.WriteLog(string.Format("【设置用户目录权限】目录：{0} 权限：完全控制 设置结果：{1}", path, isSucess));
                if (isSucess)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 获取指定目录的权限列表
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static List<FileSystemRights> GetDirectoryPermissions(string dir)
        {
            // Collects the rights of every rule, allowed or denied, for every account, with
            // identities translated to account names; a missing directory or any read error yields
            // an empty list.
            List<FileSystemRights> permissions = new List<FileSystemRights>();
            try
            {
                if (!Directory.Exists(dir))
                {
                    return permissions;
                }
                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                DirectorySecurity dirSecurity = Directory.GetAccessControl(dirInfo.FullName);
                foreach (FileSystemAccessRule fileSystemAccessRule in dirSecurity.GetAccessRules(true, true, typeof(NTAccount)))
                {
                    permissions.Add(fileSystemAccessRule.FileSystemRights);
                }
            }
            catch (Exception ex)
            {
                OfflineLogger.WriteLog(string.Format("获取文件夹权限列表异常：{0}", ex));
            }
            return permissions;
        }

        /// <summary>
        /// 获取Users用户对指定目录的权限列表
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private static List<FileSystemRights> GetUsersDirectoryPermissions(string dir)
        {
            List<FileSystemRights> permissions = new List<FileSystemRights>();
            try
            {
                if (!Directory.Exists(dir))
                {
                    return permissions;
                }
                // Rules are read as SIDs and compared with the well-known BUILTIN Users SID, so
                // this check does not depend on the group's localized name; inherited rules are
                // included.
                SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                DirectorySecurity dirSecurity = Directory.GetAccessControl(dir);
                foreach (FileSystemAccessRule fileSystemAccessRule in dirSecurity.GetAccessRules(true, true, typeof(SecurityIdentifier)))
                {
                    if (usersSid.Equals(fileSystemAccessRule.IdentityReference) && fileSystemAccessRule.AccessControlType == AccessControlType.Allow)
                    {
                        permissions.Add(fileSystemAccessRule.FileSystemRights);
                    }
                }
            }
            catch (Exception ex)
            {
                OfflineLogger.WriteLog(string.Format("获取文件夹权限列表异常：{0}", ex));
            }
            return permissions;
        }

        /// <summary>
        /// 设置Users用户对指定目录权限
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="permission"></param>
        /// <returns></returns>
        public static bool SetDirectoryPermission(string dir, FileSystemRights permission)
        {
            bool result = false;
            try
            {
                if (!Directory.Exists(dir))
                {
                    return result;
                }
                // The first rule is applied with Set, which replaces the existing Allow rules for
                // Users on this directory with one rule that is not inherited by children.
                FileSystemAccessRule fileSystemAccessRule = new FileSystemAccessRule("Users", permission,
                    InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);
                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                DirectorySecurity dirSecurity = dirInfo.GetAccessControl(AccessControlSections.Access);
                bool setSuccess = false;
                dirSecurity.ModifyAccessRule(AccessControlModification.Set, fileSystemAccessRule, out setSuccess);
                if (!setSuccess)
                {
                    return result;
                }
                // The second rule is InheritOnly with container and object inheritance, so it
                // leaves the directory itself alone and passes the same rights to subfolders and
                // files.
                InheritanceFlags inheritanceFlags = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
                fileSystemAccessRule = new FileSystemAccessRule("Users", permission,
                    inheritanceFlags, PropagationFlags.InheritOnly, AccessControlType.Allow);
                dirSecurity.ModifyAccessRule(AccessControlModification.Add, fileSystemAccessRule, out setSuccess);
                if (!setSuccess)
                {
                    return result;
                }
                // Nothing reaches the disk before this call; if either ModifyAccessRule reports
                // failure, the method returns false without writing.
                dirInfo.SetAccessControl(dirSecurity);
                result = true;
            }
            catch (Exception ex)
            {
                OfflineLogger.WriteLog(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// 设置Users用户对指定目录权限
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="permissions"></param>
        /// <returns></returns>
        public static bool SetDirectoryPermissions(string dir, List<FileSystemRights> permissions)
        {
            bool result = false;
            try
            {
                if (!Directory.Exists(dir))
                {
                    return result;
                }
                // A null or empty list counts as failure, as does a missing directory.
                if (permissions == null || !permissions.Any())
                {
                    return result;
                }
                // Each right is written by its own SetDirectoryPermission call, and the first
                // failure stops the loop, so rights applied earlier stay on disk.
                foreach (var item in permissions)
                {
                    if (!OfflineFileUtil.SetDirectoryPermission(dir, item))
                    {
                        result = false;
                        return result;
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                OfflineLogger.WriteLog(ex.ToString());
            }
            return result;
        }

        public static void SafeMoveTo(FileInfo myFile, string savedPath)
        {
            try
            {
                if (myFile == null)
                {
                    return;
                }
                // File.Move throws when the destination already exists or the source is gone; that
                // exception is only logged, and a null file does nothing.
                File.Move(myFile.FullName, savedPath);
            }
            catch (Exception ex)
            {
                OfflineLogger.WriteLog(string.Format("移动文件至{0}异常:{1}", savedPath, ex));
            }
        }

        /// <summary>
        /// 基础类型字典转换为OfflineKVInfo集合
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public static List<OfflineKVInfo> MakeDictToKvList(Dictionary<string, string> dict)
        {
            var result = new List<OfflineKVInfo>();
            if (dict == null)
            {
                return result;
            }
            // The index argument of Select is not used. Each pair becomes one entry in dictionary
            // enumeration order, and a null dictionary gives an empty list.
            result = dict.Select((x, y) => new OfflineKVInfo
            {
                Name = x.Key,
                Val = x.Value
            }).ToList();
            return result;
        }

        /// <summary>
        /// OfflineKVInfo集合转换为基础类型字典
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static Dictionary<string, string> MakeListToDict(List<OfflineKVInfo> list)
        {
            var result = new Dictionary<string, string>();
            if (list == null)
            {
                return result;
            }
            // Distinct compares OfflineKVInfo by reference, since the class does not override
            // Equals. Two entries with the same Name therefore still reach ToDictionary and throw
            // ArgumentException, as does a null Name. In LoginByOffline that exception becomes a
            // generic login failure.
            result = list.Distinct().ToDictionary(x => x.Name, y => y.Val);
            return result;
        }

        private static bool DeleteFile(string path)
        {
            bool result = false;
            try
            {
                // A missing file counts as deleted, which is what lets the retry loops stop early.
                if (!File.Exists(path))
                {
                    result = true;
                    return result;
                }
                OfflineLogger.WriteLog(string.Format("删除文件：{0}", path));
                File.Delete(path);
                result = true;
            }
            catch (Exception ex)
            {
                OfflineLogger.WriteLog(string.Format("删除文件异常：{0}", ex));
            }
            return result;
        }

        private static bool DeleteDirectory(string dir)
        {
            bool result = false;
            try
            {

                if (!Directory.Exists(dir))
                {
                    result = true;
                    return result;
                }
                OfflineLogger.WriteLog(string.Format("删除文件夹：{0}", dir));
                // Without the recursive flag, Directory.Delete throws for a non-empty directory;
                // the exception is logged and false sends the caller into another retry.
                Directory.Delete(dir);
                result = true;
            }
            catch (Exception ex)
            {
                OfflineLogger.WriteLog(string.Format("删除文件夹异常：{0}", ex));
            }
            return result;
        }
    }
}
