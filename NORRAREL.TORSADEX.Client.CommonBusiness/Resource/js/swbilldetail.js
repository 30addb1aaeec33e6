/*
 * The waybill detail page's script (FrmWaybillBaseInfo.BillBaseInfors links it; the page runs in the IE WebBrowser
 * control, so plain ES5). It defines each function that the page's elements call. The form is the page's
 * ObjectForScripting: a function that one of its public methods serves calls it through window.external; what the
 * method returns is shown in a plain box beside the element clicked.
 */

// the element whose handler runs
function clickedElement() {
    var e = window.event;
    return e ? (e.currentTarget || e.srcElement || e.target) : null;
}

// shows html in a plain box beside the element (inside it when it is a table row or cell); one box an element
function showBox(el, html) {
    if (!el || !html) { return; }
    var box = el.detailBox;
    if (!box) {
        box = document.createElement('div');
        box.style.border = '1px solid gray';
        if (el.tagName == 'TR') { el.cells[el.cells.length - 1].appendChild(box); }
        else if (el.tagName == 'TD') { el.appendChild(box); }
        else { el.parentNode.insertBefore(box, el.nextSibling); }
        el.detailBox = box;
    }
    box.innerHTML = html;
}

function htmlText(value) {
    return value ? String(value).replace(/&/g, '&amp;').replace(/</g, '&lt;').replace(/>/g, '&gt;') : '';
}

// the phone numbers come back as a picture (base64 JPEG)
function telPicture(base64) {
    return base64 ? '<img src="data:image/jpeg;base64,' + base64 + '"/>' : '';
}

// the waybill of the page part that holds the element (its search-data attribute)
function pageWaybill(el) {
    for (var node = el; node && node.getAttribute; node = node.parentNode) {
        if (node.getAttribute('search-data')) { return node.getAttribute('search-data'); }
    }
    return '';
}

// the element by its id: shown or hidden
function setVisible(id, visible) {
    var el = document.getElementById(id);
    if (el) { el.style.visibility = visible ? 'visible' : 'hidden'; }
}

/* The trace (WaybillNoBiz.WaybillTraceQuery): its block 'Job' + waybill number folds and unfolds. */
function change(id) {
    var el = document.getElementById(id);
    if (el) { setVisible(id, el.style.visibility == 'hidden'); }
}

function returnT(id) {
    setVisible(id, false);
}

// 物流详情: unfolds the waybill's trace
function onClickFunc(jobNo) {
    setVisible('Job' + jobNo, true);
}

// 停止自动查询: no automatic query runs on this page, so there is nothing to stop
function submitTJob(flags) {
    return false;
}

// a station of the trace: its details (phone numbers) beside the row
function getOperateSiteInfo(stationCode, boxId) {
    var el = clickedElement();
    if (!stationCode) { return; }
    var tel = window.external.GetOrgDetailInfo(stationCode);
    // the numbers that PhoneMatchHelper marks ([telclick->mobile<], [telclick--landline<]) shown as links to call
    showBox(el, htmlText(stationCode + ' ' + (tel || '')).replace(/\[telclick-(?:-|&gt;)(.*?)&lt;\]/g, '<a href="tel:$1">$1</a>'));
    if (el && el.detailBox) { el.detailBox.id = boxId; }
}

// 站点定位: the picture at the address given, if any
function createImg(stationCode, path) {
    if (path) { showBox(clickedElement(), '<img alt="' + htmlText(stationCode) + '" src="' + htmlText(path) + '"/>'); }
}

// 地图: no address is given and no method of the form serves it
function showMap() {
    return false;
}

/* The problem pieces (WaybillNoBiz.ProblemSearch): phone numbers, pictures, replies, contacts. */

// showTel(id, waybillNo): the piece's phone numbers; showTel(issueId, mobile, waybillNo): a reply's phone number
function showTel(id, mobileOrWaybillNo, waybillNo) {
    var el = clickedElement();
    var key = id + '|' + mobileOrWaybillNo;
    var picture;
    if (arguments.length > 2) {
        key = key + '|' + waybillNo;
        picture = window.external.GetIssueDealTel(key);
    } else {
        picture = window.external.GetAddProblemBatchTel(key);
    }
    showBox(el, telPicture(picture));
}

function spanMobile(id, waybillNo) {
    showTel(String(id), String(waybillNo));
}

function spanMobile2(issueId, mobile, waybillNo) {
    showTel(String(issueId), String(mobile), String(waybillNo));
}

// the phone button of a piece (its box's id: id_btnID_waybillNo) or of a reply (issueId_btnID_mobile_waybillNo)
function tel_click(el) {
    var parts = el.parentNode.id.split('_btnID_');
    var rest = parts[1].split('_');
    if (rest.length > 1) {
        var tel = rest[0];
        window.external.GallWorkerTel(tel);
    } else {
        showTel(parts[0], rest[0]);
    }
}

// a piece's pictures (id|waybillNo), or a reply's (id|waybillNo|reply id)
function showMedia(id, waybillNo) {
    var key = id + '|' + waybillNo;
    window.external.ShowImageForm(key);
}

function ShowIssueMedia(id, waybillNo, dealId) {
    var key = id + '|' + waybillNo + (dealId ? '|' + dealId : '');
    window.external.ShowImageForm(key);
}

// 问题件处理: the reply form of the piece (id|waybillNo)
function problemProccess(id, waybillNo) {
    var key = id + '|' + waybillNo;
    window.external.IssueProcessForm(key);
}

function dealWith(id) {
    problemProccess(id, pageWaybill(clickedElement()));
}

function DealWaybillExpIssue(id, waybillNo) {
    problemProccess(id, waybillNo || pageWaybill(clickedElement()));
}

// the chat with the user about the waybill
function DealWaybillExpIssueForJl(waybillNo, userCode) {
    window.external.ShowChatForm(userCode, waybillNo);
}

// the creator's contact link: hovering shows its hidden part (the chat button), clicking opens the chat
function showOrgCreateUserContact(el) {
    if (el.nextSibling && el.nextSibling.style) { el.nextSibling.style.display = 'inline'; }
}

function mouseoutOrgCreateUserContact(el) {
    if (el.nextSibling && el.nextSibling.style) { el.nextSibling.style.display = 'none'; }
}

function onclickCreateUserContact(el) {
    var buttons = el.nextSibling && el.nextSibling.getElementsByTagName ? el.nextSibling.getElementsByTagName('input') : [];
    if (buttons.length > 0) { buttons[0].click(); }
}

// a station's contact link (its cell's id is the station code): the station's online chat about the waybill
function orgContact(code) {
    var el = clickedElement();
    var stationCode = el && el.parentNode && el.parentNode.id ? el.parentNode.id : code;
    var waybillNo = pageWaybill(el);
    window.external.ShowStationOnlineForm(stationCode, waybillNo);
}

function onclickOrgContact(code) {
    orgContact(code);
}

function onclickReceiveOrgContact(code) {
    orgContact(code);
}

function onclickSourceOrgContact(code) {
    orgContact(code);
}

// 问题反馈: the form that reports a problem piece of the waybill
function onIssueFeedbackClick(jobNo) {
    window.external.ShowAddProblemForms(jobNo);
}

var Common = {};

// 争议件申诉: the address given, if any
Common.openArgumentIssue = function (waybillNo, userCode, path) {
    if (path) { window.open(path); }
    return false;
};

// 索赔强揽 / 索赔: no address is given and no method of the form serves a claim
Common.openClaimApply = function (waybillNo, claimFor, e, callback) {
    return false;
};
