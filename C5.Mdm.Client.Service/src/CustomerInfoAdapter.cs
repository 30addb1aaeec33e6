/*
 * Looks up sender or customer records as lists of SolrCustomerInfo. Phone lookups go through
 * OrdNetHelper.GetSenderInfoByPhone. Address lookups go through an IMdmCustomerService proxy
 * created once from the "NORRARELServiceAddress" setting. Lookups by id return an empty list.
 * Empty input gives an empty list rather than null, and the two-argument GetCustomerInfoByPhone
 * routes to the id or phone path depending on whether an id is present.
 */
using C5.Mdm.Service.Contract;
using System.Collections.Generic;
using NORRAREL.Framework.Client.Net;
using System;

namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 归整信息查询
    /// </summary>
    public class CustomerInfoAdapter
    {
        /// <summary>
        /// Created once, when the type is initialised, and shared by all calls.
        /// </summary>
        private static IMdmCustomerService customerService =ServiceProxyFactory.Create<IMdmCustomerService>("NORRARELServiceAddress");

        /// <summary>
        /// 根据电话在PDA中查到寄件人信息
        /// </summary>
        /// <param name="phone">客户电话</param>
        /// <returns>查询结果</returns>
        public static List<C5.Mdm.Service.Contract.SolrCustomerInfo> GetCustomerInfoByPhone(string phone)
        {
            List<C5.Mdm.Service.Contract.SolrCustomerInfo> solrCustomerInfos = new List<C5.Mdm.Service.Contract.SolrCustomerInfo>();
            // A null or empty phone skips the remote call entirely.
            if (!string.IsNullOrEmpty(phone))
            {  
                //分站
                POrderInfoResponse poir = OrdNetHelper.GetSenderInfoByPhone(new PhoneRequest() { Phone = phone });
                if (null != poir && null != poir.OrderInfoAddressResponseList && poir.OrderInfoAddressResponseList.Count > 0)
                {
                    // Each address entry becomes one SolrCustomerInfo. Name and phone come from
                    // the top-level response, so a response with 3 addresses gives 3 items with
                    // the same CustomerName and CustomerMobile.
                    foreach (POrderInfoAddressResponse poia in poir.OrderInfoAddressResponseList)
                    {
                        C5.Mdm.Service.Contract.SolrCustomerInfo customerInfo = new C5.Mdm.Service.Contract.SolrCustomerInfo();
                        customerInfo.CustomerName = poir.Name; //寄件人名称
                        customerInfo.CustomerAddress = poia.Address;//寄件人地址
                        customerInfo.CustomerProvName = poia.ProvName;//寄件人省名称
                        customerInfo.CustomerProvId = poia.ProvCode;//寄件人省Id
                        customerInfo.CustomerCityName = poia.CityName;//寄件人市名称
                        customerInfo.CustomerCityId = poia.CityCode;//寄件人市Id
                        customerInfo.CustomerCountyName = poia.CountyName;//寄件人区名称
                        customerInfo.CustomerCountyId = poia.CountyCode;//寄件人区Id
                        customerInfo.CustomerMobile = poir.Phone;//客户的手机号码
                        solrCustomerInfos.Add(customerInfo);
                    }
                    return solrCustomerInfos;
                }
            }
            // Reached when the phone is empty or the response is null or has no address entries.
            return new List<C5.Mdm.Service.Contract.SolrCustomerInfo>();
        }

        /// <summary>
        /// 根据地址信息查询消费者信息
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static List<C5.Mdm.Service.Contract.SolrCustomerInfo> GetCustomerInfoByAddress(string address)
        {
            if (!string.IsNullOrEmpty(address))
            {
                // Whatever the service returns is passed through unchanged.
                return customerService.FindCustomerInfosByAddress(address);
            }
            return new List<C5.Mdm.Service.Contract.SolrCustomerInfo>();
        }

        /// <summary>
        /// 根据ID进行查询数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<C5.Mdm.Service.Contract.SolrCustomerInfo> FindCustomerInfosById(int id)
        {
            // The id is not used; this always returns a new empty list.
            return new List<C5.Mdm.Service.Contract.SolrCustomerInfo>();
        }
        /// <summary>
        /// 根据订单ID与电话进行查询信息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static List<C5.Mdm.Service.Contract.SolrCustomerInfo> GetCustomerInfoByPhone(string id,string phone)
        {
            if (!string.IsNullOrEmpty(id))
            {
                // A non-empty id must parse as an Int32: "A12" throws FormatException and values
                // beyond the int range throw OverflowException. When an id is given, the phone is
                // not consulted.
                return FindCustomerInfosById(Convert.ToInt32(id));
            }
            // A null or empty id falls back to the phone-only lookup.
            return GetCustomerInfoByPhone(phone);
        }
    }

}
