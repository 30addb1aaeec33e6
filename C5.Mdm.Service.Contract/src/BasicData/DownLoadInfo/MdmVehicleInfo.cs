/*
 * Holds one vehicle record as a plain data object. Every property wraps a private field with a
 * getter and setter that store and return the value unchanged, with no validation, conversion or
 * side effects. Values are read back exactly as they were set, so the order of calls does not
 * matter. The instance keeps no state beyond these fields and whatever BaseInfo adds. Dates and
 * some measurements are nullable and start as null, while the non-nullable numbers and flags start
 * at their type defaults of 0 or false.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 车辆表EntityModel类
    /// </summary>
    public class MdmVehicleInfo:BaseInfo
    {
        /// <summary>
        /// The empty constructor leaves every field at its default: strings and nullable values are
        /// null, doubles and floats are 0, and bools are false.
        /// </summary>
        public MdmVehicleInfo(){}
        #region Model
        /// <summary>
        /// Each field in this region is read and written only through the matching property just
        /// below it; nothing else in the class touches them.
        /// </summary>
        private string _orgname;
		
		/// <summary>
        /// 使用单位
		/// </summary>
		public string OrgName
		{
            get { return _orgname; }
            set { _orgname = value; } 
		
		}

        private string _orgcode;
		
		/// <summary>
        /// 使用单位代码
		/// </summary>
		public string OrgCode
		{
            get { return _orgcode; }
            set { _orgcode = value; } 
		
		}

        /// <summary>
        /// The fee outlet name and code are kept apart from OrgName and OrgCode, so the using unit
        /// and the unit charged can differ; nothing here keeps the two pairs in step.
        /// </summary>
        private string _fee_orgname;
		
		/// <summary>
        /// 费用归属网点
		/// </summary>
		public string FeeOrgName
		{
            get { return _fee_orgname; }
            set { _fee_orgname = value; } 
		
		}

        private string _fee_orgcode;
		
		/// <summary>
        /// 费用归属网点代码
		/// </summary>
		public string FeeOrgCode
		{
            get { return _fee_orgcode; }
            set { _fee_orgcode = value; } 
		
		}

        private string _vehiclePlateNo;
		
		/// <summary>
        /// 车牌号
		/// </summary>
		public string VehiclePlateNo
		{
            get { return _vehiclePlateNo; }
            set { _vehiclePlateNo = value; } 
		
		}

        /// <summary>
        /// Nullable, so a purchase date that was never set reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _vehiclePurchaseDate;
		
		/// <summary>
        /// 购车日期
		/// </summary>
		public DateTime? VehiclePurchaseDate
		{
            get { return _vehiclePurchaseDate; }
            set { _vehiclePurchaseDate = value; } 
		
		}

        private string _vehicleBrand;
		
		/// <summary>
        /// 车辆品牌
		/// </summary>
		public string VehicleBrand
		{
            get { return _vehicleBrand; }
            set { _vehicleBrand = value; } 
		
		}

        /// <summary>
        /// Length, Wide and Height are non-nullable doubles, so an unset dimension reads as 0 and
        /// cannot be told apart from a real zero; compare the nullable container dimensions further
        /// down.
        /// </summary>
        private double _length;
		
		/// <summary>
        /// 长
		/// </summary>
		public double Length
		{
            get { return _length; }
            set { _length = value; } 
		
		}

        private double _wide;
		
		/// <summary>
        /// 宽
		/// </summary>
		public double Wide
		{
            get { return _wide; }
            set { _wide = value; } 
		
		}

        private double _height;
		
		/// <summary>
        /// 高
		/// </summary>
		public double Height
		{
            get { return _height; }
            set { _height = value; } 
		
		}

        /// <summary>
        /// Stored as a float, not a double like the other measurements; the value is returned
        /// exactly as set.
        /// </summary>
        private float _horsePower;
		
		/// <summary>
        /// 车辆吨位
		/// </summary>
		public float HorsePower
		{
            get { return _horsePower; }
            set { _horsePower = value; } 
		
		}

        private string _vehicleType;
		
		/// <summary>
        /// 车辆类型
		/// </summary>
		public string VehicleType
		{
            get { return _vehicleType; }
            set { _vehicleType = value; } 
		
		}

        /// <summary>
        /// VehicleTypeId is a string held independently of VehicleType; setting one does not update
        /// the other.
        /// </summary>
        private string _vehicleTypeId;
		
		/// <summary>
        /// 车型ID
		/// </summary>
		public string VehicleTypeId
		{
            get { return _vehicleTypeId; }
            set { _vehicleTypeId = value; } 
		
		}

        private string _bankAccountId;
		
		/// <summary>
        /// 银行账户ID
		/// </summary>
		public string BankAccountId
		{
            get { return _bankAccountId; }
            set { _bankAccountId = value; } 
		
		}

        /// <summary>
        /// Plain bool flag that reads false when never set.
        /// </summary>
        private bool _ventureFunDeduction;
		
		/// <summary>
        /// 风投资金扣费
		/// </summary>
		public bool VentureFunDeduction
		{
            get { return _ventureFunDeduction; }
            set { _ventureFunDeduction = value; } 
		
		}

        /// <summary>
        /// LogoNeeds, LogoDate, LogoCost and LogoDeductionDate are separate fields; setting
        /// LogoNeeds to false does not clear the date or cost values.
        /// </summary>
        private bool _logoNeeds;
		
		/// <summary>
        /// 是否需要logo
		/// </summary>
		public bool LogoNeeds
		{
            get { return _logoNeeds; }
            set { _logoNeeds = value; } 
		
		}

        private DateTime? _logoDate;
		
		/// <summary>
        /// LOGO时间
		/// </summary>
		public DateTime? LogoDate
		{
            get { return _logoDate; }
            set { _logoDate = value; } 
		
		}

        private double _logoCost;
		
		/// <summary>
        /// LOGO费用
		/// </summary>
		public double LogoCost
		{
            get { return _logoCost; }
            set { _logoCost = value; } 
		
		}

        private DateTime? _logoDeductionDate;
		
		/// <summary>
        /// LOGO费用扣除日期
		/// </summary>
		public DateTime? LogoDeductionDate
		{
            get { return _logoDeductionDate; }
            set { _logoDeductionDate = value; } 
		
		}

        /// <summary>
        /// OnlineDate and OfflineDate are independent nullable values with no ordering check
        /// between them, so any pair is stored as given.
        /// </summary>
        private DateTime? _onlineDate;
		
		/// <summary>
        /// 上线日期
		/// </summary>
		public DateTime? OnlineDate
		{
            get { return _onlineDate; }
            set { _onlineDate = value; } 
		
		}

        private DateTime? _offlineDate;
		
		/// <summary>
        /// 下线日期
		/// </summary>
		public DateTime? OfflineDate
		{
            get { return _offlineDate; }
            set { _offlineDate = value; } 
		
		}

        /// <summary>
        /// The money values here are non-nullable doubles and read 0 when unset.
        /// </summary>
        private double _buyingPrice;
		
		/// <summary>
        /// 购车价
		/// </summary>
		public double BuyingPrice
		{
            get { return _buyingPrice; }
            set { _buyingPrice = value; } 
		
		}

        private double _purchaseTax;
		
		/// <summary>
        /// 购置税
		/// </summary>
		public double PurchaseTax
		{
            get { return _purchaseTax; }
            set { _purchaseTax = value; } 
		
		}

        private string _remark;
		
		/// <summary>
        /// 备注
		/// </summary>
		public string Remark
		{
            get { return _remark; }
            set { _remark = value; } 
		
		}

        /// <summary>
        /// Held as a float and separate from the string Status below; the two are not linked in
        /// this class.
        /// </summary>
        private float _approveStatus;
		
		/// <summary>
        /// 审核状态
		/// </summary>
		public float ApproveStatus
		{
            get { return _approveStatus; }
            set { _approveStatus = value; } 
		
		}

        /// <summary>
        /// Nullable, so it reads null when no deadline has been set.
        /// </summary>
        private DateTime? _latesExecutionDate;
		
		/// <summary>
        /// 最迟上下线执行日期
		/// </summary>
		public DateTime? LatesExecutionDate
		{
            get { return _latesExecutionDate; }
            set { _latesExecutionDate = value; } 
		
		}

        private string _lineProperty;
		
		/// <summary>
        /// 替换线路
		/// </summary>
		public string LineProperty
		{
            get { return _lineProperty; }
            set { _lineProperty = value; } 
		
		}

        private string _vehicleNo;
		
		/// <summary>
        /// 车辆代码
		/// </summary>
		public string VehicleNo
		{
            get { return _vehicleNo; }
            set { _vehicleNo = value; } 
		
		}

        private string _engineNo;
		
		/// <summary>
        /// 车辆引擎号
		/// </summary>
		public string EngineNo
		{
            get { return _engineNo; }
            set { _engineNo = value; } 
		
		}

        private string _vehicleShelfNumber;
		
		/// <summary>
        /// 车辆车架号
		/// </summary>
		public string VehicleShelfNumber
		{
            get { return _vehicleShelfNumber; }
            set { _vehicleShelfNumber = value; } 
		
		}

        private string _configureLevel;
		
		/// <summary>
        /// 配置级别
		/// </summary>
		public string ConfigureLevel
		{
            get { return _configureLevel; }
            set { _configureLevel = value; } 
		
		}

        private string _vehicleProperty;
		
		/// <summary>
        /// 车辆所属
		/// </summary>
		public string VehicleProperty
		{
            get { return _vehicleProperty; }
            set { _vehicleProperty = value; } 
		
		}

        /// <summary>
        /// Status is a string, so its codes are compared as text: "0" and "A" are distinct values,
        /// and any other string is stored without checking.
        /// </summary>
        private string _status;
		
		/// <summary>
        /// 状态(0:正常;1:取消;A:审核中)
		/// </summary>
		public string Status
		{
            get { return _status; }
            set { _status = value; } 
		
		}

        /// <summary>
        /// These three standard values are nullable, so null marks a value that was not supplied.
        /// FuelConsumption below is a non-nullable double and reads 0 when unset.
        /// </summary>
        private double? _vehicleTypeVolume;
		
		/// <summary>
        /// 标准容积
		/// </summary>
		public double? VehicleTypeVolume
		{
            get { return _vehicleTypeVolume; }
            set { _vehicleTypeVolume = value; } 
		
		}

        private double? _vehicleWeight;
		
		/// <summary>
        /// 标准重量
		/// </summary>
		public double? VehicleWeight
		{
            get { return _vehicleWeight; }
            set { _vehicleWeight = value; } 
		
		}

        private double? _vehicleLoad;
		
		/// <summary>
        /// 标准车辆载货量
		/// </summary>
		public double? VehicleLoad
		{
            get { return _vehicleLoad; }
            set { _vehicleLoad = value; } 
		
		}

        private double _fuelConsumption;
		
		/// <summary>
        /// 标准油耗
		/// </summary>
		public double FuelConsumption
		{
            get { return _fuelConsumption; }
            set { _fuelConsumption = value; } 
		
		}

        private string _motorFuelType;
		
		/// <summary>
        /// 标准油品类型
		/// </summary>
		public string MotorFuelType
		{
            get { return _motorFuelType; }
            set { _motorFuelType = value; } 
		
		}

        private string _creatorName;
		
		/// <summary>
        /// 创建人名称
		/// </summary>
		public string CreatorName
		{
            get { return _creatorName; }
            set { _creatorName = value; } 
		
		}

        private string _creatorOrgCode;
		
		/// <summary>
        /// 创建人所属网点代码
		/// </summary>
		public string CreatorOrgCode
		{
            get { return _creatorOrgCode; }
            set { _creatorOrgCode = value; } 
		
		}

        /// <summary>
        /// The container dimensions are nullable doubles, so null means not given, a state that
        /// Length, Wide and Height above cannot express.
        /// </summary>
        private double? _containerLength;
		
		/// <summary>
        /// 车厢长(米)
		/// </summary>
		public double? ContainerLength
		{
            get { return _containerLength; }
            set { _containerLength = value; } 
		
		}

        private double? _containerWide;
		
		/// <summary>
        /// 车厢宽(米)
		/// </summary>
		public double? ContainerWide
		{
            get { return _containerWide; }
            set { _containerWide = value; } 
		
		}

        private double? _containerHigh;
		
		/// <summary>
        /// 车厢高（米）
		/// </summary>
		public double? ContainerHigh
		{
            get { return _containerHigh; }
            set { _containerHigh = value; } 
		
		}

        /// <summary>
        /// Nullable cost that reads null rather than 0 when not given.
        /// </summary>
        private double? _containerCost;
		
		/// <summary>
        /// 车厢费用（元）
		/// </summary>
		public double? ContainerCost
		{
            get { return _containerCost; }
            set { _containerCost = value; } 
		
		}


        /// <summary>
        /// Id is an auto-implemented property, unlike the hand-written field and property pairs
        /// above; it is a string and stays null until set.
        /// </summary>
        public string Id { get; set; }
        #endregion Model
	}
}
