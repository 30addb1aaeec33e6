/*
 * Builds the problem-report form for a waybill, shows the waybill consolidation dialog modally,
 * and adds or revokes a tracking subscription for a waybill. The subscription calls send JSON
 * POSTs through SubscribeHttpUtils with the current auth ticket. SubscribeWaybillNo calls
 * FindSubscribeRules to build the rule tree it posts. No state is kept between calls. Each method
 * catches its own failures and turns them into a null form, a call to the UI exception handler, an
 * error message string, or false.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using C5.Common.Client;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class HtmlHelper
    {
        /// <summary>
        /// 打开添加问题件跟踪信息界面
        /// </summary>
        /// <returns></returns>
        public FrmBase ShowIssueForm(string wabyillNo,string bigcode,string smallcode,string desc,string telphone, List<string> listurl)
        {
            try
            {
                // The form is only built here, not shown; the caller gets it back and decides when
                // to display it.
                FrmAddProblem frmAddProblem = new FrmAddProblem(wabyillNo, bigcode, smallcode, desc, telphone);
                //添加图库
                if(listurl!=null)
                    frmAddProblem.AddgalleryControlPicHtml(listurl);
                return frmAddProblem;
            }
            catch (Exception ex)
            {
                // Any failure while building the form is logged and reported as null, so callers
                // must check the result before using it.
                Logger.Write("条件放行调用问题件界面异常："+ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 调用运单整合
        /// </summary>
        /// <param name="billNo"></param>
        public void WabillNoSub(string billNo)
        {
            try
            {
                FrmBase frmWabillNoSub = null;
                // A null or empty number opens the dialog with no preset waybill; otherwise the
                // number is handed to the dialog's constructor.
                if (string.IsNullOrEmpty(billNo))
                {
                    frmWabillNoSub = new NORRAREL.TORSADEX.Client.CommonBusiness.FrmCommonWaybillNoSub();
                }
                else
                {
                    frmWabillNoSub = new NORRAREL.TORSADEX.Client.CommonBusiness.FrmCommonWaybillNoSub(billNo);
                }
                // The using block disposes the dialog once ShowDialog returns, because a form
                // shown modally is not disposed when it closes.
                using (frmWabillNoSub)
                {
                    frmWabillNoSub.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Errors from building or showing the dialog go to the shared UI exception handler
                // and do not reach the caller.
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 订制运单节点
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public string SubscribeWaybillNo(string waybillNo,string bigtype)
        {
            try
            {
                // The return value is a message: this text for an empty number, the exception
                // message on failure, and null otherwise.
                if (string.IsNullOrEmpty(waybillNo))
                {
                    return "订制运单为空，无需订制！";
                }
                // The number is normalized before sending, so " ab123 " is subscribed as "AB123".
                waybillNo = waybillNo.Trim().ToUpper();
                //订制的规则
                var subscribeRules = this.FindSubscribeRules();
                // With the rules from FindSubscribeRules this branch always runs, because that
                // method returns a two-entry list.
                if (subscribeRules != null && subscribeRules.Count > 0)
                {
                    SubscribeAddInfo param = new SubscribeAddInfo()
                    {
                        remark = bigtype,
                        subscribeRule = subscribeRules,
                        waybillNoSet = new List<string> { waybillNo }
                    };
                    // The host is the ServiceAddress of this service configuration entry, and the
                    // subscribe path is appended to it.
                    var hostUrl = NORRAREL.SecurityCenter.Core.ServiceConfigs.GetServiceElement("NORRAREL.TPL.QueryInfoCenter.GetWaybillInfoForNetSmallAppApi").ServiceAddress;
                    string url = hostUrl + "/v1/test/subscribe/addOrbitSubscribe";
                    // The response body is not parsed here. Only an exception from the request
                    // changes the return value.
                    string respStr = SubscribeHttpUtils.SendPostRequest(Newtonsoft.Json.JsonConvert.SerializeObject(param), url, NORRAREL.SecurityCenter.Core.AuthManager.AuthTicket);

                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(ex.Message);
                return ex.Message;
            }
            return null;
        }

        /// <summary>
        /// 获取所有的订制规则
        /// </summary>
        /// <returns></returns>
        public IList<SubscribeRuleInfo> FindSubscribeRules()
        {
            /*
             1000 揽件
                1001 已揽收
                1002 疑难件
                1003 派件中
                1004 已签收
                1005 退回件揽收
                1006 撤单
                1007 揽件不成功
                1008 已安检
            1100 到件
             */
            IList<SubscribeRuleInfo> rules = new List<SubscribeRuleInfo>();

            IList<SubscribeRuleInfo> fm1000 = new List<SubscribeRuleInfo>();
            fm1000.Add(new SubscribeRuleInfo() { code = 1001.ToString() });
            fm1000.Add(new SubscribeRuleInfo() { code = 1002.ToString() });
            fm1000.Add(new SubscribeRuleInfo() { code = 1003.ToString() });
            fm1000.Add(new SubscribeRuleInfo() { code = 1004.ToString() });
            fm1000.Add(new SubscribeRuleInfo() { code = 1005.ToString() });
            fm1000.Add(new SubscribeRuleInfo() { code = 1006.ToString() });
            fm1000.Add(new SubscribeRuleInfo() { code = 1007.ToString() });
            fm1000.Add(new SubscribeRuleInfo() { code = 1008.ToString() });
            // The ternary always picks fm1000 here, because eight children were just added. 1100
            // is added as a second top-level code with no children.
            rules.Add(new SubscribeRuleInfo() { code = 1000.ToString(), children = fm1000.Count > 0 ? fm1000 : null});
            rules.Add(new SubscribeRuleInfo() { code = 1100.ToString() });
            return rules;
        }

        /// <summary>
        /// 取消订制监控运单
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public bool CancelSubscribe(string waybillNo)
        {
            try
            {
                if (!string.IsNullOrEmpty(waybillNo))
                {
                    // A revoke carries a single waybill number. It is wrapped in a list and then
                    // in RevokeCard to form the request body.
                    SubscribeRevoke revokeParam = new SubscribeRevoke() { waybillNo = waybillNo };
                    var revokeParamList = new List<SubscribeRevoke>();
                    revokeParamList.Add(revokeParam);
                    // Unlike SubscribeWaybillNo, this method reads its host from SystemData under
                    // the ServiceUrl key.
                    var host = SystemData.GetStringValue("NORRAREL.TPL.QueryInfoCenter.GetWaybillInfoForNetSmallAppApi", "ServiceUrl");
                    var url = host + "/v1/test/subscribe/revokeOrbitSubscribe";
                    string jsonstr = Newtonsoft.Json.JsonConvert.SerializeObject(new RevokeCard<List<SubscribeRevoke>>(revokeParamList));
                    string ResultJson = SubscribeHttpUtils.SendPostRequest(jsonstr, url, NORRAREL.SecurityCenter.Core.AuthManager.AuthTicket);
                    var resultData = Newtonsoft.Json.JsonConvert.DeserializeObject<C5.CRM.Service.Contract.Model.DataResult<string>>(ResultJson);
                    // Success depends only on an exact match of the returned message text. An
                    // empty body deserializes to null, and a null result or any other message
                    // gives false.
                    if (resultData?.message== "取消监控运单成功!")
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Network and JSON errors are logged and reported as false, so callers cannot tell
                // a failure apart from a non-matching reply.
                NORRAREL.Framework.Core.Logger.Write("取消订制监控运单失败:" + ex.Message);
                return false;
            }
        }
    }
}
