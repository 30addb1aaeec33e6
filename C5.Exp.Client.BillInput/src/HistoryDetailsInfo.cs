using System;
using System.ComponentModel;

namespace C5.Exp.Client.BillInput
{
    [DisplayName("运单信息")]
    public class HistoryDetailsInfo : BaseObject
    {
        /// <summary>
        /// 运单号
        /// </summary>
        [DisplayName("运单号")]
        public string JobnNo
        {
            // The public name is JobnNo while the field is _jobno; reflection, data binding and
            // any name-based mapping see only JobnNo, so they must use that exact spelling to
            // reach this value.
            get { return _jobno; }
            set { _jobno = value; }
        }

        private string _jobno;

        /// <summary>
        /// 是否换单号
        /// </summary>
        [DisplayName("是否换单号")]
        public string IsSubNum
        {
            // The flag is free text: null, empty or any string is stored as given, because no set
            // of allowed values is enforced here, so writers and readers must agree on the values
            // themselves.
            get { return _IsSubNum; }
            set { _IsSubNum = value; }
        }

        private string _IsSubNum;

        /// <summary>
        /// 换单号
        /// </summary>
        [DisplayName("换单号")]
        public string SubNum
        {
            // Kept independently of IsSubNum; setting either one never changes the other, so a
            // record can hold a value here while the flag is empty, or the reverse.
            get { return _SubNum; }
            set { _SubNum = value; }
        }

        private string _SubNum;

        /// <summary>
        /// 收件人姓名
        /// </summary>
        [DisplayName("收件人姓名")]
        public string ToName
        {
            get { return _toName; }
            set { _toName = value; }
        }

        private string _toName;

        /// <summary>
        /// 收件人电话
        /// </summary>
        [DisplayName("收件人电话")]
        public string ToPhone
        {
            get { return _toPhone; }
            set { _toPhone = value; }
        }

        private string _toPhone;

        /// <summary>
        /// 收件人单位
        /// </summary>
        [DisplayName("收件人单位")]
        public string ToCompany
        {
            get { return _toCompany; }
            set { _toCompany = value; }
        }

        private string _toCompany;

        /// <summary>
        /// 收件省
        /// </summary>
        [DisplayName("收件省")]
        public string ToProvince
        {
            // Province, city, town and street address are stored as separate parts and never
            // joined here; Destination is set on its own and is not built from them.
            get { return _toProvince; }
            set { _toProvince = value; }
        }

        private string _toProvince;

        /// <summary>
        /// 收件市
        /// </summary>
        [DisplayName("收件市")]
        public string ToCity
        {
            get { return _toCity; }
            set { _toCity = value; }
        }

        private string _toCity;

        /// <summary>
        /// 收件区（镇）
        /// </summary>
        [DisplayName("收件区（镇）")]
        public string ToTown
        {
            get { return _toTown; }
            set { _toTown = value; }
        }

        private string _toTown;

        /// <summary>
        /// 收件地址
        /// </summary>
        [DisplayName("收件地址")]
        public string ToAddress
        {
            get { return _toAddress; }
            set { _toAddress = value; }
        }

        private string _toAddress;

        /// <summary>
        /// 区（镇）2
        /// </summary>
        [DisplayName("区（镇）2")]
        public string ToCity2
        {
            // By its caption this is a second district or town field; it is independent of ToCity
            // and ToTown, and nothing keeps the three in step.
            get { return _toCity2; }
            set { _toCity2 = value; }
        }

        private string _toCity2;

        /// <summary>
        /// 收件邮编
        /// </summary>
        [DisplayName("收件邮编")]
        public string ToPostalCode
        {
            get { return _toPostalCode; }
            set { _toPostalCode = value; }
        }

        private string _toPostalCode;
        
        /// <summary>
        /// 导入时间
        /// </summary>
        [DisplayName("导入时间")]
        public DateTime CreateTime
        {
            // DateTime is a value type, so a record whose CreateTime was never set reports
            // DateTime.MinValue rather than null; the setter stores the value as given, Kind
            // included, with no conversion to local or UTC time.
            get { return _createDateTime; }
            set { _createDateTime = value; }
        }

        private DateTime _createDateTime;

