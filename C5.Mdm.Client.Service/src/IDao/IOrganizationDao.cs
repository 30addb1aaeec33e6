/*
 * Declares organization data access: Store writes OrganizationInfo lists, and the lookups return
 * DataTables keyed by station code, organization code or district id, while FindOrgByCenterCode
 * returns ShareOrgInfo objects instead.
 */
using System.Data;
using C5.Mdm.Service.Contract;
using System.Collections.Generic;

namespace C5.Mdm.Client.Service.IDao
{
    public interface IOrganizationDao
    {
        void Store(List<OrganizationInfo> obj);
        DataTable FindOrg();

        DataTable FindDownOrg(string stationCode);
        DataTable FindContactByCode(string stationCode);
        DataTable FindProvManage(string code);

        DataTable FindOrgByCode(string orgCode);
        DataTable FindOrgByDistrictId(string districtId);

        /// <summary>
        /// 通过所属分拨中心获取同所属发货权限的分拨中心集合
        /// </summary>
        /// <param name="centerCode">分拨中心编码</param>
        /// <param name="assistType">辅助类型</param>
        IList<ShareOrgInfo> FindOrgByCenterCode(string centerCode,string assistType);

        /// <summary>
        /// One string matched on code or name, as in FindPartUser.
        /// </summary>
        DataTable FindPartOrg(string codeOrName);

    }
}
