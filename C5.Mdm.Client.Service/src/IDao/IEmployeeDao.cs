/*
 * Declares employee data access: Store writes EmployeeOrgInfo lists, and the queries return
 * DataTables of all users, users for one station, or matches on code or name.
 */
using C5.Mdm.Client.Model;
using C5.Mdm.Service.Contract;
using System.Collections.Generic;
using System.Data;

namespace C5.Mdm.Client.Service.IDao
{
    public interface IEmployeeDao
    {
        /// <summary>
        /// 更新
        /// </summary>
        void Store(List<EmployeeOrgInfo> obj);
        /// <summary>
        /// Returns void, so callers get no user data back from this call.
        /// </summary>
        void GetUserInfo();
        /// <summary>
        /// 用户选择
        /// </summary>
        DataTable FindAllUser();
        DataTable FindAllUser(string stationCode);
        /// <summary>
        /// 部分查询用户
        /// </summary>
        /// <param name="codeOrName">编码|名称</param>
        DataTable FindPartUser(string codeOrName);

        /// <summary>
        /// Overload with an IsCache flag; a call with one string argument binds to the stationCode
        /// overload instead.
        /// </summary>
        DataTable FindAllUser(string stationId, bool IsCache);
    }
}
