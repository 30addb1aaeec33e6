/*
 * Validates one imported spreadsheet row at a time for waybills bound abroad, reading each cell as
 * text through GetGridViewString by row index and column name. CheckForeignGoosInfo checks the
 * extra goods fields and, once the net weight passes, writes it into the WaybillInputInfo it is
 * given. CheckForeignGoodsContent checks up to five goods items: item one is required and items
 * two to five are optional. Both methods stop at the first rule that fails. They add one message,
 * prefixed by GetRowString(i), through AddListBoxItem and return false, so a row yields at most
 * one message per call. True means every rule held.
 */
using System;
using System.Windows.Forms;
using C5.Common.Client;
using DevExpress.XtraEditors.Controls;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.Framework.Client.FileHelper;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Microsoft.VisualBasic;

namespace C5.Exp.Client.BillInput
{
    public partial class UcBillImport : NORRAREL.Framework.Client.CoreManager.UcBaseControl
    {
        #region 校验境外运单导入内容
        /// <summary>
        /// 校验境外运单导入内容
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool CheckForeignGoosInfo(int i,WaybillInputInfo billInfo)
        {
            #region 物品附加信息
            // All six cells are read up front for row i. Only GoodsWeight is required; the others
            // are checked only when non-empty. None of these checks depends on the destination
            // country, unlike the customs-code checks in CheckForeignGoodsContent.
            string WaybillGoosOutterLength = GetGridViewString(i, "WaybillGoosOutterLength");
            string WaybillGoosSalerLength = GetGridViewString(i, "WaybillGoosSalerLength");
            string WaybillGoosManuAdd = GetGridViewString(i, "WaybillGoosManuAdd");
            string WaybillGoosManuPrice = GetGridViewString(i, "WaybillGoosManuPrice");
            string GoodsWeight = GetGridViewString(i, "GoodsWeight");
            string WaybillGoosContrCode = GetGridViewString(i, "WaybillGoosContrCode");
            #endregion

            #region 校验物品附加信息长度
            // The `?? string.Empty` guards keep a null cell from reaching GetLength, and a null or
            // empty value skips the check and passes. Outer packing length and sales packing
            // length share the same limit of 20, measured by GetLength.
            if (!string.IsNullOrEmpty(WaybillGoosOutterLength ?? string.Empty) && StringGetLength.GetLength(WaybillGoosOutterLength ?? string.Empty) > 20)
            {
                AddListBoxItem(GetRowString(i) + "包装外部长度最大长度为20位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosSalerLength ?? string.Empty) && StringGetLength.GetLength(WaybillGoosSalerLength ?? string.Empty) > 20)
            {
                AddListBoxItem(GetRowString(i) + "包装销售长度最大长度为20位!");
                return false;
            }
            // Place of manufacture allows up to 500, the widest limit among these extra fields.
            if (!string.IsNullOrEmpty(WaybillGoosManuAdd ?? string.Empty) && StringGetLength.GetLength(WaybillGoosManuAdd ?? string.Empty) > 500)
            {
                AddListBoxItem(GetRowString(i) + "物品生产地最大长度为500位!");
                return false;
            }
            // An empty price is allowed. A filled one must first pass IsFloat and only then the
            // length limit, so a value that is both non-numeric and too long reports the numeric
            // message.
            if (!string.IsNullOrEmpty(WaybillGoosManuPrice ?? string.Empty))
            {
                if (!UtilityHelper.IsFloat(WaybillGoosManuPrice ?? string.Empty))
                {
                    AddListBoxItem(GetRowString(i) + "物品生产价格须为纯数字!");
                    return false;
                }
                // The limit of 3 is measured by GetLength, which, if it counts one per character,
                // includes the decimal point and any sign. Under that count "9.5" fits and "19.5"
                // does not.
                if (StringGetLength.GetLength(WaybillGoosManuPrice ?? string.Empty) > 3)
                {
                    AddListBoxItem(GetRowString(i) + "物品生产价格最大长度为3位!");
                    return false;
                }
            }
            // Net weight is the one mandatory field in this method. An empty or null cell ends
            // validation of the row at once.
            if (string.IsNullOrEmpty(GoodsWeight))
            {
                AddListBoxItem(GetRowString(i) + "物品净重不能为空!");
                return false;
            }
            // Because the empty case already returned, this branch is always entered. It holds the
            // numeric check, the length check and the conversion.
            if (!string.IsNullOrEmpty(GoodsWeight))
            {
                if (!UtilityHelper.IsFloat(GoodsWeight))
                {
                    AddListBoxItem(GetRowString(i) + "物品净重须为纯数字!");
                    return false;
                }
                if (StringGetLength.GetLength(GoodsWeight) > 3)
                {
                    AddListBoxItem(GetRowString(i) + "物品净重最大长度为3位!");
                    return false;
                }
                billInfo.InputWeight = Convert.ToDouble(GoodsWeight);
            }
            // The item code is optional and limited to 20. It is the last rule, so reaching the
            // return below means every extra field passed.
            if (!string.IsNullOrEmpty(WaybillGoosContrCode ?? string.Empty) && StringGetLength.GetLength(WaybillGoosContrCode ?? string.Empty) > 20)
            {
                AddListBoxItem(GetRowString(i) + "物品商品编号最大长度为20位!");
                return false;
            }
            #endregion
            return true;
        }
        /// <summary>
        /// 校验境外运单物品详细信息
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        private bool CheckForeignGoodsContent(int i)
        {
            // This flag only decides whether customs codes are screened for Chinese characters;
            // every other rule applies to all destinations.
            bool isInternational = false;//是否境外运单
            #region 判断是否为境外运单
            string RecCountyCode = GetGridViewString(i, "RecCountyCode");
            // A missing or empty country code counts as domestic. Otherwise the code is domestic
            // when it contains "CHN" or "CN" after upper-casing. For
            // example, "cn" becomes "CN" and stays domestic, while "US" matches neither and is
            // treated as abroad.
            if (!string.IsNullOrEmpty(RecCountyCode ?? string.Empty) && !RecCountyCode.ToUpper().Contains("CHN") && !RecCountyCode.ToUpper().Contains("CN"))
            {
                isInternational = true;
            }
            #endregion
            #region 物品详细信息
            // Item one uses the WaybillGoosPost, WaybillGoosOne, WaybillGoosEn, WaybillGoosWeight,
            // WaybillGoosLength, WaybillGoosWidth and WaybillGoosCount columns. Items two to five
            // use the Two to Five names and the numbered columns. Item one reads no height column.
            string WaybillGoosPost = GetGridViewString(i, "WaybillGoosPost");
            string WaybillGoosOne = GetGridViewString(i, "WaybillGoosOne");
            string WaybillGoosEn = GetGridViewString(i, "WaybillGoosEn");
            string WaybillGoosWeight = GetGridViewString(i, "WaybillGoosWeight");
            string WaybillGoosLength = GetGridViewString(i, "WaybillGoosLength");
            string WaybillGoosWidth = GetGridViewString(i, "WaybillGoosWidth");
            string WaybillGoosCount = GetGridViewString(i, "WaybillGoosCount");
            string WaybillGoosTwo = GetGridViewString(i, "WaybillGoosTwo");
            string WaybillGoosTwoEn = GetGridViewString(i, "WaybillGoosTwoEn");
            string WaybillGoosWeight2 = GetGridViewString(i, "WaybillGoosWeight2");
            string WaybillGoosLength2 = GetGridViewString(i, "WaybillGoosLength2");
            string WaybillGoosWidth2 = GetGridViewString(i, "WaybillGoosWidth2");
            string WaybillGoosHeight2 = GetGridViewString(i, "WaybillGoosHeight2");
            string WaybillGoosCount2 = GetGridViewString(i, "WaybillGoosCount2");
            string WaybillGoosThree = GetGridViewString(i, "WaybillGoosThree");
            string WaybillGoosThreeEn = GetGridViewString(i, "WaybillGoosThreeEn");
            string WaybillGoosWeight3 = GetGridViewString(i, "WaybillGoosWeight3");
            string WaybillGoosLength3 = GetGridViewString(i, "WaybillGoosLength3");
            string WaybillGoosWidth3 = GetGridViewString(i, "WaybillGoosWidth3");
            string WaybillGoosHeight3 = GetGridViewString(i, "WaybillGoosHeight3");
            string WaybillGoosCount3 = GetGridViewString(i, "WaybillGoosCount3");
            string WaybillGoosFour = GetGridViewString(i, "WaybillGoosFour");
            string WaybillGoosFourEn = GetGridViewString(i, "WaybillGoosFourEn");
            string WaybillGoosWeight4 = GetGridViewString(i, "WaybillGoosWeight4");
            string WaybillGoosLength4 = GetGridViewString(i, "WaybillGoosLength4");
            string WaybillGoosWidth4 = GetGridViewString(i, "WaybillGoosWidth4");
            string WaybillGoosHeight4 = GetGridViewString(i, "WaybillGoosHeight4");
            string WaybillGoosCount4 = GetGridViewString(i, "WaybillGoosCount4");
            string WaybillGoosFive = GetGridViewString(i, "WaybillGoosFive");
            string WaybillGoosFiveEn = GetGridViewString(i, "WaybillGoosFiveEn");
            string WaybillGoosWeight5 = GetGridViewString(i, "WaybillGoosWeight5");
            string WaybillGoosLength5 = GetGridViewString(i, "WaybillGoosLength5");
            string WaybillGoosWidth5 = GetGridViewString(i, "WaybillGoosWidth5");
            string WaybillGoosHeight5 = GetGridViewString(i, "WaybillGoosHeight5");
            string WaybillGoosCount5 = GetGridViewString(i, "WaybillGoosCount5");
            #endregion
            #region 第一组
            //物品详细信息 海关编号
            if (string.IsNullOrEmpty(WaybillGoosPost))
            {
                // Item one is mandatory, so an empty customs code rejects the row. For items two
                // to five, an empty code only skips that item's code checks.
                AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号为空!");
                return false;
            }
            // A code that UtilityHelper.IsInt accepts is rejected. For item one this runs before
            // the Chinese-character and length checks, so such a code reports this message first.
            if (UtilityHelper.IsInt(WaybillGoosPost))
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号必须为纯字母!");
                return false;
            }
            // Empty codes have already returned, so this block always runs. It adds the
            // Chinese-character check, which applies only when isInternational is set, and then
            // requires weight and length.
            if (!string.IsNullOrEmpty(WaybillGoosPost))
            {
                //境外运单校验中文
                if (isInternational && InputContainsChinese(WaybillGoosPost))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号不能包含中文!");
                    return false;
                }
                //物品重量、长
                if (string.IsNullOrEmpty(WaybillGoosWeight) || string.IsNullOrEmpty(WaybillGoosLength))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量、长、宽、高、数量不为空!");
                    return false;
                }
                // The code is limited to 50. This check runs after the weight and length
                // requirement, so a row missing both gets the missing-field message even if its
                // code is also too long.
                if (!string.IsNullOrEmpty(WaybillGoosPost) && StringGetLength.GetLength(WaybillGoosPost) > 50)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号最大长度为50位!");
                    return false;
                }
            }
            // Item one's brand is limited to 100 and is optional.
            if (!string.IsNullOrEmpty(WaybillGoosOne) && StringGetLength.GetLength(WaybillGoosOne) > 100)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息商品品牌最大长度为100位!");
                return false;
            }
            // Weight is checked for length before IsFloat, the reverse of the price check in
            // CheckForeignGoosInfo. Under a one-per-character count, "abcdef" reports the length
            // message and "abc" the numeric one.
            if (!string.IsNullOrEmpty(WaybillGoosWeight))
            {
                if (StringGetLength.GetLength(WaybillGoosWeight) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosWeight))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量必须为纯数字!");
                    return false;
                }
            }
            // The English name is limited to 100 and is optional for every item. It is never
            // screened for Chinese characters, unlike the customs code.
            if (!string.IsNullOrEmpty(WaybillGoosEn) && StringGetLength.GetLength(WaybillGoosEn) > 100)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品英文名称最大长度为100位!");
                return false;
            }
            // Length follows the same limit of 5 and the same numeric rule as weight.
            if (!string.IsNullOrEmpty(WaybillGoosLength))
            {
                if (StringGetLength.GetLength(WaybillGoosLength) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosLength))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长必须为纯数字!");
                    return false;
                }
            }
            // Width is only limited to 20 by GetLength and is never checked as a number here, so
            // non-numeric text within the limit passes.
            if (!string.IsNullOrEmpty(WaybillGoosWidth) && StringGetLength.GetLength(WaybillGoosWidth) > 20)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品宽最大长度为20位!");
                return false;
            }
            // Count allows up to 500 and, like width, has no numeric check in this method.
            if (!string.IsNullOrEmpty(WaybillGoosCount) && StringGetLength.GetLength(WaybillGoosCount) > 500)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息数量最大长度为500位!");
                return false;
            }
            //物品重量或长非空时，海关编号必填
            if (!string.IsNullOrEmpty(WaybillGoosWeight) || !string.IsNullOrEmpty(WaybillGoosLength))
            {
                if (string.IsNullOrEmpty(WaybillGoosPost))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息若商品类圏非空，需判断商品重量和长、宽、高是否为空!");
                    return false;
                }
            }
            #endregion
            #region 第二组
            // Item two is optional: with no code, its code checks are skipped, but its other
            // columns are still checked for length and number below. Unlike item one, the
            // Chinese-character check comes before the IsInt check, so a code failing both reports
            // the Chinese message.
            if (!string.IsNullOrEmpty(WaybillGoosTwo))
            {
                if (isInternational && InputContainsChinese(WaybillGoosTwo))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号不能包含中文!");
                    return false;
                }
                if (UtilityHelper.IsInt(WaybillGoosTwo))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号必须为纯字母!");
                    return false;
                }
                // Once a code is given, weight and length become required for this item.
                if (string.IsNullOrEmpty(WaybillGoosWeight2) || string.IsNullOrEmpty(WaybillGoosLength2))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量、长、宽、高、数量不为空!");
                    return false;
                }
                if (!string.IsNullOrEmpty(WaybillGoosTwo) && StringGetLength.GetLength(WaybillGoosTwo) > 50)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号最大长度为50位!");
                    return false;
                }
            }
            // This check for item two reads WaybillGoosHeight2 with a limit of 200 and reports the
            // brand message. Items three to five check their own Height columns the same way, with
            // limits of 300, 400 and 500.
            if (!string.IsNullOrEmpty(WaybillGoosHeight2) && StringGetLength.GetLength(WaybillGoosHeight2) > 200)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息商品品牌最大长度为200位!");
                return false;
            }
            //物品重量
            if (!string.IsNullOrEmpty(WaybillGoosWeight2))
            {
                // Item two's weight has the same limit of 5 and numeric rule as item one's, and
                // these apply even when item two has no code.
                if (StringGetLength.GetLength(WaybillGoosWeight2) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosWeight2))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量必须为纯数字!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosTwoEn) && StringGetLength.GetLength(WaybillGoosTwoEn) > 100)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品英文名称最大长度为100位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosLength2))
            {
                if (StringGetLength.GetLength(WaybillGoosLength2) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosLength2))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长必须为纯数字!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosWidth2) && StringGetLength.GetLength(WaybillGoosWidth2) > 20)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品宽最大长度为20位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosCount2) && StringGetLength.GetLength(WaybillGoosCount2) > 500)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息数量最大长度为500位!");
                return false;
            }
            //物品重量或长非空时，海关编号必填
            if (!string.IsNullOrEmpty(WaybillGoosWeight2) || !string.IsNullOrEmpty(WaybillGoosLength2))
            {
                // This is the reverse dependency: a weight or length without a customs code
                // rejects the row. Combined with the check above, an item's code, weight and
                // length must be filled together or all left empty. For example, weight "2" with
                // no code and no length fails here.
                if (string.IsNullOrEmpty(WaybillGoosTwo))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息若商品类圏非空，需判断商品重量和长、宽、高是否为空!");
                    return false;
                }
            }
            #endregion
            #region 第三组
            // Item three repeats item two's rules in the same order, with 300 as the limit for
            // WaybillGoosHeight3.
            if (!string.IsNullOrEmpty(WaybillGoosThree))
            {
                if (isInternational && InputContainsChinese(WaybillGoosThree))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号不能包含中文!");
                    return false;
                }
                if (UtilityHelper.IsInt(WaybillGoosThree))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号必须为纯字母!");
                    return false;
                }
                if (string.IsNullOrEmpty(WaybillGoosWeight3) || string.IsNullOrEmpty(WaybillGoosLength3))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量、长、宽、高、数量不为空!");
                    return false;
                }
                if (!string.IsNullOrEmpty(WaybillGoosThree) && StringGetLength.GetLength(WaybillGoosThree) > 50)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号最大长度为50位!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosHeight3) && StringGetLength.GetLength(WaybillGoosHeight3) > 300)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息商品品牌最大长度为300位!");
                return false;
            }
            // The limit of 5 and the IsFloat check on item three's weight apply whether or not
            // item three has a code.
            if (!string.IsNullOrEmpty(WaybillGoosWeight3))
            {
                if (StringGetLength.GetLength(WaybillGoosWeight3) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosWeight3))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量必须为纯数字!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosThreeEn) && StringGetLength.GetLength(WaybillGoosThreeEn) > 100)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品英文名称最大长度为100位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosLength3))
            {
                if (StringGetLength.GetLength(WaybillGoosLength3) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosLength3))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长必须为纯数字!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosWidth3) && StringGetLength.GetLength(WaybillGoosWidth3) > 20)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品宽最大长度为20位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosCount3) && StringGetLength.GetLength(WaybillGoosCount3) > 500)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息数量最大长度为500位!");
                return false;
            }
            //物品重量或长非空时，海关编号必填
            if (!string.IsNullOrEmpty(WaybillGoosWeight3) || !string.IsNullOrEmpty(WaybillGoosLength3))
            {
                // As for item two, a weight or length entered without item three's code rejects
                // the row.
                if (string.IsNullOrEmpty(WaybillGoosThree))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息若商品类圏非空，需判断商品重量和长、宽、高是否为空!");
                    return false;
                }
            }
            #endregion
            #region  第四组
            // Item four repeats the same rules, with 400 as the limit for WaybillGoosHeight4.
            if (!string.IsNullOrEmpty(WaybillGoosFour))
            {
                if (isInternational && InputContainsChinese(WaybillGoosFour))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号不能包含中文!");
                    return false;
                }
                if (UtilityHelper.IsInt(WaybillGoosFour))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号必须为纯字母!");
                    return false;
                }
                if (string.IsNullOrEmpty(WaybillGoosWeight4) || string.IsNullOrEmpty(WaybillGoosLength4))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量、长、宽、高、数量不为空!");
                    return false;
                }
                if (!string.IsNullOrEmpty(WaybillGoosFour) && StringGetLength.GetLength(WaybillGoosFour) > 50)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号最大长度为50位!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosHeight4) && StringGetLength.GetLength(WaybillGoosHeight4) > 400)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息商品品牌最大长度为400位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosWeight4))
            {
                if (StringGetLength.GetLength(WaybillGoosWeight4) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosWeight4))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量必须为纯数字!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosFourEn) && StringGetLength.GetLength(WaybillGoosFourEn) > 100)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品英文名称最大长度为100位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosLength4))
            {
                if (StringGetLength.GetLength(WaybillGoosLength4) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosLength4))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长必须为纯数字!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosWidth4) && StringGetLength.GetLength(WaybillGoosWidth4) > 20)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品宽最大长度为20位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosCount4) && StringGetLength.GetLength(WaybillGoosCount4) > 500)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息数量最大长度为500位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosWeight4) || !string.IsNullOrEmpty(WaybillGoosLength4))
            {
                // As with the earlier items, a weight or length without item four's code rejects
                // the row.
                if (string.IsNullOrEmpty(WaybillGoosFour))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息若商品类圏非空，需判断商品重量和长、宽、高是否为空!");
                    return false;
                }
            }
            #endregion
            #region 第五组
            // Item five repeats the same rules, with 500 as the limit for WaybillGoosHeight5. It
            // is the last group checked.
            if (!string.IsNullOrEmpty(WaybillGoosFive))
            {
                if (isInternational && InputContainsChinese(WaybillGoosFive))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号不能包含中文!");
                    return false;
                }
                if (UtilityHelper.IsInt(WaybillGoosFive))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号必须为纯字母!");
                    return false;
                }
                if (string.IsNullOrEmpty(WaybillGoosWeight5) || string.IsNullOrEmpty(WaybillGoosLength5))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量、长、宽、高、数量不为空!");
                    return false;
                }
                if (!string.IsNullOrEmpty(WaybillGoosFive) && StringGetLength.GetLength(WaybillGoosFive) > 50)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息当前商品海关编号最大长度为50位!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosHeight5) && StringGetLength.GetLength(WaybillGoosHeight5) > 500)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息商品品牌最大长度为500位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosWeight5))
            {
                if (StringGetLength.GetLength(WaybillGoosWeight5) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosWeight5))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品重量必须为纯数字!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosFiveEn) && StringGetLength.GetLength(WaybillGoosFiveEn) > 100)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品英文名称最大长度为100位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosLength5))
            {
                if (StringGetLength.GetLength(WaybillGoosLength5) > 5)
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长最大长度为5位!");
                    return false;
                }
                if (!UtilityHelper.IsFloat(WaybillGoosLength5))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息物品长必须为纯数字!");
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(WaybillGoosWidth5) && StringGetLength.GetLength(WaybillGoosWidth5) > 20)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息物品宽最大长度为20位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosCount5) && StringGetLength.GetLength(WaybillGoosCount5) > 500)
            {
                AddListBoxItem(GetRowString(i) + "物品详细信息数量最大长度为500位!");
                return false;
            }
            if (!string.IsNullOrEmpty(WaybillGoosWeight5) || !string.IsNullOrEmpty(WaybillGoosLength5))
            {
                // A weight or length without item five's code rejects the row. This is the final
                // rule before success.
                if (string.IsNullOrEmpty(WaybillGoosFive))
                {
                    AddListBoxItem(GetRowString(i) + "物品详细信息若商品类圏非空，需判断商品重量和长、宽、高是否为空!");
                    return false;
                }
            }
            #endregion
            // Reaching here means item one had a code, weight and length, and every filled field
            // of items two to five met its rules.
            return true;
        }
        #endregion
    }
}
