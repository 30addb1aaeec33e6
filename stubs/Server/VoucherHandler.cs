// Stand-in back end for 014 (C5.ET.Service.ElectronicTicket.Contract): the voucher service that the screens of 002 and 003
// call, ITiketSourceService over WCF as "TiketSourceService" (its operations keep the contract's JSON behaviour). It keeps
// the voucher sources, face values and use platforms (data/voucher_base.json), the customers waiting for vouchers
// (voucher_customers.json) and the vouchers (voucher_details.json) in memory, and computes the pages, counts, exports and
// batch results from them. The operations that no screen calls are not in the stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using C5.ET.Service.ElectronicTicket.Contract.Criterion;
using C5.ET.Service.ElectronicTicket.Contract.IService;
using C5.ET.Service.ElectronicTicket.Contract.Model;
using NORRAREL.Framework.Data.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class VoucherHandler : IPartHandler
    {
        public void Register(StandInServer server)
        {
            server.Host(typeof(ITiketSourceService), new TiketSourceService(server), "TiketSourceService");
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class TiketSourceService : ITiketSourceService
    {
        /// <summary>Vouchers one mobile may hold of one source; the batch send skips a mobile that holds as many.</summary>
        public const int PhoneLimit = 10;

        private readonly object sync = new object();
        private readonly Random random = new Random();
        private readonly List<TicketSourceInfo> sources;
        private readonly List<TicketAmountInfo> amounts;
        private readonly List<TicketUserPlatformInfo> platforms;
        private readonly List<TicketCustomerDetailInfo> customers;
        private readonly List<TicketDetailInfo> details;

        public TiketSourceService(StandInServer server)
        {
            JObject baseData = Load<JObject>(server, "voucher_base.json") ?? new JObject();
            sources = (baseData["sources"] ?? new JArray()).ToObject<List<TicketSourceInfo>>();
            amounts = (baseData["amounts"] ?? new JArray()).ToObject<List<TicketAmountInfo>>();
            platforms = (baseData["platforms"] ?? new JArray()).ToObject<List<TicketUserPlatformInfo>>();
            customers = Load<List<TicketCustomerDetailInfo>>(server, "voucher_customers.json") ?? new List<TicketCustomerDetailInfo>();
            details = Load<List<TicketDetailInfo>>(server, "voucher_details.json") ?? new List<TicketDetailInfo>();
        }

        private static T Load<T>(StandInServer server, string name) where T : class
        {
            string path = server.DataFile(name);
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : null;
        }

        #region 基础数据

        public IList<TicketSourceInfo> FindTicketSources(TicketSourceInfo obj)
        {
            lock (sync) return sources.ToList();
        }

        public IList<TicketAmountInfo> FindAmounts(TicketAmountInfo obj)
        {
            lock (sync) return amounts.ToList();
        }

        public IList<TicketUserPlatformInfo> FindUserPlatforms(TicketUserPlatformInfo obj)
        {
            lock (sync) return platforms.ToList();
        }

        #endregion

        #region 待发客户

        public PageData<TicketCustomerDetailInfo> TicketCustomerFindPage(PageCriterion<TicketCustomerDetailCriterion> obj)
        {
            lock (sync) return Page(customers.Where(c => Match(c, obj.Criterion)), obj);
        }

        public int CustomerDetailCount(TicketCustomerDetailCriterion obj)
        {
            lock (sync) return customers.Count(c => Match(c, obj));
        }

        public IList<TicketCustomerDetailInfo> ExportTicketCustomer(TicketCustomerDetailCriterion obj)
        {
            lock (sync) return customers.Where(c => Match(c, obj)).ToList();
        }

        /// <summary>The first total customers of the criterion, in the order the send page lists them.</summary>
        public IList<TicketCustomerDetailInfo> SelectCreateTicket(int total, TicketCustomerDetailCriterion customerDetailCriterion)
        {
            lock (sync)
            {
                return customers.Where(c => Match(c, customerDetailCriterion)).OrderByDescending(c => c.ConfirmDate).Take(total).ToList();
            }
        }

        public void UpdateCustomerDetail(TicketCustomerDetailInfo obj)
        {
            lock (sync)
            {
                TicketCustomerDetailInfo customer = customers.FirstOrDefault(c => c.Id == obj.Id);
                if (customer == null)
                    throw new FaultException("没有找到客户明细：" + obj.Id);
                foreach (PropertyInfo p in typeof(TicketCustomerDetailInfo).GetProperties().Where(p => p.Name != "Id" && p.GetValue(obj) != null))
                    p.SetValue(customer, p.GetValue(obj));
            }
        }

        /// <summary>The customers of the imported JSON list, each new and waiting for a voucher.</summary>
        public void ImoprtDetail(string request)
        {
            var list = JsonConvert.DeserializeObject<List<TicketCustomerDetailInfo>>(request) ?? new List<TicketCustomerDetailInfo>();
            lock (sync)
            {
                foreach (TicketCustomerDetailInfo customer in list)
                {
                    customer.Id = Guid.NewGuid().ToString();
                    customer.Status = "0";
                    customer.CreateTime = customer.ConfirmDate = DateTime.Now;
                    customers.Add(customer);
                }
            }
        }

        #endregion

        #region 抵用券

        public int FindCountByTicketCode(string ticketCode)
        {
            lock (sync) return details.Count(d => d.TicketCode == ticketCode);
        }

        public int FindCountByMobiePhone(TicketDetailCriterion mobilephone)
        {
            lock (sync) return details.Count(d => Match(d, mobilephone));
        }

        public void InsertTicketDetail(TicketDetailInfo obj)
        {
            lock (sync) Insert(obj);
        }

        public void InsertCreateTicket(TicketDetailInfo insertDate, TicketCustomerDetailInfo updateData)
        {
            lock (sync)
            {
                Insert(insertDate);
                UpdateCustomerDetail(updateData);
            }
        }

        public PageData<TicketDetailInfo> TicketDetailFindPage(PageCriterion<TicketDetailCriterion> obj)
        {
            lock (sync) return Page(details.Where(d => Match(d, obj.Criterion)), obj);
        }

        public IList<TicketDetailInfo> ExporTicketDetailInfos(TicketDetailCriterion criterion)
        {
            lock (sync) return details.Where(d => Match(d, criterion)).ToList();
        }

        /// <summary>
        /// Sends one batch: each customer whose mobile holds fewer than PhoneLimit vouchers of the criterion gets a new
        /// voucher with a new unique code (status[0] voucher, status[1] message, status[2] SMS type) and is marked
        /// status[3]; the others are marked status[4]. authinfo is the sender: login name, name, station id and name.
        /// </summary>
        public void BatchProcessTicket(ref int trueTicketCount, ref int repeatUnsend, TicketDetailCriterion criterion, string amountid, double amountvalue, string sourceid, IList<TicketCustomerDetailInfo> data, IList<string> authinfo, IList<string> status)
        {
            lock (sync)
            {
                foreach (TicketCustomerDetailInfo customer in data)
                {
                    TicketDetailCriterion phone = JObject.FromObject(criterion ?? new TicketDetailCriterion()).ToObject<TicketDetailCriterion>();
                    phone.CustomerMobilePhone = customer.CustomerMobilePhone;
                    if (details.Count(d => Match(d, phone)) < PhoneLimit)
                    {
                        string code;
                        do
                        {
                            code = random.Next(0, 100000000).ToString("D8");
                        }
                        while (details.Any(d => d.TicketCode == code));
                        DateTime now = DateTime.Now;
                        Insert(new TicketDetailInfo
                        {
                            Id = Guid.NewGuid().ToString(),
                            CustomerId = customer.Id,
                            TicketAmountId = amountid,
                            Amount = amountvalue,
                            TicketCode = code,
                            TicketCodeEncrypt = Convert.ToBase64String(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(code))),
                            TicketStatus = status[0],
                            MessageStatus = status[1],
                            TicketSmsType = status[2],
                            TicketCreateUserCode = authinfo[0],
                            TicketCreateUserName = authinfo[1],
                            TicketCreateStationCode = authinfo[2],
                            TicketCreateStationName = authinfo[3],
                            TicketCreateTime = now,
                            TicketExpireTime = now.AddMonths(3),
                            CustomerMobilePhone = customer.CustomerMobilePhone,
                            TicketSourceID = sourceid
                        });
                        SetStatus(customer.Id, status[3]);
                        trueTicketCount++;
                    }
                    else
                    {
                        SetStatus(customer.Id, status[4]);
                        repeatUnsend++;
                    }
                }
            }
        }

        /// <summary>A new voucher: its code is unique; the customer's name and waybill come with it.</summary>
        private void Insert(TicketDetailInfo obj)
        {
            if (string.IsNullOrEmpty(obj.TicketCode) || details.Any(d => d.TicketCode == obj.TicketCode))
                throw new FaultException("券号为空或已存在：" + obj.TicketCode);
            TicketCustomerDetailInfo customer = customers.FirstOrDefault(c => c.Id == obj.CustomerId);
            if (customer != null)
            {
                obj.CustomerName = obj.CustomerName ?? customer.CustomerName;
                obj.RewardWaybill = obj.RewardWaybill ?? customer.RewardWaybillNo;
            }
            details.Add(obj);
        }

        private void SetStatus(string customerId, string status)
        {
            UpdateCustomerDetail(new TicketCustomerDetailInfo { Id = customerId, Status = status, ProcessTime = DateTime.Now });
        }

        #endregion

        #region 条件与分页

        private static bool Match(TicketCustomerDetailInfo c, TicketCustomerDetailCriterion k)
        {
            return k == null
                   || Eq(k.Id, c.Id) && Like(k.CustomerName, c.CustomerName) && Eq(k.CustomerMobilePhone, c.CustomerMobilePhone)
                   && Eq(k.RewardStationCode, c.RewardStationCode) && Eq(k.RewardWaybillNo, c.RewardWaybillNo)
                   && Eq(k.CustomerProvince, c.CustomerProvince) && Eq(k.TicketSourceId, c.TicketSourceId) && Eq(k.Status, c.Status)
                   && Eq(k.JobStatus, c.JobStatus) && (k.ComplaintType == null || k.ComplaintType == c.ComplaintType)
                   && In(c.ConfirmDate, k.ConfirmStartDate, k.ConfirmEndDate) && In(c.CreateTime, k.StartCreateTime, k.EndCreateTime);
        }

        private static bool Match(TicketDetailInfo d, TicketDetailCriterion k)
        {
            return k == null
                   || Eq(k.Id, d.Id) && Eq(k.CustomerId, d.CustomerId) && Eq(k.TicketCode, d.TicketCode) && Eq(k.TicketStatus, d.TicketStatus)
                   && Eq(k.CustomerMobilePhone, d.CustomerMobilePhone) && Like(k.CustomerName, d.CustomerName)
                   && Eq(k.TicketSourceID, d.TicketSourceID) && Eq(k.TicketAmountId, d.TicketAmountId)
                   && Eq(k.TicketCreateStationCode, d.TicketCreateStationCode) && Eq(k.TakingStationCode, d.TakingStationCode)
                   && Eq(k.CountStationCode, d.CountStationCode) && Eq(k.InterfaceSource, d.InterfaceSource)
                   && Eq(k.MessageStatus, d.MessageStatus) && Eq(k.OrderNo, d.OrderNo) && Eq(k.TakingWaybillNo, d.TakingWaybillNo)
                   && In(d.TicketCreateTime, k.TicketStartCreateTime, k.TicketEndCreateTime) && In(d.TakingTime, k.StartTakingTime, k.EndTakingTime)
                   && In(d.TicketUseTime, k.TicketUseStartTime, k.TicketUseEndTime) && In(d.TicketSendSmsTime, k.SendSmsStartTime, k.SendSmsEndTime);
        }

        private static bool Eq(string wanted, string value)
        {
            return string.IsNullOrEmpty(wanted) || wanted == value;
        }

        private static bool Like(string wanted, string value)
        {
            return string.IsNullOrEmpty(wanted) || value != null && value.Contains(wanted);
        }

        private static bool In(DateTime? value, DateTime? from, DateTime? to)
        {
            return (from == null || value >= from) && (to == null || value <= to);
        }

        /// <summary>One page (PageIndex from 1) ordered by OrderField, a column name such as T1.TAKING_TIME.</summary>
        private static PageData<T> Page<T, TCriterion>(IEnumerable<T> rows, PageCriterion<TCriterion> criterion)
        {
            string field = criterion.OrderField ?? "";
            field = string.Concat(field.Substring(field.LastIndexOf('.') + 1).ToLowerInvariant().Split('_')
                .Where(w => w.Length > 0).Select(w => char.ToUpperInvariant(w[0]) + w.Substring(1)));
            PropertyInfo order = typeof(T).GetProperty(field);
            List<T> all = rows.ToList();
            if (order != null)
                all = (criterion.OrderType == OrderType.Desc ? all.OrderByDescending(r => order.GetValue(r)) : all.OrderBy(r => order.GetValue(r))).ToList();
            int size = criterion.PageSize > 0 ? criterion.PageSize : all.Count;
            return new PageData<T>
            {
                TotalRecords = all.Count,
                DataBody = all.Skip((Math.Max(criterion.PageIndex, 1) - 1) * size).Take(size).ToList()
            };
        }

        #endregion

        #region 替身不提供的操作

        /// <summary>
        /// Each operation from here on only throws this NotSupportedException in this stub, whereas
        /// the voucher service it imitates carries the operation out.
        /// </summary>
        private static Exception NotInStandIn()
        {
            return new NotSupportedException("the stand-in voucher service has no such operation");
        }

        public void BuildTicket(IList<TicketDetailInfo> list, ref int num) { throw NotInStandIn(); }
        public string FindTicketSms(TicketMsgCriterion obj) { throw NotInStandIn(); }
        public TicketDetailInfo SelectTimeAndStatus(string ticketCode) { throw NotInStandIn(); }
        public void UpdateTicketInfoByCode(TicketDetailInfo ticketCode) { throw NotInStandIn(); }
        public IList<TicketDetailInfo> FindAllId() { throw NotInStandIn(); }
        public void InsetToHistory(IList<TicketDetailInfo> objs) { throw NotInStandIn(); }
        public IList<TicketDetailInfo> FindAllTicketCode() { throw NotInStandIn(); }
        public void DeleteOldInfo(int num) { throw NotInStandIn(); }
        public void UpdateTicketInfo(TicketDetailInfo ticket) { throw NotInStandIn(); }
        public int SelectcountById(string id) { throw NotInStandIn(); }
        public IList<TicketDetailInfo> SelectAllTicketDatil(int num) { throw NotInStandIn(); }
        public IList<TicketCustomerDetailInfo> CustomerDetailList(TicketCustomerDetailCriterion obj) { throw NotInStandIn(); }
        public IList<TicketDetailInfo> FindListDetailInfos(IList<string> criterion) { throw NotInStandIn(); }
        public IList<TicketDetailInfo> FindNoLanShouList(TicketDetailCriterion obj) { throw NotInStandIn(); }
        public void Insert(SendSmsFailInfo obj) { throw NotInStandIn(); }
        public void ExecuteInsert(IList<TicketDetailInfo> objs) { throw NotInStandIn(); }
        public IList<SendSmsFailInfo> FindSmsFailInfos() { throw NotInStandIn(); }
        public int FindByTypeAndSourceID(TicketMsgCriterion obj) { throw NotInStandIn(); }
        public void InsertTicketMsg(TicketMsgInfo obj) { throw NotInStandIn(); }
        public PageData<TicketMsgInfo> FindPageTicketMsg(PageCriterion<TicketMsgCriterion> obj) { throw NotInStandIn(); }
        public void DeleteTicketMsg(TicketMsgInfo obj) { throw NotInStandIn(); }
        public void UpdateTicketMsg(TicketMsgInfo obj) { throw NotInStandIn(); }
        public int CheckMsgInfo(TicketMsgCriterion obj) { throw NotInStandIn(); }
        public void InsertCreateTickets(IList<TicketDetailInfo> insertDate, IList<TicketCustomerDetailInfo> updateData) { throw NotInStandIn(); }
        public void InsertCrmBigCrabInput(string request) { throw NotInStandIn(); }
        public string FindCrmBigCrabInputs(string obj) { throw NotInStandIn(); }
        public void DeleteCrmBigCrabInput(string obj) { throw NotInStandIn(); }
        public string FindPageForCrmBigCrabInput(string request) { throw NotInStandIn(); }
        public void AddCrmBigCrabInput(CrmBigCrabInputInfo obj) { throw NotInStandIn(); }
        public void UpdateCrmBigCrabInput(CrmBigCrabInputInfo obj) { throw NotInStandIn(); }

        #endregion
    }
}
