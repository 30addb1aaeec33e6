/*
 * Holds one log record as plain data: six string fields, a DateTime, two integers and a decimal.
 * Each property only reads or writes its own private backing field, with no checks, trimming or
 * conversion. The class is marked Serializable, so field-based serializers can store and restore
 * it as a whole.
 */
using System;
namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 日志
    /// </summary>
    [Serializable]
    public class ScLog
    {
        #region Id
        /// <summary>
        /// Id
        /// </summary>
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Field-based serializers store this private field rather than the property, so renaming a
        /// backing field changes the serialized form.
        /// </summary>
        private string _Id;
        #endregion
        #region User_code
        /// <summary>
        /// User_code
        /// </summary>
        public string User_code
        {
            get { return _User_code; }
            set { _User_code = value; }
        }
        private string _User_code;
        #endregion
        #region Station_code
        /// <summary>
        /// Station_code
        /// </summary>
        public string Station_code
        {
            get { return _Station_code; }
            set { _Station_code = value; }
        }
        private string _Station_code;
        #endregion
        #region Action_name
        /// <summary>
        /// Action_name
        /// </summary>
        public string Action_name
        {
            get { return _Action_name; }
            set { _Action_name = value; }
        }
        private string _Action_name;
        #endregion
        #region Service_time
        /// <summary>
        /// Service_time
        /// </summary>
        public DateTime Service_time
        {
            // Until it is set, this holds DateTime.MinValue; the setter keeps the value and its
            // Kind exactly as given.
            get { return _Service_time; }
            set { _Service_time = value; }
        }

        private DateTime _Service_time;
        #endregion
        #region Mac_address
        /// <summary>
        /// Mac_address
        /// </summary>
        public string Mac_address
        {
            get { return _Mac_address; }
            set { _Mac_address = value; }
        }
        private string _Mac_address;
        #endregion
        #region Remark
        /// <summary>
        /// Remark
        /// </summary>
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
    
        private string _Remark;
        #endregion

        #region Times
        /// <summary>
        /// Times
        /// </summary>
        public int Times
        {
            get { return _Times; }
            set { _Times = value; }
        }
        #endregion

        /// <summary>
        /// Like every other value-typed field here, this starts at 0 when the record is created.
        /// </summary>
        private int _Times;
        #region Is_success
        /// <summary>
        /// Is_success
        /// </summary>
        public int Is_success
        {
            // Is_success is an int with no range check, so any integer is kept as given, and an
            // unset record reads 0.
            get { return _Is_success; }
            set { _Is_success = value; }
        }
        private int _Is_success;
        #endregion

        #region Version_no
        /// <summary>
        /// Version_no
        /// </summary>
        public decimal Version_no
        {
            // Decimal keeps the exact value set, with no rounding, and reads 0 until assigned.
            get { return _Version_no; }
            set { _Version_no = value; }
        }
        private decimal _Version_no;
        #endregion
    }
}
