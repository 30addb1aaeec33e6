using System.ServiceModel;

namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 运单录入服务
    /// </summary>
    [ServiceContract]
    public interface IBillInputService
    {
        /// <summary>
        /// 查询运单号已激活的物料，JSON（MaterialInfo）；未激活返回空
        /// </summary>
        [OperationContract]
        string GetActiveMaterialJsonStr(string waybillNo);

        /// <summary>
        /// 查询运单号领用的物料，JSON（MaterialInfo）；未领用返回空
        /// </summary>
        [OperationContract]
        string GetMaterialByWaybillNo(string waybillNo);

        /// <summary>
        /// 网点是否开启代收、支持平台支付
        /// </summary>
        [OperationContract]
        string GetIsPayAndCollectStatus(string stationCode);
    }
}
