/*
 * Carries one material record as seven text properties, each a plain get/set over a private field
 * declared at the end of the class, with no validation or conversion. The two time values are
 * strings too, so their format is whatever the producer wrote and any date parsing falls to the
 * reader. The class has no DisplayName attributes, so TypeDescriptor-based UI shows the raw
 * property names.
 */
namespace C5.Exp.Client.BillInput
{
    public class MaterialInfo
    {
        public string StartNo
        {
            get
            {
                return startNo;
            }
            set
            {
                startNo = value;
            }
        }
        public string SubscribeOrgCode
        {
            get
            {
                return subscribeorgCode;
            }
            set
            {
                subscribeorgCode = value;
            }
        }
        public string SubscribeOrgName
        {
            get
            {
                return subscribeorgName;
            }
            set
            {
                subscribeorgName = value;
            }
        }
        public string OutwarehouseTime
        {
            get
            {
                return outwarehouseTime;
            }
            set
            {
                outwarehouseTime = value;
            }
        }
        public string AllotOrgCode
        {
            get
            {
                return allotorgCode;
            }
            set
            {
                allotorgCode = value;
            }
        }

        public string AllotOrgName
        {
            get
            {
                return allotorgName;
            }
            set
            {
                allotorgName = value;
            }
        }

        public string AllotTime
        {
            get
            {
                return allotTime;
            }
            set
            {
                allotTime = value;
            }
        }

        /// <summary>
        /// These fields have no access modifier and so are private by C# default; every read and
        /// write goes through the properties above.
        /// </summary>
        string startNo;
        string subscribeorgCode;
        string subscribeorgName;
        string outwarehouseTime;
        string allotorgCode;
        string allotorgName;
        string allotTime;
    }
}
