/*
 * Serves update files to clients through IUpdateService. Each request is checked for a path and an
 * auth key, and the key is validated against a minute-stamped string. The file is then looked up
 * in the update folder, or in a versioned folder when the request's station or user code matches
 * an entry read by GetStationInfo from the XML config next to the service. EnsureInsideFolder
 * rejects any resolved path outside the chosen folder. The file is read fully into memory and
 * returned as a message contract, either raw by GetFile or compressed by GetFileCompress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Framework.Client.Updater.Service
{
    public class UpdateService : IUpdateService
    {
        /// <summary>
        /// Returns the raw bytes of the requested file; missing input, a failed key check, a path
        /// outside the folder or a missing file each end in an exception.
        /// </summary>
        public UpdateFileInfo GetFile(VersionRequestInfo versionRequestInfo)
        {
            if (String.IsNullOrEmpty(versionRequestInfo.Path))
            {
                throw new ArgumentNullException("Path");
            }

            if (String.IsNullOrEmpty(versionRequestInfo.AuthKey))
            {
                throw new ArgumentNullException("AuthKey");
            }

            // The string checked is the server's local time as 12 digits down to the minute,
            // followed by a fixed suffix; how it is compared with AuthKey is left to
            // SecurityHelper.
            if (
                !SecurityHelper.ValidateRequest(
                    DateTime.Now.ToString("yyyyMMddHHmm") + "AUTH_SALT_PLACEHOLDER", versionRequestInfo.AuthKey))
            {
                throw new SecurityException("认证失败");
            }

            // The path is joined by concatenation, so Path may name subfolders; any doubled
            // separator is normalized later by GetFullPath in EnsureInsideFolder.
            string baseFolder = AppDomain.CurrentDomain.BaseDirectory + "\\update\\";
            string path = baseFolder + versionRequestInfo.Path;

            // The configured list is consulted only when the request carries a station or user
            // code; otherwise the update folder is always used.
            if (!String.IsNullOrEmpty(versionRequestInfo.NeedLoadStationId) || !String.IsNullOrEmpty(versionRequestInfo.NeedLoadUserCode))
            {
                IList<UpdateListStation> updateStationInfo = GetStationInfo();
                if (updateStationInfo != null)
                {
                    if (updateStationInfo.Count > 0)
                    {
                        // The loop has no break, so the last matching entry wins: if entry A
                        // matches the station with version V1 and a later entry B matches the user
                        // with V2, V2 is used.
                        for (int i = 0; i < updateStationInfo.Count; i++)
                        {
                            Logger.WriteLog("服务器更新列表：更新网点号" + updateStationInfo[i].UpdateStationCode + "  " + updateStationInfo[i].UpdateUserCode + "  " + updateStationInfo[i].UpdateVersionNo);
                            if (!String.IsNullOrEmpty(versionRequestInfo.NeedLoadStationId) && !String.IsNullOrEmpty(updateStationInfo[i].UpdateStationCode) && ParamHelper.ContainsCode(updateStationInfo[i].UpdateStationCode, versionRequestInfo.NeedLoadStationId))
                            {
                                // A versioned folder sits directly under the base directory and is
                                // named by the entry's version number, not under update.
                                baseFolder = AppDomain.CurrentDomain.BaseDirectory + updateStationInfo[i].UpdateVersionNo + "\\";
                                path = baseFolder + versionRequestInfo.Path;
                            }
                            if (!String.IsNullOrEmpty(versionRequestInfo.NeedLoadUserCode) && !String.IsNullOrEmpty(updateStationInfo[i].UpdateUserCode) && ParamHelper.ContainsCode(updateStationInfo[i].UpdateUserCode, versionRequestInfo.NeedLoadUserCode))
                            {
                                baseFolder = AppDomain.CurrentDomain.BaseDirectory + updateStationInfo[i].UpdateVersionNo + "\\";
                                path = baseFolder + versionRequestInfo.Path;
                            }
                        }
                    }
                }
            }

            // The folder check runs before File.Exists, so a path that escapes the folder gets the
            // same FileNotFoundException as a missing file.
            EnsureInsideFolder(baseFolder, path, versionRequestInfo.Path);

            if (File.Exists(path))
            {
                long fileSize;
                byte[] buffer;
                // The whole file is buffered and the handle closed before returning, so the
                // caller's stream does not keep the file open.
                using (FileStream fileStream = File.OpenRead(path))
                {
                    fileSize = fileStream.Length;
                    buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                }
                // FileName carries the full server-side path, not only the requested relative
                // path.
                return new UpdateFileInfo(new MemoryStream(buffer), path, fileSize);
            }
            throw new FileNotFoundException(versionRequestInfo.Path);
        }

        /// <summary>
        /// Uses the same checks and folder selection as GetFile, but also logs the codes the client
        /// sent and returns compressed bytes.
        /// </summary>
        public UpdateFileInfo GetFileCompress(VersionRequestInfo versionRequestInfo)
        {
            if (String.IsNullOrEmpty(versionRequestInfo.Path))
            {
                throw new ArgumentNullException("Path");
            }

            if (String.IsNullOrEmpty(versionRequestInfo.AuthKey))
            {
                throw new ArgumentNullException("AuthKey");
            }

            if (
                !SecurityHelper.ValidateRequest(
                    DateTime.Now.ToString("yyyyMMddHHmm") + "AUTH_SALT_PLACEHOLDER", versionRequestInfo.AuthKey))
            {
                throw new SecurityException("认证失败");
            }
            string baseFolder = AppDomain.CurrentDomain.BaseDirectory + "\\update\\";
            string path = baseFolder + versionRequestInfo.Path;
            if (!String.IsNullOrEmpty(versionRequestInfo.NeedLoadStationId) || !String.IsNullOrEmpty(versionRequestInfo.NeedLoadUserCode))
            {
                Logger.WriteLog("客户端所带值：站点信息:" + versionRequestInfo.NeedLoadStationId + versionRequestInfo.NeedLoadUserCode);
                IList<UpdateListStation> updateStationInfo = GetStationInfo();
                if (updateStationInfo != null)
                {
                    if (updateStationInfo.Count > 0)
                    {
                        for (int i = 0; i < updateStationInfo.Count; i++)
                        {
                            Logger.WriteLog("服务器更新列表：更新网点号" + updateStationInfo[i].UpdateStationCode + "  " + updateStationInfo[i].UpdateUserCode + "  " + updateStationInfo[i].UpdateVersionNo);
                            if (!String.IsNullOrEmpty(versionRequestInfo.NeedLoadStationId) && !String.IsNullOrEmpty(updateStationInfo[i].UpdateStationCode) && ParamHelper.ContainsCode(updateStationInfo[i].UpdateStationCode, versionRequestInfo.NeedLoadStationId))
                            {
                                baseFolder = AppDomain.CurrentDomain.BaseDirectory + updateStationInfo[i].UpdateVersionNo + "\\";
                                path = baseFolder + versionRequestInfo.Path;
                            }
                            if (!String.IsNullOrEmpty(versionRequestInfo.NeedLoadUserCode) && !String.IsNullOrEmpty(updateStationInfo[i].UpdateUserCode) && ParamHelper.ContainsCode(updateStationInfo[i].UpdateUserCode, versionRequestInfo.NeedLoadUserCode))
                            {
                                baseFolder = AppDomain.CurrentDomain.BaseDirectory + updateStationInfo[i].UpdateVersionNo + "\\";
                                path = baseFolder + versionRequestInfo.Path;
                            }
                        }
                    }
                }
            }
            EnsureInsideFolder(baseFolder, path, versionRequestInfo.Path);
            if (File.Exists(path))
            {
                long fileSize;
                byte[] buffer;
                using (FileStream fileStream = File.OpenRead(path))
                {
                    fileSize = fileStream.Length;
                    buffer = new byte[fileStream.Length];
                    fileStream.Read(buffer, 0, buffer.Length);
                }
                SharpZipLibAdapter adapter = new SharpZipLibAdapter();
                adapter.Compress(buffer);
                // The stream holds the compressed bytes while FileSize stays the original,
                // uncompressed length.
                return new UpdateFileInfo(new MemoryStream(adapter.Compress(buffer)), path, fileSize);
            }
            throw new FileNotFoundException(versionRequestInfo.Path);
        }

        /// <summary>
        /// Normalizes both paths and requires the file to lie strictly under the folder; the
        /// comparison ignores case.
        /// </summary>
        private static void EnsureInsideFolder(string baseFolder, string path, string requestedPath)
        {
            string root = System.IO.Path.GetFullPath(baseFolder).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string fullPath = System.IO.Path.GetFullPath(path);
            if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new FileNotFoundException(requestedPath);
            }
        }

        /// <summary>
        /// 获取网点更新信息列表
        /// </summary>
        public IList<UpdateListStation> GetStationInfo()
        {
            // Any failure, such as a missing or malformed file or absent rows, is logged and
            // yields null, which both callers treat as no override.
            try
            {
                // The config is read again on every call, so edits take effect on the next
                // request.
                string stationPath = AppDomain.CurrentDomain.BaseDirectory + "\\C5.Framework.Client.Updater.exe.xml";
                IList<UpdateListStation> tempList = new List<UpdateListStation>();
                UpdateStationXml updateStationInfo = XmlHelper.XmlDeserializeFromFile<UpdateStationXml>(stationPath);
                // Each row is copied into a new object with only the version number, user code and
                // station code.
                foreach (UpdateListStation item in updateStationInfo.VersionRows)
                {
                    UpdateListStation temp = new UpdateListStation();
                    temp.UpdateVersionNo = item.UpdateVersionNo;
                    temp.UpdateUserCode = item.UpdateUserCode;
                    temp.UpdateStationCode = item.UpdateStationCode;
                    tempList.Add(temp);
                }
                return tempList;
            }
            catch (Exception ex)
            {
                Logger.WriteLog("对象序列化失败_" + ex.Message);
                return null;
            }
        }
    }


    /// <summary>
    /// Request body; of its members, only Path, AuthKey, NeedLoadStationId and NeedLoadUserCode are
    /// read by UpdateService.
    /// </summary>
    [MessageContract]
    public class VersionRequestInfo
    {
        [MessageBodyMember]
        public string Version { get; set; }

        [MessageBodyMember]
        public string StationId { get; set; }

        [MessageBodyMember]
        public string ProgramType { get; set; }

        [MessageBodyMember]
        public string DriveType { get; set; }

        [MessageBodyMember]
        public string DeviceId { get; set; }

        /// <summary>
        /// Relative to the chosen folder and must not resolve outside it.
        /// </summary>
        [MessageBodyMember]
        public string Path { get; set; }

        [MessageBodyMember]
        public string AuthKey { get; set; }


        /// <summary>
        /// Matched against each configured station code through ParamHelper.ContainsCode.
        /// </summary>
        [MessageBodyMember]
        public string NeedLoadStationId { get; set; }

        /// <summary>
        /// Matched against each configured user code the same way; a user match later in the list
        /// overrides an earlier station match.
        /// </summary>
        [MessageBodyMember]
        public string NeedLoadUserCode { get; set; }
    }
    
    /// <summary>
    /// File metadata travels in message headers so the Stream can be the only body member, which
    /// WCF requires for a streamed body.
    /// </summary>
    [MessageContract]
    public class UpdateFileInfo 
    {
        [MessageHeader]
        public string FileName;

        [MessageHeader]
        public long FileSize;

        [MessageBodyMember]
        public Stream Stream;

        /// <summary>
        /// Needed so the contract can be created empty when a message is read.
        /// </summary>
        public UpdateFileInfo()
        {
        }

        public UpdateFileInfo(Stream stream, string fileName,long fileSize)
        {
            Stream = stream;
            FileSize = fileSize;
            FileName = fileName;
        }
    }
}
