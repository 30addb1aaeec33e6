/*
 * Holds forwarder group records and the rows that tie individual forwarders to a group, as
 * serializable property bags with no logic; the shape mirrors the carrier group types except for
 * some property casing.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    [Serializable]
    public class MdmForwarderGroupInfo : BaseInfo
    {
        public String Id { get; set; }
        public String Code { get; set; }
        public String Description { get; set; }
        public String Name { get; set; }
        /// <summary>
        /// Spelled OrgID and, below, PriceTypeID, unlike OrgId and PriceTypeId on the carrier group
        /// type, so any name-based mapping between the two types must account for the casing.
        /// </summary>
        public String OrgID { get; set; }
        public String Type { get; set; }
        public String Status { get; set; }
        public String CreateUserCode { get; set; }
        public String CreateOrgCode { get; set; }
        public Nullable<DateTime> CreateTime { get; set; }
        public Nullable<DateTime> ModifyTime { get; set; }
        public String ModifyUserCode { get; set; }
        public String ModifyOrgCode { get; set; }
        public String EnglishName { get; set; }
        public String NamePinyin { get; set; }
        public String OrgCode { get; set; }
        public String PriceTypeCode { get; set; }
        public String PriceTypeID { get; set; }
    }

    [Serializable]
    public class MdmForwarderGroupNexusInfo : BaseInfo
    {
        public String Id { get; set; }
        public String ForwarderID { get; set; }
        public String ForwarderCode { get; set; }
        public String Status { get; set; }
        public String ForwarderGroupID { get; set; }
    }
}
