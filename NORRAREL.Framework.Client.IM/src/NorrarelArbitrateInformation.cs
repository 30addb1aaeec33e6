/*
 * Turns a system notification into a popup entry keyed and labelled by the notification's content,
 * and drives the popup window for it. Init copies the notification's fields into inherited state
 * and registers the object in the shared notification dictionary. InitInfoForm, DoTimeOutClose and
 * DoViewClick then read that state to lay out, auto-close and answer the view button of an
 * InformationForm, so Init must run first. DoHasRead and DoInformationClick do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace NORRAREL.Framework.Client.IM
{
    public class NorrarelArbitrateInformation : NorrarelInformation
    {

        #region NORRARELDataGram成员

        public override void Init(GetSysInformation notify, Dictionary<string, NorrarelInformation> _NotifyList)
        {
            try
            {
                   // The full content, not the shortened text, is the dictionary key, so a later
                   // notification with identical content replaces this entry.
                   ListKey = notify.content;

                   string DisContentStr = notify.content;
                   // Content over 70 characters is cut to its first 70 plus "...": a 100-character
                   // text shows as 73 characters, while exactly 70 stays as is.
                   if (notify.content.Length > 70)
                   {
                       DisContentStr = DisContentStr.Substring(0, 70) + "...";
                   }
                   DisplayText = DisContentStr;
                InformationID = notify.timestamp;
                WayBillNo = "";
                NeedClose = notify.offMode;
                CloseTime = notify.offDelay;
                type = notify.forwardType;
                infoUrl = notify.forwardValue;
                // Convert.ToInt16 throws on a non-numeric priority; the catch below then logs it,
                // and the object is never registered in the dictionary although the fields above
                // are already set.
                priority = Convert.ToInt16(notify.priority);
                hasRead = notify.readReceipts;
                title = notify.title;
                musicname = notify.musicname;

                if (_NotifyList.ContainsKey(ListKey))
                {
                    _NotifyList[ListKey] = this;
                }
                else
                {
                    _NotifyList.Add(ListKey, this);
                }
            }
            catch(Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("NorrarelArbitrateInformation--Init--" + ex.Message);
            }
            
        }

        public override void DoHasRead(string obj)
        {
            
        }

        public override void DoInformationClick(string obj)
        {
            
        }

        public override void DoTimeOutClose(InformationForm form)
        {
            // Only off-mode 2 enables the form's timer, with CloseTime as its interval; any other
            // value leaves the timer untouched, so the popup stays until closed another way.
            if (NeedClose == 2)
            {
                form.timer1.Enabled = true;
                form.timer1.Interval = CloseTime;
            }
        }

        /// <summary>
        /// 点击处理
        /// </summary>
        public override void DoViewClick(string obj, InformationForm form)
        {
            // For forward type "2", infoUrl is opened only when it is an absolute http or https
            // address; any other value opens nothing, yet the form still closes.
            if (type == "2")
            {
                if (IsWebLink(infoUrl))
                {
                    Process.Start(infoUrl);
                }
                form.Close();
                return;
            }

            // Every other forward type hands infoUrl back through OnReturnNotify with the fixed
            // arguments "1", "" and false before closing.
            OnReturnNotify(obj, infoUrl, "1", "", false);
            form.Close();
        }

        public override void InitInfoForm(InformationForm form)
        {
            try
            {
                // Both branches give the same layout, except that the type "2" branch also shows
                // the close picture box. The view button and the hidden information-center button
                // share one spot at the right of the header.
                if (type == "2")
                {
                    form.btnView.Visible = true;
                    form.btnInformationCenter.Visible = false;
                    form.lblwaybillno.Text = title;
                    form.lbltext.Text = DisplayText;
                    form.lblview.Visible = false;
                    form.picBtnClose.Visible = true;


                    form.lblwaybillno.Location = new System.Drawing.Point(16, 6);
                    form.lbltext.Location = new System.Drawing.Point(16, 35);
                    form.lblview.Location = new System.Drawing.Point(16, 95);

                    form.lblwaybillno.Size = new System.Drawing.Size(320, 22);
                    form.lbltext.Size = new System.Drawing.Size(320, 70);
                    form.lblview.Size = new System.Drawing.Size(320, 22);

                    form.btnView.Location = new System.Drawing.Point(264, 4);
                    form.btnInformationCenter.Location = new System.Drawing.Point(264, 4);
                    form.btnView.Size = new System.Drawing.Size(70, 28);
                    form.btnInformationCenter.Size = new System.Drawing.Size(70, 28);
                    form.Invalidate();
                }
                else
                {
                    form.btnView.Visible = true;
                    form.btnInformationCenter.Visible = false;
                    form.lblwaybillno.Text = title;
                    form.lbltext.Text = DisplayText;
                    form.lblview.Visible = false;

                    form.lblwaybillno.Location = new System.Drawing.Point(16, 6);
                    form.lbltext.Location = new System.Drawing.Point(16, 35);
                    form.lblview.Location = new System.Drawing.Point(16, 95);

                    form.lblwaybillno.Size = new System.Drawing.Size(320, 22);
                    form.lbltext.Size = new System.Drawing.Size(320, 70);
                    form.lblview.Size = new System.Drawing.Size(320, 22);

                    form.btnView.Location = new System.Drawing.Point(264, 4);
                    form.btnInformationCenter.Location = new System.Drawing.Point(264, 4);
                    form.btnView.Size = new System.Drawing.Size(70, 28);
                    form.btnInformationCenter.Size = new System.Drawing.Size(70, 28);
                    form.Invalidate();
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("NorrarelIssueInformation--InitInfoForm--" + ex.Message);
            }
        }

        private static bool IsWebLink(string value)
        {
            Uri uri;
            return Uri.TryCreate(value, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        #endregion
    }
}
