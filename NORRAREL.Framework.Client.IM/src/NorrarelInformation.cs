/*
 * 系统通知的基类：各类通知（问题件、订阅、仲裁、公告……）由 Init 从云信系统通知填写，
 * 再由 InitInfoForm/DoTimeOutClose/DoViewClick 决定通知窗体（InformationForm）的显示和点击处理；
 * 需要主程序打开页面时经 ReturnNotify 通知。
 */
using System;
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM
{
    public abstract class NorrarelInformation
    {
        public string ListKey;
        public string DisplayText;
        public string InformationID;
        public string WayBillNo;
        public int NeedClose;
        public int CloseTime;
        public string type;
        public string infoUrl;
        public int priority;
        public bool hasRead;
        public string title;
        public string musicname;
        public string forwardInfo;
        public string forwardsubType;

        /// <summary>
        /// 通知要主程序打开的页面：通知ID、消息类型或地址、程序集、菜单名、是否关闭通知
        /// </summary>
        public event Action<string, string, string, string, bool> ReturnNotify;

        protected void OnReturnNotify(string obj, string msgtype, string url, string dllname, bool bClose)
        {
            if (ReturnNotify != null)
            {
                ReturnNotify(obj, msgtype, url, dllname, bClose);
            }
        }

        public abstract void Init(GetSysInformation notify, Dictionary<string, NorrarelInformation> _NotifyList);
        public abstract void DoHasRead(string obj);
        public abstract void DoInformationClick(string obj);
        public abstract void DoTimeOutClose(InformationForm form);
        public abstract void DoViewClick(string obj, InformationForm form);
        public abstract void InitInfoForm(InformationForm form);
    }
}
