/*
 * Converts between the flat domestic waybill record WaybillInputInfo and the nested international
 * order AboardBillInputInfo, in both directions. GetForeignBillInfo builds shipper, consignee,
 * invoice lines and a list of named extension fields from the waybill, and GetChinaBillInfo walks
 * those same structures back into a flat record. Goods travel as one string of comma-separated
 * entries whose parts are joined by '/', and extension fields carry region codes, the collecting
 * employee and organisation codes under fixed names. InputContainsChinese decides which invoice
 * name field gets the item text, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace C5.Exp.Client.BillInput
{
    public class BillInputModelChange
    {

        /// <summary>
        /// inputInfo and its Goods string must be non-null, because Goods is split without a check.
        /// The sender country is fixed to CN, while the receiver country comes from ReceiverNation.
        /// </summary>
        public static AboardBillInputInfo GetForeignBillInfo(WaybillInputInfo inputInfo)
        {
            /*********寄件人*********/
            ShipperInfo shipper = new ShipperInfo
            {
                Name = inputInfo.SenderName,
                Company = inputInfo.SenderCorp,
                CountryCode = "CN",
                Province = inputInfo.SenderProvName,
                City = inputInfo.SenderCityName,
                District = inputInfo.SenderTownName,
                Street = inputInfo.SenderApp,
                Mobile = inputInfo.SenderMobilePhone,
                TelePhone = inputInfo.SenderTel,
            };

            ConsigneeInfo consignee = new ConsigneeInfo
            {
                Name = inputInfo.ReceiverName,
                Company = inputInfo.ReceiverCorp,
                Province = inputInfo.ReceiverProvName,
                City = inputInfo.ReceiverCityName,
                District = inputInfo.ReceiverTownName,
                Street = inputInfo.ReceiverApp,
                Mobile = inputInfo.ReceiverMobilePhone,
                TelePhone = inputInfo.ReceiverTel,
                CountryCode = inputInfo.ReceiverNation,
                IdentificationNo = inputInfo.CustomerUnifyNumber,
                Postcode = inputInfo.ReceiverZipCode,
                Email = inputInfo.ReceiverMailNo,
                IdentificationType = inputInfo.ReceiverCertificateType
            };

            /*****商品****/
            string goodsStr = inputInfo.Goods;
            // Each comma-separated goods entry becomes one invoice line, and entries whose first
            // '/' part is empty are skipped, so an empty Goods string or a trailing comma adds
            // nothing.
            IList<InvoiceList> invoiceList = new List<InvoiceList>();
            for (int i = 0; i < goodsStr.Split(',').Length; i++)
            {
                if (!string.IsNullOrEmpty(goodsStr.Split(',')[i].Split('/')[0]))
                {
                    // A non-empty entry needs at least seven '/' parts or the indexing throws
                    // IndexOutOfRangeException, and part 1 is not read. Example:
                    // 'Cup/x/12.5/url/2/9617/gift' gives Sku 'Cup', UnitPrice '12.5', SaleURL
                    // 'url', Quantity '2', HSCode '9617' and Note 'gift'.
                    InvoiceList invoice = new InvoiceList
                    {
                        Sku = goodsStr.Split(',')[i].Split('/')[0],
                        UnitPrice = goodsStr.Split(',')[i].Split('/')[2],
                        SaleURL = goodsStr.Split(',')[i].Split('/')[3],
                        Quantity = goodsStr.Split(',')[i].Split('/')[4],
                        HSCode = goodsStr.Split(',')[i].Split('/')[5],
                        Note = goodsStr.Split(',')[i].Split('/')[6],
                        UnitCode = "PCE",
                    };
                    //判断是否含有中文 决定给哪个名称赋值
                    if (!string.IsNullOrEmpty(invoice.Sku) && BillInputModelChange.InputContainsChinese(invoice.Sku))
                    {
                        // Item text with a GB2312 double-byte character becomes the Chinese name
                        // and the English name is left empty. Otherwise, as with 'Cup', the
                        // Chinese name gets the fixed placeholder and the text becomes the English
                        // name, so both names are always set.
                        invoice.Cnname = invoice.Sku;
                        invoice.Enname = "";
                    }
                    else
                    {
                        invoice.Cnname = "商品";
                        invoice.Enname = invoice.Sku;
                    }


                    invoiceList.Add(invoice);
                }
            }

            /****扩展资料***/
            IList<ExtensionFieldList> qd = new List<ExtensionFieldList>();

            //寄件网点
            ExtensionFieldList sendReg = new ExtensionFieldList { FieldName = "XJ", FieldValue = string.Format("{0}/{1}/{2}/{3}", inputInfo.SenderNation, inputInfo.SenderProv, inputInfo.SenderCity, inputInfo.SenderTown) };
            // XJ and YJ each hold nation/province/city/town joined by '/', and GetChinaBillInfo
            // splits them back by position, so no part may contain '/'. Null parts format as empty
            // text, so 'A//C/' still keeps four slots.
            qd.Add(sendReg);
            //收件网点
            ExtensionFieldList receiveReg = new ExtensionFieldList { FieldName = "YJ", FieldValue = string.Format("{0}/{1}/{2}/{3}", inputInfo.ReceiverNation, inputInfo.ReceiverProv, inputInfo.ReceiverCity, inputInfo.ReceiverTown) };
            qd.Add(receiveReg);
            //揽件人
            string employee = string.Format("{0}/{1}", inputInfo.TakingEmpCode, inputInfo.TakingEmpName);
            // The employee is stored as code/name, and GetChinaBillInfo reads it back as the first
            // and second '/' parts.
            ExtensionFieldList empInfo = new ExtensionFieldList { FieldName = "Collecter", FieldValue = employee };
            qd.Add(empInfo);
            //目的机构
            string des = string.Format("{0}", inputInfo.DesOrgCode);
            ExtensionFieldList desOrg = new ExtensionFieldList { FieldName = "DelegateComputerCode", FieldValue = des };
            qd.Add(desOrg);
            //来源机构
            string source = string.Format("{0}", inputInfo.SourceOrgCode);
            ExtensionFieldList sourceOrg = new ExtensionFieldList { FieldName = "LoadComputerCode", FieldValue = source };
            qd.Add(sourceOrg);
            /*****寄件对象*****/
            AboardBillInputInfo aboardBillInputInfo = new AboardBillInputInfo
            {
                CustomerCode = inputInfo.SenderCustomerCode,
                NORRARELWaybillNo = inputInfo.WaybillNo,
                OrderNo = inputInfo.WaybillNo,
                BuyerID = inputInfo.BuyerID,//买家ID
                OrderWeight = inputInfo.InputWeight.ToString(),
                OrderPieces = 1,
                MailCargoType = "9",
                ReturnSign = false,
                ProductCode = inputInfo.EffectiveTypeCode,
                OrderRemark = inputInfo.Remark,
                Shipper = shipper,
                Consignee = consignee,
                InvoiceList = invoiceList,
                ExtensionFieldList = qd
            };
            // OrderNo and the waybill number field both take WaybillNo, the piece count is always
            // 1, and the weight is written in the current culture's number format. A blank
            // customer code or either of the two listed codes is cleared to null, so the order
            // carries no customer code.
            if (aboardBillInputInfo.CustomerCode == "000000" || aboardBillInputInfo.CustomerCode == "000000101" || string.IsNullOrEmpty(aboardBillInputInfo.CustomerCode))
            {
                aboardBillInputInfo.CustomerCode = null;
            }
            return aboardBillInputInfo;


        }


        /// <summary>
        /// A null order returns an empty WaybillInputInfo. Each nested part (shipper, consignee,
        /// invoices, extensions) is copied only when it is present, and otherwise its fields keep
        /// their defaults.
        /// </summary>
        public static WaybillInputInfo GetChinaBillInfo(AboardBillInputInfo aboardInputInfo)
        {
            WaybillInputInfo res = new WaybillInputInfo();
            if (aboardInputInfo != null)
            {
                res.SenderCustomerCode = aboardInputInfo.CustomerCode;
                res.WaybillNo = aboardInputInfo.OrderNo;
                // The weight is parsed with the current culture: null gives 0 and non-numeric text
                // throws FormatException.
                res.InputWeight = Convert.ToDouble(aboardInputInfo.OrderWeight);
                res.GoodsNumber = Convert.ToInt32(aboardInputInfo.OrderPieces);
                res.Remark = aboardInputInfo.OrderRemark;
                res.EffectiveTypeCode = aboardInputInfo.ProductCode;

            }
            if (aboardInputInfo != null && aboardInputInfo.Shipper != null)
            {
                res.SenderName = aboardInputInfo.Shipper.Name;
                res.SenderCorp = aboardInputInfo.Shipper.Company;
                res.SenderProvName = aboardInputInfo.Shipper.Province;
                res.SenderCityName = aboardInputInfo.Shipper.City;
                res.SenderTownName = aboardInputInfo.Shipper.District;
                res.SenderApp = aboardInputInfo.Shipper.Street;
                res.SenderMobilePhone = aboardInputInfo.Shipper.Mobile;
                res.SenderTel = aboardInputInfo.Shipper.TelePhone;
            }
            if (aboardInputInfo != null && aboardInputInfo.Consignee != null)
            {
                res.ReceiverName = aboardInputInfo.Consignee.Name;
                res.ReceiverCorp = aboardInputInfo.Consignee.Company;
                res.ReceiverProvName = aboardInputInfo.Consignee.Province;
                res.ReceiverCityName = aboardInputInfo.Consignee.City;
                res.ReceiverTownName = aboardInputInfo.Consignee.District;
                res.ReceiverApp = aboardInputInfo.Consignee.Street;
                res.ReceiverMobilePhone = aboardInputInfo.Consignee.Mobile;
                res.ReceiverTel = aboardInputInfo.Consignee.TelePhone;
                res.CustomerUnifyNumber = aboardInputInfo.Consignee.IdentificationNo;
                res.ReceiverZipCode = aboardInputInfo.Consignee.Postcode;
                // The consignee country code goes into ReceiverNationName, while ReceiverNation
                // itself is filled from the YJ field below.
                res.ReceiverNationName = aboardInputInfo.Consignee.CountryCode;
            }
            if (aboardInputInfo != null && aboardInputInfo.InvoiceList != null && aboardInputInfo.InvoiceList.Count > 0)
            {
                StringBuilder goods = new StringBuilder();
                foreach (InvoiceList invoice in aboardInputInfo.InvoiceList)
                {
                    // Each invoice is written as Sku//UnitPrice/SaleURL/Quantity/HSCode/Note, seven
                    // parts with part 1 left empty, and the entries are joined with commas.
                    string good = string.Format("{0}//{1}/{2}/{3}/{4}/{5}", invoice.Sku, invoice.UnitPrice,
                                                  invoice.SaleURL, invoice.Quantity, invoice.HSCode, invoice.Note);
                    goods.Append(good + ",");
                }
                // This cuts the comma left by the last Append. The list has at least one entry
                // here, so the string is never empty before the cut.
                res.Goods = goods.ToString().Substring(0, goods.ToString().Length - 1);
            }
            if (aboardInputInfo != null && aboardInputInfo.ExtensionFieldList != null && aboardInputInfo.ExtensionFieldList.Count > 0)
            {
                // Fields are matched by exact name and unknown names are ignored. If a name
                // repeats, the later entry overwrites the earlier values.
                foreach (ExtensionFieldList export in aboardInputInfo.ExtensionFieldList)
                {
                    if (export.FieldName == "XJ")
                    {
                        // XJ and YJ values need four '/' parts and Collecter needs two, or the
                        // indexing throws IndexOutOfRangeException. A null FieldValue throws
                        // NullReferenceException.
                        res.SenderNation = export.FieldValue.Split('/')[0];
                        res.SenderProv = export.FieldValue.Split('/')[1];
                        res.SenderCity = export.FieldValue.Split('/')[2];
                        res.SenderTown = export.FieldValue.Split('/')[3];

                    }
                    if (export.FieldName == "YJ")
                    {
                        res.ReceiverNation = export.FieldValue.Split('/')[0];
                        res.ReceiverProv = export.FieldValue.Split('/')[1];
                        res.ReceiverCity = export.FieldValue.Split('/')[2];
                        res.ReceiverTown = export.FieldValue.Split('/')[3];
                    }
                    if (export.FieldName == "Collecter")
                    {
                        res.TakingEmpCode = export.FieldValue.Split('/')[0];
                        res.TakingEmpName = export.FieldValue.Split('/')[1];
                    }
                    if (export.FieldName == "DelegateComputerCode")
                    {
                        res.DesOrgCode = export.FieldValue;
                    }
                    if (export.FieldName == "LoadComputerCode")
                    {
                        res.SourceOrgCode = export.FieldValue;
                    }
                }
            }
            return res;


        }
        //是否包含中文
        private static bool InputContainsChinese(string words)
        {
            // Returns true at the first character that GB2312 encodes in two bytes. 'Cup' is all
            // one-byte characters and gives false, while any Chinese character or other GB2312
            // double-byte symbol, such as full-width punctuation, gives true. Characters GB2312
            // cannot map become a one-byte '?' and do not count.
            for (int i = 0; i < words.Length; i++)
            {
                if (Encoding.GetEncoding("gb2312").GetBytes(words.Substring(i, 1)).Length == 2)
                {

                    return true;
                }
            }
            return false;
        }
    }
}
