/*
 * Declares plain data carriers for a master-data service contract: request envelopes, response
 * envelopes, and record types for base info, countries, express products and administrative
 * regions. Every property passes straight through to a private field, with no validation, parsing
 * or derived values, so whatever a caller or serializer assigns is exactly what is read back.
 * Responses form a chain: BaseResponse carries the status fields, BasicDataResponse adds a typed
 * record list, and PageBasicDataResponse adds a total count. The version request and response
 * types hold only a typed list and sit outside that chain. Only BaseRequest and BasicDataRequest
 * set defaults in constructors; every other field starts at its CLR default, which is null for
 * strings and lists and 0 for ints.
 */
using System;
using System.Collections.Generic;

namespace C5.Mdm.Service.Contract
{
    //业务系统 传送数据时 用
    public class MdmBaseInfo : BaseInfo
    {
        /// <summary>
        /// All fourteen values declared here are strings, including the create and modify times. No
        /// date format is checked or converted, so a malformed time passes through unchanged.
        /// </summary>
        private string code;
        private string codeAndName;
        private string createOrgCode;
        private string createTime;
        private string createUserCode;
        private string description;
        private string englishName;
        private string id;
        private string modifyOrgCode;
        private string modifyTime;
        private string modifyUserCode;
        private string name;
        private string status;
        private string statusName;
        public string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        /// <summary>
        /// CodeAndName is stored on its own and is not built from Code and Name, so changing either
        /// of those leaves it stale until it is assigned too.
        /// </summary>
        public string CodeAndName
        {
            get
            {
                return this.codeAndName;
            }
            set
            {
                this.codeAndName = value;
            }
        }
        public string EnglishName
        {
            get
            {
                return this.englishName;
            }
            set
            {
                this.englishName = value;
            }
        }
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }
        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        /// <summary>
        /// StatusName is likewise independent of Status; a consumer that displays the name relies
        /// on the sender keeping both in step.
        /// </summary>
        public string StatusName
        {
            get
            {
                return this.statusName;
            }
            set
            {
                this.statusName = value;
            }
        }
        public string CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }
        public string ModifyTime
        {
            get
            {
                return this.modifyTime;
            }
            set
            {
                this.modifyTime = value;
            }
        }
        public string CreateUserCode
        {
            get
            {
                return this.createUserCode;
            }
            set
            {
                this.createUserCode = value;
            }
        }
        public string ModifyUserCode
        {
            get
            {
                return this.modifyUserCode;
            }
            set
            {
                this.modifyUserCode = value;
            }
        }
        public string CreateOrgCode
        {
            get
            {
                return this.createOrgCode;
            }
            set
            {
                this.createOrgCode = value;
            }
        }
        public string ModifyOrgCode
        {
            get
            {
                return this.modifyOrgCode;
            }
            set
            {
                this.modifyOrgCode = value;
            }
        }
    }

    /// <summary>
    /// The constructor sets all three strings to empty, so a freshly created request serializes and
    /// compares with empty values rather than null. A later assignment of null is still accepted by
    /// the setters.
    /// </summary>
    public class BaseRequest
    {
        private string mty;
        private string respcode;
        private string trace;
        public string Mty
        {
            get
            {
                return this.mty;
            }
            set
            {
                this.mty = value;
            }
        }
        public string Respcode
        {
            get
            {
                return this.respcode;
            }
            set
            {
                this.respcode = value;
            }
        }
        public string Trace
        {
            get
            {
                return this.trace;
            }
            set
            {
                this.trace = value;
            }
        }
        public BaseRequest()
        {
            this.mty = "";
            this.respcode = "";
            this.trace = "";
        }
    }

    /// <summary>
    /// After construction the module name and station code are empty strings and the version holds
    /// the value 0, not null.
    /// </summary>
    public class BasicDataRequest
    {
        private string moduleName;
        private string stationCode;
        private Nullable<long> version;
        public string ModuleName
        {
            get
            {
                return this.moduleName;
            }
            set
            {
                this.moduleName = value;
            }
        }
        public string StationCode
        {
            get
            {
                return this.stationCode;
            }
            set
            {
                this.stationCode = value;
            }
        }
        /// <summary>
        /// Version is nullable, so an explicitly cleared version (null) can be told apart from the
        /// constructor's 0. Code reading it has to check HasValue before using Value, or a null
        /// assignment will throw there.
        /// </summary>
        public Nullable<long> Version
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }
        public BasicDataRequest()
        {
            this.moduleName = "";
            this.stationCode = "";
            this.version = new Nullable<long>(0L);
        }
    }
    /// <summary>
    /// There is no constructor, so VersionRecords is null until assigned; callers must create the
    /// list before adding to it.
    /// </summary>
    public class VersionRequest<T>
    {
        private List<T> versionRecords;
        public List<T> VersionRecords
        {
            get
            {
                return this.versionRecords;
            }
            set
            {
                this.versionRecords = value;
            }
        }
    }
    /// <summary>
    /// Being abstract, this is only instantiated through derived responses. With no constructor, a
    /// new response has RetVal 0, HavaNextPage 0 and FailMessage null until the producer fills
    /// them.
    /// </summary>
    public abstract class BaseResponse
    {
        private string failMessage;
        private int havaNextPage;
        private int retVal;
        public string FailMessage
        {
            get
            {
                return this.failMessage;
            }
            set
            {
                this.failMessage = value;
            }
        }
        /// <summary>
        /// This is an int rather than a bool, and no range is enforced, so readers get whatever
        /// number the producer assigned, with 0 on a new instance.
        /// </summary>
        public int HavaNextPage
        {
            get
            {
                return this.havaNextPage;
            }
            set
            {
                this.havaNextPage = value;
            }
        }
        public int RetVal
        {
            get
            {
                return this.retVal;
            }
            set
            {
                this.retVal = value;
            }
        }
    }

    /// <summary>
    /// 用于转换查询返回结果集, 带非表字段
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BasicDataResponse<T> : BaseResponse
    {
        /// <summary>
        /// SyncRecords starts null, so an unset result differs from an empty one unless the
        /// producer assigns an empty list; readers should check for null before iterating.
        /// </summary>
        private List<T> syncRecords;
        public List<T> SyncRecords
        {
            get
            {
                return this.syncRecords;
            }
            set
            {
                this.syncRecords = value;
            }
        }

    }
    /// <summary>
    /// TotalNum is stored separately from SyncRecords.Count and nothing here keeps the two
    /// consistent. For example, a page could carry 50 records while TotalNum reports 250.
    /// </summary>
    public class PageBasicDataResponse<T> : BasicDataResponse<T>
    {
        private int totalNum;
        public int TotalNum
        {
            get
            {
                return this.totalNum;
            }
            set
            {
                this.totalNum = value;
            }
        }
    }
    /// <summary>
    /// This has the same shape as VersionRequest but does not derive from BaseResponse, so it
    /// carries no RetVal or FailMessage. VersionRecords stays null until assigned.
    /// </summary>
    public class VersionResponse<T>
    {
        private List<T> versionRecords;
        public List<T> VersionRecords
        {
            get
            {
                return this.versionRecords;
            }
            set
            {
                this.versionRecords = value;
            }
        }
    }
    // 国家
    public class CountryInfo
    {
        /// <summary>
        /// 国家编码(2位)
        /// </summary>
        private string m_Code;
        /// <summary>
        /// 国家中文名称
        /// </summary>
        private string m_Name;
        /// <summary>
        /// 国家英文名称
        /// </summary>
        private string m_EnName;
        /// <summary>
        /// 城市版本
        /// </summary>
        private string m_CityVersion;
        /// <summary>
        /// 城市路径
        /// </summary>
        private string m_CityURL;

        /// <summary>
        /// Code accepts any string; the two-character length noted on the field is not enforced by
        /// the setter.
        /// </summary>
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string EnName
        {
            get { return m_EnName; }
            set { m_EnName = value; }
        }

        /// <summary>
        /// CityVersion and CityURL are held as plain strings; nothing here fetches the URL or
        /// compares versions.
        /// </summary>
        public string CityVersion
        {
            get { return m_CityVersion; }
            set { m_CityVersion = value; }
        }

        public string CityURL
        {
            get { return m_CityURL; }
            set { m_CityURL = value; }
        }
    }

    // 快递产品
    public class ProductInfo
    {
        /// <summary>
        /// 产品编码
        /// </summary>
        private string m_Code;

        /// <summary>
        /// 产品名称
        /// </summary>
        private string m_Name;

        /// <summary>
        /// 产品英文名称
        /// </summary>
        private string m_Ename;

        /// <summary>
        /// Product record with three pass-through properties and no defaults, so each reads null
        /// until set.
        /// </summary>
        public string Code
        {
            get { return m_Code; }
            set { m_Code = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Ename
        {
            get { return m_Ename; }
            set { m_Ename = value; }
        }
    }

    // 行政区以及派送省, 电子面单市区
    public class ProvinceInfo
    {
        /// <summary>
        /// 标识ID
        /// </summary>
        private string m_Id;
        /// <summary>
        /// 父ID
        /// </summary>
        private string m_Pid;
        /// <summary>
        /// 父级中文名称
        /// </summary>
        private string m_Pname;
        /// <summary>
        /// 父级英文名称
        /// </summary>
        private string m_Pename;
        /// <summary>
        /// 编码
        /// </summary>
        private string m_Scode;
        /// <summary>
        /// 英文名称
        /// </summary>
        private string m_Ename;
        /// <summary>
        /// 简称
        /// </summary>
        private string m_Name;
        /// <summary>
        /// 中文邮编
        /// </summary>
        private string m_Spost;
        /// <summary>
        /// 英文邮编
        /// </summary>
        private string m_Epost;
        /// <summary>
        /// 电商分拨省code
        /// </summary>
        private string m_Tcode;

        /// <summary>
        /// Each row points to its parent through Pid, while the parent's Chinese and English names
        /// are stored on the row itself in Pname and Pename rather than resolved from Pid here.
        /// They therefore stay as sent even if the parent row's names differ.
        /// </summary>
        public string Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public string Pid
        {
            get { return m_Pid; }
            set { m_Pid = value; }
        }

        public string Pname
        {
            get { return m_Pname; }
            set { m_Pname = value; }
        }

        public string Pename
        {
            get { return m_Pename; }
            set { m_Pename = value; }
        }

        public string Scode
        {
            get { return m_Scode; }
            set { m_Scode = value; }
        }

        public string Ename
        {
            get { return m_Ename; }
            set { m_Ename = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Spost
        {
            get { return m_Spost; }
            set { m_Spost = value; }
        }

        public string Epost
        {
            get { return m_Epost; }
            set { m_Epost = value; }
        }

        /// <summary>
        /// Tcode is held apart from Scode, and both are unvalidated strings, so matching a region
        /// by either code is left to the caller.
        /// </summary>
        public string Tcode
        {
            get { return m_Tcode; }
            set { m_Tcode = value; }
        }
    }
}
