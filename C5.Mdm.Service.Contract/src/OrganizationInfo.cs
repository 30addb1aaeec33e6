/*
 * Describes one organization node as a mutable data object that adds its own fields to those of
 * MdmBaseInfo. Every property reads and writes a private backing field with no validation or
 * conversion, so values arrive exactly as callers assign them. Many settings come as a code plus a
 * matching Name string. The administrative district is stored as four levels (nation, province,
 * city, country), each with a name, an Id and a Code. None of these values is derived from
 * another, so the code that fills an instance must keep them consistent. Value-type fields default
 * to false or 0, and the rest default to null.
 */
using System;

namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 组织
    /// </summary>
    public class OrganizationInfo : MdmBaseInfo
    {

        private string shortName;

        public string ShortName
        {
          
            get { return shortName; }
            set { shortName = value; }
        }


        /// <summary>
        /// OrgAddInfo holds a reference to another object that starts as null, so callers reading
        /// its members must check it first.
        /// </summary>
        private OrgAddInfo orgAddInfo;

        public OrgAddInfo OrgAddInfo
        {
            get { return orgAddInfo; }
            set { orgAddInfo = value; }
        }
        /// <summary>
        /// 网络功能
        /// </summary>
        private string functionNames;

        /// <summary>
        /// FunctionNames is held as a single string, not a collection, and nothing here relates it
        /// to OrgFunctionInfo records.
        /// </summary>
        public string FunctionNames
        {
            get { return functionNames; }
            set { functionNames = value; }
        }
        /// <summary>
        /// AllPostCodes is one string, not a collection, and it is not derived from the District
        /// fields.
        /// </summary>
        private string allPostCodes;
        /// <summary>
        /// 所有的邮编
        /// </summary>
        public string AllPostCodes
        {
            get { return allPostCodes; }
            set { allPostCodes = value; }
        }

        private bool isForeignArea;

        /// <summary>
        /// IsForeignArea is a bool, so a new instance reads false until it is set, and it is not
        /// computed from the District fields.
        /// </summary>
        public bool IsForeignArea
        {
            get { return isForeignArea; }
            set { isForeignArea = value; }
        }

        private string pinYin;
        /// <summary>
        /// 拼音
        /// </summary>
        public string PinYin
        {
            get { return pinYin; }
            set { pinYin = value; }
        }

        private string districtId;

        /// <summary>
        /// 行政区域
        /// </summary>
        public string DistrictId
        {
            get { return districtId; }
            set { districtId = value; }
        }
        private string districtNation;

        /// <summary>
        /// The nation level keeps its display name, Id and Code in three independent fields. The
        /// province, city and country levels below repeat the same triple, and setting any one
        /// field does not update the others.
        /// </summary>
        public string DistrictNation
        {
            get { return districtNation; }
            set { districtNation = value; }
        }
        private string districtNationId;

        public string DistrictNationId
        {
            get { return districtNationId; }
            set { districtNationId = value; }
        }
        //行政区域 国
        private string districtNationCode;

        public string DistrictNationCode
        {
            get { return districtNationCode; }
            set { districtNationCode = value; }
        }
        private string districtProvince;

        public string DistrictProvince
        {
            get { return districtProvince; }
            set { districtProvince = value; }
        }
        private string districtProvinceId;

        public string DistrictProvinceId
        {
            get { return districtProvinceId; }
            set { districtProvinceId = value; }
        }
        private string districtProvinceCode;

        public string DistrictProvinceCode
        {
            get { return districtProvinceCode; }
            set { districtProvinceCode = value; }
        }
        private string districtCity;

        public string DistrictCity
        {
            get { return districtCity; }
            set { districtCity = value; }
        }
        private string districtCityId;

        public string DistrictCityId
        {
            get { return districtCityId; }
            set { districtCityId = value; }
        }
        //行政区域 市
        private string districtCityCode;

        public string DistrictCityCode
        {
            get { return districtCityCode; }
            set { districtCityCode = value; }
        }
        private string districtCountry;

        public string DistrictCountry
        {
            get { return districtCountry; }
            set { districtCountry = value; }
        }
        private string districtCountryId;

        public string DistrictCountryId
        {
            get { return districtCountryId; }
            set { districtCountryId = value; }
        }
        private string districtCountryCode;
        /// <summary>
        /// 行政区域 区或者县
        /// </summary>
        public string DistrictCountryCode
        {
            get { return districtCountryCode; }
            set { districtCountryCode = value; }
        }

        private string changeWaybillNo;

        /// <summary>
        /// 可换单号类型
        /// </summary>
        public string ChangeWaybillNo
        {
            get { return changeWaybillNo; }
            set { changeWaybillNo = value; }
        }
        /// <summary>
        /// ChangeWaybillNoName is not looked up from ChangeWaybillNo. The same holds for each later
        /// code and Name pair (OperateType, RegularChain, DispathDomain, SupportFee, Type, Totype,
        /// Used and IsUpperCounty), so both halves must be assigned together.
        /// </summary>
        private string changeWaybillNoName;
        /// <summary>
        /// 可换单号类型
        /// </summary>
        public string ChangeWaybillNoName
        {
            get { return changeWaybillNoName; }
            set { changeWaybillNoName = value; }
        }

        private string operateType;
        /// <summary>
        /// 运作方式
        /// </summary>
        public string OperateType
        {
            get { return operateType; }
            set { operateType = value; }
        }
        private string operateTypeName;

        public string OperateTypeName
        {
            get { return operateTypeName; }
            set { operateTypeName = value; }
        }

        /// <summary>
        /// RegularChain is a string rather than a bool, so any value assigned is kept as is.
        /// </summary>
        private string regularChain;
        /// <summary>
        /// 是否直营加盟
        /// </summary>
        public string RegularChain
        {
            get { return regularChain; }
            set { regularChain = value; }
        }
        private string regularChainName;

        public string RegularChainName
        {
            get { return regularChainName; }
            set { regularChainName = value; }
        }

        private string scanCode;

        public string ScanCode
        {
            get { return scanCode; }
            set { scanCode = value; }
        }

        /// <summary>
        /// SystemEndDate is kept as text, not a DateTime, so no parsing or date check happens here
        /// and a malformed date string is stored unchanged.
        /// </summary>
        private string systemEndDate;
        /// <summary>
        /// 系统控制结束日
        /// </summary>
        public string SystemEndDate
        {
            get { return systemEndDate; }
            set { systemEndDate = value; }
        }

        private string dispathDomain;
        /// <summary>
        /// 调度域
        /// </summary>
        public string DispathDomain
        {
            get { return dispathDomain; }
            set { dispathDomain = value; }
        }
        private string dispathDomainName;

        public string DispathDomainName
        {
            get { return dispathDomainName; }
            set { dispathDomainName = value; }
        }

        private string supportFee;
        /// <summary>
        /// 是否支持收费
        /// </summary>
        public string SupportFee
        {
            get { return supportFee; }
            set { supportFee = value; }
        }
        private string supportFeeName;

        public string SupportFeeName
        {
            get { return supportFeeName; }
            set { supportFeeName = value; }
        }

        private string parentOrgId;
        /// <summary>
        /// 上级机构
        /// </summary>
        public string ParentOrgId
        {
            get { return parentOrgId; }
            set { parentOrgId = value; }
        }

        private string toParentOrgId;

        /// <summary>
        /// ToParentOrgId is stored apart from ParentOrgId. Assigning one leaves the other
        /// unchanged, and neither is checked against Level or WholeOrgId.
        /// </summary>
        public string ToParentOrgId
        {
            get { return toParentOrgId; }
            set { toParentOrgId = value; }
        }

        /// <summary>
        /// DisplayOrder and Level are ints that default to 0, so an instance that was never filled
        /// in reads as level 0 with order 0.
        /// </summary>
        private int displayOrder;
        /// <summary>
        /// 显示顺序
        /// </summary>
        public int DisplayOrder
        {
            get { return displayOrder; }
            set { displayOrder = value; }
        }

        /// <summary>
        /// Display is a string kept apart from DisplayOrder, and neither affects the other.
        /// </summary>
        private string display;

        public string Display
        {
            get { return display; }
            set { display = value; }
        }

        private int level;
        /// <summary>
        /// 节点级次
        /// </summary>
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        /// <summary>
        /// WholeOrgId and WholeOrgName are set directly and not built from ParentOrgId or the
        /// parent chain, so they can disagree with the hierarchy unless callers update them
        /// together.
        /// </summary>
        private string wholeOrgId;
        /// <summary>
        /// 全局编码 
        /// </summary>
        public string WholeOrgId
        {
            get { return wholeOrgId; }
            set { wholeOrgId = value; }
        }
        private string wholeOrgName;
        /// <summary>
        /// 全局名称
        /// </summary>
        public string WholeOrgName
        {
            get { return wholeOrgName; }
            set { wholeOrgName = value; }
        }
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        private string typeName;

        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }

        private string totype;

        /// <summary>
        /// Totype and TotypeName sit beside Type and TypeName as a second, independent pair with
        /// the same string storage.
        /// </summary>
        public string Totype
        {
            get { return totype; }
            set { totype = value; }
        }

        private string totypeName;

        public string TotypeName
        {
            get { return totypeName; }
            set { totypeName = value; }
        }

        private string used;

        public string Used
        {
            get { return used; }
            set { used = value; }
        }
        private string usedName;

        public string UsedName
        {
            get { return usedName; }
            set { usedName = value; }
        }

        private string isUpperCounty;

        /// <summary>
        /// IsUpperCounty is a string despite its name, so it holds whatever text is assigned and
        /// starts as null rather than false.
        /// </summary>
        public string IsUpperCounty
        {
            get { return isUpperCounty; }
            set { isUpperCounty = value; }
        }
        private string isUpperCountyName;

        public string IsUpperCountyName
        {
            get { return isUpperCountyName; }
            set { isUpperCountyName = value; }
        }
    }
}