        /// <summary>
        /// 目的地
        /// </summary>
        [DisplayName("目的地")]
        public string Destination
        {
            get { return _destination; }
            set { _destination = value; }
        }

        private string _destination;

        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private string _remark;
        
        /// <summary>
        /// 发件人姓名
        /// </summary>
        [DisplayName("发件人姓名")]
        public string Name
        {
            // Recipient fields carry a To prefix while the matching sender fields here (Name,
            // Phone, Company, Province, City, Town, Address, PostalCode) have none, so the
            // captions are what mark them as the sender side.
            get { return _name; }
            set { _name = value; }
        }

        private string _name;
        
        /// <summary>
        /// 发件人电话
        /// </summary>
        [DisplayName("发件人电话")]
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private string _phone;

        /// <summary>
        /// 发件人单位
        /// </summary>
        [DisplayName("发件人单位")]
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        private string _company;

        /// <summary>
        /// 发件省
        /// </summary>
        [DisplayName("发件省")]
        public string Province
        {
            get { return _province; }
            set { _province = value; }
        }

        private string _province;

        /// <summary>
        /// 发件市
        /// </summary>
        [DisplayName("发件市")]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        private string _city;

        /// <summary>
        /// 发件区（镇）
        /// </summary>
        [DisplayName("发件区（镇）")]
        public string Town
        {
            get { return _town; }
            set { _town = value; }
        }

        private string _town;
        
        /// <summary>
        /// 发件地址
        /// </summary>
        [DisplayName("发件地址")]
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private string _address;

        /// <summary>
        /// 发件邮编
        /// </summary>
        [DisplayName("发件邮编")]
        public string PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }

        private string _postalCode;

        /// <summary>
        /// 始发地
        /// </summary>
        [DisplayName("始发地")]
        public string Departrue
        {
            // The property is spelled Departrue, and binding or mapping by name must use that
            // spelling; its caption is the place of origin, paired with Destination above.
            get { return _departrue; }
            set { _departrue = value; }
        }

        private string _departrue;

        /// <summary>
        /// 数量
        /// </summary>
        [DisplayName("数量")]
        public string Qty
        {
            // Quantity is text, so values such as "3", " 3 " or "three" are all stored unchanged;
            // a reader needing a number has to parse it and handle the failure case itself.
            get { return _qty; }
            set { _qty = value; }
        }

        private string _qty;

        /// <summary>
        /// 内件名称
        /// </summary>
        [DisplayName("内件名称")]
        public string NameOfContents
        {
            get { return _nameOfContents; }
            set { _nameOfContents = value; }
        }

        private string _nameOfContents;

        /// <summary>
        /// 发件人签名
        /// </summary>
        [DisplayName("发件人签名")]
        public string SenderSign
        {
            get { return _senderSign; }
            set { _senderSign = value; }
        }

        private string _senderSign;

        /// <summary>
        /// 打印日期
        /// </summary>
        [DisplayName("打印日期")]
        public DateTime? PrintDate
        {
            // Unlike CreateTime this is a nullable DateTime, so null can mark a record with no
            // print date; reading .Value while it is null throws InvalidOperationException, so
            // HasValue is the check to make first.
            get { return _printDate; }
            set { _printDate = value; }
        }

        private DateTime? _printDate;

        /// <summary>
        /// 物流订单号
        /// </summary>
        [DisplayName("物流订单号")]
        public string TbOrderNo
        {
            get { return _tbOrderNo; }
            set { _tbOrderNo = value; }
        }
        
        private string _tbOrderNo;

        /// <summary>
        /// 是否上传
        /// </summary>
        [DisplayName("是否上传")]
        public string IsLoad
        {
            // IsLoad and IsUpload further down have similar captions but are separate text fields;
            // each setter touches only its own field, so the two can disagree.
            get { return _isLoad; }
            set { _isLoad = value; }
        }
        
        private string _isLoad;
        
        /// <summary>
        /// 发票号
        /// </summary>
        [DisplayName("发票号")]
        public string InvoiceNum
        {
            get { return _invoiceNum; }
            set { _invoiceNum = value; }
        }
        
        private string _invoiceNum;

        /// <summary>
        /// 发票
        /// </summary>
        [DisplayName("发票")]
        public string Invoice
        {
            get { return _invoice; }
            set { _invoice = value; }
        }
        
