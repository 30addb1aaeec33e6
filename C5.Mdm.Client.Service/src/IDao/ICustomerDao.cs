using C5.Mdm.Client.Model;
using C5.Mdm.Service.Contract;
using System.Collections.Generic;
using System.Data;

namespace C5.Mdm.Client.Service.IDao
{
    public interface ICustomerDao
    {
        /// <summary>
        /// 得到客户地址
        /// </summary>
        List<CustomerAddressInfo> GetCusAddress(string customerId);
        List<CustomerContactInfo> GetCusTel(string customerId);
        /// <summary>
        /// 得到收件人地址
        /// </summary>
        List<RecipientInfo> GetRecipiEnt(string customerId);

        /// <summary>
        /// 加载客户相关本地数据
        /// </summary>
        /// <returns>List<CustomerInfo></returns>
        List<CustomerInfo> GetCusUpload(CustomerStatus customerStatus);
        List<CustomerInfo> GetAllCusUpload(CustomerStatus customerStatus);
        int GetCusUploadCount();
        List<CustomerInfo> GetCusUploadByCpu();

        /// <summary>
        /// 更新已上传成功的客户信息状态
        /// </summary>
        /// <param name="results">返回客户信息</param>
        void UpdateUpload(List<ReturnInfo> results);

        /// <summary>
        /// 更新已上传失败的客户信息状态
        /// </summary>
        /// <param name="results">返回客户信息</param>
        void UpdateErrorUpload(List<ReturnInfo> results);

        /// <summary>
        /// 保存客户信息
        /// </summary>
        /// <param name="customerInfo">客户信息</param>
        void SaveCusInfo(CustomerInfo customerInfo);

        /// <summary>
        /// 插入客户信息：包括PDA新增客户（待入库）
        /// </summary>
        void InsertCus(CustomerInfo customerInfo);

        /// <summary>
        /// 更新客户信息
        /// </summary>
        void UpdateCus(CustomerInfo customerInfo);


        /// <summary>
        /// 更新客户
        /// </summary>
        void Store(List<CustomerInfo> obj);


        /// <summary>
        /// 查找寄件人信息（只查客户地址）
        /// </summary>
        DataTable FindSendCustomerByAddress(string query);
        /// <summary>
        /// 查找寄件人信息（只查客户电话）
        /// </summary>
        DataTable FindSendCustomerByPhone(string query);

        /// <summary>
        /// 查找寄件人信息（只查客户名称）
        /// </summary>
        DataTable FindSendCustomerByName(string query);

        /// <summary>
        /// 查找寄件人信息（只查客户编码）
        /// </summary>
        DataTable FindSendCustomerByCode(string query);

        /// <summary>
        /// 根据客户编码查找客户
        /// </summary>
        DataRow FindSendCustomerNameByCode(string query);

        /// <summary>
        /// 根据客户所属网点查找客户
        /// </summary>
        DataTable FindSendCustomerByStationCode(string query);

        /// <summary>
        /// 查收件人客户
        /// </summary>
        DataTable FindReceiveCustomerByPhone(string customerId, string query);
        /// <summary>
        /// 查收件人客户
        /// </summary>
        DataTable FindReceiveCustomerByAddress(string customerId, string query);
        /// <summary>
        /// 查收件人客户
        /// </summary>
        DataTable FindReceiveCustomerByName(string customerId, string query);
        DataTable FindCustomerByCallPhone(string query);

        /// <summary>
        /// 查询客户是否允许提货
        /// </summary>
        bool CheckIsCollection(string customerCode);

        /// <summary>
        /// 根据客户类型查找客户
        /// </summary>
        /// <param name="query">客户类型</param>
        DataTable FindCustomerByType(string query);

        /// <summary>
        /// 查找国际件客户
        /// </summary>
        DataTable FindForeignCustomer();

        /// <summary>
        /// 获取所有寄件人
        /// </summary>
        DataTable FindSendCustomer();
    }
}
