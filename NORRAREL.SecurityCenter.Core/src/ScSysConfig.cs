/*
 * Entity for a system configuration row: an id, a code, an integer Mac_stop setting and ten
 * generic string slots, Extend01 to Extend10, whose meaning is not fixed here. Every member is an
 * auto-property with no validation.
 */
namespace NORRAREL.SecurityCenter.Core
{
    /// <summary>
    /// 系统配置表实体
    /// </summary>
    public class ScSysConfig
    {
        public string Id
        {
            get;
            set;
        }




        public string Code
        {
            get;
            set;
        }




        /// <summary>
        /// Mac_stop is an int, so a row without a value yields 0 rather than null.
        /// </summary>
        public int Mac_stop
        {
            get;
            set;
        }




        /// <summary>
        /// Extend01 to Extend10 are untyped strings, so any conversion to numbers or flags falls to
        /// whatever reads them.
        /// </summary>
        public string Extend01
        {
            get;
            set;
        }




        public string Extend02
        {
            get;
            set;
        }




        public string Extend03
        {
            get;
            set;
        }




        public string Extend04
        {
            get;
            set;
        }




        public string Extend05
        {
            get;
            set;
        }




        public string Extend06
        {
            get;
            set;
        }




        public string Extend07
        {
            get;
            set;
        }




        public string Extend08
        {
            get;
            set;
        }




        public string Extend09
        {
            get;
            set;
        }




        public string Extend10
        {
            get;
            set;
        }


    }
}
