/*
 * Opens other views inside the main MDI window for a waybill, and maps problem-piece type names to
 * reply codes. ShowHeadLess reuses an open outbound-scan view found by name and redirects it with
 * JSON parameters built from one trace record. Failing that, it loads the view's assembly from the
 * application folder and creates the view by type name inside calls marshalled onto the main form.
 * ShowReportClaim picks one of two claim-report view sets by area, closes views already showing
 * the same waybill, loads a fresh one and calls its public ShowDataInfoWithArg by reflection.
 */
using C5.CRM.Service.Contract.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 运单号业务类
    /// </summary>
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// Does nothing when the trace list is null or empty.
        /// </summary>
        public void ShowHeadLess(string waybillNo, JgWaybillAllInfo jgWaybillAllInfo)
        {
            if (jgWaybillAllInfo.WaybillTraceQueryInfos != null && jgWaybillAllInfo.WaybillTraceQueryInfos.Count > 0)
            {
                // index stays 0 when no trace has waybillNo, so the first trace is used; with
                // several matches the last one wins.
                int index = 0;
                foreach (var x in jgWaybillAllInfo.WaybillTraceQueryInfos)
                {
                    if (x.WaybillNo == waybillNo)
                    {
                        index = jgWaybillAllInfo.WaybillTraceQueryInfos.IndexOf(x);
                    }
                }
                var info = jgWaybillAllInfo.WaybillTraceQueryInfos[index];

                // The configured service address is the redirect target; an empty one ends the
                // call with an error message before any view is touched.
                var url = ServiceConfigs.GetServiceElement(Properties.Resources.KYSCANOUTSTOCKSERVICECODE).ServiceAddress;
                if (string.IsNullOrEmpty(url))
                {
                    CommonUI.ShowErrorMessageBox(Properties.Resources.NoProcessingMenuTips);
                    return;
                }
                var frmMain = FrmMainParent.GetFrmMain;
                for (int idx = 0; idx < FrmMainParent.GetFrmMain.MdiChildren.Length; idx++)
                {
                    // Views are matched by form Name; the first match is activated, redirected and
                    // ends the method, so no second instance is created.
                    if (FrmMainParent.GetFrmMain.MdiChildren[idx].Name == Properties.Resources.KYSCANOUTSTOCKVIEW)
                    {
                        FrmMainParent.GetFrmMain.MdiChildren[idx].Activate();
                        var frm = FrmMainParent.GetFrmMain.MdiChildren[idx] as FrmBase;

                        // The redirect payload is serialized to JSON with opTime as text, the
                        // trimmed opOrgCode, skipCallbac set to true and, only when both next org
                        // code and name are present, a trimmed newOrgCode. OpOrgCode must be
                        // non-null because Trim is called on it.
                        IDictionary<string, object> openParameters = new Dictionary<string, object>();
                        openParameters.Add("opTime", info.OpTime.ToString());
                        openParameters.Add("opOrgCode", info.OpOrgCode.Trim());
                        openParameters.Add("skipCallbac", true);
                        if (!string.IsNullOrEmpty(info.NextOrgCode) && !string.IsNullOrEmpty(info.NextOrgName))
                        {
                            openParameters.Add("newOrgCode", info.NextOrgCode.Trim());
                        }
                        // frm is null when the matched child is not a FrmBase, and then no
                        // redirect is made.
                        frm?.OnRedirect(url, JsonConvert.SerializeObject(openParameters));
                        return;
                    }
                }
                // The view is built in action1, invoked on the main form from inside action, which
                // is itself invoked on the main form, so creation runs on that form's UI thread.
                var action = new Action(() =>
                {
                    Action action1 = new Action(() =>
                    {
                        object[] param = new object[] { url };
                        // The assembly is loaded from the application base directory before the
                        // try, so a load failure propagates out of Invoke instead of reaching the
                        // logging catch below.
                        string path = AppDomain.CurrentDomain.BaseDirectory;
                        //去注入
                        Assembly

                        assembly = Assembly.LoadFrom(path + Properties.Resources.KYSCANINSTOCKDLLNAME);

                        try
                        {
                            // The type is created with the service address as its only constructor
                            // argument and then loaded under the same view name that the search
                            // above looks for, which lets a later call reuse it.
                            var frmBase = assembly.CreateInstance(Properties.Resources.KYSCANINSTOCKDLLEXE, true, BindingFlags.Default, null, param, null, null) as FrmBase;
                            FrmMainParent.GetFrmMain.LoadView(frmBase, Properties.Resources.KYSCANOUTSTOCKVIEW, param);
                            IDictionary<string, object> openParameters = new Dictionary<string, object>();
                            openParameters.Add("opTime", info.OpTime.ToString());
                            openParameters.Add("opOrgCode", info.OpOrgCode.Trim());
                            openParameters.Add("skipCallbac", true);
                            if (!string.IsNullOrEmpty(info.NextOrgCode) && !string.IsNullOrEmpty(info.NextOrgName))
                            {
                                openParameters.Add("newOrgCode", info.NextOrgCode.Trim());
                            }
                            frmBase?.OnRedirect(url, JsonConvert.SerializeObject(openParameters));
                        }
                        catch (Exception ex)
                        {
                            // Any failure while creating, loading or redirecting the view is only
                            // logged.
                            Logger.Write("加载icr界面错误！" + ex);
                        }
                    });
                    FrmMainParent.GetFrmMain.Invoke(action1);
                });
                frmMain.Invoke(action);
            }
        }

        /// <summary>
        /// 显示理赔申报审核界面
        /// </summary>
        /// <param name="wayBillNo">运单号</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowReportClaim(string wayBillNo)
        {
            try
            {
                // The area check picks one of two resource sets; both branches run the same close,
                // load and invoke steps.
                if (OrgSecurityHelper.CheckIsAoConcentratArea())
                {
                    // Open views of this kind whose Text equals the waybill number are closed
                    // before a new one is loaded.
                    for (int idx = 0; idx < FrmMainParent.GetFrmMain.MdiChildren.Length; idx++)
                    {
                        if (FrmMainParent.GetFrmMain.MdiChildren[idx].Name == Properties.Resources.RECLAIMREPORTVIEW)
                        {
                            if (FrmMainParent.GetFrmMain.MdiChildren[idx].Text == wayBillNo)
                            {
                                FrmMainParent.GetFrmMain.MdiChildren[idx].Close();
                            }
                        }
                    }
                    FrmMainParent.GetFrmMain.LoadView(Properties.Resources.RECLAIMREPORTDLL, Properties.Resources.RECLAIMREPORTEXE, Properties.Resources.RECLAIMREPORTVIEW);
                    // CurrentView is taken as the view just loaded. ShowDataInfoWithArg is looked
                    // up by name and invoked with the waybill number and 2, and the call is
                    // skipped when the view has no such public instance method.
                    FrmBase frm = FrmMainParent.GetFrmMain.CurrentView;
                    MethodInfo method = frm.GetType().GetMethod("ShowDataInfoWithArg", BindingFlags.Public | BindingFlags.Instance);
                    method?.Invoke(frm, new object[] { wayBillNo, 2 });
                }
                else
                {
                    for (int idx = 0; idx < FrmMainParent.GetFrmMain.MdiChildren.Length; idx++)
                    {
                        if (FrmMainParent.GetFrmMain.MdiChildren[idx].Name == Properties.Resources.RECLAIMREPORTVIEW1)
                        {
                            if (FrmMainParent.GetFrmMain.MdiChildren[idx].Text == wayBillNo)
                            {
                                FrmMainParent.GetFrmMain.MdiChildren[idx].Close();
                            }
                        }
                    }
                    FrmMainParent.GetFrmMain.LoadView(Properties.Resources.RECLAIMREPORTDLL1, Properties.Resources.RECLAIMREPORTEXE1, Properties.Resources.RECLAIMREPORTVIEW1);
                    FrmBase frm = FrmMainParent.GetFrmMain.CurrentView;
                    MethodInfo method = frm.GetType().GetMethod("ShowDataInfoWithArg", BindingFlags.Public | BindingFlags.Instance);
                    method?.Invoke(frm, new object[] { wayBillNo, 2 });
                }

            }
            catch (Exception ex)
            {
                // Any exception from the lookup, load or reflected call is rethrown to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 判断问题件的类型
        /// </summary>
        /// <param name="type">问题件类型</param>
        /// <returns></returns>
        public string ReturnReplyType(string type)
        {
            try
            {
                // Known type names map to one-character codes, e.g. "NBGD" gives "2" and
                // "VEHVIOLAWAYBILL" gives "P"; REVERSEORDER, unknown values and null all give "D".
                string typestr = "D";
                switch (type)
                {
                    case "REVERSEORDER":
                        typestr = "D";
                        break;
                    case "TANTOUHUI":
                        typestr = "5";
                        break;
                    case "SONGLANBIJIAN":
                        typestr = "8";
                        break;
                    case "NBWLBCW":
                        typestr = "6";
                        break;
                    case "NBWLSB":
                        typestr = "4";
                        break;
                    case "NBGD":
                        typestr = "2";
                        break;
                    case "VEHVIOLAWAYBILL":
                        typestr = "P";
                        break;
                    default:
                        typestr = "D";
                        break;
                }
                return typestr;
            }
            catch (Exception)
            {
                return "D";
            }

        }
    }
}
