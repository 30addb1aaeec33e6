/*
 * Describes one CrmBigCrab input record: the waybill, the station it belongs to, who created and
 * last modified it and when, and a delete tag. Every member is a plain get/set pair over a private
 * field with no checks, so all strings start null and both timestamps start null until a caller
 * fills them. By their property comments, the four create and modify station code and name fields
 * are kept only in memory.
 */
using System;

namespace C5.ET.Service.ElectronicTicket.Contract.Model
{
    public class CrmBigCrabInputInfo
    {
        #region Model
        private string id;
        /// <summary>
        /// Nothing ties waybillNo to stationCode here. A record with one set and the other null is
        /// accepted as is.
        /// </summary>
        private string waybillNo;
        private string stationCode;
        private string stationName;
        /// <summary>
        /// createTime and modifyTime are independent nullable values, and the class does not
        /// require modifyTime to be later than createTime.
        /// </summary>
        private DateTime? createTime;
        private string createUserName;
        private string createUserCode;
        private string modifyUserName;
        private string modifyUserCode;
        private DateTime? modifyTime;
        /// <summary>
        /// Held as text, like DeleteTag on CrmBigCrabInputCriterion, so a tag can be copied between
        /// criterion and record without conversion.
        /// </summary>
        [NonSerialized]
        private string deleteTag;
        /// <summary>
        /// Station code and name come in separate create and modify pairs, and each code is
        /// independent of its name: setting a code never fills the matching name.
        /// </summary>
        [NonSerialized]
        private string createStationCode;//创建地点代码
        [NonSerialized]
        private string createStationName;//创建地点名称
        [NonSerialized]
        private string modifyStationCode;//修改地点代码
        [NonSerialized]
        private string modifyStationName;//修改地点名称
        public string Id
        {
            set { id = value; }
            get { return id; }
        }
        public string WaybillNo
        {
            set { waybillNo = value; }
            get { return waybillNo; }
        }
        public string StationCode
        {
            set { stationCode = value; }
            get { return stationCode; }
        }
        public string StationName
        {
            set { stationName = value; }
            get { return stationName; }
        }
        public DateTime? CreateTime
        {
            set { createTime = value; }
            get { return createTime; }
        }
        public string CreateUserName
        {
            set { createUserName = value; }
            get { return createUserName; }
        }
        public string CreateUserCode
        {
            set { createUserCode = value; }
            get { return createUserCode; }
        }
        public string ModifyUserName
        {
            set { modifyUserName = value; }
            get { return modifyUserName; }
        }
        public string ModifyUserCode
        {
            set { modifyUserCode = value; }
            get { return modifyUserCode; }
        }
        public DateTime? ModifyTime
        {
            set { modifyTime = value; }
            get { return modifyTime; }
        }
        public string DeleteTag
        {
            set { deleteTag = value; }
            get { return deleteTag; }
        }
        /// <summary>
        /// 创建地点代码,不存库
        /// </summary>
        public string CreateStationCode
        {
            set { createStationCode = value; }
            get { return createStationCode; }
        }
        /// <summary>
        /// 创建地点名称，不存库
        /// </summary>
        public string CreateStationName
        {
            set { createStationName = value; }
            get { return createStationName; }
        }
        /// <summary>
        /// 修改地点代码，不存库
        /// </summary>
        public string ModifyStationCode
        {
            set { modifyStationCode = value; }
            get { return modifyStationCode; }
        }
        /// <summary>
        /// 修改地点名称，不存库
        /// </summary>
        public string ModifyStationName
        {
            set { modifyStationName = value; }
            get { return modifyStationName; }
        }
        #endregion Model
    }
}
