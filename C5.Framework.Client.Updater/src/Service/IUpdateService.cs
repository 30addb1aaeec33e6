/*
 * Defines a WCF service contract with two operations, each taking a version request and returning
 * update file info.
 */
using System.ServiceModel;

namespace C5.Framework.Client.Updater.Service
{
    [ServiceContract]
    public interface IUpdateService
    {
        [OperationContract]
        UpdateFileInfo GetFile(VersionRequestInfo versionRequestInfo);

        [OperationContract]
        UpdateFileInfo GetFileCompress(VersionRequestInfo versionRequestInfo);
    }
}
