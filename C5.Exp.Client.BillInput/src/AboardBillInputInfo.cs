/*
 * Models one shipment order as plain mutable objects. AboardBillInputInfo carries the order-level
 * values and links to a ShipperInfo, a ConsigneeInfo and three lists of extra-service,
 * invoice-line and extension-field records. None of these classes validate, convert or compute
 * anything: each property reads and writes its backing field directly, so checks on formats or
 * required values are not made here. BaseObject gives derived types a Clone built on reflection,
 * which copies private fields and replaces cloneable members and collection elements with copies.
 * Two small classes expose the texts "true" and "false" as named static values for the
 * local-payment and collect-on-delivery flags.
 */
using System;
using System.Collections.Generic;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 运单录入
    /// </summary>
    public class AboardBillInputInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public AboardBillInputInfo()
        {
            // The three lists start empty rather than null, so callers can add items straight
            // away. The setters accept any list, including null, so code that replaces a list can
            // undo this.
            this.extraServiceList = new List<ExtraServiceList>();
            this.invoiceList = new List<InvoiceList>();
            this.extensionFieldList = new List<ExtensionFieldList>();
        }

        /// <summary>
        /// 商户CODE
        /// </summary>
        private string customerCode;
        public string CustomerCode
        {
            get { return customerCode; }
            set { customerCode = value; }
        }

        /// <summary>
        /// 客户订单号
        /// </summary>
        private string orderNo;
        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        /// <summary>
        /// 运单号
        /// </summary>
        private string norraRelWaybillNo;
        public string NORRARELWaybillNo
        {
            get { return norraRelWaybillNo; }
            set { norraRelWaybillNo = value; }
        }

        /// <summary>
        /// 快件类型
        /// </summary>
        private string productCode;
        public string ProductCode
        {
            get { return productCode; }
            set { productCode = value; }
        }

        /// <summary>
        /// 订单重量
        /// </summary>
        private string orderWeight;
        /// <summary>
        /// The weight is kept as text and passed through unchanged, so its unit, number format or
        /// emptiness is whatever the caller supplied.
        /// </summary>
        public string OrderWeight
        {
            get { return orderWeight; }
            set { orderWeight = value; }
        }

        /// <summary>
        /// 订单件数
        /// </summary>
        private int? orderPieces;
        /// <summary>
        /// Nullable, so "no count given" stays distinct from zero pieces; a new instance reports
        /// null until a count is set.
        /// </summary>
        public int? OrderPieces
        {
            get { return orderPieces; }
            set { orderPieces = value; }
        }

        /// <summary>
        /// 物品类型
        /// </summary>
        private string mailCargoType;
        public string MailCargoType
        {
            get { return mailCargoType; }
            set { mailCargoType = value; }
        }

        /// <summary>
        /// 是否退件
        /// </summary>
        private bool returnSign;
        /// <summary>
        /// A plain bool, so a new instance reads false until it is set; unlike the piece count,
        /// this flag has no unset state.
        /// </summary>
        public bool ReturnSign
        {
            get { return returnSign; }
            set { returnSign = value; }
        }

        /// <summary>
        /// 采购SN
        /// </summary>
        private string buyerID;
        public string BuyerID
        {
            get { return buyerID; }
            set { buyerID = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string orderRemark;
        public string OrderRemark
        {
            get { return orderRemark; }
            set { orderRemark = value; }
        }

        /// <summary>
        /// 发件信息
        /// </summary>
        private ShipperInfo shipper;
        /// <summary>
        /// Starts null because the constructor creates no ShipperInfo, so callers must assign one
        /// before reading its members through this property.
        /// </summary>
        public ShipperInfo Shipper
        {
            get { return shipper; }
            set { shipper = value; }
        }

        /// <summary>
        /// 收件信息
        /// </summary>
        private ConsigneeInfo consignee;
        /// <summary>
        /// Like Shipper, starts null and must be assigned before its members are used.
        /// </summary>
        public ConsigneeInfo Consignee
        {
            get { return consignee; }
            set { consignee = value; }
        }

        /// <summary>
        /// 增值服务
        /// </summary>
        private List<ExtraServiceList> extraServiceList;
        /// <summary>
        /// Declared as the concrete List type, while the invoice and extension properties below are
        /// IList. Any IList implementation can be assigned to those two, but only a List here.
        /// </summary>
        public List<ExtraServiceList> ExtraServiceList
        {
            get { return extraServiceList; }
            set { extraServiceList = value; }
        }

        /// <summary>
        /// 发票信息
        /// </summary>
        private IList<InvoiceList> invoiceList;
        public IList<InvoiceList> InvoiceList
        {
            get { return invoiceList; }
            set { invoiceList = value; }
        }

        /// <summary>
        /// 拓展字段
        /// </summary>
        private IList<ExtensionFieldList> extensionFieldList;
        public IList<ExtensionFieldList> ExtensionFieldList
        {
            get { return extensionFieldList; }
            set { extensionFieldList = value; }
        }
    }
    #region 发件人信息
    /// <summary>
    /// Holds the sender's identity, contact and address values. Every member is a string that
    /// starts null and is stored exactly as given.
    /// </summary>
    public class ShipperInfo
    {

        /// <summary>
        /// 发件人姓名
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 发件人公司
        /// </summary>
        private string company;
        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        /// <summary>
        /// 发件国家代码
        /// </summary>
        private string countryCode;
        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }

        /// <summary>
        /// 省
        /// </summary>
        private string province;
        public string Province
        {
            get { return province; }
            set { province = value; }
        }

        /// <summary>
        /// 市
        /// </summary>
        private string city;
        public string City
        {
            get { return city; }
            set { city = value; }
        }

        /// <summary>
        /// 县
        /// </summary>
        private string district;
        public string District
        {
            get { return district; }
            set { district = value; }
        }

        /// <summary>
        /// 详细地址
        /// </summary>
        private string street;
        public string Street
        {
            get { return street; }
            set { street = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        private string postcode;
        public string Postcode
        {
            get { return postcode; }
            set { postcode = value; }
        }

        /// <summary>
        /// 座机
        /// </summary>
        private string telePhone;
        public string TelePhone
        {
            get { return telePhone; }
            set { telePhone = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        private string mobile;
        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }

        /// <summary>
        /// 传真
        /// </summary>
        private string fax;
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        private string email;
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// 区域代码
        /// </summary>
        private string areaCode;
        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        private string identificationType;
        public string IdentificationType
        {
            get { return identificationType; }
            set { identificationType = value; }
        }

        /// <summary>
        /// 证件号
        /// </summary>
        private string identificationNo;
        public string IdentificationNo
        {
            get { return identificationNo; }
            set { identificationNo = value; }
        }
    }
    #endregion

    #region 收件人信息
    /// <summary>
    /// Has the same fifteen members as ShipperInfo but is a separate type with no shared base, so a
    /// change to one does not carry over to the other.
    /// </summary>
    public class ConsigneeInfo
    {
        /// <summary>
        /// 收件人姓名
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 收件人公司
        /// </summary>
        private string company;
        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        /// <summary>
        /// 收件国家代码
        /// </summary>
        private string countryCode;
        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }

        /// <summary>
        /// 省
        /// </summary>
        private string province;
        public string Province
        {
            get { return province; }
            set { province = value; }
        }

        /// <summary>
        /// 市
        /// </summary>
        private string city;
        public string City
        {
            get { return city; }
            set { city = value; }
        }

        /// <summary>
        /// 县
        /// </summary>
        private string district;
        public string District
        {
            get { return district; }
            set { district = value; }
        }

        /// <summary>
        /// 详细地址
        /// </summary>
        private string street;
        public string Street
        {
            get { return street; }
            set { street = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        private string postcode;
        public string Postcode
        {
            get { return postcode; }
            set { postcode = value; }
        }

        /// <summary>
        /// 座机
        /// </summary>
        private string telePhone;
        public string TelePhone
        {
            get { return telePhone; }
            set { telePhone = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        private string mobile;
        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }

        /// <summary>
        /// 传真
        /// </summary>
        private string fax;
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        private string email;
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        /// <summary>
        /// 区域代码
        /// </summary>
        private string areaCode;
        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; }
        }

        /// <summary>
        /// 证件类型
        /// </summary>
        private string identificationType;
        public string IdentificationType
        {
            get { return identificationType; }
            set { identificationType = value; }
        }

        /// <summary>
        /// 证件号
        /// </summary>
        private string identificationNo;
        public string IdentificationNo
        {
            get { return identificationNo; }
            set { identificationNo = value; }
        }
    }
    #endregion

    #region 增值服务信息
    /// <summary>
    /// A single code, value and note, all kept as text; the order holds a list of these.
    /// </summary>
    public class ExtraServiceList
    {
        private string extraServiceCode;
        public string ExtraServiceCode
        {
            get { return extraServiceCode; }
            set { extraServiceCode = value; }
        }

        private string extraServiceValue;
        public string ExtraServiceValue
        {
            get { return extraServiceValue; }
            set { extraServiceValue = value; }
        }

        private string extraServiceNote;
        public string ExtraServiceNote
        {
            get { return extraServiceNote; }
            set { extraServiceNote = value; }
        }
    }
    #endregion

    #region 发票信息
    /// <summary>
    /// One invoice line. Quantity and unit price are strings, so this type does no arithmetic or
    /// range check on them.
    /// </summary>
    public class InvoiceList
    {
        /// <summary>
        /// SKU
        /// </summary>
        private string sku;
        public string Sku
        {
            get { return sku; }
            set { sku = value; }
        }

        /// <summary>
        /// 英文名称
        /// </summary>
        private string enname;
        public string Enname
        {
            get { return enname; }
            set { enname = value; }
        }

        /// <summary>
        /// 中文名称
        /// </summary>
        private string cnname;
        public string Cnname
        {
            get { return cnname; }
            set { cnname = value; }
        }

        /// <summary>
        /// 单位编码
        /// </summary>
        private string unitCode;
        public string UnitCode
        {
            get { return unitCode; }
            set { unitCode = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        private string quantity;
        public string Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        /// <summary>
        /// 单价(币种USD)
        /// </summary>
        private string unitPrice;
        public string UnitPrice
        {
            get { return unitPrice; }
            set { unitPrice = value; }
        }

        /// <summary>
        /// HS编码
        /// </summary>
        private string hSCode;
        public string HSCode
        {
            get { return hSCode; }
            set { hSCode = value; }
        }

        /// <summary>
        /// 交易附件地址
        /// </summary>
        private string saleURL;
        public string SaleURL
        {
            get { return saleURL; }
            set { saleURL = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string note;
        public string Note
        {
            get { return note; }
            set { note = value; }
        }
    }
    #endregion

    #region 拓展字段
    /// <summary>
    /// A free-form name, value and note entry. Nothing here stops two entries from sharing a
    /// FieldName, so duplicates are kept as separate items.
    /// </summary>
    public class ExtensionFieldList
    {
        private string fieldName;
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        private string fieldValue;
        public string FieldValue
        {
            get { return fieldValue; }
            set { fieldValue = value; }
        }

        private string fieldNote;
        public string FieldNote
        {
            get { return fieldNote; }
            set { fieldNote = value; }
        }
    }
    #endregion

    /// <summary>
    /// Gives derived types a Clone that works by reflection instead of a hand-written copy.
    /// </summary>
    public abstract class BaseObject : ICloneable
    {
        /// <summary>
        /// Returns an object that callers cast back to their own type. It first copies each field,
        /// then makes a second pass over collection fields so that the elements of lists and
        /// dictionaries can be replaced with their own clones.
        /// </summary>
        public object Clone()
        {
            // The derived type needs a public parameterless constructor. Its field initializers
            // and constructor run first, so any field the loop below leaves untouched keeps the
            // value they set.
            object retVal = Activator.CreateInstance(this.GetType());

            // Both arrays are read from the same runtime type, and the loop pairs them by
            // position, reading objField[i] and writing newObjField[i]. Public fields are not in
            // these arrays, and neither are private fields declared on base types, so the
            // constructor's values stand for those.
            System.Reflection.FieldInfo[] newObjField = retVal.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            System.Reflection.FieldInfo[] objField = this.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            int i = 0;
            foreach (System.Reflection.FieldInfo field in objField)
            {
                // Interfaces are matched by name, ignoring case. A field whose declared type is
                // cloneable gets its value's own Clone. If that value is null nothing is written,
                // so the new object keeps its constructor value for the field. String fields take
                // this path too, and string's Clone returns the same instance.
                if (field.FieldType.GetInterface("ICloneable", true) != null)
                {
                    ICloneable iClone = (ICloneable)field.GetValue(this);
                    if (iClone != null)
                        newObjField[i].SetValue(retVal, iClone.Clone());
                }
                else
                {
                    // Every other field, whether a value type or a non-cloneable reference, is
                    // copied as is, so a reference field now points to the same object in both
                    // instances.
                    newObjField[i].SetValue(retVal, field.GetValue(this));
                }

                // Collections get this second pass after the copy above. A string also implements
                // IEnumerable but neither IList nor IDictionary, so it falls through both branches
                // below.
                if (field.FieldType.GetInterface("IEnumerable", true) != null && field.GetValue(this) != null)
                {
                    System.Collections.IEnumerable iEnum = (System.Collections.IEnumerable)field.GetValue(this);
                    // The branch is chosen from the field's declared type, not from the runtime
                    // value. If the declared type has both interfaces, the list branch wins.
                    Type ilistT = newObjField[i].FieldType.GetInterface("IList", true);
                    Type idictionaryT = newObjField[i].FieldType.GetInterface("IDictionary", true);

                    int j = 0;
                    if (ilistT != null)
                    {
                        System.Collections.IList iList = (System.Collections.IList)newObjField[i].GetValue(retVal);
                        // Equal references mean the field was copied by reference above, so the
                        // clone would share the list with the source. To avoid that, a new list of
                        // the source's runtime type is filled with the same items and stored
                        // instead. Example: a private List field holding [a, null] is first
                        // shared, then rebuilt as a separate [a, null].
                        if (object.ReferenceEquals(iList, iEnum))
                        {
                            iList = (System.Collections.IList)Activator.CreateInstance(iEnum.GetType());
                            foreach (object iItem in iEnum)
                                iList.Add(iItem);
                            newObjField[i].SetValue(retVal, iList);
                        }
                        // Each cloneable element is replaced in place at the same index, which
                        // relies on the new list holding items in the source's enumeration order.
                        // Continuing the example, index 0 becomes a.Clone() and the null at index
                        // 1 is skipped, giving [a', null]. Non-cloneable elements stay shared.
                        foreach (object iObj in iEnum)
                        {
                            if (iObj != null && iObj.GetType().GetInterface("ICloneable", true) != null)
                            {
                                ICloneable iClone = (ICloneable)iObj;
                                iList[j] = iClone.Clone();
                            }
                            j++;
                        }

                    }
                    else if (idictionaryT != null)
                    {
                        System.Collections.IDictionary iDictionaryList = (System.Collections.IDictionary)newObjField[i].GetValue(retVal);
                        // Same idea for dictionaries: a shared dictionary is rebuilt as a new
                        // instance of the source's type holding the same key/value pairs. Because
                        // of this, the writes below change only the new dictionary while the
                        // source is being enumerated.
                        if (object.ReferenceEquals(iDictionaryList, iEnum))
                        {
                            iDictionaryList = (System.Collections.IDictionary)Activator.CreateInstance(iEnum.GetType());
                            foreach (System.Collections.DictionaryEntry entry in (System.Collections.IDictionary)iEnum)
                                iDictionaryList.Add(entry.Key, entry.Value);
                            newObjField[i].SetValue(retVal, iDictionaryList);
                        }

                        j = 0;
                        // Cloneable values are replaced under their original keys. Keys themselves
                        // are never cloned, so both dictionaries share their key objects.
                        foreach (System.Collections.DictionaryEntry de in (System.Collections.IDictionary)iEnum)
                        {
                            if (de.Value != null && de.Value.GetType().GetInterface("ICloneable", true) != null)
                            {
                                ICloneable iClone = (ICloneable)de.Value;
                                iDictionaryList[de.Key] = iClone.Clone();
                            }
                            j++;
                        }
                    }
                }
                // Advances in step with the foreach so that the next source field lines up with
                // its counterpart in newObjField.
                i++;
            }
            return retVal;
        }
    }
    /// <summary>
    /// The values are text, not bool, so they are meant for comparison with string flags. Because
    /// they are public static fields rather than constants, any code can reassign them for the
    /// whole process.
    /// </summary>
    public class IsCanPostPay /*本地费用项目含本地付费 true=可本地付 false=不可本地付*/
    {
        public static string CanPostPay = "true";
        public static string NoPostPay = "false";
    }
    /// <summary>
    /// Follows the same pattern as IsCanPostPay, with the same "true" and "false" texts and the
    /// same reassignable static fields.
    /// </summary>
    public class IsCanCollection /*本地费用项目含到付 true=可到付 false=不可到付*/
    {
        public static string CanCollection = "true";
        public static string NoCollection = "false";
    }
}
