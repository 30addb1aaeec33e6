/*
 * A WinForms dialog that edits the signed-in user's name card, edits an existing team's details,
 * or gathers the name, note and avatar for a team that is about to be created. The constructor
 * that is called sets the mode: Type 1 selects the team branches, and formid "0" marks creation.
 * In edit modes, btnOK_Click validates the input and, when a new avatar was picked, uploads it
 * through NosAPI.Upload. OnUploadImage then stores the returned URL and continues to UpdateMyCard
 * or UpdateTeamInfo, whose callbacks raise AfterUpdateUser or AfterUpdateGroup and close the form.
 * In creation mode the form never calls the team API; it packs the values into a NorrarelGroup and
 * raises NextCreateGroup, carrying the chosen image path in filename and NicName.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using ESBasic;
using ESBasic.ObjectManagement.Forms;
using NIM;
using NIM.Team;
using NIM.Session;
using NIM.User;
using CCWin;
using NORRAREL.Framework.Client.IM.Properties;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Cef.Core;

using NORRAREL.SecurityCenter.Core;

#endregion

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 个人/群信息设置界面
    /// </summary>
    public class UpDateInformationForm : CCSkinMain, IManagedForm<string>
    {
        /// <summary>
        /// Holds the user ID, the team ID, or "0" when a team is being created; btnOK_Click and
        /// OnUploadImage test for "0" to pick the creation path, and FormID returns it.
        /// </summary>
        private string formid;
        private Point _point;
        private NorrarelUser _user;
        /// <summary>
        /// Set only by the personal constructor; the personal branches of btnOK_Click and
        /// OnUploadImage write the signature and icon URL into it before sending it.
        /// </summary>
        private UserNameCard _usercard;
        private NIMTeamInfo _teaminfo;
        /// <summary>
        /// Local path of the avatar picked in btnChooseHead_Click, or the path restored by SetForm;
        /// it stays empty until one of those sets it, and NosAPI.Upload reads from this path.
        /// </summary>
        private string filename;
        /// <summary>
        /// 1 routes btnOK_Click and OnUploadImage to the team branches; any other value, including
        /// the default 0, routes them to the personal branch.
        /// </summary>
        private int Type;
        public bool flag;

        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinPanel pnlTx;
        private CCWin.SkinControl.SkinLabel lblName;
        private CCWin.SkinControl.SkinLabel lblID;
        private System.Windows.Forms.Timer timer1;
        private CCWin.SkinControl.SkinWaterTextBox txtName;
        private CCWin.SkinControl.SkinWaterTextBox txtID;
        private CCWin.SkinControl.SkinWaterTextBox txtMemo;
        private CCWin.SkinControl.SkinButton btnClose;
        private CCWin.SkinControl.SkinButton btnOK;
        private CCWin.SkinControl.SkinLabel lblMemo;
        private CCWin.SkinControl.SkinButton btnChooseHead;
        private CCWin.SkinControl.SkinLabel lblRole;
        private CCWin.SkinControl.SkinLabel lblMsgSound;
        private DevExpress.XtraEditors.RadioGroup rgMsgSound;
        private CCWin.SkinControl.SkinLabel lblNotifySound;
        private DevExpress.XtraEditors.RadioGroup rgNotifySound;
        private CCWin.SkinControl.SkinPanel pnlImgTx;
        private CCWin.SkinControl.SkinWaterTextBox txtRole;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpDateInformationForm(Point pt, NorrarelUser user, UserNameCard usercard)
        {
            try
            {
                InitializeComponent();
                // Shows the role and sound controls and lays them out before any text is filled
                // in.
                ControlVisible(true);
                filename = "";
                _user = user;
                formid = user.UserID;
                _usercard = usercard;
                Text = "个人信息设置";
                // ClearForm blanks every text box, so it must run before the values below are
                // written or it would erase them.
                ClearForm();

                // Only this personal constructor loads the sound radio groups; SaveSounds later
                // writes them back.
                FindSounds();

                this.lblID.Text = "我的帐号:";
                this.lblName.Text = "我的姓名:";
                this.lblMemo.Text = "我的备注:";
                this.txtID.Text = user.NicName;
                this.txtName.Text = user.DisplayName;
                if (!string.IsNullOrEmpty(user.stationName))
                {
                    // Prefixes the station when present, e.g. stationName "Dept" and DisplayName
                    // "Name" give "Dept/Name".
                    this.txtName.Text = user.stationName + "/" + this.txtName.Text;
                }
                this.txtRole.Text = user.Role;
                this.txtMemo.Text = user.Signature;
                if (_user.HeadImage != null)
                {
                    // btnOK_Click compares the panel image by reference with this object to decide
                    // whether a new avatar needs uploading.
                    this.pnlImgTx.BackgroundImage = _user.HeadImage;
                }
                else
                {
                    this.pnlImgTx.BackgroundImage = ChatBaseSettings.Singleton.DefaultHeadImage;
                }
                this.lblMemo.Focus();
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the form can still open with some fields unset.
                Logger.Write("异常" + ex.Message);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpDateInformationForm(Point pt, NorrarelUser user, NIMTeamInfo group)
        {
            try
            {
                InitializeComponent();
                ControlVisible(false);
                filename = "";
                _user = user;
                _teaminfo = group;
                // A real team ID makes btnOK_Click take the update path rather than the creation
                // path.
                formid = group.TeamId;
                Type = 1;
                ClearForm();

                this.lblID.Text = "群主帐号:";
                this.lblName.Text = "群    名:";
                this.lblMemo.Text = "群 备 注:";
                this.Text = "群信息设置";
                this.txtID.Text = group.TeamId;
                this.txtName.Text = group.Name;
                this.txtMemo.Text = group.Introduce;
                if (!string.IsNullOrEmpty(group.TeamIcon))
                {
                    try
                    {
                        // The icon is downloaded synchronously during construction; if the
                        // unescaped string is not a well-formed URI, nothing is assigned and the
                        // designer's default image stays.
                        if (Uri.IsWellFormedUriString(Uri.UnescapeDataString(group.TeamIcon), UriKind.RelativeOrAbsolute))
                        {
                            using (System.Net.WebResponse resp = System.Net.WebRequest.Create(group.TeamIcon).GetResponse())
                            using (Stream bpm = resp.GetResponseStream())
                            {
                                if (bpm != null)
                                {
                                    using (Image img = Image.FromStream(bpm))
                                    {
                                        // Copying into a new Bitmap detaches the image from the
                                        // response stream, which is disposed when the using blocks
                                        // end.
                                        this.pnlImgTx.BackgroundImage = new Bitmap(img);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A failed download or decode falls back to the default group image.
                        this.pnlImgTx.BackgroundImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                    }
                }
                else
                {
                    this.pnlImgTx.BackgroundImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                }
                // The designer disables txtName, so each team constructor enables it explicitly.
                this.txtName.Enabled = true;
                this.btnOK.Text = "保存";
                this.lblName.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("异常" + ex.Message);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpDateInformationForm(Point pt, NorrarelUser user)
        {
            try
            {
                InitializeComponent();
                ControlVisible(false);
                filename = "";
                _user = user;
                formid = "0";
                Type = 1;
                // An empty team object is filled in btnOK_Click and passed on through
                // ShowInviteForm.
                _teaminfo = new NIMTeamInfo();
                ClearForm();

                this.Text = "创建群";
                this.lblID.Text = "群主帐号:";
                this.lblName.Text = "群    名:";
                this.lblMemo.Text = "群 备 注:";
                this.txtID.Text = "创建后自动生成";
                this.pnlImgTx.BackgroundImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                this.txtName.Enabled = true;
                this.btnOK.Text = "创建";
                this.txtName.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("异常" + ex.Message);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpDateInformationForm(Point pt, NorrarelUser user,NorrarelGroup group)
        {
            try
            {
                InitializeComponent();
                ControlVisible(false);
                filename = "";
                _user = user;
                formid = "0";
                Type = 1;
                _teaminfo = new NIMTeamInfo();
                ClearForm();

                this.Text = "创建群";
                this.lblID.Text = "群主帐号:";
                this.lblName.Text = "群    名:";
                this.lblMemo.Text = "群 备 注:";
                this.txtID.Text = "创建后自动生成";
                // Restores values entered earlier in the creation flow, including the image path
                // kept in NicName.
                SetForm(group);

                this.txtName.Enabled = true;
                // Clicking OK here still follows the creation path, since formid is "0".
                this.btnOK.Text = "继续添加";
                this.txtName.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("异常" + ex.Message);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UpDateInformationForm(Point pt)
        {
            try
            {
                InitializeComponent();
                ControlVisible(false);
                filename = "";
                // Only layout and labels are set here; no user, card or team object is stored, and
                // Type keeps its default.
                formid = "0";
                ClearForm();

                this.Text = "创建群";
                this.lblID.Text = "群主帐号:";
                this.lblName.Text = "群    名:";
                this.lblMemo.Text = "群 备 注:";
                this.txtID.Text = "";
                this.pnlImgTx.BackgroundImage = ChatBaseSettings.Singleton.DefaultGroupImage;
                this.lblMemo.Focus();
            }
            catch (Exception ex)
            {
                Logger.Write("异常" + ex.Message);
            }
        }

        /// <summary>
        /// Copies a pending group's name, note and image into the controls; filename is taken from
        /// NicName because ShowInviteForm stores the chosen image path there.
        /// </summary>
        public void SetForm(NorrarelGroup group)
        {
            this.txtName.Text = group.DisplayName;
            this.txtMemo.Text = group.Signature;
            if (group.HeadImage == null)
            {
                this.pnlImgTx.BackgroundImage = ChatBaseSettings.Singleton.DefaultGroupImage;
            }
            else
            {
                this.pnlImgTx.BackgroundImage = group.HeadImage;
            }
            this.filename = group.NicName;
        }

        /// <summary>
        /// 查找声音配置并设置
        /// </summary>
        private void FindSounds()
        {
            try
            {
                // The setting must equal the exact string "true"; any other value, including null,
                // selects index 1, the "关闭" item.
                if (ChatBaseSettings.Singleton.SoundChat == "true")
                {
                    rgMsgSound.SelectedIndex = 0;
                }
                else
                {
                    rgMsgSound.SelectedIndex = 1;
                }

                if (ChatBaseSettings.Singleton.SoundNotify == "true")
                {
                    rgNotifySound.SelectedIndex = 0;
                }
                else
                {
                    rgNotifySound.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("声音设置读取异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 查询当前角色
        /// </summary>
        private void FindRoles() {
            try {
                // Posts an encrypted request to service 10011 with the login name as accid.
                string reqURL = ChatBaseSettings.Singleton.HttpIMAddress + "/service/10011";
                LogoutReqsInfo reqInfo = new LogoutReqsInfo();
                reqInfo.accid = AuthManager.AuthUserInfo.LoginName;
                BodyResponse<FindRoleRespInfo> rspInfo = EncryptHttpHelper.OpenHttpRequest<FindRoleRespInfo, LogoutReqsInfo>(reqURL, reqInfo);

                // A non-numeric status makes Convert.ToInt32 throw, which is logged by the catch
                // below just like a non-zero status.
                int res = Convert.ToInt32(rspInfo.status);
                switch (res) {
                    case 0:
                      
                        break;
                    default:
                        throw new Exception("网络请求错误" + rspInfo.message);
                       
                }
            }
            catch (Exception ex) {
                Logger.Write("请求服务器出错:" + ex.Message);
            }
        }
        /// <summary>
        ///保存角色
        /// </summary>
        /// <param name="cwry"></param>
        /// <param name="kfry"></param>
        private void SaveRoles(List<string> cwry,List<string> kfry) {
            try {
              
                 string reqURL = ChatBaseSettings.Singleton.HttpIMAddress + "/service/10012";
                 SaveRoleReqsInfo reqInfo = new SaveRoleReqsInfo();
                 reqInfo.accid = AuthManager.AuthUserInfo.LoginName;
                 // kfry fills custServiceRole and cwry fills financeRole, so the argument order
                 // matters.
                 reqInfo.custServiceRole = kfry;
                 reqInfo.financeRole = cwry;
                BodyResponse<FindRoleRespInfo> rspInfo = EncryptHttpHelper.OpenHttpRequest<FindRoleRespInfo, SaveRoleReqsInfo>(reqURL, reqInfo);

                int res = Convert.ToInt32(rspInfo.status);
                switch (res) {
                    case 0:
                      
                        break;
                    default:
                        throw new Exception("网络请求错误" + rspInfo.message);
                      
                }
            }catch (Exception ex) {
                Logger.Write("请求服务器出错:" + ex.Message);
                // Unlike FindRoles, a failure here is also shown to the user.
                CommonUI.ShowNoticeMessageBox("保存用户角色发生异常");
            }
        }
        /// <summary>
        /// 保存声音设置
        /// </summary>
        private void SaveSounds()
        {
            try
            {
                // Updates both the in-memory setting and the INI file (section Sound, keys Chat
                // and Notify), so the choice persists and FindSounds reads the same "true"/"false"
                // strings back.
                if (rgMsgSound.SelectedIndex == 0)
                {
                    ChatBaseSettings.Singleton.SoundChat = "true";
                    INIFileHelper.IniWriteValue("Sound", "Chat", "true", ChatBaseSettings.Singleton.LocalSettingsPath);
                }
                else
                {
                    ChatBaseSettings.Singleton.SoundChat = "false";
                    INIFileHelper.IniWriteValue("Sound", "Chat", "false", ChatBaseSettings.Singleton.LocalSettingsPath);
                }

                if (rgNotifySound.SelectedIndex == 0)
                {
                    ChatBaseSettings.Singleton.SoundNotify = "true";
                    INIFileHelper.IniWriteValue("Sound", "Notify", "true", ChatBaseSettings.Singleton.LocalSettingsPath);
                }
                else
                {
                    ChatBaseSettings.Singleton.SoundNotify = "false";
                    INIFileHelper.IniWriteValue("Sound", "Notify", "false", ChatBaseSettings.Singleton.LocalSettingsPath);
                }
            }
            catch (Exception ex)
            {
                Logger.Write("声音设置保存异常:" + ex.Message);
            }
        }
        /// <summary>
        /// 控件显示更改
        /// </summary>
        /// <param name="bReturn">是否显示个人设置相关控件</param>
        private void ControlVisible(bool bReturn)
        {
            // true gives the personal layout (height 380, labels at x 106, role and sound controls
            // shown); false gives the 250-high team layout with labels at x 64; memo and role
            // heights are the same in both.
            if (bReturn)
            {
                this.Height = 380;
                this.txtMemo.Height = 120;
                this.txtRole.Height = 50;
                this.lblID.Location = new Point(106 , 28);
                this.lblName.Location = new Point(106 , 57);
                this.lblMemo.Location = new Point(106 , 86);
                this.lblMsgSound.Visible = true;
                this.lblNotifySound.Visible = true;
                this.lblRole.Visible = true;
                this.rgMsgSound.Visible = true;
                this.rgNotifySound.Visible = true;
                this.txtRole.Visible = true;
            }
            else
            {
                this.Height = 250;
                this.txtMemo.Height = 120;
                this.txtRole.Height = 50;
                this.lblID.Location = new Point(64, 28);
                this.lblName.Location = new Point(64, 57);
                this.lblMemo.Location = new Point(64, 86);
                this.lblMsgSound.Visible = false;
                this.lblNotifySound.Visible = false;
                this.lblRole.Visible = false;
                this.rgMsgSound.Visible = false;
                this.rgNotifySound.Visible = false;
                this.txtRole.Visible = false;
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 数据清空
        /// </summary>
        private void ClearForm()
        {
            // txtID is always disabled and txtRole read-only, so the ID and role can be displayed
            // but never edited.
            this.txtID.Text = "";
            this.txtMemo.Text = null;
            this.txtName.Text = null;
            this.txtID.Enabled = false;
            this.txtRole.ReadOnly = true;
            this.lblMemo.Focus();
        }

        /// <summary>
        /// 加载
        /// </summary>
        private void UserInformationForm_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 绘制
        /// </summary>
        private void UserInformationForm_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 窗体的ID
        /// </summary>
        public string FormID
        {
            // Returns formid: the user ID, the team ID or "0".
            get { return formid; }
        }

        /// <summary>
        /// 计时器
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Both Bounds and Cursor.Position are in screen coordinates; the form closes on a tick
            // (interval 6000 ms) when the pointer is outside it.
            if (!Bounds.Contains(Cursor.Position))
            {
                this.Close();
            }
        }

        /// <summary>
        /// 修改头像
        /// </summary>
        private void btnChooseHead_Click(object sender, EventArgs e)
        {
            try
            {
                // Reading the file into memory and closing it before decoding keeps the file
                // unlocked while its image is displayed.
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "图像文件(*.jpg,*.png,*.bmp,*.gif)|*.jpg;*.png;*.bmp;*.gif";
                dlg.CheckFileExists = true;
                dlg.InitialDirectory = @"C:\Users\"+System.Environment.UserName+@"\Pictures";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    byte[] Picture = null;
                    using (FileStream fs = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read))
                    {
                        int streamLength = (int)fs.Length;
                        Picture = new byte[streamLength];
                        fs.Read(Picture, 0, streamLength);
                    }

                    using (MemoryStream ms = new MemoryStream(Picture))
                    {
                        using (Image img = Image.FromStream(ms))
                        {
                            // A new Bitmap is assigned, so the panel image no longer matches the
                            // original or default image by reference; btnOK_Click relies on this
                            // to detect a changed avatar.
                            this.pnlImgTx.BackgroundImage = new Bitmap(img);
                        }
                    }

                    // Recorded only after decoding succeeds, so an unreadable file leaves the
                    // previous path in place.
                    this.filename = dlg.FileName;
                }
            }
            catch (Exception ex)
            {
                Logger.Write("选择图像异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Type == 1)
                {
                    if (formid == "0")
                    {
                        // Creation path: values are trimmed and every "&rdquo" substring is
                        // removed before validation, e.g. a 16-character name is rejected and the
                        // form stays open.
                        _teaminfo.Introduce = this.txtMemo.Text.Trim();
                        if (!string.IsNullOrEmpty(_teaminfo.Introduce))
                        {
                            _teaminfo.Introduce = _teaminfo.Introduce.Replace("&rdquo", "");
                        }
                        _teaminfo.Name = this.txtName.Text.Trim();
                        if (_teaminfo.Name.Length > 15)
                        {
                            CommonUI.ShowNoticeMessageBox("群名称不能超过15字符");
                            return;
                        }
                        if (_teaminfo.Introduce.Length > 255)
                        {
                            CommonUI.ShowNoticeMessageBox("群备注不能超过255字符");
                            return;
                        }
                        if (string.IsNullOrEmpty(this.txtName.Text.Trim()))
                        {
                            CommonUI.ShowNoticeMessageBox("群名称不能为空");
                            return;
                        }
                        // No upload happens here; the image path travels on through
                        // ShowInviteForm.
                        ShowInviteForm();
                    }
                    else
                    {
                        // These edit-path checks run on the untrimmed text, so surrounding spaces
                        // count toward the 15 and 255 limits.
                        if (this.txtName.Text.Length > 15)
                        {
                            CommonUI.ShowNoticeMessageBox("群名称不能超过15字符");
                            return;
                        }
                        if (this.txtMemo.Text.Length > 255)
                        {
                            CommonUI.ShowNoticeMessageBox("群备注不能超过255字符");
                            return;
                        }
                        _teaminfo.Introduce = this.txtMemo.Text.Trim();
                        if (!string.IsNullOrEmpty(_teaminfo.Introduce))
                        {
                            _teaminfo.Introduce = _teaminfo.Introduce.Replace("&rdquo", "");
                        }
                        _teaminfo.Name = this.txtName.Text.Trim();
                        // Uploads only when the image is not the shared default and a file path is
                        // known; otherwise the team is updated directly and its existing TeamIcon
                        // is kept.
                        if (this.pnlImgTx.BackgroundImage != ChatBaseSettings.Singleton.DefaultGroupImage && this.filename != "")
                        {
                            NIM.Nos.NosAPI.Upload(this.filename, OnUploadImage, null, null);
                        }
                        else
                        {
                            NIM.Team.TeamAPI.UpdateTeamInfo(_teaminfo.TeamId, _teaminfo, OnUpdateTeamComplete);
                        }
                    }
                }
                else
                {
                    _usercard.Signature = this.txtMemo.Text.Trim();
                    // The 75-character limit applies to the trimmed signature.
                    if (_usercard.Signature.Length > 75)
                    {
                        CommonUI.ShowNoticeMessageBox("个性签名不能超过75字符");
                        return;
                    }
                    // A reference that differs from both the user's current image and the default
                    // head image means a new avatar was picked and must be uploaded first.
                    if (this.pnlImgTx.BackgroundImage != _user.HeadImage && this.pnlImgTx.BackgroundImage != ChatBaseSettings.Singleton.DefaultHeadImage)
                    {
                        NIM.Nos.NosAPI.Upload(this.filename, OnUploadImage, null, null);
                    }
                    else
                    {
                        NIM.User.UserAPI.UpdateMyCard(_usercard, OnUpdateMyCardComplete);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("修改异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 群内邀请好友
        /// </summary>
        private void ShowInviteForm()
        {
            try
            {
                // Collects the creation values into a NorrarelGroup; NicName carries the local
                // image path, which SetForm reads back.
                NorrarelGroup group = new NorrarelGroup();
                group.DisplayName = this.txtName.Text.Trim();
                group.Signature = this.txtMemo.Text.Trim();
                if (!string.IsNullOrEmpty(group.Signature))
                {
                    group.Signature = group.Signature.Replace("&rdquo", "");
                }
                group.HeadImage = this.pnlImgTx.BackgroundImage;
                group.NicName = this.filename;
                // With no subscriber, the values are dropped and the form simply closes.
                if (NextCreateGroup != null)
                {
                    this.NextCreateGroup.Invoke(group);
                }
                this.Close();
            }
            catch (Exception ex)
            {
                Logger.Write("过渡异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 修改图像后修改资料
        /// </summary>
        /// <param name="rescode">上传结果码</param>
        /// <param name="url">图像地址</param>
        private void OnUploadImage(int rescode, string url)
        {
            // The upload callback's work is run on the form's thread through Invoke, so the
            // controls and message boxes below are used from that thread.
            this.Invoke(new Action(() =>
            {
                try
                {
                    // On a failed upload the result code is shown and logged, and the form stays
                    // open for another try.
                    if ((ResponseCode)rescode != ResponseCode.kResSuccess)
                    {
                        CommonUI.ShowNoticeMessageBox("上传图像时出错:" + rescode);
                        Logger.Write("上传图像时出错:" + rescode);
                        return;
                    }
                    if (Type == 1)//群
                    {
                        // The uploaded URL replaces the team icon before the team is created or
                        // updated.
                        _teaminfo.TeamIcon = url;
                        if (formid == "0")
                        {
                            ShowInviteForm();
                        }
                        else
                        {
                            NIM.Team.TeamAPI.UpdateTeamInfo(_teaminfo.TeamId, _teaminfo, OnUpdateTeamComplete);
                        }
                    }
                    else//个人
                    {
                        // The uploaded URL becomes the card's icon before the card is saved.
                        _usercard.IconUrl = url;
                        NIM.User.UserAPI.UpdateMyCard(_usercard, OnUpdateMyCardComplete);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("修改图像异常:" + ex.Message);
                }
            }));
        }
        /// <summary>
        /// 修改个人信息结果回调
        /// </summary>
        /// <param name="response">返回码</param>
        private void OnUpdateMyCardComplete(ResponseCode response)
        {
            // On success, subscribers receive the card that was sent, the sound choices are saved,
            // and the form closes; on failure it stays open with a message.
            if (response == ResponseCode.kResSuccess)
            {
                if (this.AfterUpdateUser != null)
                {
                    this.AfterUpdateUser.Invoke(_usercard);
                }
                if (_user != null) {
                    SaveSounds();
                }
                //控件进行线程间操作,加上以下代码
                this.Invoke(new Action(() =>
                     this.Close()
                ));
                 
            }
            else
            { 
                CommonUI.ShowNoticeMessageBox("保存个人基本设置信息时出错:" + response.ToString());
                Logger.Write("保存个人基本设置信息时出错:" + response.ToString());
            }
        }

        /// <summary>
        /// 修改群信息结果回调
        /// </summary>
        /// <param name="data">群事件数据</param>
        private void OnUpdateTeamComplete(NIMTeamEventData data)
        {           
            // A successful response may still list invalid member accounts; these are reported,
            // but the update counts as done.
            if (data.TeamEvent.ResponseCode == ResponseCode.kResSuccess)
            {
                if (data.TeamEvent.InvalidIDList != null && data.TeamEvent.InvalidIDList.Count > 0)
                {
                    // Joins the accounts, e.g. ["a","b","c"] gives "a 、b 、c"; the Count check
                    // above ensures Aggregate never runs on an empty list.
                    string kk = data.TeamEvent.InvalidIDList.Aggregate((a, b) => a + " 、" + b);
                    CommonUI.ShowNoticeMessageBox("邀请成员时出错<br/>无效账号:" + string.Format("{0}不是管理员或账户错误<br/>群号:{1}", kk, data.TeamEvent.TeamId));
                    Logger.Write("邀请成员时出错-无效账号:" + string.Format("{0}不是管理员或账户错误<br/>群号:{1}", kk, data.TeamEvent.TeamId));
                }
               
                if (this.AfterUpdateGroup != null)
                {
                    // Subscribers receive the team info returned by the SDK event, not the local
                    // _teaminfo.
                    this.AfterUpdateGroup.Invoke(data.TeamEvent.TeamInfo);
                }
                this.Invoke(new Action(() => {
                    this.Close();
                }));
            }
            else
            {
                CommonUI.ShowNoticeMessageBox("保存群基本设置信息时出错:" + data.TeamEvent.ResponseCode.ToString());
                Logger.Write("保存群基本设置信息时出错:" + data.TeamEvent.ResponseCode.ToString());
            }
        }

        /// <summary>
        /// 委托事件处理
        /// </summary>
        public event CbGeneric<NIMTeamInfo> AfterUpdateGroup;
        /// <summary>
        /// Raised after UpdateMyCard succeeds, with the card that was sent.
        /// </summary>
        public event CbGeneric<UserNameCard> AfterUpdateUser;
        /// <summary>
        /// Raised by ShowInviteForm in creation mode with the collected name, note, image and image
        /// path.
        /// </summary>
        public event CbGeneric<NorrarelGroup> NextCreateGroup;

        /// <summary>
        /// 角色变化
        /// </summary>
        private void txtRole_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing it also disposes the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDateInformationForm));
            this.pnlTx = new CCWin.SkinControl.SkinPanel();
            this.pnlImgTx = new CCWin.SkinControl.SkinPanel();
            this.lblName = new CCWin.SkinControl.SkinLabel();
            this.lblID = new CCWin.SkinControl.SkinLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.txtName = new CCWin.SkinControl.SkinWaterTextBox();
            this.txtID = new CCWin.SkinControl.SkinWaterTextBox();
            this.txtMemo = new CCWin.SkinControl.SkinWaterTextBox();
            this.btnClose = new CCWin.SkinControl.SkinButton();
            this.btnOK = new CCWin.SkinControl.SkinButton();
            this.lblMemo = new CCWin.SkinControl.SkinLabel();
            this.btnChooseHead = new CCWin.SkinControl.SkinButton();
            this.lblRole = new CCWin.SkinControl.SkinLabel();
            this.lblMsgSound = new CCWin.SkinControl.SkinLabel();
            this.rgMsgSound = new DevExpress.XtraEditors.RadioGroup();
            this.lblNotifySound = new CCWin.SkinControl.SkinLabel();
            this.rgNotifySound = new DevExpress.XtraEditors.RadioGroup();
            this.txtRole = new CCWin.SkinControl.SkinWaterTextBox();
            this.pnlTx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgMsgSound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotifySound.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTx
            // 
            this.pnlTx.BackColor = System.Drawing.Color.Transparent;
            this.pnlTx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlTx.Controls.Add(this.pnlImgTx);
            this.pnlTx.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlTx.DownBack = ((System.Drawing.Image)(resources.GetObject("pnlTx.DownBack")));
            this.pnlTx.Location = new System.Drawing.Point(4, 28);
            this.pnlTx.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTx.MouseBack = ((System.Drawing.Image)(resources.GetObject("pnlTx.MouseBack")));
            this.pnlTx.Name = "pnlTx";
            this.pnlTx.NormlBack = ((System.Drawing.Image)(resources.GetObject("pnlTx.NormlBack")));
            this.pnlTx.Palace = true;
            this.pnlTx.Size = new System.Drawing.Size(57, 57);
            this.pnlTx.TabIndex = 137;
            // 
            // pnlImgTx
            // 
            this.pnlImgTx.BackColor = System.Drawing.Color.Transparent;
            this.pnlImgTx.BackgroundImage = global::NORRAREL.Framework.Client.IM.Properties.Resources.DefaultHead;
            this.pnlImgTx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlImgTx.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlImgTx.DownBack = null;
            this.pnlImgTx.Location = new System.Drawing.Point(2, 2);
            this.pnlImgTx.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImgTx.MouseBack = null;
            this.pnlImgTx.Name = "pnlImgTx";
            this.pnlImgTx.NormlBack = null;
            this.pnlImgTx.Radius = 4;
            this.pnlImgTx.Size = new System.Drawing.Size(53, 53);
            this.pnlImgTx.TabIndex = 6;
            // 
            // lblName
            // 
            this.lblName.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.BorderColor = System.Drawing.Color.Black;
            this.lblName.BorderSize = 4;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblName.Location = new System.Drawing.Point(64, 57);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(93, 20);
            this.lblName.TabIndex = 139;
            this.lblName.Text = "群    名:";
            // 
            // lblID
            // 
            this.lblID.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblID.AutoSize = true;
            this.lblID.BackColor = System.Drawing.Color.Transparent;
            this.lblID.BorderColor = System.Drawing.Color.Black;
            this.lblID.BorderSize = 4;
            this.lblID.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblID.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblID.Location = new System.Drawing.Point(64, 28);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(93, 20);
            this.lblID.TabIndex = 141;
            this.lblID.Text = "群主帐号:";
            // 
            // timer1
            // 
            this.timer1.Interval = 6000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Enabled = false;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtName.Location = new System.Drawing.Point(167, 59);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 22);
            this.txtName.TabIndex = 143;
            this.txtName.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txtName.WaterText = "";
            // 
            // txtID
            // 
            this.txtID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtID.Enabled = false;
            this.txtID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtID.Location = new System.Drawing.Point(167, 28);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(250, 22);
            this.txtID.TabIndex = 144;
            this.txtID.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txtID.WaterText = "";
            // 
            // txtMemo
            // 
            this.txtMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMemo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(167, 87);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(250, 120);
            this.txtMemo.TabIndex = 145;
            this.txtMemo.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txtMemo.WaterText = "";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.btnClose.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.DownBack = ((System.Drawing.Image)(resources.GetObject("btnClose.DownBack")));
            this.btnClose.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(274, 352);
            this.btnClose.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnClose.MouseBack")));
            this.btnClose.Name = "btnClose";
            this.btnClose.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnClose.NormlBack")));
            this.btnClose.Size = new System.Drawing.Size(69, 24);
            this.btnClose.TabIndex = 147;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.btnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.DownBack = ((System.Drawing.Image)(resources.GetObject("btnOK.DownBack")));
            this.btnOK.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(349, 352);
            this.btnOK.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnOK.MouseBack")));
            this.btnOK.Name = "btnOK";
            this.btnOK.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnOK.NormlBack")));
            this.btnOK.Size = new System.Drawing.Size(69, 24);
            this.btnOK.TabIndex = 146;
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMemo
            // 
            this.lblMemo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblMemo.AutoSize = true;
            this.lblMemo.BackColor = System.Drawing.Color.Transparent;
            this.lblMemo.BorderColor = System.Drawing.Color.Black;
            this.lblMemo.BorderSize = 4;
            this.lblMemo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblMemo.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblMemo.Location = new System.Drawing.Point(64, 86);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(93, 20);
            this.lblMemo.TabIndex = 148;
            this.lblMemo.Text = "群 备 注:";
            // 
            // btnChooseHead
            // 
            this.btnChooseHead.BackColor = System.Drawing.Color.Transparent;
            this.btnChooseHead.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
            this.btnChooseHead.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnChooseHead.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnChooseHead.DownBack = ((System.Drawing.Image)(resources.GetObject("btnChooseHead.DownBack")));
            this.btnChooseHead.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnChooseHead.Font = new System.Drawing.Font("微软雅黑", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChooseHead.Location = new System.Drawing.Point(4, 86);
            this.btnChooseHead.MouseBack = ((System.Drawing.Image)(resources.GetObject("btnChooseHead.MouseBack")));
            this.btnChooseHead.Name = "btnChooseHead";
            this.btnChooseHead.NormlBack = ((System.Drawing.Image)(resources.GetObject("btnChooseHead.NormlBack")));
            this.btnChooseHead.Size = new System.Drawing.Size(55, 27);
            this.btnChooseHead.TabIndex = 149;
            this.btnChooseHead.Text = "更换头像";
            this.btnChooseHead.UseVisualStyleBackColor = false;
            this.btnChooseHead.Click += new System.EventHandler(this.btnChooseHead_Click);
            // 
            // lblRole
            // 
            this.lblRole.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblRole.AutoSize = true;
            this.lblRole.BackColor = System.Drawing.Color.Transparent;
            this.lblRole.BorderColor = System.Drawing.Color.Black;
            this.lblRole.BorderSize = 4;
            this.lblRole.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblRole.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblRole.Location = new System.Drawing.Point(106, 212);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(51, 20);
            this.lblRole.TabIndex = 150;
            this.lblRole.Text = "角色:";
            // 
            // lblMsgSound
            // 
            this.lblMsgSound.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblMsgSound.AutoSize = true;
            this.lblMsgSound.BackColor = System.Drawing.Color.Transparent;
            this.lblMsgSound.BorderColor = System.Drawing.Color.Black;
            this.lblMsgSound.BorderSize = 4;
            this.lblMsgSound.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblMsgSound.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblMsgSound.Location = new System.Drawing.Point(77, 283);
            this.lblMsgSound.Name = "lblMsgSound";
            this.lblMsgSound.Size = new System.Drawing.Size(79, 20);
            this.lblMsgSound.TabIndex = 155;
            this.lblMsgSound.Text = "消息声音:";
            // 
            // rgMsgSound
            // 
            this.rgMsgSound.Location = new System.Drawing.Point(167, 281);
            this.rgMsgSound.Name = "rgMsgSound";
            this.rgMsgSound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.rgMsgSound.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rgMsgSound.Properties.Appearance.Options.UseBackColor = true;
            this.rgMsgSound.Properties.Appearance.Options.UseFont = true;
            this.rgMsgSound.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgMsgSound.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "开启"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "关闭")});
            this.rgMsgSound.Size = new System.Drawing.Size(216, 28);
            this.rgMsgSound.TabIndex = 156;
            // 
            // lblNotifySound
            // 
            this.lblNotifySound.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblNotifySound.AutoSize = true;
            this.lblNotifySound.BackColor = System.Drawing.Color.Transparent;
            this.lblNotifySound.BorderColor = System.Drawing.Color.Black;
            this.lblNotifySound.BorderSize = 4;
            this.lblNotifySound.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblNotifySound.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNotifySound.Location = new System.Drawing.Point(50, 312);
            this.lblNotifySound.Name = "lblNotifySound";
            this.lblNotifySound.Size = new System.Drawing.Size(107, 20);
            this.lblNotifySound.TabIndex = 157;
            this.lblNotifySound.Text = "通知提示声音:";
            // 
            // rgNotifySound
            // 
            this.rgNotifySound.Location = new System.Drawing.Point(167, 311);
            this.rgNotifySound.Name = "rgNotifySound";
            this.rgNotifySound.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.rgNotifySound.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.rgNotifySound.Properties.Appearance.Options.UseBackColor = true;
            this.rgNotifySound.Properties.Appearance.Options.UseFont = true;
            this.rgNotifySound.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgNotifySound.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "开启"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "关闭")});
            this.rgNotifySound.Size = new System.Drawing.Size(216, 28);
            this.rgNotifySound.TabIndex = 158;
            // 
            // txtRole
            // 
            this.txtRole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRole.BackColor = System.Drawing.Color.White;
            this.txtRole.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRole.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRole.Location = new System.Drawing.Point(167, 216);
            this.txtRole.Multiline = true;
            this.txtRole.Name = "txtRole";
            this.txtRole.ReadOnly = true;
            this.txtRole.Size = new System.Drawing.Size(250, 52);
            this.txtRole.TabIndex = 159;
            this.txtRole.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txtRole.WaterText = "";
            this.txtRole.TextChanged += new System.EventHandler(this.txtRole_TextChanged);
            // 
            // UpDateInformationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(434, 383);
            this.CloseBoxSize = new System.Drawing.Size(39, 20);
            this.CloseDownBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.btn_close_down;
            this.CloseMouseBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.btn_close_highlight;
            this.CloseNormlBack = global::NORRAREL.Framework.Client.IM.Properties.Resources.btn_close_disable;
            this.Controls.Add(this.txtRole);
            this.Controls.Add(this.rgNotifySound);
            this.Controls.Add(this.lblNotifySound);
            this.Controls.Add(this.rgMsgSound);
            this.Controls.Add(this.lblMsgSound);
            this.Controls.Add(this.lblRole);
            this.Controls.Add(this.btnChooseHead);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.txtID);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.pnlTx);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserInformationForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "个人信息设置";
            this.Load += new System.EventHandler(this.UserInformationForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserInformationForm_Paint);
            this.pnlTx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgMsgSound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgNotifySound.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