        private string _invoice;

        /// <summary>
        /// 是否到付
        /// </summary>
        [DisplayName("是否到付")]
        public string IsFreightCollect
        {
            get { return _isFreightCollect; }
            set { _isFreightCollect = value; }
        }
        
        private string _isFreightCollect;

        /// <summary>
        /// 是否代收
        /// </summary>
        [DisplayName("是否代收")]
        public string IsCON
        {
            get { return _isCON; }
            set { _isCON = value; }
        }
        
        private string _isCON;

        /// <summary>
        /// 是否保价
        /// </summary>
        [DisplayName("是否保价")]
        public string IsInsured
        {
            get { return _isInsured; }
            set { _isInsured = value; }
        }
        
        private string _isInsured;

        /// <summary>
        /// 保价金额
        /// </summary>
        [DisplayName("保价金额")]
        public string Insured
        {
            // The amount is stored independently of IsInsured; the setters never cross-check, so a
            // record can hold an amount with the flag empty, or the reverse.
            get { return _insured; }
            set { _insured = value; }
        }
        
        private string _insured;

        /// <summary>
        /// 导入批次
        /// </summary>
        [DisplayName("导入批次")]
        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        
        private string _batch;

        /// <summary>
        /// 上传状态
        /// </summary>
        [DisplayName("上传状态")]
        public string IsUpload
        {
            get { return _isUpload; }
            set { _isUpload = value; }
        }
        
        private string _isUpload;

        /// <summary>
        /// 货物品名
        /// </summary>
        [DisplayName("货物品名")]
        public string Goods
        {
            get { return _goods; }
            set { _goods = value; }
        }
        
        private string _goods;

        /// <summary>
        /// 重量
        /// </summary>
        [DisplayName("重量")]
        public string Weight
        {
            // Weight and Volume carry no unit or culture; parsing them with decimal.Parse under
            // the current culture gives a culture-dependent result, for example "1.5" does not
            // read as one and a half where the comma is the decimal separator.
            get { return _weight; }
            set { _weight = value; }
        }
        
        private string _weight;

        /// <summary>
        /// 体积
        /// </summary>
        [DisplayName("体积")]
        public string Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }
        
        private string _volume;

        /// <summary>
        /// 代收货款
        /// </summary>
        [DisplayName("代收货款")]
        public string Collect
        {
            // Collect is not linked to IsCON, and the fee fields below are not linked to
            // IsFreightCollect; every amount and flag is set on its own.
            get { return _collect; }
            set { _collect = value; }
        }

        private string _collect;

        /// <summary>
        /// 到付费
        /// </summary>
        [DisplayName("到付费")]
        public string Topay
        {
            // Topay and ToPay below differ only in letter case and have separate fields, so
            // writing one leaves the other unchanged; a case-insensitive reflection lookup, such
            // as GetProperty with BindingFlags.IgnoreCase, matches both and throws
            // AmbiguousMatchException.
            get { return _topay; }
            set { _topay = value; }
        }

        private string _topay;

        /// <summary>
        /// 货物声明价值
        /// </summary>
        [DisplayName("货物声明价值")]
        public string GoodsFee
        {
            get { return _goodsFee; }
            set { _goodsFee = value; }
        }

        private string _goodsFee;

        /// <summary>
        /// 现付
        /// </summary>
        [DisplayName("现付")]
        public string CashPay
        {
            // CashPay, MouthPay and ToPay are three independent strings; nothing makes them
            // mutually exclusive, so a record can carry values in more than one of them.
            get { return _cashPay; }
            set { _cashPay = value; }
        }

        private string _cashPay;

        /// <summary>
        /// 月结
        /// </summary>
        [DisplayName("月结")]
        public string MouthPay
        {
            get { return _mouthPay; }
            set { _mouthPay = value; }
        }

        private string _mouthPay;

        /// <summary>
        /// 到付
        /// </summary>
        [DisplayName("到付")]
        public string ToPay
        {
            // By caption this is the pay-on-delivery choice beside CashPay and MouthPay, while
            // Topay above is captioned as the delivery fee amount.
            get { return _toPay; }
            set { _toPay = value; }
        }

        private string _toPay;
    }
}
