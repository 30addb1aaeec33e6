using System.Collections.Generic;
using System.ServiceModel;
using C5.CRM.Service.Contract.Model;

namespace C5.CRM.Service.Contract.IService
{
    /// <summary>
    /// 投诉咨询服务
    /// </summary>
    [ServiceContract]
    public interface IComplaintConsultService
    {
        /// <summary>
        /// 运单的历史投诉（问题）轨迹
        /// </summary>
        [OperationContract]
        IList<ComplaintProblemInfo> FindHistoryTrajectory(string waybillNo);
    }
}
