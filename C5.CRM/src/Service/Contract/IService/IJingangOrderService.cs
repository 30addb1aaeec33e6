using System.ServiceModel;
using C5.CRM.Service.Contract.Model;

namespace C5.CRM.Service.Contract.IService
{
    /// <summary>
    /// 订单服务
    /// </summary>
    [ServiceContract]
    public interface IJingangOrderService
    {
        /// <summary>
        /// 按地址（地图接口地址与密钥）匹配给点网点
        /// </summary>
        [OperationContract]
        AcceptStationInfo GetIsPostGis(string url, string key);
    }
}
