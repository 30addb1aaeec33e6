/*
 * Checks scanned barcodes against scan rules loaded from CommonDataService and classifies them by
 * the first rule they meet. The BarcodeList property loads the rules on first use and caches them
 * in barcodeList. Prefixed rules come first, sorted by descending prefix length, and prefix-less
 * rules follow. All validation and classification go through IsMeetRules, which checks length,
 * prefix and postfix, then hands the middle part to FilterBarcode for a character-type regex.
 * Reset clears the cache so the next access reloads the rules.
 */
namespace C5.Mdm.Client.Service
{
    using C5.Mdm.Service.Contract;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;

    public class BarcodeHelper
    {
        /// <summary>
        /// Cached rule list shared by every caller; within this class only Reset and the
        /// BarcodeList getter assign it, and a null or empty value makes the getter reload.
        /// </summary>
        public static IList<ScanRuleInfo> barcodeList;

        /// <summary>
        /// Sorts the list in place by descending Prefix length and returns the same instance, so
        /// the caller's list is reordered too; every rule needs a non-null Prefix or Prefix.Length
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<ScanRuleInfo> Sort(IList<ScanRuleInfo> barcodeRoleInfoList)
        {
            if (barcodeRoleInfoList.Count > 1)
            {
                for (int i = 0; i <= (barcodeRoleInfoList.Count - 1); i++)
                {
                    // Each inner pass walks from the end toward i, carrying the longest remaining
                    // prefix down to position i, as in a bubble sort.
                    for (int j = barcodeRoleInfoList.Count - 1; j > i; j--)
                    {
                        // Strict less-than keeps rules with equal prefix lengths in their original
                        // order; e.g. lengths 1,3,2 end as 3,2,1.
                        if (barcodeRoleInfoList[j - 1].Prefix.Length < barcodeRoleInfoList[j].Prefix.Length)
                        {
                            ScanRuleInfo info = barcodeRoleInfoList[j - 1];
                            barcodeRoleInfoList[j - 1] = barcodeRoleInfoList[j];
                            barcodeRoleInfoList[j] = info;
                        }
                    }
                }
            }
            return barcodeRoleInfoList;
        }

