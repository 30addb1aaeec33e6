using System.ServiceModel;

namespace C5.Framework.Service.SystemManager
{
    /// <summary>
    /// 系统管理服务
    /// </summary>
    [ServiceContract]
    public interface ISystemManagerService
    {
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        [OperationContract]
        string GetServiceDateTime();
    }
}
