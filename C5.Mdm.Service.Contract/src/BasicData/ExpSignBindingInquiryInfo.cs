/*
 * Holds one sign-off and delivery inquiry record as a flat set of nullable values that
 * Newtonsoft.Json turns to and from JSON. Each public property reads and writes its own private
 * backing field with no checks, conversion or link to any other member, so any mix of values,
 * including all nulls, is a valid instance. Three of the DateTime? members send their JSON through
 * a shared date converter declared under DownLoadInfo, while the rest use the serializer's default
 * handling. Several moments are held twice, as a DateTime? and as a separate string, and nothing
 * here keeps the two in step.
 */
using System;
using Newtonsoft.Json;

namespace C5.Mdm.Service.Contract.BasicData
{
    /// <summary>
    /// Has only the implicit parameterless constructor, so the serializer can create an instance
    /// and fill it through the public setters. With no JsonProperty attributes, each JSON key is
    /// the property name as written, so REMARK and ID stay upper case on output. When reading,
    /// Newtonsoft matches names case-insensitively if no exact match is found.
    /// </summary>
    public class ExpSignBindingInquiryInfo
    {
        /// <summary>
        /// Amounts are kept as text. The class neither parses nor validates them, so any token
        /// survives a round trip unchanged, and any arithmetic has to parse the value first.
        /// </summary>
        private string _AmountAgency;
        public string AmountAgency
        {
            get
            {
                return _AmountAgency;
            }
            set
            {
                _AmountAgency = value;
            }
        }
        /// <summary>
        /// Like AmountAgency, this is plain text with no numeric check. The two amounts are
        /// independent, and nothing here compares or sums them.
        /// </summary>
        private string _AmountCollected;
        public string AmountCollected
        {
            get
            {
                return _AmountCollected;
            }
            set
            {
                _AmountCollected = value;
            }
        }
        /// <summary>
        /// The auxiliary codes sit beside OpCode and RouteCode as separate fields. Setting one
        /// never fills or clears its counterpart.
        /// </summary>
        private string _AuxOpCode;
        public string AuxOpCode
        {
            get
            {
                return _AuxOpCode;
            }
            set
            {
                _AuxOpCode = value;
            }
        }
        private string _AuxRouteCode;
        public string AuxRouteCode
        {
            get
            {
                return _AuxRouteCode;
            }
            set
            {
                _AuxRouteCode = value;
            }
        }
        private string _ContactResult;
        public string ContactResult
        {
            get
            {
                return _ContactResult;
            }
            set
            {
                _ContactResult = value;
            }
        }
        /// <summary>
        /// Unlike CreateTime, DeliveryTime and ModifyTime, this time is a plain string with no
        /// converter. Whatever text the JSON carries is stored verbatim, and no date format is
        /// enforced.
        /// </summary>
        private string _ContactTime;
        public string ContactTime
        {
            get
            {
                return _ContactTime;
            }
            set
            {
                _ContactTime = value;
            }
        }
        private string _CreateOrgCode;
        public string CreateOrgCode
        {
            get
            {
                return _CreateOrgCode;
            }
            set
            {
                _CreateOrgCode = value;
            }
        }
        private string _CreateTerminal;
        public string CreateTerminal
        {
            get
            {
                return _CreateTerminal;
            }
            set
            {
                _CreateTerminal = value;
            }
        }
        private DateTime? _CreateTime;
         /// <summary>
         /// The attribute makes Newtonsoft hand both reading and writing of this member to
         /// ConvertJsonDate. The date's wire format is therefore whatever that converter produces
         /// and accepts, not the serializer's default.
         /// </summary>
         [JsonConverter(typeof(C5.Mdm.Service.Contract.BasicData.DownLoadInfo.ConvertJsonDate))]
        public DateTime? CreateTime
        {
            get
            {
                return _CreateTime;
            }
            set
            {
                _CreateTime = value;
            }
        }
        /// <summary>
        /// Independent of CreateTime: assigning either one does not update the other. Code that
        /// sets only the DateTime? will serialize a stale or null string here, and the reverse also
        /// holds.
        /// </summary>
        private string _CreateTimeStr;
        public string CreateTimeStr
        {
            get
            {
                return _CreateTimeStr;
            }
            set
            {
                _CreateTimeStr = value;
            }
        }
        private string _CreateUserCode;
        public string CreateUserCode
        {
            get
            {
                return _CreateUserCode;
            }
            set
            {
                _CreateUserCode = value;
            }
        }
        private string _DataId;
        public string DataId
        {
            get
            {
                return _DataId;
            }
            set
            {
                _DataId = value;
            }
        }
        private string _Datasource;
        public string Datasource
        {
            get
            {
                return _Datasource;
            }
            set
            {
                _Datasource = value;
            }
        }
        private string _DeliveryFailReason;
        public string DeliveryFailReason
        {
            get
            {
                return _DeliveryFailReason;
            }
            set
            {
                _DeliveryFailReason = value;
            }
        }
        private string _DeliveryFailReasonCode;
        public string DeliveryFailReasonCode
        {
            get
            {
                return _DeliveryFailReasonCode;
            }
            set
            {
                _DeliveryFailReasonCode = value;
            }
        }
        private string _DeliveryId;
        public string DeliveryId
        {
            get
            {
                return _DeliveryId;
            }
            set
            {
                _DeliveryId = value;
            }
        }
        private DateTime? _DeliveryTime;
         /// <summary>
         /// Uses the same converter as CreateTime, so a change to ConvertJsonDate changes this
         /// member's JSON too.
         /// </summary>
         [JsonConverter(typeof(C5.Mdm.Service.Contract.BasicData.DownLoadInfo.ConvertJsonDate))]
        public DateTime? DeliveryTime
        {
            get
            {
                return _DeliveryTime;
            }
            set
            {
                _DeliveryTime = value;
            }
        }
        private string _DeviceType;
        public string DeviceType
        {
            get
            {
                return _DeviceType;
            }
            set
            {
                _DeviceType = value;
            }
        }
        private string _EmpCode;
        public string EmpCode
        {
            get
            {
                return _EmpCode;
            }
            set
            {
                _EmpCode = value;
            }
        }
        private string _EmpName;
        public string EmpName
        {
            get
            {
                return _EmpName;
            }
            set
            {
                _EmpName = value;
            }
        }
        /// <summary>
        /// The type is string, so any structure has to arrive already rendered as text. The
        /// serializer writes this member as a JSON string, not as a nested object.
        /// </summary>
        private string _ExpOrgDbInfoDto;
        public string ExpOrgDbInfoDto
        {
            get
            {
                return _ExpOrgDbInfoDto;
            }
            set
            {
                _ExpOrgDbInfoDto = value;
            }
        }
        private string _ExpType;
        public string ExpType
        {
            get
            {
                return _ExpType;
            }
            set
            {
                _ExpType = value;
            }
        }
        /// <summary>
        /// A missing or null JSON value leaves this null rather than zero, so callers can tell an
        /// absent fee from a fee of 0. A JSON number outside the Int32 range makes deserialization
        /// fail instead of wrapping.
        /// </summary>
        private int? _FeeAmt;
        public int? FeeAmt
        {
            get
            {
                return _FeeAmt;
            }
            set
            {
                _FeeAmt = value;
            }
        }
        private string _FeeFlag;
        public string FeeFlag
        {
            get
            {
                return _FeeFlag;
            }
            set
            {
                _FeeFlag = value;
            }
        }
        private string _FrequencyNo;
        public string FrequencyNo
        {
            get
            {
                return _FrequencyNo;
            }
            set
            {
                _FrequencyNo = value;
            }
        }
        private string _FstSuccessSiginoff;
        public string FstSuccessSiginoff
        {
            get
            {
                return _FstSuccessSiginoff;
            }
            set
            {
                _FstSuccessSiginoff = value;
            }
        }
        /// <summary>
        /// This flag, like HasSignPic, FeeFlag and IsSupportFrontDb, is text, not bool. Whatever
        /// token the JSON sends is kept as a string and is not interpreted here.
        /// </summary>
        private string _HasSignName;
        public string HasSignName
        {
            get
            {
                return _HasSignName;
            }
            set
            {
                _HasSignName = value;
            }
        }
        private string _HasSignPic;
        public string HasSignPic
        {
            get
            {
                return _HasSignPic;
            }
            set
            {
                _HasSignPic = value;
            }
        }
        /// <summary>
        /// Stands beside DataId, DeliveryId and RefId as a separate identifier, with no link
        /// enforced between them. It is serialized under the key ID in capitals.
        /// </summary>
        private string _ID;
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        private string _IsSupportFrontDb;
        public string IsSupportFrontDb
        {
            get
            {
                return _IsSupportFrontDb;
            }
            set
            {
                _IsSupportFrontDb = value;
            }
        }
        private string _ModifyOrgCode;
        public string ModifyOrgCode
        {
            get
            {
                return _ModifyOrgCode;
            }
            set
            {
                _ModifyOrgCode = value;
            }
        }
        private string _ModifyTerminal;
        public string ModifyTerminal
        {
            get
            {
                return _ModifyTerminal;
            }
            set
            {
                _ModifyTerminal = value;
            }
        }
        private DateTime? _ModifyTime;
         /// <summary>
         /// Shares ConvertJsonDate with CreateTime, so a written-out pair of create and modify
         /// times uses one date format.
         /// </summary>
         [JsonConverter(typeof(C5.Mdm.Service.Contract.BasicData.DownLoadInfo.ConvertJsonDate))]
        public DateTime? ModifyTime
        {
            get
            {
                return _ModifyTime;
            }
            set
            {
                _ModifyTime = value;
            }
        }
        /// <summary>
        /// Kept apart from ModifyTime in the same way as CreateTimeStr is from CreateTime: neither
        /// value is derived from the other.
        /// </summary>
        private string _ModifyTimeStr;
        public string ModifyTimeStr
        {
            get
            {
                return _ModifyTimeStr;
            }
            set
            {
                _ModifyTimeStr = value;
            }
        }
        private string _ModifyUserName;
        public string ModifyUserName
        {
            get
            {
                return _ModifyUserName;
            }
            set
            {
                _ModifyUserName = value;
            }
        }
        private string _OpCode;
        public string OpCode
        {
            get
            {
                return _OpCode;
            }
            set
            {
                _OpCode = value;
            }
        }
        private string _OpOrgType;
        public string OpOrgType
        {
            get
            {
                return _OpOrgType;
            }
            set
            {
                _OpOrgType = value;
            }
        }
        private string _OrgCode;
        public string OrgCode
        {
            get
            {
                return _OrgCode;
            }
            set
            {
                _OrgCode = value;
            }
        }
        /// <summary>
        /// Nullable like FeeAmt, so null means no quantity was given, which is distinct from 0.
        /// Negative numbers are not rejected here.
        /// </summary>
        private int? _PkgQty;
        public int? PkgQty
        {
            get
            {
                return _PkgQty;
            }
            set
            {
                _PkgQty = value;
            }
        }
        private string _ReceiverSignoff;
        public string ReceiverSignoff
        {
            get
            {
                return _ReceiverSignoff;
            }
            set
            {
                _ReceiverSignoff = value;
            }
        }
        private string _RefId;
        public string RefId
        {
            get
            {
                return _RefId;
            }
            set
            {
                _RefId = value;
            }
        }
        /// <summary>
        /// The all-caps name is also the JSON key on output, so renaming the property changes the
        /// wire contract.
        /// </summary>
        private string _REMARK;
        public string REMARK
        {
            get
            {
                return _REMARK;
            }
            set
            {
                _REMARK = value;
            }
        }
        private string _RouteCode;
        public string RouteCode
        {
            get
            {
                return _RouteCode;
            }
            set
            {
                _RouteCode = value;
            }
        }
        private string _SignoffTypeCode;
        public string SignoffTypeCode
        {
            get
            {
                return _SignoffTypeCode;
            }
            set
            {
                _SignoffTypeCode = value;
            }
        }
        private string _SnNo;
        public string SnNo
        {
            get
            {
                return _SnNo;
            }
            set
            {
                _SnNo = value;
            }
        }
        private string _Status;
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }
        private string _TraceStatus;
        public string TraceStatus
        {
            get
            {
                return _TraceStatus;
            }
            set
            {
                _TraceStatus = value;
            }
        }
        /// <summary>
        /// Carries no JsonConverter attribute, unlike the other DateTime? members. Its JSON uses
        /// the serializer's default date handling, which may differ in format from CreateTime or
        /// ModifyTime in the same object.
        /// </summary>
        private DateTime? _UploadTime;
        public DateTime? UploadTime
        {
            get
            {
                return _UploadTime;
            }
            set
            {
                _UploadTime = value;
            }
        }
        /// <summary>
        /// Like the other string time members, this is stored separately from UploadTime and not
        /// derived from it.
        /// </summary>
        private string _UploadTimeStr;
        public string UploadTimeStr
        {
            get
            {
                return _UploadTimeStr;
            }
            set
            {
                _UploadTimeStr = value;
            }
        }
        /// <summary>
        /// Accepts null, empty or text of any length, since the setter applies no format check.
        /// </summary>
        private string _WaybillNo;
        public string WaybillNo
        {
            get
            {
                return _WaybillNo;
            }
            set
            {
                _WaybillNo = value;
            }
        }

        /// <summary>
        /// Another free-text status beside Status and TraceStatus. This class limits none of the
        /// three to a set of values, and each may be null independently.
        /// </summary>
        private string _TransferStatus;
        public string TransferStatus
        {
            get
            {
                return _TransferStatus;
            }
            set
            {
                _TransferStatus = value;
            }
        }
    }
}