        /// <summary>
        /// Wrapper over the two-argument overload that also reports a message through error, which
        /// is assigned only when the result is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Vaildate(string barcode, BarCodeType barCodeType, ref string error)
        {
            // Null or empty input is rejected here, before the overload runs its regex on it.
            if (string.IsNullOrEmpty(barcode))
            {
                error = StringResources.Get(3034);
                return false;
            }
            // A barcode exactly equal to resource string 3050 is accepted without any rule check.
            if (string.Equals(barcode, StringResources.Get(3050)))
            {
                return true;
            }
            if (!Vaildate(barcode, barCodeType))
            {
                error = StringResources.Get(3074);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when the barcode passes the general pattern and meets at least one rule
        /// whose Code belongs to the requested type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Vaildate(string barcode, BarCodeType barCodeType)
        {
            string charType;
            // The same pattern from resource 3092 is tested on the raw input before upper-casing,
            // and it is also the default char-type expression in ScanRuleCharTypeExpression.
            Regex regex = new Regex(StringResources.Get(3092));
            if (!regex.IsMatch(barcode))
            {
                return false;
            }
            // Rules are compared against the upper-cased barcode, so a lower-case scan can match
            // upper-case prefixes and postfixes.
            if (!string.IsNullOrEmpty(barcode))
            {
                barcode = barcode.ToUpper();
            }
            switch (barCodeType)
            {
                // Waybill is the only type that accepts any of three rule codes (3124, 3144,
                // 3164); it returns directly instead of reaching the shared loop below.
                case BarCodeType.Waybill:
                    if ((BarcodeList != null) && (BarcodeList.Count > 0))
                    {
                        using (IEnumerator<ScanRuleInfo> enumerator = BarcodeList.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                ScanRuleInfo current = enumerator.Current;
                                if (((current.Code == StringResources.Get(3124)) || (current.Code == StringResources.Get(3144))) || (current.Code == StringResources.Get(3164)))
                                {
                                    if (IsMeetRules(current, barcode))
                                    {
                                        return true;
                                    }
                                    continue;
                                }
                            }
                        }
                    }
                    return false;

                case BarCodeType.Subpackage:
                    charType = StringResources.Get(3144);
                    break;

                case BarCodeType.Envelope:
                    charType = StringResources.Get(3184);
                    break;

                case BarCodeType.Box:
                    charType = StringResources.Get(3204);
                    break;

                case BarCodeType.Bucket:
                    charType = StringResources.Get(3224);
                    break;

                case BarCodeType.PackingMachine:
                    charType = StringResources.Get(3244);
                    break;

                case BarCodeType.UnloadArea:
                    charType = StringResources.Get(3264);
                    break;

                case BarCodeType.ReturnToScanCode:
                    charType = StringResources.Get(3284);
                    break;

                case BarCodeType.PostPayScanCode:
                    charType = StringResources.Get(3304);
                    break;

                case BarCodeType.CustomScanCode:
                    charType = StringResources.Get(3324);
                    break;

                case BarCodeType.EmployeeScanCode:
                    charType = StringResources.Get(3344);
                    break;

                case BarCodeType.BarCode:
                    charType = StringResources.Get(3124);
                    break;

                // Enum values without a case here, such as NoRules or VasProduct, throw instead of
                // returning false.
                default:
                    throw new ArgumentOutOfRangeException(StringResources.Get(3364));
            }
            // Rules are tried in BarcodeList order, so the first matching rule of the chosen code
            // decides the result.
            if ((BarcodeList != null) && (BarcodeList.Count > 0))
            {
                using (IEnumerator<ScanRuleInfo> enumerator = BarcodeList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ScanRuleInfo current = enumerator.Current;
                        if ((current.Code == charType) && IsMeetRules(current, barcode))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts only BarCode as the type and checks only rules with code 3124; unlike Vaildate
        /// it neither upper-cases nor applies the general pattern first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool VaildateReturnBillCode(string barcode, BarCodeType barCodeType)
        {
            if ((barCodeType == BarCodeType.BarCode) && ((BarcodeList != null) && (BarcodeList.Count > 0)))
            {
                using (IEnumerator<ScanRuleInfo> enumerator = BarcodeList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ScanRuleInfo current = enumerator.Current;
                        if ((current.Code == StringResources.Get(3124)) && IsMeetRules(current, barcode))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applies one rule: total length, prefix, postfix, an extra pattern when there is no
        /// prefix, and then the char-type check on the remaining middle part.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMeetRules(ScanRuleInfo barcodeRoleInfo, string barcode)
        {
            if (barcode == null)
            {
                return false;
            }
            // ScanLength is stored as text and parsed for each check. For example, with ScanLength
            // "10", prefix "AB" and postfix "Z", "AB1234567Z" passes this length check and the two
            // checks below.
            if (barcode.Length != int.Parse(barcodeRoleInfo.ScanLength))
            {
                return false;
            }
            // A null Prefix or Postfix counts as empty, and StartsWith("") or EndsWith("") is
            // always true.
            if (!barcode.StartsWith(barcodeRoleInfo.Prefix ?? ""))
            {
                return false;
            }
            if (!barcode.EndsWith(barcodeRoleInfo.Postfix ?? ""))
            {
                return false;
            }
            // Rules without a prefix also require the whole barcode to match resource pattern
            // 3390; Substring(0) is the entire string.
            if (string.IsNullOrEmpty(barcodeRoleInfo.Prefix) && !new Regex(StringResources.Get(3390)).IsMatch(barcode.Substring(0)))
            {
                return false;
            }
            if (FilterBarcode(barcodeRoleInfo, barcode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Strips the rule's prefix and postfix and tests the middle part against the rule's
        /// CharType pattern. It relies on IsMeetRules having confirmed that both are present, since
        /// Remove throws when the string is shorter than what it removes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FilterBarcode(ScanRuleInfo barcodeRoleInfo, string barcode)
        {
            // Continuing the example, "AB1234567Z" becomes "1234567Z" after the prefix is removed
            // and "1234567" after the postfix, and only that part is tested.
            if (!string.IsNullOrEmpty(barcodeRoleInfo.Prefix))
            {
                barcode = barcode.Remove(0, barcodeRoleInfo.Prefix.Length);
                if (!string.IsNullOrEmpty(barcodeRoleInfo.Postfix))
                {
                    barcode = barcode.Remove(barcode.Length - barcodeRoleInfo.Postfix.Length, barcodeRoleInfo.Postfix.Length);
                }
            }
            else if (!string.IsNullOrEmpty(barcodeRoleInfo.Postfix))
            {
                barcode = barcode.Remove(barcode.Length - barcodeRoleInfo.Postfix.Length, barcodeRoleInfo.Postfix.Length);
            }
            Regex regex = new Regex(ScanRuleCharTypeExpression(barcodeRoleInfo.CharType));
            if (regex.IsMatch(barcode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a rule's CharType to a regex pattern; null, empty or unrecognised values fall back
        /// to pattern 3092.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ScanRuleCharTypeExpression(string charType)
        {
            string expression = StringResources.Get(3092);
            if (!string.IsNullOrEmpty(charType))
            {
                if (charType.Equals(StringResources.Get(3410)))
                {
                    expression = StringResources.Get(3390);
                }
                else if (charType.Equals(StringResources.Get(3416)))
                {
                    expression = StringResources.Get(3422);
                }
                else if (charType.Equals(StringResources.Get(3442)))
                {
                    expression = StringResources.Get(3448);
                }
            }
            return expression;
        }

        /// <summary>
        /// Returns the first rule in BarcodeList order that the barcode meets, or null. Because of
        /// the list order, a rule with prefix "AB" is tried before one with "A", and prefix-less
        /// rules are tried last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ScanRuleInfo GetParentsCode(string barcode)
        {
            if ((BarcodeList != null) && (BarcodeList.Count > 0))
            {
                using (IEnumerator<ScanRuleInfo> enumerator = BarcodeList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        ScanRuleInfo current = enumerator.Current;
                        if (IsMeetRules(current, barcode))
                        {
                            return current;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Classifies a barcode by the Code of its first matching rule. It differs from
        /// GetBarCodeType for codes 3144, 3164 and 3124, so the two methods can return different
        /// types for the same barcode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BarCodeType GetBarCodeTypeSmall(string barcode)
        {
            // Upper-casing here matches Vaildate, since GetParentsCode and IsMeetRules compare
            // case as given.
            if (!string.IsNullOrEmpty(barcode))
            {
                barcode = barcode.ToUpper();
            }
            ScanRuleInfo parentsCode = GetParentsCode(barcode);
            if (parentsCode == null)
            {
                return BarCodeType.NoRules;
            }
            string ruleCode = parentsCode.Code;
            // For code 3144, the prefix must equal 3474 or 3480 exactly to give Subpackage, 3488
            // gives VasProduct, and any other prefix gives Waybill.
            if (ruleCode == StringResources.Get(3144))
            {
                string prefix = parentsCode.Prefix;
                if (prefix == StringResources.Get(3474))
                {
                    return BarCodeType.Subpackage;
                }
                if (prefix == StringResources.Get(3480))
                {
                    return BarCodeType.Subpackage;
                }
                if (prefix == StringResources.Get(3488))
                {
                    return BarCodeType.VasProduct;
                }
                return BarCodeType.Waybill;
            }
            // Here 3164 maps to Waybill and 3124 to BarCode, whereas GetBarCodeType maps them to
            // VasProduct and Waybill.
            if (ruleCode == StringResources.Get(3164))
            {
                return BarCodeType.Waybill;
            }
            if (ruleCode == StringResources.Get(3124))
            {
                return BarCodeType.BarCode;
            }
            if (ruleCode == StringResources.Get(3184))
            {
                return BarCodeType.Envelope;
            }
            if (ruleCode == StringResources.Get(3204))
            {
                return BarCodeType.Box;
            }
            if (ruleCode == StringResources.Get(3224))
            {
                return BarCodeType.Bucket;
            }
            if (ruleCode == StringResources.Get(3244))
            {
                return BarCodeType.PackingMachine;
            }
            if (ruleCode == StringResources.Get(3264))
            {
                return BarCodeType.UnloadArea;
            }
            if (ruleCode == StringResources.Get(3304))
            {
                return BarCodeType.PostPayScanCode;
            }
            if (ruleCode == StringResources.Get(3284))
            {
                return BarCodeType.ReturnToScanCode;
            }
            if (ruleCode == StringResources.Get(3324))
            {
                return BarCodeType.CustomScanCode;
            }
            if (ruleCode == StringResources.Get(3344))
            {
                return BarCodeType.EmployeeScanCode;
            }
            return BarCodeType.NoRules;
        }

        /// <summary>
        /// Same classification path as GetBarCodeTypeSmall, with the different mappings noted
        /// there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static BarCodeType GetBarCodeType(string barcode)
        {
            if (!string.IsNullOrEmpty(barcode))
            {
                barcode = barcode.ToUpper();
            }
            ScanRuleInfo parentsCode = GetParentsCode(barcode);
            if (parentsCode == null)
            {
                return BarCodeType.NoRules;
            }
            string ruleCode = parentsCode.Code;
            // A prefix only has to start with 3474 to give Subpackage, so longer prefixes that
            // begin with it also count.
            if (ruleCode == StringResources.Get(3144))
            {
                if (!string.IsNullOrEmpty(parentsCode.Prefix) && parentsCode.Prefix.StartsWith(StringResources.Get(3474)))
                {
                    return BarCodeType.Subpackage;
                }
                return BarCodeType.Waybill;
            }
            if (ruleCode == StringResources.Get(3164))
            {
                return BarCodeType.VasProduct;
            }
            if (ruleCode == StringResources.Get(3124))
            {
                return BarCodeType.Waybill;
            }
            if (ruleCode == StringResources.Get(3184))
            {
                return BarCodeType.Envelope;
            }
            if (ruleCode == StringResources.Get(3204))
            {
                return BarCodeType.Box;
            }
            if (ruleCode == StringResources.Get(3224))
            {
                return BarCodeType.Bucket;
            }
            if (ruleCode == StringResources.Get(3244))
            {
                return BarCodeType.PackingMachine;
            }
            if (ruleCode == StringResources.Get(3264))
            {
                return BarCodeType.UnloadArea;
            }
            if (ruleCode == StringResources.Get(3304))
            {
                return BarCodeType.PostPayScanCode;
            }
            if (ruleCode == StringResources.Get(3284))
            {
                return BarCodeType.ReturnToScanCode;
            }
            if (ruleCode == StringResources.Get(3324))
            {
                return BarCodeType.CustomScanCode;
            }
            if (ruleCode == StringResources.Get(3344))
            {
                return BarCodeType.EmployeeScanCode;
            }
            return BarCodeType.NoRules;
        }

        /// <summary>
        /// Clears the cached rules so the next BarcodeList access fetches them again from
        /// CommonDataService.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Reset()
        {
            barcodeList = null;
        }

        /// <summary>
        /// Lazily loaded rule list whose order decides which rule wins in GetParentsCode and in the
        /// validation loops.
        /// </summary>
        public static IList<ScanRuleInfo> BarcodeList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A cached empty list also triggers a reload, so an empty service result is
                // requested again on every access.
                if ((barcodeList == null) || (barcodeList.Count < 1))
                {
                    List<ScanRuleInfo> list = new List<ScanRuleInfo>();
                    try
                    {
                        // The first pass collects only rules with a prefix, so that Sort never
                        // reads a null Prefix.
                        foreach (ScanRuleInfo info in CommonDataService.FindScanRole())
                        {
                            if (!string.IsNullOrEmpty(info.Prefix))
                            {
                                list.Add(info);
                            }
                        }
                        // Sorting before the second pass keeps the prefix-less rules after all
                        // prefixed ones, in service order.
                        Sort(list);
                        // The service is queried a second time for the prefix-less rules, instead
                        // of reusing the first result.
                        foreach (ScanRuleInfo info in CommonDataService.FindScanRole())
                        {
                            if (string.IsNullOrEmpty(info.Prefix))
                            {
                                list.Add(info);
                            }
                        }
                        barcodeList = list;
                    }
                    catch (Exception exception)
                    {
                        // On failure the exception is passed to the framework handler, barcodeList
                        // keeps its previous value, and that value (possibly null) is returned.
                        NORRAREL.Framework.Core.ExceptionHelper.HandleException(exception, NORRAREL.Framework.Core.PolicyEmnu.UIBLL);
                    }
                }
                return barcodeList;
            }
        }
    }
}
