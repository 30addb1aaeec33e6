/*
 * Drives the problem-piece, waybill-detail, subscription and look-up jobs through a
 * ProblemPiecesClient, and each test opens its own client in a using block so it is disposed when
 * the test ends. Every job is called through client.Inside and returns strings or string arrays,
 * which the tests compare with expected values taken from the server's data for the waybill. The
 * detail-page test also reads the generated HTML and the script file it links. It then uses
 * reflection to check that each window.external call in that script matches a public method of
 * FrmWaybillBaseInfo by name and by argument count.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using NORRAREL.TORSADEX.Client.CommonBusiness;
using Xunit;

namespace C5Client.Tests.ProblemPieces
{
    /// <summary>The problem-piece and waybill-detail jobs (018, C5.CRM), run as the client runs them against the stand-in server.</summary>
    public class ProblemPiecesTests
    {
        /// <summary>
        /// The waybill that every test uses except the full-phone test, which uses its own. The
        /// expected station ST0001 and user 1001 come from the server's records for this number.
        /// </summary>
        private const string Waybill = "880000000001";

        [Fact]
        public void ReportingAProblemPiece_SavesItWithItsPicture_AndTheQueryListsIt()
        {
            using (var client = new ProblemPiecesClient())
            {
                // Passing client.ImageUrl as the picture is what makes the stored row's sixth
                // field 1. The accepting-station test passes null instead and gets 0 there.
                string[] result = client.Inside.ReportThroughForm(Waybill, "10106", "1010601", "收件人要求改址到解放路10号", "13900000009", client.ImageUrl);

                // An empty first element means the form raised no message, and the second element
                // is the save outcome as text. The refused-picture test shows the
                // message-and-"False" shape of this pair.
                Assert.Equal("", result[0]);
                Assert.Equal("True", result[1]);
                // the receiving station comes from the waybill (its destination), the status is the new piece's
                Assert.Equal(new[] { "收件人要求改址到解放路10号;10106;运单改址;1010601;13900000009;1;ST0001;PD10" }, result.Skip(2));
            }
        }

        [Fact]
        public void AStationChosenInTheAcceptingStationBox_IsTheStationThatTheReportIsStoredWith()
        {
            using (var client = new ProblemPiecesClient())
            {
                // Here no picture is passed but a station code is. The two elements after "True"
                // show the chosen station as the box renders it, and the stored row ends with
                // ST0003 instead of the waybill's own ST0001.
                string[] result = client.Inside.ReportThroughForm(Waybill, "10111", "1011101", "整件遗失", "13900000009", null, "ST0003");

                Assert.Equal(new[] { "", "True", "ST0003 滨江网点", "滨江网点 ST0003", "整件遗失;10111;运单遗失;1011101;13900000009;0;ST0003;PD10" }, result);
            }
        }

        [Fact]
        public void AReportWithoutWaybillNumberOrType_IsRefusedWithTheFormsMessage()
        {
            using (var client = new ProblemPiecesClient())
            {
                // The messages come back in the form's order of checks: the waybill number first,
                // then the problem type.
                string[] result = client.Inside.RefusedReports(Waybill);

                Assert.Equal(new[] { "请录入需要新增的问题件运单号！", "请选择问题类型！" }, result);
            }
        }

        [Fact]
        public void AReportOfATypeThatNeedsPictures_IsRefusedWithoutOne()
        {
            using (var client = new ProblemPiecesClient())
            {
                // Type 10120 demands a picture, so a null image gives the message and "False", and
                // no stored row follows them.
                string[] result = client.Inside.ReportThroughForm(Waybill, "10120", "1012001", "外包装破损", "13900000009", null);

                Assert.Equal(new[] { "该类型问题件需上传图片，请点击至少选择前5种图片中的一种！", "False" }, result);
            }
        }

        [Fact]
        public void TheNewReceiversBoxes_OfferTheDistrictsUnderTheChosenOne_AndAnalysisFillsTheirCodes()
        {
            using (var client = new ProblemPiecesClient())
            {
                string[] seen = client.Inside.NewReceiverBoxes(Waybill, "王小明 13912345678 江苏省南京市玄武区中山路18号");

                // typed, then chosen: the province by its code, the cities under it only, the counties under the city only
                Assert.Equal(new[] { "浙江省", "浙江省 330000", "", "杭州市", "杭州市 330100", "西湖区 杭州市|滨江区 杭州市", "西湖区 330106" }, seen.Take(7));
                // 解析: the names and their codes in the boxes' Tags; with the text box empty, nothing changes
                Assert.Equal(new[] { "王小明 13912345678 江苏省 320000 南京市 320100 玄武区 320102 中山路18号" }, seen.Skip(7).Distinct());
                // Pinning the length at 9 keeps the Distinct check above honest. There are seven
                // entries from typing and choosing and two analysis entries, so a missing or extra
                // analysis result fails here.
                Assert.Equal(9, seen.Length);
            }
        }

        [Fact]
        public void TheDetailPage_OpensAndIsBuiltFromTheWaybillsDigestTraceAndProblems()
        {
            using (var client = new ProblemPiecesClient())
            {
                // The result holds, in order, the open flag, the digest text, the trace text, the
                // problem text, a code, and the page HTML in page[5]. The problem text passed in
                // must reappear in page[3].
                string[] page = client.Inside.DetailPage(Waybill, "多次联系收件人未果");

                Assert.Equal("True", page[0]);
                Assert.Contains("张先生", page[1]);
                Assert.Contains("网点操作员", page[1]);
                Assert.Contains("城东集散中心", page[2]);
                Assert.Contains("派件扫描", page[2]);
                Assert.Contains("多次联系收件人未果", page[3]);
                Assert.Equal("1001", page[4]);
                // each function that the page's elements call is defined in the script that it links (Resource/js under
                // the program's folder), and each call of the script through window.external names a public method of the
                // form, its ObjectForScripting, with as many arguments
                string script = File.ReadAllText(new Uri(Regex.Match(page[5], "<script[^>]* src='([^']*)'").Groups[1].Value).LocalPath);
                string[] called = HandlerCalls(page[5]);
                Assert.Contains("getOperateSiteInfo", called);
                Assert.Contains("showTel", called);
                // A dotted name must be assigned in the script as "name = function", and a plain
                // name must be declared as "function name(". For example, showTel passes only if
                // "function showTel(" appears.
                Assert.All(called, name => Assert.Matches(name.Contains(".") ? Regex.Escape(name) + @"\s*=\s*function" : @"function\s+" + name + @"\s*\(", script));
                // DeclaredOnly keeps the inherited Form members out, so only methods that
                // FrmWaybillBaseInfo itself declares can satisfy a call.
                var methods = typeof(FrmWaybillBaseInfo).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                MatchCollection external = Regex.Matches(script, @"window\.external\.(\w+)\(([^)]*)\)");
                Assert.NotEmpty(external);
                // The argument count is the number of comma-separated pieces, or 0 when the
                // parentheses hold only blanks. For example, window.external.f(a, b) needs a
                // two-parameter method named f.
                Assert.All(external.Cast<Match>(), call => Assert.Contains(methods, m => m.Name == call.Groups[1].Value
                    && m.GetParameters().Length == (call.Groups[2].Value.Trim() == "" ? 0 : call.Groups[2].Value.Split(',').Length)));
            }
        }

        /// <summary>The functions that the page's event attributes and javascript: links call, the browser's own aside.</summary>
        private static string[] HandlerCalls(string html)
        {
            // Both double- and single-quoted attribute values are read and then HTML-decoded
            // before the calls are searched. The lookbehind takes a dotted name whole rather than
            // its tail. For example, href='javascript:showTel(1)' yields showTel, because
            // "javascript" is followed by a colon and not a parenthesis. The filter then drops
            // void from javascript:void(0) and any window. call.
            return Regex.Matches(html, @"\s(on\w+|href)\s*=\s*(?:""([^""]*)""|'([^']*)')").Cast<Match>()
                .Select(m => WebUtility.HtmlDecode(m.Groups[2].Value + m.Groups[3].Value))
                .SelectMany(code => Regex.Matches(code, @"(?<![\w.$])([A-Za-z_$][\w$]*(?:\.[A-Za-z_$][\w$]*)*)\s*\(").Cast<Match>())
                .Select(call => call.Groups[1].Value).Where(name => name != "void" && !name.StartsWith("window.")).Distinct().ToArray();
        }

        [Fact]
        public void TheProblemPanelWithDeals_IsOneTableWithEachDealInAHiddenRowOfItsOwn()
        {
            using (var client = new ProblemPiecesClient())
            {
                string html = client.Inside.ProblemPanelWithDeals(Waybill, "第一次回访", "第二次回访");

                // Exactly two such rows must appear, so each deal sits in its own hidden tr2 row
                // with the issue-tr2bg cell.
                Assert.Equal(2, Regex.Matches(html, "<tr style=\"display: none;\" id=\"tr2\"[^>]*><td[^>]*><span[^>]*>\\s</span></td><td class=\"issue-tr2bg\">第[一二]次回访</td>").Count);
                // Writing "[ >]" after the tag name keeps tags such as track from being counted as
                // tr. Equal open and close counts mean no table or row was left unclosed when the
                // deal rows were inserted.
                foreach (string tag in new[] { "table", "tr" })
                    Assert.Equal(Regex.Matches(html, "<" + tag + "[ >]").Count, Regex.Matches(html, "</" + tag + ">").Count);
            }
        }

        [Fact]
        public void TheBaseInfoPagesDigest_ShowsTheCollectionAmountUnderItsLabel()
        {
            using (var client = new ProblemPiecesClient())
            {
                // the fourth row's last cell holds DsAmt (0 for this waybill)
                Assert.Matches("<td>代收货款</td><td[^>]*>0</td></tr><tr><td>是否禁空运</td>", client.Inside.BaseInfoPage(Waybill));
            }
        }

        [Fact]
        public void TheSimpleDigest_GivesTheDeliveryPerson_AndTheSimpleTraceNamesThem()
        {
            using (var client = new ProblemPiecesClient())
            {
                // The first two elements are the delivery person's name and code, and the third is
                // the simple trace text.
                string[] result = client.Inside.SimpleDigestAndTrace(Waybill);

                Assert.Equal(new[] { "网点操作员", "1001" }, result.Take(2));
                Assert.Contains("快递员“网点操作员”", result[2]);
            }
        }

        [Fact]
        public void SubscribingAWaybillsTrack_CanBeCancelledOnce()
        {
            using (var client = new ProblemPiecesClient())
            {
                // The subscription raises no message and the first cancel succeeds. The second
                // cancel returns "False" because nothing is left to cancel.
                Assert.Equal(new[] { "", "True", "False" }, client.Inside.SubscribeAndCancel(Waybill));
            }
        }

        [Fact]
        public void SubscribingWhenTheServiceCannotBeReached_GivesTheNetworkError()
        {
            using (var client = new ProblemPiecesClient())
            {
                // Disposing the server before the call is what makes the service unreachable.
                client.Server.Dispose();

                string[] result = client.Inside.SubscribeWithoutService(Waybill);

                Assert.NotEqual("", result[1]);
                // The text shown to the user and the returned error must be the same non-empty
                // text.
                Assert.Equal(result[1], result[0]);
            }
        }

        [Fact]
        public void AnOverRangeReport_IsFoundByItsWaybill()
        {
            using (var client = new ProblemPiecesClient())
            {
                string[] result = client.Inside.ReportAndQueryOverRange(Waybill);

                // The first element is empty because the report raised no message. The second is
                // the over-range record found by the waybill, with its station, operator, state,
                // point and reason.
                Assert.Equal(new[] { "", Waybill + ";ST0001;网点操作员;未处理;城东超区点;收件地址超区" }, result);
            }
        }

        [Fact]
        public void TheDetailPagesStationAndWorkerLookUps_AnswerFromTheirData_AndNothingForUnknownCodes()
        {
            // The last three entries are for codes that have no data. One look-up gives null and
            // two give empty strings, and none of them throws.
            using (var client = new ProblemPiecesClient())
            {
                // the station's phone (marked as a number to call); its name, phone, manager's mobile and id card, also as DisplyInfo's type 7 gives them;
                // a 分部's users and its parent's; a worker's phone
                Assert.Equal(new[] { "[telclick--0571-88000001<]", "西湖网点 0571-88000002 13700000002 ", "西湖网点 0571-88000002 13700000002 ", "ST0011 1101 文三收件员,ST0001 1001 网点操作员,ST0001 1002 网点查询员", "13800001001", null, "", "" },
                    client.Inside.StationAndWorkerLookUps());
            }
        }

        [Fact]
        public void TheDetailPage_NotifiedTwice_TakesEachNotificationWithinThe50Limit()
        {
            using (var client = new ProblemPiecesClient())
            {
                // two notifications of 30 waybills each, as the main window hands them to its open detail tab: each within the 50 a query takes
                string[] first = Enumerable.Range(1, 30).Select(i => "8800000001" + i.ToString("00")).ToArray();
                // The second batch continues the numbering from 31 to 60, so no waybill repeats.
                // For example, i = 31 gives 880000000131. Together the batches hold 60 waybills,
                // but each notification on its own stays within 50.
                string[] second = Enumerable.Range(31, 30).Select(i => "8800000001" + i.ToString("00")).ToArray();

                // An empty result means no message box came up for either notification.
                Assert.Empty(client.Inside.BoxesWhenNotified(first, second));
            }
        }

        [Fact]
        public void TheDetailPagesTracePositionAndOnlineState_ComeWithoutABox()
        {
            using (var client = new ProblemPiecesClient())
            {
                // The container code and the work number are passed so that the position and
                // online-state look-ups have something to find.
                string[] result = client.Inside.TraceAndPosition(Waybill, "集包信息B0001", "20001001");

                Assert.Contains("网点名称：城东集散中心", result[0]);
                Assert.Contains("扫描员名称：网点操作员", result[0]);
                // the container's later position
                Assert.Contains("\"address\":\"杭州市上城区城东集散中心\"", result[1]);
                Assert.Equal("离线状态 : 离线(人员工号：20001001)<br />", result[2]);
                // The fourth element is null, and the length check confirms that nothing beyond
                // the four results was shown.
                Assert.Null(result[3]);
                Assert.Equal(4, result.Length);
            }
        }

        [Fact]
        public void TheSignedReceiptImage_IsGivenAfterTheUsersOwnQrConfirmation()
        {
            using (var client = new ProblemPiecesClient())
            {
                // Both QR values are passed to the receipt job, and the result is the success
                // flag, the image as Base64 text, and a message.
                string[] result = client.Inside.ReceiptImageAfterQrConfirmation(Waybill, "qr-1002", "qr-1001");

                Assert.Equal("True", result[0]);
                // Only the leading characters of the Base64 image are checked, not its whole
                // content.
                Assert.StartsWith("iVBORw0KGgo", result[1]);
                // An empty third element means no message remained after the confirmation.
                Assert.Equal("", result[2]);
            }
        }

        [Fact]
        public void AFullPhoneOfAWaybillMarkedForTheSmsCheck_IsShownAfterTheSignInSmsCode()
        {
            using (var client = new ProblemPiecesClient())
            {
                // The steps run in order: the code is sent to the signed-in user's mobile, the
                // wrong code 111111 is refused, and the right code gives "True".
                Assert.Equal(new[] { "限制用户开启获取完整手机号功能，验证码已发送至13800001001", "验证码错误", "True" },
                    client.Inside.FullPhoneAfterSmsCheck("880000000002", "111111", "260101"));
            }
        }
    }
}
