/*
 * Turns one GetSysInformation notification into a popup entry, with four subclasses of
 * NorrarelInformation that each read the payload a different way. Each Init copies the payload
 * into base fields and registers the object in the caller's dictionary under its ListKey. The
 * other overrides read those fields, so Init must run before DoTimeOutClose, DoViewClick or
 * InitInfoForm. Those overrides lay out an InformationForm and act on its clicks, either by
 * starting infoUrl or by passing the split parts of infoUrl to OnReturnNotify. The file also has
 * two holders of per-user and per-group message lists, and a small class whose showtest shows a
 * modal message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// Keys entries by message text, so notifications with the same content share one dictionary
    /// slot. Its click handlers act only on the "link" forward type.
    /// </summary>
    public class NorrarelJingangInformation : NorrarelInformation
    {
        /// <summary>
        /// Fills base fields from notify, then registers this object under ListKey. If a key
        /// already exists, the newer timestamp decides which entry stays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init(GetSysInformation notify, Dictionary<string, NorrarelInformation> _NotifyList)
        {
            try
            {
                // The key is the full, untruncated content. A null content gets this far, then
                // throws at the Length check below and is logged, so nothing is registered.
                base.ListKey = notify.content;
                string str = notify.content;
                // Display text is capped at 70 characters plus an ellipsis. A 100-character
                // message becomes 73 characters; a message of exactly 70 stays unchanged.
                if (notify.content.Length > 70)
                {
                    str = str.Substring(0, 70) + "...";
                }
                base.DisplayText = str;
                base.InformationID = notify.timestamp;
                base.WayBillNo = "";
                base.NeedClose = notify.offMode;
                base.CloseTime = notify.offDelay;
                base.type = notify.forwardType;
                base.infoUrl = notify.forwardValue;
                // If priority cannot be converted to a 16-bit integer, the exception skips the
                // dictionary step below, and the notification is only logged.
                base.priority = Convert.ToInt16(notify.priority);
                base.hasRead = notify.readReceipts;
                base.title = notify.title;
                base.musicname = notify.musicname;
                // Only a strictly newer timestamp replaces the stored entry. With equal or older
                // timestamps the existing object stays and this one is dropped.
                if (_NotifyList.ContainsKey(base.ListKey))
                {
                    if (ShaHelper.ConvertTimeStampToDateTime(_NotifyList[base.ListKey].InformationID) < ShaHelper.ConvertTimeStampToDateTime(notify.timestamp))
                    {
                        _NotifyList[base.ListKey] = this;
                    }
                }
                else
                {
                    _NotifyList.Add(base.ListKey, this);
                }
            }
            catch (Exception exception)
            {
                // Any failure while reading the payload ends here, and the caller gets no sign of
                // it besides the log line.
                Logger.Write("InitInformations异常：" + exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoHasRead(string obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoInformationClick(string obj)
        {
        }

        /// <summary>
        /// Auto-close applies only when NeedClose is 2. With any other value the timer is left
        /// untouched, and the popup stays until the user closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoTimeOutClose(InformationForm form)
        {
            if (base.NeedClose == 2)
            {
                form.timer1.Enabled = true;
                form.timer1.Interval = base.CloseTime;
            }
        }

        /// <summary>
        /// Only "link" notifications react. infoUrl is handed to Process.Start, which opens it with
        /// the shell's default handler, and then the form closes. For other types the click does
        /// nothing and the form stays open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoViewClick(string obj, InformationForm form)
        {
            if (base.type == "link")
            {
                System.Diagnostics.Process.Start(base.infoUrl);
                form.Close();
            }
        }

        /// <summary>
        /// Both branches set the same layout and differ only in btnView visibility, which is shown
        /// just for links. The title goes into lblwaybillno and the truncated text into lbltext.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitInfoForm(InformationForm form)
        {
            try
            {
                if (base.type == "link")
                {
                    form.btnView.Visible = true;
                    form.btnInformationCenter.Visible = false;
                    form.lblwaybillno.Text = base.title;
                    form.lbltext.Text = base.DisplayText;
                    form.lblview.Visible = false;
                    form.picBtnClose.Visible = true;
                    form.lblwaybillno.Location = new Point(16, 6);
                    form.lbltext.Location = new Point(16, 35);
                    // lblview is hidden but still positioned at x 16 (0x10), so toggling its
                    // visibility elsewhere needs no further layout.
                    form.lblview.Location = new Point(0x10, 95);
                    form.lblwaybillno.Size = new Size(320, 22);
                    form.lbltext.Size = new Size(320, 70);
                    form.lblview.Size = new Size(320, 22);
                    // 0x108 is 264, so a 70-pixel button at x 264 ends at 334. That is just past
                    // the 320-pixel label width that starts at x 16.
                    form.btnView.Location = new Point(0x108, 4);
                    form.btnInformationCenter.Location = new Point(0x108, 4);
                    form.btnView.Size = new Size(70, 28);
                    form.btnInformationCenter.Size = new Size(70, 28);
                    form.Invalidate();
                }
                else
                {
                    form.btnView.Visible = false;
                    form.btnInformationCenter.Visible = false;
                    form.lblwaybillno.Text = base.title;
                    form.lbltext.Text = base.DisplayText;
                    form.lblview.Visible = false;
                    form.picBtnClose.Visible = true;
                    form.lblwaybillno.Location = new Point(16, 6);
                    form.lbltext.Location = new Point(16, 35);
                    form.lblview.Location = new Point(0x10, 95);
                    form.lblwaybillno.Size = new Size(320, 22);
                    form.lbltext.Size = new Size(320, 70);
                    form.lblview.Size = new Size(320, 22);
                    form.btnView.Location = new Point(0x108, 4);
                    form.btnInformationCenter.Location = new Point(0x108, 4);
                    form.btnView.Size = new Size(70, 28);
                    form.btnInformationCenter.Size = new Size(70, 28);
                    form.Invalidate();
                }
            }
            catch (Exception exception)
            {
                Logger.Write("InitInfoForm异常：" + exception.Message);
            }
        }
    }

    /// <summary>
    /// Keys entries by msgId and reads noticeId from the JSON in notify.append. Its view click
    /// either opens a link or passes three pipe-separated parts of infoUrl on.
    /// </summary>
    public class NorrarelNoticeInformation : NorrarelInformation
    {
        /// <summary>
        /// Parses append as SysNotify before anything else, so a null or malformed append fails the
        /// whole Init. That failure is logged, and nothing is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init(GetSysInformation notify, Dictionary<string, NorrarelInformation> _NotifyList)
        {
            try
            {
                SysNotify notify2 = DataConvert.JsonToType<SysNotify>(notify.append.ToString());
                base.ListKey = notify.msgId;
                string str = notify.content;
                if (notify.content.Length > 70)
                {
                    str = str.Substring(0, 70) + "...";
                }
                base.DisplayText = str;
                base.InformationID = notify.timestamp;
                base.WayBillNo = notify2.noticeId;
                base.NeedClose = notify.offMode;
                base.CloseTime = notify.offDelay;
                base.type = notify.forwardType;
                base.infoUrl = notify.forwardValue;
                base.priority = Convert.ToInt16(notify.priority);
                base.hasRead = notify.readReceipts;
                base.title = notify.title;
                base.musicname = notify.musicname;
                // Unlike the other kinds, this uses Add with no existence check. A second notice
                // with the same msgId throws ArgumentException, which the catch logs, and the
                // first entry stays.
                _NotifyList.Add(base.ListKey, this);
            }
            catch (Exception exception)
            {
                Logger.Write("InitInformations异常：" + exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoHasRead(string obj)
        {
        }

        /// <summary>
        /// Forwards the click as a "notice" with empty extra fields. The final flag is true here,
        /// while the view-button paths pass false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoInformationClick(string obj)
        {
            this.OnReturnNotify(obj, "notice", "", "", true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoTimeOutClose(InformationForm form)
        {
            if (base.NeedClose == 2)
            {
                form.timer1.Enabled = true;
                form.timer1.Interval = base.CloseTime;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoViewClick(string obj, InformationForm form)
        {
            if (base.type == "link")
            {
                System.Diagnostics.Process.Start(base.infoUrl);
                form.Close();
            }
            else
            {
                // A non-link infoUrl must have at least three '|' segments. For example, "a|b|c"
                // gives ("a","b","c"). With fewer segments the indexing throws before form.Close
                // runs.
                string[] arr = base.infoUrl.Split(new char[] { '|' });
                this.OnReturnNotify(obj, arr[0], arr[1], arr[2], false);
                form.Close();
            }
        }

        /// <summary>
        /// Shows the View button and lblview but hides the close picture. Labels sit higher (y 3
        /// and 25) than in the link layouts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitInfoForm(InformationForm form)
        {
            try
            {
                form.btnView.Visible = true;
                form.btnInformationCenter.Visible = false;
                form.lblwaybillno.Text = base.title;
                form.lbltext.Text = base.DisplayText;
                form.lblview.Visible = true;
                form.picBtnClose.Visible = false;
                form.lblwaybillno.Location = new Point(16, 3);
                form.lbltext.Location = new Point(16, 25);
                form.lblview.Location = new Point(0x10, 95);
                form.lblwaybillno.Size = new Size(320, 22);
                form.lbltext.Size = new Size(320, 70);
                form.lblview.Size = new Size(320, 22);
                // 0xbd is 189, which puts btnView left of where btnInformationCenter would sit at
                // 264. Here btnInformationCenter is hidden.
                form.btnView.Location = new Point(0xbd, 4);
                form.btnInformationCenter.Location = new Point(0x108, 4);
                form.btnView.Size = new Size(70, 28);
                form.btnInformationCenter.Size = new Size(70, 28);
                form.Invalidate();
            }
            catch (Exception exception)
            {
                Logger.Write("InitInfoForm异常：" + exception.Message);
            }
        }
    }

    /// <summary>
    /// Groups entries by waybill and subscription type, so repeat updates for one waybill collapse
    /// to the newest.
    /// </summary>
    public class NorrarelSubscribeInformation : NorrarelInformation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init(GetSysInformation notify, Dictionary<string, NorrarelInformation> _NotifyList)
        {
            try
            {
                // waybillNo, type and sendTimestamp all come from the appended JSON rather than
                // from notify itself.
                SysNotify notify2 = DataConvert.JsonToType<SysNotify>(notify.append.ToString());
                // For example, waybillNo "W1" and type "2" give the key "W1_SubScribe_2".
                base.ListKey = notify2.waybillNo + "_SubScribe_" + notify2.type;
                string str = notify.content;
                if (notify.content.Length > 70)
                {
                    str = str.Substring(0, 70) + "...";
                }
                base.DisplayText = str;
                // InformationID holds sendTimestamp, so the duplicate check below compares send
                // times, not notify.timestamp.
                base.InformationID = notify2.sendTimestamp;
                base.WayBillNo = notify2.waybillNo;
                base.NeedClose = notify.offMode;
                base.CloseTime = notify.offDelay;
                base.type = notify.forwardType;
                base.infoUrl = notify.forwardValue;
                base.priority = Convert.ToInt16(notify.priority);
                base.hasRead = notify.readReceipts;
                base.title = notify.title;
                base.musicname = notify.musicname;
                if (_NotifyList.ContainsKey(base.ListKey))
                {
                    if (ShaHelper.ConvertTimeStampToDateTime(_NotifyList[base.ListKey].InformationID) < ShaHelper.ConvertTimeStampToDateTime(notify2.sendTimestamp))
                    {
                        _NotifyList[base.ListKey] = this;
                    }
                }
                else
                {
                    _NotifyList.Add(base.ListKey, this);
                }
            }
            catch (Exception exception)
            {
                Logger.Write("InitInformation异常：" + exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoHasRead(string obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoInformationClick(string obj)
        {
            this.OnReturnNotify(obj, "notice", "", "", true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoTimeOutClose(InformationForm form)
        {
            if (base.NeedClose == 2)
            {
                form.timer1.Enabled = true;
                form.timer1.Interval = base.CloseTime;
            }
        }

        /// <summary>
        /// Ignores type and infoUrl entirely. It always forwards a "notice" with the flag false,
        /// then closes the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoViewClick(string obj, InformationForm form)
        {
            this.OnReturnNotify(obj, "notice", "", "", false);
            form.Close();
        }

        /// <summary>
        /// The only layout that shows the waybill number instead of the title, and that shows both
        /// buttons at once. btnView spans x 189 to 259, which leaves a 5-pixel gap before
        /// btnInformationCenter at 264.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitInfoForm(InformationForm form)
        {
            try
            {
                form.btnView.Visible = true;
                form.btnInformationCenter.Visible = true;
                form.lblwaybillno.Text = base.WayBillNo;
                form.lbltext.Text = base.DisplayText;
                form.lblview.Visible = true;
                form.picBtnClose.Visible = true;
                form.lblwaybillno.Location = new Point(16, 3);
                form.lbltext.Location = new Point(16, 25);
                form.lblview.Location = new Point(0x10, 95);
                form.lblwaybillno.Size = new Size(320, 22);
                form.lbltext.Size = new Size(320, 70);
                form.lblview.Size = new Size(320, 22);
                form.btnView.Location = new Point(0xbd, 4);
                form.btnInformationCenter.Location = new Point(0x108, 4);
                form.btnView.Size = new Size(70, 28);
                form.btnInformationCenter.Size = new Size(70, 28);
                form.Invalidate();
            }
            catch (Exception exception)
            {
                Logger.Write("InitInfoForm异常：" + exception.Message);
            }
        }
    }

    /// <summary>
    /// Keyed by content with newest-timestamp replacement like NorrarelJingangInformation. Its view
    /// click handles three forward types.
    /// </summary>
    public class NorrarelViewInformation : NorrarelInformation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init(GetSysInformation notify, Dictionary<string, NorrarelInformation> _NotifyList)
        {
            try
            {
                base.ListKey = notify.content;
                string str = notify.content;
                if (notify.content.Length > 70)
                {
                    str = str.Substring(0, 70) + "...";
                }
                base.DisplayText = str;
                base.InformationID = notify.timestamp;
                base.WayBillNo = "";
                base.NeedClose = notify.offMode;
                base.CloseTime = notify.offDelay;
                base.type = notify.forwardType;
                base.infoUrl = notify.forwardValue;
                base.priority = Convert.ToInt16(notify.priority);
                base.hasRead = notify.readReceipts;
                base.title = notify.title;
                base.musicname = notify.musicname;
                if (_NotifyList.ContainsKey(base.ListKey))
                {
                    if (ShaHelper.ConvertTimeStampToDateTime(_NotifyList[base.ListKey].InformationID) < ShaHelper.ConvertTimeStampToDateTime(notify.timestamp))
                    {
                        _NotifyList[base.ListKey] = this;
                    }
                }
                else
                {
                    _NotifyList.Add(base.ListKey, this);
                }
            }
            catch (Exception exception)
            {
                Logger.Write("InitInformations异常：" + exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoHasRead(string obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoInformationClick(string obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoTimeOutClose(InformationForm form)
        {
            if (base.NeedClose == 2)
            {
                form.timer1.Enabled = true;
                form.timer1.Interval = base.CloseTime;
            }
        }

        /// <summary>
        /// For "link", starts infoUrl. For "call", infoUrl needs three segments: "a|b|c" gives
        /// ("a","b","c"). Any other type needs two segments: "a|c" gives ("a","","c"). Too few
        /// segments throw before the form closes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DoViewClick(string obj, InformationForm form)
        {
            string[] arr;
            if (base.type == "link")
            {
                System.Diagnostics.Process.Start(base.infoUrl);
                form.Close();
            }
            else if (base.type == "call")
            {
                arr = base.infoUrl.Split(new char[] { '|' });
                this.OnReturnNotify(obj, arr[0], arr[1], arr[2], false);
                form.Close();
            }
            else
            {
                arr = base.infoUrl.Split(new char[] { '|' });
                this.OnReturnNotify(obj, arr[0], "", arr[1], false);
                form.Close();
            }
        }

        /// <summary>
        /// Both branches produce the same layout with btnView shown, so the type test has no
        /// visible effect here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitInfoForm(InformationForm form)
        {
            try
            {
                if (base.type == "link")
                {
                    form.btnView.Visible = true;
                    form.btnInformationCenter.Visible = false;
                    form.lblwaybillno.Text = base.title;
                    form.lbltext.Text = base.DisplayText;
                    form.lblview.Visible = false;
                    form.picBtnClose.Visible = true;
                    form.lblwaybillno.Location = new Point(16, 6);
                    form.lbltext.Location = new Point(16, 35);
                    form.lblview.Location = new Point(0x10, 95);
                    form.lblwaybillno.Size = new Size(320, 22);
                    form.lbltext.Size = new Size(320, 70);
                    form.lblview.Size = new Size(320, 22);
                    form.btnView.Location = new Point(0x108, 4);
                    form.btnInformationCenter.Location = new Point(0x108, 4);
                    form.btnView.Size = new Size(70, 28);
                    form.btnInformationCenter.Size = new Size(70, 28);
                    form.Invalidate();
                }
                else
                {
                    form.btnView.Visible = true;
                    form.btnInformationCenter.Visible = false;
                    form.lblwaybillno.Text = base.title;
                    form.lbltext.Text = base.DisplayText;
                    form.lblview.Visible = false;
                    form.picBtnClose.Visible = true;
                    form.lblwaybillno.Location = new Point(16, 6);
                    form.lbltext.Location = new Point(16, 35);
                    form.lblview.Location = new Point(0x10, 95);
                    form.lblwaybillno.Size = new Size(320, 22);
                    form.lbltext.Size = new Size(320, 70);
                    form.lblview.Size = new Size(320, 22);
                    form.btnView.Location = new Point(0x108, 4);
                    form.btnInformationCenter.Location = new Point(0x108, 4);
                    form.btnView.Size = new Size(70, 28);
                    form.btnInformationCenter.Size = new Size(70, 28);
                    form.Invalidate();
                }
            }
            catch (Exception exception)
            {
                Logger.Write("InitInfoForm异常：" + exception.Message);
            }
        }
    }
	/// <summary>
	/// Collects messages for one user in arrival order. The list is created in the constructor, so
	/// a new box starts empty, not null.
	/// </summary>
	public class UnhandleFriendMessageBox
    {
        private string _User;

        public UnhandleFriendMessageBox(string user)
        {
            this.MessageList = new List<BaseParameter<string, string, DateTime, object, NIM.NIMIMMessage>>();
            this.User = user;
        }

        public string User
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._User; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._User = value; }
        }

        /// <summary>
        /// A public field, so callers add to it directly and could also replace it, including with
        /// null.
        /// </summary>
        public List<BaseParameter<string, string, DateTime, object, NIM.NIMIMMessage>> MessageList;
    }

    /// <summary>
    /// Group counterpart of UnhandleFriendMessageBox, with the same empty-list start and public
    /// MessageList field.
    /// </summary>
    public class UnhandleGroupMessageBox
    {
        private string _Group;

        public UnhandleGroupMessageBox(string group)
        {
            this.MessageList = new List<BaseParameter<string, string, DateTime, object, NIM.NIMIMMessage>>();
            this.Group = group;
        }

        public string Group
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return this._Group; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { this._Group = value; }
        }

        public List<BaseParameter<string, string, DateTime, object, NIM.NIMIMMessage>> MessageList;
    }

	/// <summary>
	/// Holds a single handler that shows the received text in a modal message box after a fixed
	/// label. The call blocks its thread until the box is dismissed.
	/// </summary>
	public class InformationJsEvent
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void showtest(string info)
        {
            MessageBox.Show("收到通知：" + info);
        }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public InformationJsEvent()
		{
		}
    }
}
