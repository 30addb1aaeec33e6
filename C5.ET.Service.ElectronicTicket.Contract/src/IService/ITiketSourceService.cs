/*
 * Declares the WCF service contract for electronic tickets, so a client proxy can query and change
 * ticket details, ticket sources, amounts, user platforms, customer details, ticket messages, SMS
 * send failures and CrmBigCrabInput records. Every member is an operation marked
 * OperationContract. Every operation also declares a fault of type WcfServiceFault, so a client
 * can catch a typed FaultException<WcfServiceFault> instead of a generic fault. Most operations
 * carry JsonBehaviorttribute, but a few, such as the string-based CrmBigCrabInput calls, do not.
 * The interface holds no state; each call is a separate request to the service.
 */
namespace C5.ET.Service.ElectronicTicket.Contract.IService
{
    using C5.ET.Client.ElectronicTicket.Common;
    using C5.ET.Service.ElectronicTicket.Contract.Criterion;
    using C5.ET.Service.ElectronicTicket.Contract.Model;
    using System.Collections.Generic;
    using System.ServiceModel;
    using NORRAREL.Framework.Data.Model;

    /// <summary>
    /// No operation sets a Name, so WCF uses each method name as the operation name. Renaming a
    /// method or changing its parameters changes the wire contract and breaks clients built against
    /// the current one.
    /// </summary>
    [ServiceContract]
    public interface ITiketSourceService
    {
        /// <summary>
        /// Because num is passed by ref, WCF sends its value in the request and returns the
        /// service's final value in the reply, so the caller's variable is overwritten after the
        /// call.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void BuildTicket(IList<TicketDetailInfo> list, ref int num);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketSourceInfo> FindTicketSources(TicketSourceInfo obj);

         /// <summary>
         /// This lookup and the two next to it take an instance of the same type they return, so
         /// the argument serves as the filter object.
         /// </summary>
         [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketAmountInfo> FindAmounts(TicketAmountInfo obj);

         [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketUserPlatformInfo> FindUserPlatforms(TicketUserPlatformInfo obj);

         /// <summary>
         /// This paged query, and TicketDetailFindPage and FindPageTicketMsg below, take a
         /// criterion wrapped in PageCriterion and return a PageData of matching rows.
         /// </summary>
         [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        PageData<TicketCustomerDetailInfo> TicketCustomerFindPage(PageCriterion<TicketCustomerDetailCriterion> obj);

         /// <summary>
         /// The result comes back as a single string rather than a typed object.
         /// </summary>
         [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        string FindTicketSms(TicketMsgCriterion obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        int FindCountByTicketCode(string ticketCode);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        TicketDetailInfo SelectTimeAndStatus(string ticketCode);

        /// <summary>
        /// This operation carries only OperationContract and FaultContract, without
        /// JsonBehaviorttribute; UpdateTicketInfo and FindPageTicketMsg below are declared the same
        /// way.
        /// </summary>
        [OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void UpdateTicketInfoByCode(TicketDetailInfo ticketCode);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketDetailInfo> FindAllId();
        
        /// <summary>
        /// Takes a whole list of ticket details in one call, so the batch travels in a single
        /// request message.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void InsetToHistory(IList<TicketDetailInfo>objs);
        
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketDetailInfo> FindAllTicketCode();

        /// <summary>
        /// The int argument is the only input; its meaning is set by the implementation, not by
        /// this contract.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void DeleteOldInfo(int num);

        [OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void UpdateTicketInfo(TicketDetailInfo ticket);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketDetailInfo> ExporTicketDetailInfos(TicketDetailCriterion criterion);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void InsertTicketDetail(TicketDetailInfo obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void UpdateCustomerDetail(TicketCustomerDetailInfo obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        int FindCountByMobiePhone(TicketDetailCriterion mobilephone);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        int SelectcountById(string id);
        
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketDetailInfo> SelectAllTicketDatil(int num);
        
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketCustomerDetailInfo> CustomerDetailList(TicketCustomerDetailCriterion obj);
        
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        PageData<TicketDetailInfo> TicketDetailFindPage(PageCriterion<TicketDetailCriterion> obj);

        /// <summary>
        /// The criterion here is a plain list of strings rather than a criterion object.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketDetailInfo> FindListDetailInfos(IList<string> criterion);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketCustomerDetailInfo> ExportTicketCustomer(TicketCustomerDetailCriterion obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketDetailInfo> FindNoLanShouList(TicketDetailCriterion obj);

        /// <summary>
        /// Insert and FindSmsFailInfos form the contract's only operations on SendSmsFailInfo; the
        /// read takes no arguments.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void Insert(SendSmsFailInfo obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void ExecuteInsert(IList<TicketDetailInfo> objs);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<SendSmsFailInfo> FindSmsFailInfos();

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        int FindByTypeAndSourceID(TicketMsgCriterion obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void InsertTicketMsg(TicketMsgInfo obj);

        [OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        PageData<TicketMsgInfo> FindPageTicketMsg(PageCriterion<TicketMsgCriterion> obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void DeleteTicketMsg(TicketMsgInfo obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void UpdateTicketMsg(TicketMsgInfo obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        int CheckMsgInfo(TicketMsgCriterion obj);

        /// <summary>
        /// Takes both a count and a customer-detail criterion; SelectCreateTicket,
        /// InsertCreateTicket and InsertCreateTickets share the customer-detail and ticket-detail
        /// types.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        IList<TicketCustomerDetailInfo> SelectCreateTicket(int total, TicketCustomerDetailCriterion customerDetailCriterion);

        /// <summary>
        /// Takes one ticket detail to insert and one customer detail to update in the same call;
        /// the list overload below does the same for many records at once.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void InsertCreateTicket(TicketDetailInfo insertDate, TicketCustomerDetailInfo updateData);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void InsertCreateTickets(IList<TicketDetailInfo> insertDate, IList<TicketCustomerDetailInfo> updateData);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        int CustomerDetailCount(TicketCustomerDetailCriterion obj);

        /// <summary>
        /// Both trueTicketCount and repeatUnsend are ref parameters, so their values go to the
        /// service and the values the service ends with come back to the caller. The other
        /// arguments are input only: a criterion, amount and source values, customer data and two
        /// string lists.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void BatchProcessTicket(ref int trueTicketCount, ref int repeatUnsend, TicketDetailCriterion criterion, string amountid, double amountvalue, string sourceid, IList<TicketCustomerDetailInfo> data, IList<string> authinfo, IList<string> status);

         /// <summary>
         /// This operation and the four CrmBigCrabInput operations after it take or return raw
         /// strings. The contract leaves the format of those strings to the implementation, so WCF
         /// checks only that a string was sent. Both sides must agree on the format outside the
         /// contract.
         /// </summary>
         [OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void ImoprtDetail(string request);

         [OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void InsertCrmBigCrabInput(string request);
        
        [OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        string FindCrmBigCrabInputs(string obj);

        [OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void DeleteCrmBigCrabInput(string obj);

        [OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        string FindPageForCrmBigCrabInput(string request);

        /// <summary>
        /// Typed counterparts of the string-based CrmBigCrabInput calls above; they take a
        /// CrmBigCrabInputInfo directly and carry JsonBehaviorttribute.
        /// </summary>
        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void AddCrmBigCrabInput(CrmBigCrabInputInfo obj);

        [JsonBehaviorttribute, OperationContract, FaultContract(typeof(NORRAREL.Framework.Wcf.WcfServiceFault))]
        void UpdateCrmBigCrabInput(CrmBigCrabInputInfo obj);
    }
}
