/*
 * Manages the floating problem-report forms and the issue reply form for waybills, and checks
 * whether a station belongs to the user's key-area set. The caller owns a dictionary of open
 * problem forms keyed by waybill number. ShowAddProblemForms either raises a live form for that
 * number or, through DeleteAddProblemForms and AddNewProblemForms, replaces a disposed entry with
 * a new form placed at the bottom-right of the screen. IssueProcessForm closes the previous reply
 * form, which is passed by reference, and opens one for the issue found by id in the waybill info
 * cache. CheckIsLocalStation relies on GetConcentratArea, which merges the cached key-area station
 * codes with the user's own station.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.TORSADEX.Client.CommonBusiness;
using C5.CRM.Service.Contract.Model;
using System.Reflection;
using System.Windows.Forms;
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 问题件跟踪业务处理处理
    /// </summary>
    public class IssueProccessBiz
    {

        /// <summary>
        /// 添加问题件跟踪界面
        /// </summary>
        /// <param name="wabyillNo"></param>
        /// <param name="JgWaybillAllInfos"></param>
        /// <param name="frmAddProblemForms"></param>
        public void ShowAddProblemForms(string wabyillNo, Dictionary<string, JgWaybillAllInfo> JgWaybillAllInfos, Dictionary<string, Form> frmAddProblemForms)
        {
            // An entry can outlive its form, because a closed non-modal form is disposed.
            // IsDisposed decides whether to reuse the entry or replace it.
            if (frmAddProblemForms.ContainsKey(wabyillNo))
            {
                Form frmAddProblem = frmAddProblemForms[wabyillNo];
                if (frmAddProblem.IsDisposed)
                {
                    DeleteAddProblemForms(wabyillNo, frmAddProblemForms);//清除之前的
                    // This overload always passes false for isQLL to the replacement form.
                    AddNewProblemForms(wabyillNo, JgWaybillAllInfos, frmAddProblemForms, false);   //增加新的
                }
                else
                {
                    // An open form for the same waybill is raised instead of being duplicated.
                    frmAddProblem.BringToFront();
                    frmAddProblem.Show();
                }
            }
            else
            {
                AddNewProblemForms(wabyillNo, JgWaybillAllInfos, frmAddProblemForms, false);
            }
        }

        /// <summary>
        /// 添加问题件跟踪界面
        /// </summary>
        /// <param name="wabyillNo"></param>
        /// <param name="JgWaybillAllInfos"></param>
        /// <param name="frmAddProblemForms"></param>
        /// <param name="isQLL">是否是缺联单</param>
        public void ShowAddProblemForms(string wabyillNo, Dictionary<string, JgWaybillAllInfo> JgWaybillAllInfos, Dictionary<string, Form> frmAddProblemForms, bool isQLL)
        {
            // Same flow as the overload above, except that isQLL is passed through to any new
            // form.
            if (frmAddProblemForms.ContainsKey(wabyillNo))
            {
                Form frmAddProblem = frmAddProblemForms[wabyillNo];
                if (frmAddProblem.IsDisposed)
                {
                    DeleteAddProblemForms(wabyillNo, frmAddProblemForms);//清除之前的
                    AddNewProblemForms(wabyillNo, JgWaybillAllInfos, frmAddProblemForms, isQLL);   //增加新的
                }
                else
                {
                    frmAddProblem.BringToFront();
                    frmAddProblem.Show();
                }
            }
            else
            {
                AddNewProblemForms(wabyillNo, JgWaybillAllInfos, frmAddProblemForms, isQLL);
            }
        }

        /// <summary>
        /// 删除创建问题件界面
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <param name="frmAddProblemForms"></param>
        public void DeleteAddProblemForms(string waybillNo, Dictionary<string, Form> frmAddProblemForms)
        {
            // Only the dictionary entry is dropped; the form itself is neither closed nor disposed
            // here.
            if (frmAddProblemForms.ContainsKey(waybillNo))
            {
                frmAddProblemForms.Remove(waybillNo);
            }
        }

        /// <summary>
        /// 增加添加问题件跟踪界面
        /// </summary>
        /// <param name="wabyillNo"></param>
        /// <param name="JgWaybillAllInfos"></param>
        /// <param name="frmAddProblemForms"></param>
        public void AddNewProblemForms(string wabyillNo, Dictionary<string, JgWaybillAllInfo> JgWaybillAllInfos, Dictionary<string, Form> frmAddProblemForms,bool isQLL)
        {
            // The dictionary must not already hold this waybill, because Dictionary.Add below
            // throws on a duplicate key. This is why ShowAddProblemForms deletes a stale entry
            // before calling here.
            FrmAddProblem frmAddProblem = new FrmAddProblem(isQLL);
            frmAddProblem.txtWaybillNo.Text = wabyillNo;

            // Without cached details for this waybill, m_billInfo keeps whatever value the form
            // gives it.
            if (JgWaybillAllInfos.ContainsKey(wabyillNo))
            {
                frmAddProblem.m_billInfo = JgWaybillAllInfos[wabyillNo];
            }
            // Only the width and height of the working area are used, so the form sits at its
            // bottom-right corner. Example: a 1920x1040 area and a 400x300 form give the location
            // (1520, 740).
            var hostRect = System.Windows.Forms.Screen.GetWorkingArea(FrmMainParent.GetFrmMain);
            var StartPoint = new Point(hostRect.Width, hostRect.Height);
            frmAddProblem.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            frmAddProblem.Location = new Point(StartPoint.X - frmAddProblem.Size.Width, StartPoint.Y - frmAddProblem.Size.Height);
            frmAddProblem.Show();
            frmAddProblemForms.Add(wabyillNo, frmAddProblem);
            // The dictionary is held to about ten entries. After an eleventh is added, the first
            // key in enumeration order is removed unless it is the waybill just added, and the
            // removed form stays open on screen.
            if (frmAddProblemForms.Count > 10)
            {
                var removeWayBillNo = frmAddProblemForms.First().Key;
                if (wabyillNo != removeWayBillNo)
                {
                    frmAddProblemForms.Remove(removeWayBillNo);
                }
            }
        }

        /// <summary>
        /// 处理问题件界面
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ReplyIssueForm"></param>
        /// <param name="JgWaybillAllInfos"></param>
        /// <param name="rect"></param>
        public void IssueProcessForm(string id, ref ReplyIssueForm ReplyIssueForm, Dictionary<string, JgWaybillAllInfo> JgWaybillAllInfos, Rectangle rect)
        {
            // Only one reply form is kept. The previous one is closed before a new one may be
            // assigned back to the caller's variable through ref.
            if (ReplyIssueForm != null)
            {
                if (!ReplyIssueForm.IsDisposed)
                    ReplyIssueForm.Close();
            }
            string brandCode = "";
            // id may carry a lookup key after a pipe. For "77|SH01", id becomes "77" and "SH01" is
            // used as the key into the waybill info dictionary.
            if (!string.IsNullOrEmpty(id) && id.Contains("|"))
            {
                brandCode = id.Split('|')[1];
                id = id.Split('|')[0];
            }

            // With no pipe in id, brandCode stays empty and no form opens, although any previous
            // reply form has already been closed.
            if (!string.IsNullOrEmpty(brandCode))
            {
                if (JgWaybillAllInfos != null && JgWaybillAllInfos.Count > 0)
                {
                    var wayBillAllInfo = JgWaybillAllInfos.ContainsKey(brandCode) ? JgWaybillAllInfos[brandCode] : null;
                    if (wayBillAllInfo != null)
                    {
                        var issueInfos = wayBillAllInfo.ExpIssueInfos.Where(i => i.Id == id).ToList();

                        if (issueInfos.Count > 0)
                        {
                            // Only the first issue with a matching Id is shown.
                            ReplyIssueForm = new ReplyIssueForm(issueInfos[0]);
                            // The form is placed at the bottom-right of the caller's rectangle,
                            // using only its width and height, the same way as the problem form.
                            var StartPoint = new Point(rect.Width, rect.Height);
                            ReplyIssueForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            ReplyIssueForm.Location = new Point(StartPoint.X - ReplyIssueForm.Size.Width, StartPoint.Y - ReplyIssueForm.Size.Height);
                            ReplyIssueForm.BringToFront();
                            ReplyIssueForm.Show();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 订单超龄界面显示
        /// </summary>
        public void ShowReportOverRange(string wayBillNO)
        {
            // The report control is loaded by reflection from a DLL next to the executable, and
            // its SetDataShow(string) method is called with the waybill number. If the DLL, the
            // type or the method cannot be found, an exception reaches the caller.
            Assembly assembly = Assembly.LoadFile(AppDomain.CurrentDomain.BaseDirectory + "//UcReportOverRange.dll");
            Type type = assembly.GetType("NORRAREL.CRM.Client.vehicleSide.UcReportOverRange");
            object instance = assembly.CreateInstance("NORRAREL.CRM.Client.vehicleSide.UcReportOverRange");
            type.GetMethod("SetDataShow", new Type[] { Type.GetType("System.String") })
                .Invoke(instance, new object[] { wayBillNO });
        }

        /// <summary>
        /// 获取重点区域
        /// </summary>
        /// <returns></returns>
        public List<string> GetConcentratArea()
        {
            // The dictionary keys are the key-area station codes. The user's own station is
            // appended when absent, so the returned list always contains it.
            var dicstation = ConcentratAreaCache.StationCentralDistrictIssue;
            List<string> listStationCode = dicstation.Keys.ToList<string>();
            if (listStationCode != null && !listStationCode.Contains(AuthManager.AuthUserInfo.StationId))
            {
                listStationCode.Add(AuthManager.AuthUserInfo.StationId);
            }
            return listStationCode;
        }
        /// <summary>
        /// 检测是否是本站
        /// </summary>
        /// <param name="stationCode"></param>
        /// <returns></returns>
        public bool CheckIsLocalStation(string stationCode)
        {
            try
            {
                var dicstation = ConcentratAreaCache.StationCentralDistrictIssue;
                var networks = dicstation.Values.Cast<NetworkInfo>().ToList();
                // With an empty cache, the user's own station matches directly. Otherwise, or when
                // it does not match, the merged list from GetConcentratArea is scanned.
                if (networks.Count == 0)
                {
                    if (stationCode == AuthManager.AuthUserInfo.StationId)
                    {
                        return true;
                    }
                }
                var AllListStationCode = this.GetConcentratArea();
                if (AllListStationCode != null && AllListStationCode.Count > 0)
                {

                    foreach (var listCode in AllListStationCode)
                    {
                        if (listCode == stationCode)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                // Any failure, including a cache value that is not a NetworkInfo in the cast
                // above, is treated as not local.
                return false;
            }
        }
    }
}
