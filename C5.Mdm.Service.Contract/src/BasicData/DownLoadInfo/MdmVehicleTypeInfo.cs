/*
 * Holds one vehicle-type record as a plain data object whose properties each store and return a
 * private field, without checks or side effects. The counts and the load, volume and weight limits
 * are nullable floats, so null tells a missing value apart from zero. IsUse is a bool that
 * defaults to false.
 */
namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// 车辆类型表EntityModel类
    /// </summary>
    public class MdmVehicleTypeInfo:BaseInfo
    {
        /// <summary>
        /// The empty constructor leaves the nullable values null, IsUse false and the strings null.
        /// </summary>
        public MdmVehicleTypeInfo(){}
        #region Model
        private string _type_name;
		
		/// <summary>
        /// 车辆类型名称
		/// </summary>
		public string TypeName
		{
            get { return _type_name; }
            set { _type_name = value; } 
		
		}

        private string _description;
		
		/// <summary>
        /// 描述
		/// </summary>
		public string Description
		{
            get { return _description; }
            set { _description = value; } 
		
		}

        /// <summary>
        /// Counts are held as nullable floats rather than integers, so fractional values are stored
        /// as given.
        /// </summary>
        private float? _vehicle_total_count;
		
		/// <summary>
        /// 车辆总数
		/// </summary>
		public float? VehicleTotalCount
		{
            get { return _vehicle_total_count; }
            set { _vehicle_total_count = value; } 
		
		}

        private float? _vehicle_mac_count;
		
		/// <summary>
        /// 联网车辆数
		/// </summary>
		public float? VehicleMacCount
		{
            get { return _vehicle_mac_count; }
            set { _vehicle_mac_count = value; } 
		
		}

        private float? _vehicle_pda_count;
		
		/// <summary>
        /// 离线车辆数
		/// </summary>
		public float? VehiclePdaCount
		{
            get { return _vehicle_pda_count; }
            set { _vehicle_pda_count = value; } 
		
		}

        /// <summary>
        /// Stored as a bool, so the 0 and 1 in the comment correspond to false and true.
        /// </summary>
        private bool _is_use;
		
		/// <summary>
        /// 是否启用(0:否 1:是)
		/// </summary>
		public bool IsUse
		{
            get { return _is_use; }
            set { _is_use = value; } 
		
		}

        /// <summary>
        /// The min and max values are stored independently; setting one never adjusts or checks the
        /// other, so a minimum above its maximum is kept as set.
        /// </summary>
        private float? _max_load;
		
		/// <summary>
        /// 最大载货量
		/// </summary>
		public float? MaxLoad
		{
            get { return _max_load; }
            set { _max_load = value; } 
		
		}

        private float? _min_vol;
		
		/// <summary>
        /// 最小容积
		/// </summary>
		public float? MinVol
		{
            get { return _min_vol; }
            set { _min_vol = value; } 
		
		}

        private float? _max_vol;
		
		/// <summary>
        /// 最大容积
		/// </summary>
		public float? MaxVol
		{
            get { return _max_vol; }
            set { _max_vol = value; } 
		
		}

        private float? _min_weight;
		
		/// <summary>
        /// 最小载重
		/// </summary>
		public float? MinWeight
		{
            get { return _min_weight; }
            set { _min_weight = value; } 
		
		}

        private float? _max_weight;
		
		/// <summary>
        /// 最大载重
		/// </summary>
		public float? MaxWeight
		{
            get { return _max_weight; }
            set { _max_weight = value; } 
		
		}

        /// <summary>
        /// LeftRightCount and UpDownCount are independent nullable floats that read null when not
        /// supplied.
        /// </summary>
        private float? _left_right_count;
		
		/// <summary>
        /// 可装载柜子车左右柜的个数
		/// </summary>
		public float? LeftRightCount
		{
            get { return _left_right_count; }
            set { _left_right_count = value; } 
		
		}

        private float? _up_down_count;
		
		/// <summary>
        /// 可装载柜子车上下柜的个数
		/// </summary>
		public float? UpDownCount
		{
            get { return _up_down_count; }
            set { _up_down_count = value; } 
		
		}


        #endregion Model
	}
}
