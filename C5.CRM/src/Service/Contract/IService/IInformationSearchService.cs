using System.ServiceModel;

namespace C5.CRM.Service.Contract.IService
{
    /// <summary>
    /// 信息查询服务（运单信息、网点资料）
    /// </summary>
    [ServiceContract]
    public interface IInformationSearchService
    {
        /// <summary>
        /// 运单全部信息：参数与返回都是加密的 JSON（{waybillNo, selectLevel, operType} / JgWaybillAllInfo）
        /// </summary>
        [OperationContract]
        string GetInformationSearchV2(string encodedJson);

        /// <summary>
        /// 网点资料（StationDataAbnormalInfo 的 JSON）
        /// </summary>
        [OperationContract]
        string GetStationDataInfoByStation(string stationCode);
    }
}
