/*
 * Handles pipe-separated values identifying a waybill, problem piece or scan, and turns them into
 * service requests for images, problem-piece phone numbers, route exceptions, GPS positions and
 * sign-off images. Phone numbers come back from the service and are drawn into a noisy JPEG
 * returned as Base64, not as text. Image lists are shown in a FrmIssueImage window that is closed
 * and replaced on each call. Route exceptions and GPS data are fetched from the AdminService
 * address through EncryptHttpHelper and returned as HTML or JSON text. Sign-off image queries need
 * a JWT check token held on the main form; it is obtained through a QR dialog, and cleared and
 * fetched again when the service rejects it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using C5.CRM.Client.Service;
using C5.CRM.Service.Contract;
using C5.CRM.Service.Contract.Model;
using C5.Mdm.Client.Service;
using C5.Mdm.Service.Contract;
using NORRAREL.Framework.Client.DataAccess;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using Newtonsoft.Json;
using NORRAREL.SecurityCenter.Core;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 运单号相关业务
    /// </summary>
    public partial class WaybillNoBiz
    {
        /// <summary>
        /// 点击问题件手机号，打开拨打号码页面之前的缓存
        /// </summary>
        /// <param name="mobile">选择的手机号</param>
        /// <returns></returns>
        public  string GetIssueDealTel(string mobile,out string CopyMobileId) {
            // Null or empty input returns null, while a lookup that yields no numbers returns an
            // empty string and leaves CopyMobileId empty.
            CopyMobileId = "";
            if (!string.IsNullOrEmpty(mobile))
            {
                string mobileTel = "";
                // Fields are read as id, phone, waybill number in that order; input with fewer
                // than three parts throws IndexOutOfRangeException to the caller.
                string[] reMark = mobile.Split('|');
                string id = reMark[0];
                string waybillNo = reMark[2];
                string sMobile = reMark[1];
                IssueMobileInfo issueMobileInfo = new IssueMobileInfo();

                IssueExpressInfo info = new IssueExpressInfo();
                info.WaybillNo = waybillNo;
                info.ID = id;
                info.MobileList = new List<string>() { sMobile };
                if (info.MobileList.Count > 0)
                {
                    // The service returns the numbers to show; blank entries are skipped and the
                    // rest are joined with a trailing '|', e.g. A and B give "A|B|".
                    issueMobileInfo = IssueExepressClientHelper.GetAddProblemBatchTel(info);
                    if (issueMobileInfo != null && issueMobileInfo.MobileList != null && issueMobileInfo.MobileList.Count > 0)
                    {
                        foreach (string repelMobileId in issueMobileInfo.MobileList)
                        {
                            if (!string.IsNullOrWhiteSpace(repelMobileId))
                            {
                                mobileTel = mobileTel  + repelMobileId+ "|";
                            }
                        }
                    }
                }
                string valiId = "";
                if (!string.IsNullOrEmpty(mobileTel)) {
                    // CopyMobileId is taken from the response only when at least one number came
                    // back; the numbers themselves reach the caller only as the Base64 image.
                    CopyMobileId = issueMobileInfo.CopyMobileId;

                    //产生验证码图片
                    valiId = CreateValidateGraphic(mobileTel);
                }
                return valiId;
            }else
                return null;
        }

        /// <summary>
        /// 展示问题件图片
        /// </summary>
        /// <param name="id"> 值为编号|运单号|处理记录ID，或 图片ID|运单号</param>
        /// <param name="JgWaybillAllInfos">报表数据</param>
        /// <param name="showImageForm">展示图片窗口</param>
        public void ShowImageForm(string id, Dictionary<string, JgWaybillAllInfo> JgWaybillAllInfos, FrmIssueImage showImageForm)
        {
            try
            {
                #region 获取synchronization返回的图片集合
                // Each stored picture path below is appended to this SynchronizationService
                // address to form the URL handed to the image window.
                string imageServerUrl = ServiceConfigs.GetServiceElement("SynchronizationService").ServiceAddress;

                // Any window passed in is closed first. The new window is assigned to the
                // parameter only, so the caller's own variable keeps the old reference.
                if (showImageForm != null)
                {
                    if (!showImageForm.IsDisposed)
                    {
                        showImageForm.Close();
                    }
                }
                if (!string.IsNullOrEmpty(id))
                {
                    #region 判断图片是否是多个
                    if (JgWaybillAllInfos != null && JgWaybillAllInfos.Count > 0)
                    {
                        string[] reMark = id.Split('|');
                        // Three or more parts are read as picture id, waybillNo and deal-record
                        // id, with the pictures taken from a handling record; exactly two are read
                        // as imageId and waybillNo, with the pictures taken from the issue's media
                        // list.
                        if (reMark.Count() > 2)
                        {
                            string ids = reMark[0];
                            string waybillNo = reMark[1];
                            string infoId = reMark[2];
                            // The dictionary indexer throws KeyNotFoundException for an unknown
                            // waybill; the outer catch logs it and no window opens.
                            JgWaybillAllInfo info = JgWaybillAllInfos[waybillNo];

                            if (info != null && info.ExpIssueInfos != null)
                            {
                                List<string> reMarks = new List<string>();
                                var infos = info.ExpIssueInfos;
                                foreach (var item in infos)
                                {
                                    var ss = item.DealList;
                                    if (ss != null && ss.Count > 0)
                                    {
                                        // Issues are scanned in order, and the first one holding a
                                        // deal record whose ID equals the third part supplies its
                                        // DealPictureList, which must be non-null; the break stops
                                        // the scan there.
                                        List<WaybillIssueDeal> ls = ss.Where(p => p.ID == infoId).ToList();
                                        if (ls != null && ls.Count > 0)
                                        {
                                            foreach (var repelItem in ls[0].DealPictureList)
                                            {
                                                reMarks.Add(imageServerUrl + repelItem);
                                            }
                                            break;
                                        }
                                    }
                                }
                                // A window opens only when at least one URL was collected.
                                if (reMarks.Count > 0) { 
                           
                                 showImageForm = new FrmIssueImage(reMarks);
                                 showImageForm.Show();
                                }
                            }
                        }
                        else if (reMark.Count() > 1)
                        {
                            string imageId = reMark[0];
                            string waybillNo = reMark[1];
                            JgWaybillAllInfo info = JgWaybillAllInfos[waybillNo];

                            if (info != null && info.ExpIssueInfos != null)
                            {
                                var infos = info.ExpIssueInfos;
                                // Only the first issue whose ID equals the first part is used, and
                                // each ContentAddress in its MediaList becomes a URL.
                                List<JgExpIssueInfo> issueInfos = infos.Where(p => p.ID == imageId).ToList(); 
                                List<string> reMarks = new List<string>();
                                if (issueInfos != null && issueInfos.Count > 0)
                                {
                                    var ss = issueInfos[0].MediaList;
                                    if (ss != null && ss.Count > 0)
                                    {
                                        foreach (var item in ss) 
                                        {
                                            reMarks.Add(imageServerUrl + item.ContentAddress);
                                        }
                                    }
                                }
                                if (reMarks.Count > 0)
                                {
                                    showImageForm = new FrmIssueImage(reMarks);
                                    showImageForm.Show();
                                }
                            }
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (Exception os) {
                // Any failure, including a missing waybill key, is logged with its message only
                // and leaves no window open.
                Logger.Write("WaybillNoBiz_GetExceptInfo" + os.Message);
            }
        }

        #region 调用http接口查询运单追踪快照
        /// <summary>
        /// 调用http接口查询运单追踪快照
        /// </summary>
        /// <param name="waybillNo">操作码|运单号|站点名称</param>
        /// <param name="showImageForm">图片显示窗口</param>
        /// <param name="owerForm">所属父窗口</param>
        public void ShowExpressImage(string waybillNo, ref FrmIssueImage showImageForm, System.Windows.Forms.Form owerForm)
        {
            try
            {
                if (!string.IsNullOrEmpty(waybillNo))
                {
                    // Input is read as opCode, waybillNo and station name. Fewer than three parts
                    // return quietly, and the parts go to GetExpressImage in waybill, station, op
                    // code order.
                    string[] reMark = waybillNo.Split('|');
                    if (reMark.Length < 3)
                    {
                        return;
                    }
                    // The previous window is closed only after the input has passed the part
                    // check; ref lets the caller keep the new window so the next call can close
                    // it.
                    if (showImageForm != null)
                    {
                        if (!showImageForm.IsDisposed)
                        {
                            showImageForm.Close();
                        }
                    }
                    //打开快照
                    ExpressImageResponse response = GetExpressImage(reMark[1], reMark[2], reMark[0]);
                    if (response != null && response.message != null && response.message.Count > 0)
                    {
                        List<string> images = new List<string>();
                        foreach (var item in response.message)
                        {
                            // Empty image addresses are skipped; if none remain, no window opens
                            // and no notice is shown.
                            if (!string.IsNullOrEmpty(item.imgAddress))
                            {
                                images.Add(item.imgAddress);
                            }
                        }
                        if (images.Count > 0)
                        {

                            showImageForm = new FrmIssueImage(images);
                            showImageForm.Text = "轨迹快照图片展示";
                            showImageForm.BringToFront();
                            showImageForm.Show();
                        }
                    }
                    else
                    {
                        // The notice appears when the lookup returned null or an empty message
                        // list, which covers every failure GetExpressImage logged.
                        NORRAREL.Framework.Client.CoreManager.CommonUI.ShowAlertSurcess(owerForm, "运单暂无轨迹快照图片");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from closing, querying or opening the window go to
                // CommonUI.HandleUIException instead of propagating.
                NORRAREL.Framework.Client.CoreManager.CommonUI.HandleUIException(ex);
            }
        }

        /// <summary>
        /// 查询运单追踪快照集合
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <param name="stationCode">站点名称</param>
        /// <param name="opCode">操作码</param>
        /// <returns></returns>
        public ExpressImageResponse GetExpressImage(string waybillNo, string stationCode, string opCode)
        {
            try
            {
                // The request is serialized with Newtonsoft.Json and sent through
                // HttpHelper.OpenRequest to this fixed address, with source as an empty string.
                string url = "http://waybill-image.example/app/im/v1.0.0/sm/waybillImageQuery";
                ExpressImageRequest request = new ExpressImageRequest();
                request.expressNumber = waybillNo;
                request.netWorkName = stationCode;
                request.opcode = opCode;
                request.source = "";
                string query = JsonConvert.SerializeObject(request);
                string res = HttpHelper.OpenRequest(url, query);
                ExpressImageResponse post = JsonConvert.DeserializeObject<ExpressImageResponse>(res);
                // Only a response with at least one message item is returned. An empty list gives
                // null, and a failed call, a parse error or a null message list are logged and
                // also give null.
                if (post != null && post.message.Count > 0)
                {
                    return post;
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write(ex);
            }
            return null;
        }
        #endregion

     

        /// <summary>
        /// 创建验证码图片
        /// </summary>
        /// <param name="validateCode"> 验证码 </param>
        /// <returns>Base64编码</returns>
        public string CreateValidateGraphic(string validateCode)
        {
            float size = 1.5f; //控件的图片宽度放大 1.5倍
            // The width follows the byte count of the text in the system default encoding: 10 per
            // character plus 10 per extra byte, i.e. 10 × bytes. E.g. "123|456|" is 8 single-byte
            // characters, giving 80, so the bitmap is 120 × 52 pixels after the 1.5 scale.
            byte[] bbyte = System.Text.Encoding.Default.GetBytes(validateCode);
            //按字节数计算文字宽度
            double size1 = 10 * (bbyte.Length - validateCode.Length) + validateCode.Length * 10;
            //控件的image图片的宽度
            Bitmap image = new Bitmap((int)(Math.Ceiling(size1) * size), (int)(35 * size));
            // g and image are disposed in finally, after the JPEG bytes have already been copied
            // into the Base64 string.
            Graphics g = Graphics.FromImage(image);
            try
            {
                //生成随机生成器  
                Random random = new Random();
                //清空图片背景色  
                g.Clear(Color.White);

                //画图片的噪音线  
                for (int i = 0; i < 25; i++)
                {
                    // Twenty-five random silver lines are drawn before the text, so they sit under
                    // it; the hundred noise pixels further down are set after it and sit on top.
                    int x = random.Next(image.Width);
                    int x2 = random.Next(image.Width);
                    int y = random.Next(image.Height);
                    int y2 = random.Next(image.Height);
                    using (Pen linePen = new Pen(Color.Silver)) g.DrawLine(linePen, x, y, x2, y2);
                }
                //将验证码字符串写到图片上
                string fontStyle = "微软簌黑";
                // The text is drawn at 13 points from (3, 2), with a blue-to-dark-red gradient
                // brush spanning the whole image.
                Font font = new System.Drawing.Font(fontStyle, 13, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | FontStyle.Bold);
                System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height),
                 Color.Blue, Color.DarkRed, 1.2f, true);
                g.DrawString(validateCode, font, brush, 3, 2);
                font.Dispose();
                brush.Dispose();

                //添加随机噪音背景  
                for (int i = 0; i < 100; i++)
                {
                    int x = random.Next(image.Width);
                    int y = random.Next(image.Height);
                    // Each noise pixel takes a random color built from the ARGB value of
                    // random.Next(), written straight to the bitmap rather than through g.
                    image.SetPixel(x, y, Color.FromArgb(random.Next()));
                }
                //画图片的边框  
                using (Pen borderPen = new Pen(Color.Silver)) g.DrawRectangle(borderPen, 0, 0, image.Width - 1, image.Height - 1);
                //把内存里的图片转为Base64编码  
                MemoryStream ms = new MemoryStream();
                // The image is saved as JPEG into memory and returned as Base64, so callers
                // receive image data, not the text itself.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                string base64string = Convert.ToBase64String(ms.ToArray()); ;
                return base64string;
            }
            finally
            {
                g.Dispose();
                image.Dispose();
            }
        }

        /// <summary>     
        /// 将Bitmap 转为base64String 字符串       
        /// </summary>     
        public  string ImgToBase64String(Bitmap bmp)
        {
            try
            {

                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // The stream is rewound because Save leaves its position at the end; the PNG bytes
                // are then read back in one call. Any failure is logged and returns null.
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                return null;
            }
        }

        #region 方法2（调用）
        /// <summary>
        /// Wraps NewGetExceptInfo and turns any exception into null, so callers get HTML text or
        /// null.
        /// </summary>
        public string GetExceptInfo(string Info)
        {
            try
            {
                return NewGetExceptInfo(Info);
            }
            catch (Exception ex1)
            {
                return null;
            }
        }
        #endregion

        #region 方法3（调用运单轨迹查询路由接口）
        private string NewGetExceptInfo(string Info)
        {
            try
            {
                // The single waybill is sent twice, as the waybillNums text and as a one-element
                // waybillNos array.
                string[] waybillNos = { Info };
                HttpWayBillInfoReqs req = new HttpWayBillInfoReqs();
                req.waybillNums = Info;
                req.waybillNos = waybillNos;
                // The route query goes to the AdminService address plus a fixed path through
                // EncryptHttpHelper.
                string ServiceUrl = ServiceConfigs.GetServiceElement("AdminService").ServiceAddress;
                String p_url = ServiceUrl + "/app/im/sm/queryWaybillRoute";
                BodyResponse<HttpWayBillInfoResp> resp3 = EncryptHttpHelper.OpenHttpRequest<HttpWayBillInfoResp, HttpWayBillInfoReqs>(p_url, req);
                // A null response returns null silently; a non-OK status shows the server message
                // in a notice and then returns null.
                if (resp3 == null || (resp3 != null && resp3.status != BaseConstants.HTTP_STATUS_OK))
                {
                    if (resp3 != null) CommonUI.ShowNoticeMessageBox(resp3.message);
                    return null;
                }
                if (resp3.status == BaseConstants.HTTP_STATUS_OK && resp3.Data != null)
                {
                    // Only the first error-track entry is rendered, and only when it has at least
                    // one detail row; otherwise null is returned, and a null list ends in the
                    // catch.
                    if (resp3.Data.trackErrorInfoList.Count > 0)
                    {
                        HttpWayBillInfo reMark = resp3.Data.trackErrorInfoList[0];
                        if (reMark != null)
                        {
                            if (reMark.trackErrorDtos.Count > 0)
                            {
                                return GetExceptInfo(reMark);
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex1)
            {
                Logger.Write(ex1);
                return null;
            }
        }
        /// <summary>
        /// 拼接异常轨迹信息
        /// </summary>
        /// <param name="info">查询对象</param>
        /// <returns></returns>
        private string GetExceptInfo(HttpWayBillInfo info)
        {
            try
            {
                // opOrgNames remembers which org names already got an image link, so each named
                // org gets one link, on its first row.
                List<string> opOrgNames = new List<string>();
                string newLink = "<br />";
                StringBuilder returnRemarkInfo = new StringBuilder();//最终查询到返回客户端解析的结果
                int itemIndex = -1;
                int rowIndex = 0;
                foreach (HttpWayBillInnerInfo item in info.trackErrorDtos)
                {
                    itemIndex = itemIndex + 1;
                    // Rows alternate by rowIndex parity: row 0 opens in black, row 1 in grey, row
                    // 2 in black again.
                    if (rowIndex % 2 == 0)
                    {
                        returnRemarkInfo.Append("<font color='#000000'>" + "");
                    }
                    else
                    {
                        returnRemarkInfo.Append("<font color='#666666'>" + "");
                    }
                    returnRemarkInfo.Append("时间：" + item.opTime + newLink);
                    returnRemarkInfo.Append("网点代码：" + item.opOrgCode + "  网点名称：" + item.opOrgName + "<font>");
                    if (!string.IsNullOrEmpty(item.opOrgName))
                    {
                        if (!opOrgNames.Contains(item.opOrgName))
                        {
                            opOrgNames.Add(item.opOrgName);
                            // The href packs the literal 图片, the waybill number, the org code and
                            // ShowIMBiz.FullPath("快件图片") into one '|'-separated value rather than
                            // a web address.
                            returnRemarkInfo.Append("<a href='图片|" + item.waybillNo + "|" + item.opOrgCode + "|" + ShowIMBiz.FullPath("快件图片") + "'>查看快件量方图片</a>" + newLink);
                        }
                    }
                    else
                    {
                        // Rows with no org name get only a line break where the link would go.
                        returnRemarkInfo.Append(newLink);
                    }
                    returnRemarkInfo.Append("<font color='#000000'>" + "操作员：" + item.opName + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "上一分拣中心：" + item.previousOrgName + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "下一分拣中心：" + item.nextOrgName + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "运单编号：" + item.waybillNo + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "扫描员名称：" + item.empName + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "扫描类型：" + item.ioType + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "错误操作描述：" + item.errorOpDesc + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "其他消息：" + item.otherMsg + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "封签号：" + item.containerNo + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "上传时间：" + item.uploadTime + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "录入方式：" + item.effectiveTypeName + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "频次：" + item.frequencyNo + newLink);
                    returnRemarkInfo.Append("<font color='#000000'>" + "重量：" + item.weight + newLink);
                    // Each row ends with a horizontal rule.
                    returnRemarkInfo.Append("</font><hr/>");

                    rowIndex = rowIndex + 1;
                }
                return returnRemarkInfo.ToString();
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                return null;
            }
        }
        #endregion
        #region 获取GPS信息
        /// <summary>
        /// 获取GPS信息
        /// </summary>
        /// <param name="Info">运单号|封签号</param>
        /// <returns></returns>
        public string GetGPSInfo(string Info)
        {
            try
            {
                // Info must be waybillNo|containerNo; a missing second part throws, and the catch
                // returns null.
                string p_wayBillNo = Info.Split('|')[0].ToString();
                string p_containerNo = Info.Split('|')[1].ToString();
                HttpGpsInfoReqs req = new HttpGpsInfoReqs();
                req.waybillNo = p_wayBillNo;
                req.containerNo = p_containerNo;
                string ServiceUrl = ServiceConfigs.GetServiceElement("AdminService").ServiceAddress;
                string p_url = ServiceUrl + "/app/im/sm/queryGpsLatest";
                BodyResponse<HttpGpsInfoResp> resp = EncryptHttpHelper.OpenHttpRequest<HttpGpsInfoResp, HttpGpsInfoReqs>(p_url, req);
                // A null response returns null; a non-OK status shows the server message before
                // returning null.
                if (resp == null || (resp != null && resp.status != BaseConstants.HTTP_STATUS_OK))
                {
                    if (resp != null) CommonUI.ShowNoticeMessageBox(resp.message);
                    return null;
                }
                if (resp.status == BaseConstants.HTTP_STATUS_OK)
                {
                    // A null data field yields a placeholder with gpsTime 无 and a no-GPS address,
                    // so callers still receive JSON.
                    if (resp.Data.data == null)
                    {
                        HttpGpscoordInfo results = new HttpGpscoordInfo();
                        results.gpsTime = "无";
                        results.address = "暂无此运单转运邮包的GPS信息";
                        return DataConvert.TypeToJson(results);
                    }
                    else
                    {
                        HttpGpscoordInfo gpscoordInfo = DataConvert.JsonToType<HttpGpscoordInfo>(resp.Data.data);
                        // gpsTime arrives as a timestamp string; ShaHelper converts it, and it is
                        // rewritten as yyyy-MM-dd  HH:mm:ss with two spaces before the hour.
                        gpscoordInfo.gpsTime = ShaHelper.ConvertTimeStampToDateTime(gpscoordInfo.gpsTime).ToString(string.Format("yyyy-MM-dd  HH:mm:ss"));
                        return DataConvert.TypeToJson(gpscoordInfo);
                    }

                }
                return null;
            }
            catch (Exception ex1)
            {
                return null;
            }
        }
        #endregion
        #region 签收影像查询
        public string GetReceiveInfo(string Info)
        {
            try
            {
                //获取图片
                string jwtToken = "";
                // When the QR secret form is missing or lacks either token, a new FrmQRSecret is
                // stored on the main form and shown modally, and its check token is used only if
                // the dialog returns Cancel.
                if (FrmMainParent.GetFormQRSecret == null || string.IsNullOrEmpty(FrmMainParent.GetFormQRSecret.JwtToken) || string.IsNullOrEmpty(FrmMainParent.GetFormQRSecret.JwtCheckToken))
                {
                    FrmQRSecret OpenFrmSecret = new FrmQRSecret();
                    FrmMainParent.GetFormQRSecret = OpenFrmSecret;
                    var Flog = OpenFrmSecret.ShowDialog();
                    if (Flog == System.Windows.Forms.DialogResult.Cancel)
                    {
                        jwtToken = FrmMainParent.GetFormQRSecret.JwtCheckToken;
                    }
                }
                else
                {
                    jwtToken = FrmMainParent.GetFormQRSecret.JwtCheckToken;
                }
                // Without a token the result is an empty string, distinct from the null returned
                // on errors and relogin.
                if (string.IsNullOrEmpty(jwtToken))
                {
                    return "";
                }
                // The URL is the ZLServiceAddress plus a path read from Settings; the token
                // travels as synchronizedkey in the extra dictionary given to EncryptHttpHelper.
                string p_url = ServiceConfigs.GetServiceElement("ZLServiceAddress").ServiceAddress + ((Settings)Settings.Instance()).GetString("URL_HttpQuery_wayBillInImaqe");
                HttpReceiverQueryReqsInfo req = new HttpReceiverQueryReqsInfo();
                // Info is read as waybillNo, now-station id and delivery-station id; fewer parts
                // throw and end in the catch with null.
                req.WayBillNo = Info.Split('|')[0].ToString();
                req.NowStationId = Info.Split('|')[1].ToString();
                req.PJStationId = Info.Split('|')[2].ToString();
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("synchronizedkey", jwtToken);//验证服务的JWT验证码TOKEN
                var resp = EncryptHttpHelper.OpenHttpRequest<HttpReceiverQueryRespInfo, HttpReceiverQueryReqsInfo>(p_url, req, dic);
                // The status text is parsed as an integer, so "0" and also a null status take the
                // success path; non-numeric text throws into the catch.
                if (Convert.ToInt32(resp.status) == 0)
                {
                    return resp.Data.Image;
                }
                else if (resp.status == "2001" && resp.message == "token check invalid.")
                {
                    //Token无效，将上一个token状态清空，重新获取
                    FrmMainParent.GetFormQRSecret.JwtCheckToken = "";
                    return GetReceiveInfo(Info);
                }
                else if (resp.status == "2001" && resp.message == "relogin")
                {
                    //二维码图片过期了需要重新登录获取
                    if (!FrmQRReLogin.IsShowFrmReLogin)
                    {
                        // The relogin dialog is shown only if one is not already open; otherwise
                        // the existing one is brought forward. Null is returned either way.
                        FrmQRReLogin frmReLogin = new FrmQRReLogin();
                        frmReLogin.ShowDialog();
                    }
                    else
                    {
                        FrmMainParent.GetFormReLogin.BringToFront();
                    }
                    return null;
                }
                else
                {
                    // Any other status throws here, and the catch wraps it, logs it and returns
                    // null.
                    throw new Exception("查询签收影像图片异常：" + resp.message);
                }
            }
            catch (Exception ex)
            {
                Exception exs = new Exception("签收影像查询异常： ", ex);
                Logger.Write(exs);
                return null;
            }
        }
        #endregion


    }
}
