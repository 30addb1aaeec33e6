namespace C5.Exp.Client.BillInput
{
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class ExpIncrementServiceInfo
    {
        private string id;
        private string attribute1;
        private string attribute2;
        private string attribute3;
        private string attribute4;
        private string attribute5;
        private string incrementCode;
        private double incrementAmt;
        private string status;
        private string createTime;
        private string createUserCode;
        private string createUserName;
        private string createOrgCode;
        private string modifyTime;
        private string modifyUserCode;
        private string modifyUserName;
        private string modifyOrgCode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExpIncrementServiceInfo()
        {
        }

        public string Attribute1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.attribute1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.attribute1 = value;
            }
        }

        public string Attribute2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.attribute2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.attribute2 = value;
            }
        }

        public string Attribute3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.attribute3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.attribute3 = value;
            }
        }

        public string Attribute4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.attribute4;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.attribute4 = value;
            }
        }

        public string Attribute5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.attribute5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.attribute5 = value;
            }
        }

        public string CreateOrgCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createOrgCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createOrgCode = value;
            }
        }

        public string CreateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createTime = value;
            }
        }

        public string CreateUserCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createUserCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createUserCode = value;
            }
        }

        public string CreateUserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.createUserName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.createUserName = value;
            }
        }

        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }

        public string IncrementCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.incrementCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.incrementCode = value;
            }
        }

        public double IncrementAmt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.incrementAmt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.incrementAmt = value;
            }
        }

        public string Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.status;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.status = value;
            }
        }

        public string ModifyOrgCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.modifyOrgCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.modifyOrgCode = value;
            }
        }

        public string ModifyTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.modifyTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.modifyTime = value;
            }
        }

        public string ModifyUserCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.modifyUserCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.modifyUserCode = value;
            }
        }

        public string ModifyUserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.modifyUserName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.modifyUserName = value;
            }
        }
    }

    public class IncrementConst
    {
        public static string KEEP_PRICE = "KEEP_PRICE";
        public static string PAY_ON_ARRIVE = "PAY_ON_ARRIVE";
        public static string COLLECT_MONEY = "COLLECT_MONEY";
        public static string SIGN_TICKET = "SIGN_TICKET";
        public static string WAYBILL_ORG_CODE = "WAYBILL_ORG_CODE";
        public static string ACCOUNT_PERIOD = "ACCOUNT_PERIOD";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IncrementConst()
        {
        }
    }

    public class ReceiverCustomerInfo : BaseUploadInfo
    {
        private string receiverCustomerCode;
        private string receiverName;
        private string receiverCorp;
        private string receiverProv;
        private string receiverCity;
        private string receiverTown;
        private string receiverApp;
        private string receiverMobilePhone;
        private string receiverTel;
        private string desOrgCode;
        private string remark;
        private string status;
        private string receiveStationCode;
        private string receiveStationName;
        private string postalCode;
        private string versionNo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReceiverCustomerInfo()
        {
        }

        public string DesOrgCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.desOrgCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.desOrgCode = value;
            }
        }

        public string PostalCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.postalCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.postalCode = value;
            }
        }

        public string ReceiverApp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverApp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverApp = value;
            }
        }

        public string ReceiverCity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverCity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverCity = value;
            }
        }

        public string ReceiverCorp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverCorp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverCorp = value;
            }
        }

        public string ReceiverCustomerCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverCustomerCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverCustomerCode = value;
            }
        }

        public string ReceiverMobilePhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverMobilePhone;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverMobilePhone = value;
            }
        }

        public string ReceiverName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverName = value;
            }
        }

        public string ReceiverProv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverProv;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverProv = value;
            }
        }

        public string ReceiverTel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverTel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverTel = value;
            }
        }

        public string ReceiverTown
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiverTown;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiverTown = value;
            }
        }

        public string ReceiveStationCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiveStationCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiveStationCode = value;
            }
        }

        public string ReceiveStationName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.receiveStationName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.receiveStationName = value;
            }
        }

        public string Remark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.remark;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.remark = value;
            }
        }

        public string Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.status;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.status = value;
            }
        }

        public string VersionNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.versionNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.versionNo = value;
            }
        }
    }
}
