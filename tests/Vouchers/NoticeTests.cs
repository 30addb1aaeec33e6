/*
 * Opens FrmNoticeView inside VoucherClient's domain and drives it through OnNotify with a notice
 * id. The loaded NoticeDetailResp and the three download buttons are read by reflection through
 * Field, not from the rendered page. One test first appends a notice with four attachments to the
 * copied server data; another uses an id absent from the data and answers the two message boxes
 * that follow.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CRM.Client.NoticeSearch;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using Xunit;
using static C5Client.Tests.Vouchers.Screens;

namespace C5Client.Tests.Vouchers
{
    /// <summary>
    /// The notice viewer (019) against the stand-in CMS endpoint: notice 1001 of the server's data has two attachments.
    /// Mono's WebBrowser renders no page, so the body is checked in what the form holds, not on the screen.
    /// </summary>
    public class NoticeTests
    {
        [Fact]
        public void ANoticeOpenedByIdShowsItsTitleBodyAndAttachmentButtons()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    var form = Open<FrmNoticeView>();
                    // Ui waits until OnNotify returns, so the detail has been loaded when the
                    // reads below run.
                    Ui(() => form.OnNotify("1001"));

                    var notice = Field<NoticeDetailResp>(form, "DetailInfo");
                    Assert.Equal("关于调整抵用券发放规则的通知", notice.title);
                    Assert.Contains("最多发放<b>10</b>张", notice.content);
                    // Two attachments show the first two buttons and hide the third.
                    Assert.Equal(new[] { true, true, false }, Ui(() => new[]
                    {
                        Field<SimpleButton>(form, "btnDownLoad1").Visible, Field<SimpleButton>(form, "btnDownLoad2").Visible, Field<SimpleButton>(form, "btnDownLoad3").Visible
                    }));
                    // The second attachment's fileUrl is fetched from the server with UTF-8
                    // decoding and must give that file's text.
                    Assert.Equal("抵用券自发放之日起三个月内有效。", new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(notice.FileInf[1].fileUrl));
                });
        }

        [Fact]
        public void ANoticeWithMoreThanThreeAttachmentsShowsAllThreeAttachmentButtons()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    // Folder is this client's own copy of the data, so rewriting notices.json
                    // changes what the server gives for this test only.
                    string file = Path.Combine(Folder, "ServerData", "notices.json");
                    var notices = JArray.Parse(File.ReadAllText(file));
                    // The first notice is cloned and given id 1003 and four attachments, each with
                    // an id, a name and its content.
                    var notice = (JObject)notices[0].DeepClone();
                    notice["id"] = 1003;
                    notice["attachments"] = new JArray(new[] { 1, 2, 3, 4 }.Select(n => new JObject { ["id"] = "F1003-" + n, ["name"] = "附件" + n + ".txt", ["content"] = "附件" + n }));
                    notices.Add(notice);
                    File.WriteAllText(file, notices.ToString());

                    var form = Open<FrmNoticeView>();
                    Ui(() => form.OnNotify("1003"));

                    // All four attachments are held, but only three buttons exist, and all three
                    // are shown.
                    Assert.Equal(4, Field<NoticeDetailResp>(form, "DetailInfo").FileInf.Count);
                    Assert.Equal(new[] { true, true, true }, Ui(() => new[]
                    {
                        Field<SimpleButton>(form, "btnDownLoad1").Visible, Field<SimpleButton>(form, "btnDownLoad2").Visible, Field<SimpleButton>(form, "btnDownLoad3").Visible
                    }));
                });
        }

        [Fact]
        public void AnUnknownNoticeIsReportedAndTheFormStaysEmpty()
        {
            using (var client = new VoucherClient())
                client.Run(() =>
                {
                    var form = Open<FrmNoticeView>();
                    // Click rather than Ui, because the unknown id makes the form show modal
                    // boxes, and Ui would not return while one is open.
                    Click(() => form.OnNotify("999"));
                    // Two boxes follow one another; each Answer closes one and returns its text.
                    Assert.Equal("没有找到该通知", Answer());
                    Assert.Equal("系统查询为空，请核实操作是否正确", Answer());
                    // After both boxes, DetailInfo is still null.
                    Assert.Null(Field<NoticeDetailResp>(form, "DetailInfo"));
                });
        }
    }
}
