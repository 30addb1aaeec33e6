/*
 * Data providers for autocomplete controls. Each class implements IAutoCompleteGetData, where
 * GetDataSource(string) turns the typed text into candidate rows and the parameterless
 * GetDataSource() gives a default list or null. Some classes load a DataTable once, cache it in a
 * field and filter it with a new DataView per keystroke. Others pass the trimmed text straight to
 * a CustomerService or CustomerInfoAdapter query. NewAreaAutoCompleteGetData loads country or
 * region lists through InternationalCusDao and filters them with LINQ. Exceptions raised inside
 * the try blocks go to CommonUI.HandleUIException, and the caller receives null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using System.Data;
using C5.Mdm.Service.Contract;
using C5.Mdm.Client.Service.Dao;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 处理自动化的类
    /// </summary>
    public class ProvManageTransferAutoCompleteGetData: IAutoCompleteGetData
    {
        /// <summary>
        /// Loaded on first use by either GetDataSource overload and reused after that. Nothing in
        /// this class reloads it.
        /// </summary>
        DataTable datatable;
        /// <summary>
        /// Input made only of digits returns null before any loading or filtering. The pattern
        /// allows zero digits, so an empty string also returns null. For example, "123" gives null,
        /// while "a12" goes on to the filter.
        /// </summary>
        public object GetDataSource(string keyValue)
        {
            //数字不处理
            if (System.Text.RegularExpressions.Regex.IsMatch(keyValue, "^[0-9]{0,}$"))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (datatable == null)
            {
                datatable = OrgDataService.FindAllProvManageTransfer();
            }
            try
            {
                // Doubling single quotes keeps the typed text inside the quoted literal of the
                // filter expression, e.g. ab'c becomes ab''c.
                string filterValue = keyValue.Replace("'", "''");
                // A fresh DataView per call keeps each filter separate from the table's
                // DefaultView, which the parameterless overload returns unfiltered.
                DataView dv = new DataView(datatable);
                // A row qualifies when any one of the five columns contains the text anywhere,
                // because of the leading and trailing % wildcards.
                dv.RowFilter = "Id like '%" + filterValue + "%' or org_name  like '%" + filterValue + "%' or cus_code  like '%" + filterValue + "%' or cus_new_code like '%" + filterValue
                    + "%' or Psn_Name like '%" + filterValue + "%'";
                return dv;
            }
            catch (Exception ex)
            {

                // If the row filter cannot be applied, the exception is reported and the caller
                // gets null, the same result as for digit-only input.
                CommonUI.HandleUIException(ex);
                return null;
            }

        }
        /// <summary>
        /// 加载所有库存网点的列表
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            if (datatable == null)
            {
                datatable = OrgDataService.FindAllProvManageTransfer();
            }
            // Binding this before any search shows every row of the cached table.
            return datatable.DefaultView;
        }
    }
    #region  地区信息自动过滤（默认供选择项为  国家、省份）
    public class NewAreaAutoCompleteGetData : IAutoCompleteGetData
    {
        #region 加载类型说明
        //1、加载国家信息
        //2、加载省份地区信息
        //3、加载市地区信息
        //4、加载区县地区信息
        #endregion

        int searchType;//下拉框类型
        /// <summary>
        /// Passed to CreateAllProvince for types 1 to 3. It is null when the one-argument
        /// constructor was used.
        /// </summary>
        string url;//二级或三级地区的查询地址
        /// <summary>
        /// Only types 2 and 3 read it: a row is kept when its Pid equals this value.
        /// </summary>
        string pid;//二级或三级地区的上一级名称对应的ID
        /// <summary>
        /// Both lists are reloaded from the DAO on every search and overwritten, so nothing is
        /// reused between calls.
        /// </summary>
        IList<CountryInfo> countryInfos;//国家信息列表
        IList<ProvinceInfo> provinceInfos;//地区信息列表

        public NewAreaAutoCompleteGetData(int searchType)
        {
            this.searchType = searchType;
        }
        public NewAreaAutoCompleteGetData(int searchType, string url)
            : this(searchType)
        {
            this.url = url;
        }
        public NewAreaAutoCompleteGetData(int searchType, string url, string pid)
            : this(searchType, url)
        {
            this.pid = pid;
        }
        /// <summary>
        /// There is no default list; rows come only from the keyed overload.
        /// </summary>
        public object GetDataSource()
        {
            return null;
        }
        /// <summary>
        /// Unlike the DataTable filters, empty or null input passes the digit check, so an empty
        /// box still yields a list.
        /// </summary>
        public object GetDataSource(string keyValue)
        {
            //数字不处理
            if (!string.IsNullOrEmpty(keyValue) && System.Text.RegularExpressions.Regex.IsMatch(keyValue, "^[0-9]{0,}$"))
            {
                return null;
            }
            if (keyValue == null) keyValue = string.Empty;
            if (!string.IsNullOrEmpty(keyValue))
            {
                // Both sides are upper-cased in the comparisons below, so the lowercasing does not
                // change matching. The net effect is a case-insensitive search on the trimmed
                // text.
                keyValue = keyValue.ToLower().Trim();
            }
            // A type outside 0 to 3, or an empty or null list from the DAO, falls through to the
            // final null.
            switch (searchType)
            {
                case 0://加载国家信息
                    countryInfos = Dao.InternationalCusDao.GetAllCountry();
                    if (countryInfos != null && countryInfos.Count > 0)
                    {
                        if (string.IsNullOrEmpty(keyValue))
                        {
                            return countryInfos;
                        }
                        // A country matches when its Name, EnName or Code contains the text.
                        return countryInfos.Where(p => p.Name.ToUpper().Contains(keyValue.ToUpper())
                                || p.EnName.ToUpper().Contains(keyValue.ToUpper())
                                || p.Code.ToUpper().Contains(keyValue.ToUpper())).ToList();
                    }
                    break;
                case 1://加载省份地区信息
                    provinceInfos= Dao.InternationalCusDao.CreateAllProvince(url);
                    if (provinceInfos != null && provinceInfos.Count > 0)
                    {
                        if (string.IsNullOrEmpty(keyValue))
                        {
                            // With no text, only rows carrying one of these two Tcode values are
                            // offered.
                            return provinceInfos.Where(p=>p.Tcode=="1001000000"||p.Tcode=="1000100000")
                                .ToList();
                        }
                        // With text, rows with the first Tcode are always kept whatever was typed.
                        // Rows with the second Tcode are kept only when their Name, Ename or Id
                        // contains the text.
                        return provinceInfos.Where(p => p.Tcode == "1001000000"
                            || (p.Tcode == "1000100000" && (p.Name.ToUpper().Contains(keyValue.ToUpper())
                                || p.Ename.ToUpper().Contains(keyValue.ToUpper())
                                || p.Id.ToUpper().Contains(keyValue.ToUpper())))).ToList();
                    }
                    break;
                case 2://加载市地区信息
                case 3://加载区县地区信息
                    provinceInfos = Dao.InternationalCusDao.CreateAllProvince(url);
                    if (provinceInfos != null && provinceInfos.Count > 0)
                    {
                        // Only rows whose Pid equals pid are kept, and an empty key matches all of
                        // them because Contains("") is true. Each match is copied into a new
                        // ProvinceInfo holding just the listed properties, so Pid and any unlisted
                        // property keep their default values in the result.
                        return provinceInfos.Where(p => p.Pid == pid
                            && (p.Name.ToUpper().Contains(keyValue.ToUpper())
                                || p.Ename.ToUpper().Contains(keyValue.ToUpper())
                                || p.Id.ToUpper().Contains(keyValue.ToUpper())))
                        .Select(p => new ProvinceInfo
                                         {
                                             Id=p.Id,
                                             Name = p.Name,
                                             Ename=p.Ename,
                                             Scode=p.Scode,
                                             Spost = p.Spost,
                                             Epost = p.Epost,
                                             Tcode=p.Tcode
                                         }).ToList();
                    }
                    break;
            }
            return null;
        }
    }
    #endregion
    /// <summary>
    /// Uses the same cache, digit check and five-column filter as
    /// ProvManageTransferAutoCompleteGetData, but loads its table from FindAllProvManage.
    /// </summary>
    public class ProvManageAutoCompleteGetData : IAutoCompleteGetData
    {
        DataTable datatable;
        public object GetDataSource(string keyValue)
        {
            //数字不处理
            if (System.Text.RegularExpressions.Regex.IsMatch(keyValue, "^[0-9]{0,}$"))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (datatable == null)
            {
                datatable = OrgDataService.FindAllProvManage();
            }
            try
            {
                string filterValue = keyValue.Replace("'", "''");
                DataView dv = new DataView(datatable);
                dv.RowFilter = "Id like '%" + filterValue + "%' or org_name  like '%" + filterValue + "%' or cus_code  like '%" + filterValue + "%' or cus_new_code like '%" + filterValue
                    + "%' or Psn_Name like '%" + filterValue + "%'";
                return dv;
            }
            catch (Exception ex)
            {

                CommonUI.HandleUIException(ex);
                return null;
            }

        }
        /// <summary>
        /// 加载所有库存网点的列表
        /// </summary>
        /// <returns></returns>
        public object GetDataSource()
        {
            if (datatable == null)
            {
                datatable = OrgDataService.FindAllProvManage();
            }
            return datatable.DefaultView;
        }
    }

    /// <summary>
    /// 收件人地址
    /// 不根据输入的字符始终加载下拉控件的内容
    /// </summary>
    public class ReceiveAdressAutoCompleteGetData : IAutoCompleteGetData
    {
        string countryCode;
        /// <summary>
        /// The code arrives as object; an argument that is not a string is stored as null.
        /// </summary>
        public ReceiveAdressAutoCompleteGetData(object countryCode)
        {
            this.countryCode = countryCode as string;
        }

        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// 加载对应国家的网点信息，根据网点中心地区ID==国家ID
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            // The typed text is ignored. Each call converts the country code to a district id and
            // returns the org view for that district, so every input gives the same list.
            try
            {
                return OrgDataService.FindOrgByDistrictId(
                    DistrictService.FindIdByCode(countryCode)).DataView;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
        public object GetDataSource()
        {
            return null;
        }
    }
    /// <summary>
    /// 收件人的自动联想的方法
    /// </summary>
    public class ReceiveAutoCompleteGetDataByPhone : IAutoCompleteGetData
    {
        /// <summary>
        /// 寄件人的ID
        /// </summary>
        public string CustomerId;
        /// <summary>
        /// Leaves CustomerId null until the public field is assigned.
        /// </summary>
        public ReceiveAutoCompleteGetDataByPhone()
        {

        }
        public ReceiveAutoCompleteGetDataByPhone(string customerId)
        {
            CustomerId = customerId;
        }
        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                // The service receives the sender id and the trimmed text. Null input is passed on
                // as null.
                return CustomerService.FindReceiveCustomerByPhone(CustomerId, keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
        public object GetDataSource()
        {
            return null;
        }
    }
    /// <summary>
    /// 收件人的自动联想的方法
    /// </summary>
    public class ReceiveAutoCompleteGetDataByName : IAutoCompleteGetData
    {
        /// <summary>
        /// 寄件人的ID
        /// </summary>
        public string CustomerId;
        public ReceiveAutoCompleteGetDataByName()
        {

        }
        public ReceiveAutoCompleteGetDataByName(string customerId)
        {
            CustomerId = customerId;
        }
        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                // Same flow as the phone lookup, but the service matches by name.
                return CustomerService.FindReceiveCustomerByName(CustomerId, keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
        public object GetDataSource()
        {
            return null;
        }
    }
    /// <summary>
    /// 收件人的自动联想的方法
    /// </summary>
    public class ReceiveAutoCompleteGetDataByAddress : IAutoCompleteGetData
    {
        /// <summary>
        /// 寄件人的ID
        /// </summary>
        public string CustomerId;
        public ReceiveAutoCompleteGetDataByAddress()
        {

        }
        public ReceiveAutoCompleteGetDataByAddress(string customerId)
        {
            CustomerId = customerId;
        }
        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {

                // Same flow again, but the service matches by address.
                return CustomerService.FindReceiveCustomerByAddress(CustomerId, keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
        public object GetDataSource()
        {
            return null;
        }

    }

    /// <summary>
    /// 处理自动化的类
    /// </summary>
    class SendCustomerAutoCompleteGetData : IAutoCompleteGetData
    {

        /// <summary>
        /// The sender table is loaded on the first search and then filtered in memory. The
        /// parameterless overload returns null instead of this table.
        /// </summary>
        DataTable datatable;
        public object GetDataSource()
        {
            return null;
        }

        /// <summary>
        /// Digit-only and empty input return null before the table is loaded, as in the ProvManage
        /// classes.
        /// </summary>
        public object GetDataSource(string keyValue)
        {
            //数字不处理
            if (System.Text.RegularExpressions.Regex.IsMatch(keyValue, "^[0-9]{0,}$"))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (datatable == null)
            {
                datatable = CustomerService.FindSendCustomer();
            }
            try
            {
                string filterValue = keyValue.Replace("'", "''");
                DataView dv = new DataView(datatable);
                // Matches text inside Code or Phone. Digit-only input has already returned null,
                // so a Phone match needs text that also holds a non-digit, such as "138-".
                dv.RowFilter = "Code like '%" + filterValue + "%' or Phone  like '%" + filterValue + "%'";
                return dv;
            }
            catch (Exception ex)
            {

                CommonUI.HandleUIException(ex);
                return null;
            }

        }
    }
    /// <summary>
    /// 寄件人的自动联想的方法
    /// </summary>
    public class SendAutoCompleteGetDataByPhone : IAutoCompleteGetData
    {
        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                // These sender lookups have no digit check and no cache; each call queries the
                // service with the trimmed text.
                return CustomerService.FindSendCustomerByPhone(keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        public object GetDataSource()
        {
            return null;
        }
    }
    /// <summary>
    /// 寄件人的自动联想的方法
    /// </summary>
    public class SendAutoCompleteGetDataByName : IAutoCompleteGetData
    {
        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                return CustomerService.FindSendCustomerByName(keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        public object GetDataSource()
        {
            return null;
        }
    }
    /// <summary>
    /// 寄件人的自动联想的方法
    /// </summary>
    public class SendAutoCompleteGetDataByCode : IAutoCompleteGetData
    {
        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                // Same per-call query pattern, matching by sender code.
                return CustomerService.FindSendCustomerByCode(keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        public object GetDataSource()
        {
            return null;
        }
    }
    /// <summary>
    /// 寄件人的自动联想的方法
    /// </summary>
    public class SendAutoCompleteGetDataByAddress : IAutoCompleteGetData
    {
        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {

                return CustomerService.FindSendCustomerByAddress(keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        public object GetDataSource()
        {
            return null;
        }
    }
    /// <summary>
    /// 寄件人的自动联想的方法
    /// </summary>
    public class SendAutoCompleteGetDataByStationCode : IAutoCompleteGetData
    {
        /// <summary>
        /// 加载数据的方法，参数是控件录入的文本
        /// </summary>
        /// <param name="keyValue"></param>
        /// <returns></returns>
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                // Same per-call query pattern, matching by station code.
                return CustomerService.FindSendCustomerByStationCode(keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        public object GetDataSource()
        {
            return null;
        }
    }

    /// <summary>
    /// 处理自动化的类
    /// </summary>
    public class ServiceCustomerAutoCompleteGetData : IAutoCompleteGetData
    {

        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                // The trimmed text is treated as a phone number and sent to CustomerInfoAdapter
                // rather than CustomerService.
                return CustomerInfoAdapter.GetCustomerInfoByPhone(keyValue);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        public object GetDataSource()
        {
            return null;
        }
    }
}
