/*
 * Fetches the history trajectory records for one waybill number from the complaint consult
 * service, sending any failure to the shared UI exception handler instead of throwing.
 */
using System;
using System.Collections.Generic;
using C5.CRM.Service.Contract.IService;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using C5.CRM.Service.Contract.Model;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class WaybillHistroySearch
    {
        public IList<ComplaintProblemInfo> FindHistoryTrajectoryInfo(string waybillNo)
        {
            try
            {
                return ServiceInvoker.Invoke<IComplaintConsultService, IList<ComplaintProblemInfo>>(p => p.FindHistoryTrajectory(waybillNo), "");
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                // A failed call returns null, not an empty list, so callers must check for null.
                return null;
            }
        }
    }
}
