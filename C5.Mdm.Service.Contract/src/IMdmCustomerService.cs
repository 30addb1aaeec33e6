/*
 * WCF service contract that looks up customers by phone, address or integer id and returns each
 * match set as a SolrCustomerInfo list; every operation declares WcfServiceFault as its fault.
 */
using System.Collections.Generic;
using NORRAREL.Framework.Wcf;
using System.ServiceModel;


namespace C5.Mdm.Service.Contract
{
    [ServiceContract]
    public interface IMdmCustomerService
    {
        [FaultContract(typeof(WcfServiceFault))]
        [OperationContract]
        List<SolrCustomerInfo> FindCustomerInfosByPhone(string phone);

        [FaultContract(typeof(WcfServiceFault))]
        [OperationContract]
        List<SolrCustomerInfo> FindCustomerInfosByAddress(string address);

        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        List<SolrCustomerInfo> FindCustomerInfosById(int id);
    }
}
