/*
 * Loads a spreadsheet into an editable grid, checks every row against column, fee, time-limit,
 * branch-right and embargo rules, and saves the rows that pass one at a time. The import click
 * fills both the grid and a separate copy, dataTables. The save click walks the grid rows and runs
 * CheckData plus the extra checks in the loop, and only then calls the DAO insert. Each saved row
 * is removed from the copy, and the copy is rebound so only unsaved rows remain on screen. Each
 * failure is written to the list box with its row number, and double-clicking an entry moves the
 * grid to that row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using NORRAREL.SecurityCenter.Core;

using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using C5.CRM.Client.Service;
using NORRAREL.Framework.Client.FileHelper;
using NORRAREL.Framework.Utility;
using C5.Common.Client;
using NORRAREL.SecurityCenter.Configuration;
using C5.Mdm.Client.Service;

namespace C5.Exp.Client.BillInput
{
    public partial class UcBillImport : UcBaseControl
    {
        /// <summary>
        /// Created in the Load handler only outside design mode, so the save path needs Load to
        /// have run first.
        /// </summary>
        BillInputDao billInputDao;
        /// <summary>
        /// Copy of the imported table; saved rows are removed from it so it ends up holding only
        /// the rows still to fix.
        /// </summary>
        DataTable dataTables = new DataTable();
        /// <summary>
        /// Row handles painted red by gridView1_RowStyle; editing a cell in a row with a non-empty
        /// value removes that row from the list.
        /// </summary>
        List<int> errorList = new List<int>();
        /// <summary>
        /// Cleared at the start of every save click, together with ImportForeignList.
        /// </summary>
        IList<WaybillInputInfo> ImportList = new List<WaybillInputInfo>();
        /// <summary>
        /// 万国数据集合
        /// </summary>
        IList<WaybillInputInfo> ImportForeignList = new List<WaybillInputInfo>();
        /// <summary>
        /// 异常单数据计数器
        /// </summary>
        int errorCount;
        /// <summary>
        /// 正常数据计数器
        /// </summary>
        int successCount;
        /// <summary>
        /// 账户余额
        /// </summary>
        double amountLimit;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.ListBoxControl lbl_ErrorList;
        private DevExpress.XtraEditors.SimpleButton btn_exportExecl;
        private DevExpress.XtraEditors.SimpleButton btn_Save;
        private DevExpress.XtraEditors.SimpleButton btn_ImportExecl;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SimpleButton btnForeignExport;

        /// <summary>
        /// 预付款超限阀值
        /// </summary>
        private double GetAmountLimit
        {
            // Plain backing store for GetAmountLimit with no checks of its own.
            get { return amountLimit; }
            set { amountLimit = value; }
        }

        public UcBillImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载方法

        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void UcBillImport_Load(object sender, EventArgs e)
        {
            // Skipped in the designer so that grid setup, the DAO and the system-data lookup run
            // only at run time.
            if (!DesignMode)
            {
                //设置gridview的行索引
                gridView1.IndicatorWidth = 40;

                #region 控制表格中控件显示

                //设置表格控件的显示
                gridView1.OptionsView.ShowGroupPanel = false;
                gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
                gridView1.OptionsCustomization.AllowColumnMoving = false;

                //列宽自动伸展
                gridView1.OptionsCustomization.AllowColumnResizing = true;
                gridView1.OptionsCustomization.AllowGroup = false;
                gridView1.OptionsCustomization.AllowFilter = false;
                // Sorting stays off so a grid row index always matches the row order in
                // dataTables, which the RemoveAt arithmetic in the save loop depends on.
                gridView1.OptionsCustomization.AllowSort = false;
                gridView1.OptionsSelection.EnableAppearanceFocusedCell = true;
                gridView1.OptionsBehavior.Editable = true;
                gridView1.OptionsBehavior.ReadOnly = false;

                //不显示灰白相间的行
                gridView1.OptionsView.EnableAppearanceEvenRow = false;
                gridView1.OptionsView.EnableAppearanceOddRow = false;
                #endregion
                // Created once here and reused for every row insert in btn_Save_Click.
                billInputDao = new BillInputDao();

                publicKey = C5.Common.Client.SystemData.GetStringValue("Csr_Secret_Key", "EASYSCANNETWINDOWS");
            }
        }
        String publicKey;
        /// <summary>
        /// 单击导入Excel
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void btn_ImportExecl_Click(object sender, EventArgs e)
        {
            try
            {
                base.ShowProgress("正在导入数据，请稍后...");
                // A null result leaves the current grid, copy and columns unchanged.
                DataTable dt=ExcelImportExportBiz.Import();
                if (dt != null)
                {
                    // The copy is a separate table from the grid's source, so rows can later be
                    // removed from it without touching the table being looped over.
                    dataTables = dt.Copy();
                    // Columns from a previous file are dropped first, so the grid shows exactly
                    // the new table's columns.
                    gridView1.Columns.Clear();
                    InsertColumns(dt);
                    gridControl1.DataSource = dt;
                }
            }
            catch (Exception)
            {
                CommonUI.ShowNoticeMessageBox("导入Excel文件出错,请查看Excel文件格式是否正确!");
            }

            // Placed after the try/catch so the progress indicator is hidden on both the success
            // and the error path.
            base.HideProgress();
        }
        /// <summary>
        /// 判断是否是百世单号
        /// </summary>
        /// <param name="billNo"></param>
        /// <returns></returns>
        public  Boolean  IsBNet(string billNo)
        {
            // Empty or null numbers return false; otherwise only numbers starting with one of the
            // two fixed prefixes return true.
            if (!string.IsNullOrEmpty(billNo))
            {
                if (billNo.StartsWith("268") || billNo.StartsWith("336"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 单击保存信息
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            base.ShowProgress("正在保存...");
            try
            {
                // Both lists are cleared before anything else, so a run that takes the
                // discount-rate branch also starts from empty lists.
                ImportList.Clear();
                ImportForeignList.Clear();
                List<string> columns = GridViewHelper.GetColums(gridView1);
                // A sheet with a discount-rate column goes to ImportForeignBillData and skips
                // every check below; the finally block still hides the progress indicator.
                if (CompanyColumnName.IsColumn(columns, "折扣率"))
                {
                    ImportForeignBillData();
                    return;
                }
                // Stops before the loop when nothing was imported or a required column is not
                // mapped, so the error list from the last run is kept.
                if (!CheckIsMatch(columns))
                {
                    return;
                }
                lbl_ErrorList.Items.Clear();
                errorList = new List<int>();
                dataTables = ((DataTable)gridControl1.DataSource).Copy();
                #region 遍历grid中的数据
                // Counters restart per click, and the summary message reports them.
                successCount = 0;
                errorCount = 0;
                // Each row has its own try/catch, so a throw on one row, for example a bad date or
                // number in a parse, is counted and listed and the loop goes on.
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    try
                    {
                        WaybillInputInfo billInfo;
                        // CheckData has already written its own messages, so only the counter is
                        // raised here.
                        if (!CheckData(i, out billInfo))
                        {
                            errorCount++;
                            continue;
                        }
                        //判断代收货款为0，并且到付金额为0的异常单，不允许导入
                        if (BarcodeHelper.GetBarCodeType(billInfo.WaybillNo) == C5.Mdm.Service.Contract.BarCodeType.CodeBill
                            && billInfo.ToTransAmt<=0&&billInfo.CollectionAmt<=0)
                        {
                            errorCount++;
                            AddListBoxItem(GetRowString(i) + "只能为代收货款大于0或者为到付金额大于0的异常单,请修改!");
                            continue;
                        }
                        //如果是异常单，修改后又变成正常单
                        if (!string.IsNullOrEmpty(billInfo.OrderNo)
                            &&billInfo.WaybillNo.ToUpper().StartsWith("R"))
                        {
                            errorCount++;
                            AddListBoxItem(GetRowString(i) + MessageData.CodNo_Change);
                            continue;
                        }
                        // Numbers with either of the IsBNet prefixes may not carry a goods value
                        // above zero.
                        if (IsBNet(billInfo.WaybillNo)&& billInfo.GoodsValue > 0)
                        {
                            errorCount++;
                            AddListBoxItem(GetRowString(i) + "百世运单不允许保价，请修改后导入");
                            continue;
                        }
                        // Only applies the time-limit check to numbers starting with "R"; this
                        // method writes its own message.
                        if (!IsCanInputPayAndKeep(billInfo, i))
                        {
                            errorCount++;
                            continue;
                        }
                        billInfo.ReceiverMobilePhone = billInfo.ReceiverMobilePhone;
                        billInfo.ReceiverTel = billInfo.ReceiverTel;
                        string msg = null;
                        // A result above zero counts as saved; on failure msg carries the DAO's
                        // reason, which is appended to the list entry.
                        if (billInputDao.InsertBillCheckAgain(billInfo, ref msg) > 0)
                        {
                            // Every earlier save has shifted the copy down by one. For example,
                            // with five rows where rows 1 and 3 save: row 1 removes index 1, then
                            // row 3 removes index 3 - 1 = 2, which is still the original row 3.
                            dataTables.Rows.RemoveAt(i - successCount);
                            successCount++;
                        }
                        else
                        {
                            errorCount++;
                            AddListBoxItem(GetRowString(i) + MessageData.SaveData_Error + msg);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorCount++;
                        AddListBoxItem(GetRowString(i) + ex.Message);
                        Logger.Write(ex);
                    }
                }
                #endregion
                // The grid is rebound to the reduced copy only when something was saved; otherwise
                // the original table stays bound.
                if (successCount > 0)
                {
                    gridControl1.DataSource = dataTables;
                }
                CommonUI.ShowNoticeMessageBox(MessageData.Import_Success + successCount + MessageData.Import_Success_Mid +
                                              errorCount + MessageData.Import_Fail_End);
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
            }
            finally
            {
                base.HideProgress();
            }
        }
        /// <summary>
        /// 判断是否可以录入至付和保价
        /// </summary>
        /// <param name="billInfo"></param>
        /// <returns></returns>
        public bool IsCanInputPayAndKeep(WaybillInputInfo billInfo, int i)
        {
            // Only numbers starting with an upper-case "R" are checked; all others pass straight
            // away.
            if (billInfo.WaybillNo.StartsWith("R"))
            {
                // Fallback limit in days, used only when no timeout rows exist for this station;
                // it defaults to 1.
                int intValue = SystemData.GetIntValue("Exp_UnPaymentTimeout", 1);
                // Looks up timeout rows for the logged-in station and the code-bill type, passed
                // as the enum's integer value in text form.
                IList<TimeOutInfo> timeOutInfos = TimeOutInputDao.CheckIsTimeOutTable(AuthManager.AuthUserInfo.StationId, ((int)C5.Mdm.Service.Contract.BarCodeType.CodeBill).ToString());
                if (timeOutInfos != null && timeOutInfos.Count > 0)
                {
                    foreach (TimeOutInfo info1 in timeOutInfos)
                    {
                        // Any configured limit above 7 days rejects the row at once, before the
                        // send time is looked at.
                        if (Convert.ToInt32(info1.TimeOutDays) > 7)
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.TimeOut_Input);
                            return false;
                        }
                        // SendTime must parse as a date; if it does not, DateTime.Parse throws and
                        // the row is counted as failed by the save loop's catch.
                        TimeSpan ts = CoreTime.SystemTime - DateTime.Parse(billInfo.SendTime);
                        // Whole elapsed hours are compared with days times 24. For example, sent
                        // 25 h 30 min ago with a 1-day limit gives 1*24 + 1 = 25 >= 24, so the row
                        // is rejected.
                        if (ts.Days * 24 + ts.Hours >= Convert.ToInt32(info1.TimeOutDays) * 24)
                        {
                            AddListBoxItem(GetRowString(i) + MessageData.TimeOut_Input);
                            return false;
                        }
                    }
                }
                else
                {
                    TimeSpan ts = CoreTime.SystemTime - DateTime.Parse(billInfo.SendTime);
                    if (ts.Days * 24 + ts.Hours >= intValue * 24)
                    {
                        AddListBoxItem(GetRowString(i) + MessageData.TimeOut_Input);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 双击ErrorList控件聚焦到相应的行记录上
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void lbl_ErrorList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The entry must contain a number between 【 and 】; without the brackets, or with
                // nothing selected, the code throws and the catch shows the error.
                string desc = lbl_ErrorList.SelectedItem.ToString();
                int index = desc.IndexOf("【");
                int endIndex = desc.IndexOf("】");
                // For "【3】..." index is 0 and endIndex is 2, so Substring(1, 1) gives "3".
                string id = desc.Substring(index + 1, endIndex - index - 1);
                if (!string.IsNullOrEmpty(id) && UtilityHelper.IsInt(id))
                {
                    // The row number is 1-based: moving to the first row and then by 3 - 1 = 2
                    // lands on the third row.
                    gridView1.MoveFirst();
                    gridView1.MoveBy(Convert.ToInt32(id) - 1);
                }
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return;
            }
        }

        /// <summary>
        /// 数据设置颜色
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Negative handles are special DevExpress rows and are left unstyled; every data row
            // is painted red or green.
            if (e.RowHandle > -1)
            {
                e.Appearance.BackColor = errorList.Contains(e.RowHandle) ? Color.Red : Color.Lime;
            }
        }

        /// <summary>
        /// 单元格的值改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Only a non-empty new value clears the row's red mark, so blanking a cell leaves it
            // marked.
            if (!string.IsNullOrEmpty(e.Value.ToString()))
            {
                errorList.Remove(e.RowHandle);
                gridView1.RefreshRow(e.RowHandle);
            }
        }
        /// <summary>
        /// gridView重绘行事件，加入行记录序号
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">e</param>
        private void gridView1_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            GridViewHelper.AddRowNumber(e);
        }

        /// <summary>
        /// 插入gridview的表头
        /// </summary>
        /// <param name="table"></param>
        ///
        private void InsertColumns(DataTable table)
        {
            // VisibleIndex follows the table's column order, so the grid shows the sheet's columns
            // left to right.
            int i = 0;
            foreach (DataColumn dataColumn in table.Columns)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = new DevExpress.XtraGrid.Columns.GridColumn
                {
                    FieldName = dataColumn.ColumnName,
                    Width = 110,
                    Caption = dataColumn.ColumnName,
                    Name = dataColumn.Caption,
                    Visible = true,
                    VisibleIndex = i
                };
                i++;
                gridView1.Columns.Add(column);
            }
        }

        /// <summary>
        /// Returns 0 when the header is not mapped, the cell is blank or the text is not a float,
        /// so a missing value and a real zero read the same.
        /// </summary>
        private double GetGridViewDouble(int i, string headName)
        {
            if (!string.IsNullOrEmpty(headName))
            {
                // Maps the logical header to the grid's actual column through CompanyColumnName,
                // then reads the cell's display text, not its raw value.
                string column = CompanyColumnName.GetTableColumn(GridViewHelper.GetColums(gridView1), headName);
                if (string.IsNullOrEmpty(column)) return 0;
                if (!string.IsNullOrEmpty(column))
                {
                    string doubleString = gridView1.GetRowCellDisplayText(i, column);
                    if (!string.IsNullOrEmpty(doubleString) && UtilityHelper.IsFloat(doubleString))
                    {
                        return Convert.ToDouble(doubleString);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Same lookup as GetGridViewDouble, but it returns 0 unless the text passes
        /// UtilityHelper.IsInt.
        /// </summary>
        private int GetGridViewInt(int i, string headName)
        {
            if (!string.IsNullOrEmpty(headName))
            {
                string column = CompanyColumnName.GetTableColumn(GridViewHelper.GetColums(gridView1), headName);
                if (string.IsNullOrEmpty(column)) return 0;
                string intString = gridView1.GetRowCellDisplayText(i, column);
                if (!string.IsNullOrEmpty(intString) && UtilityHelper.IsInt(intString))
                {
                    return Convert.ToInt32(intString);
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the display text, or "" when the header is empty, the column is not mapped or
        /// the text is null, so callers can call string methods on it without a null check.
        /// </summary>
        private string GetGridViewString(int i, string headName)
        {
            string value = "";
            if (!string.IsNullOrEmpty(headName))
            {
                string column = CompanyColumnName.GetTableColumn(GridViewHelper.GetColums(gridView1), headName);
                if (string.IsNullOrEmpty(column)) return value;
                if (!string.IsNullOrEmpty(column))
                {
                    value = gridView1.GetRowCellDisplayText(i, column);
                }
            }
            if (value == null) value = "";
            return value;
        }

        /// <summary>
        /// Three outcomes: "" when the column is not mapped or the cell is blank, null when the
        /// text is not a date, and otherwise the formatted date followed by the current system time
        /// after a space, as HH:mm:ss.
        /// </summary>
        private string GetGridViewDate(int i, string headName)
        {
            if (!string.IsNullOrEmpty(headName))
            {
                string column = CompanyColumnName.GetTableColumn(GridViewHelper.GetColums(gridView1), headName);
                if (!string.IsNullOrEmpty(column))
                {
                    string dateString = gridView1.GetRowCellDisplayText(i, column);
                    if (!string.IsNullOrEmpty(dateString.Trim()))
                    {
                        if (UtilityHelper.IsDateTime(dateString))
                        {
                            return CoreTime.FormatDate(Convert.ToDateTime(dateString)) + CoreTime.SystemTime.ToString(" HH:mm:ss");
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            return "";
        }


        /// <summary>
        /// 检查是否已配置表头
        /// </summary>
        /// <param name="columns"></param>
        /// <returns></returns>
        private bool CheckIsMatch(List<string> columns)
        {
            // A null data source means nothing has been imported yet.
            if (gridControl1.DataSource == null)
            {
                CommonUI.ShowNoticeMessageBox("导入信息表头不正确！");
                return false;
            }
            // The checks run in a fixed order and stop at the first missing column, so only one
            // message box appears per click.
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.WaybillNo))
            {
                CommonUI.ShowNoticeMessageBox("运单号未集成，请先集成！");
                return false;
            }
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.SendMan))
            {
                CommonUI.ShowNoticeMessageBox("寄件人信息未集成，请先集成！");
                return false;
            }
            //20150526修改，2014年8月份系用，注销掉收件信息必填，收件信息可以为空
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.ReceiverProvinceName) &&
                CompanyColumnName.IsColumn(columns, EmpColumn.ReceEmp))
            {
                CommonUI.ShowNoticeMessageBox("收件人信息未集成，请先集成！");
                return false;
            }
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.GoodsName))
            {
                CommonUI.ShowNoticeMessageBox("内件名称未集成，请先集成！");
                return false;
            }
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.TransType))
            {
                CommonUI.ShowNoticeMessageBox("服务类型未集成，请先集成！");
                return false;
            }
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.Weight))
            {
                CommonUI.ShowNoticeMessageBox("重量未集成，请先集成！");
                return false;
            }
            //20150526修改，2014年8月份系用，注销掉保价金额必填
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.InsuranceValue) &&
                CompanyColumnName.IsColumn(columns, EmpColumn.InsuranceValue))
            {
                CommonUI.ShowNoticeMessageBox("保价金额未集成，请先集成！");
                return false;
            }
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.ProductCode))
            {
                CommonUI.ShowNoticeMessageBox("产品代码未集成，请先集成！");
                return false;
            }
            if (!CompanyColumnName.IsColumn(columns, EmpColumn.CusArea1))
            {
                CommonUI.ShowNoticeMessageBox("客户区域未集成，请先集成！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="i"></param>
        /// <param name="billInfo"></param>
        /// <returns></returns>
        private bool CheckData(int i, out WaybillInputInfo billInfo)
        {
            // billInfo stays null when the number or material check fails; the caller skips the
            // row in that case and never reads it.
            billInfo = null;
            bool tag = true;
            //验证运单单号
            if (!CheckBillType(i))//运单单号不正确
            {
                return false;
            }
            // Filled by CheckMaterial; it is not read later in this method.
            bool isDbyd;
            if (!CheckMaterial(i,out isDbyd))
            {
                return false;
            }
            // Built here because CheckSendUser and CheckReceiveUser take the row's object as
            // input.
            billInfo = GetWaybillInputInfo(i);
            //验证是否重复
            if (!CheckDBill(i))
            {
                // From here on each failed check only clears tag instead of returning, so every
                // problem in a row is listed in one pass.
                tag = false;
            }

            //验证寄件方信息
            if (!CheckTakeUser(i))
            {
                tag = false;
            }
            //验证收件方信息
            if (!CheckSendUser(i, billInfo))
            {
                tag = false;
            }

            if (!CheckReceiveUser(i, billInfo))
            {
                tag = false;
            }

            //物品信息
            if (!CheckGoosInfo(i))
            {
                tag = false;
            }
            //目的网点
            if (!CheckDesOrg(i))
            {
                tag = false;
            }
            //验证代收货款、至付款、保价金额最低值
            if (!CheckLeastCodFee(i))
            {
                tag = false;
            }

            if (!CheckLeastCollectionFee(i))
            {
                tag = false;
            }

            //国际
            if (!CheckIsInternationalRecive(i))
            {
                tag = false;
            }

            if (!CheckLoginStaionCanPay(i))
            {
                tag = false;
            }

            //物品件数，物品重量
            if (!CheckGoodsContent(i))
            {
                tag = false;
            }
            //验证是否存在禁运不能录入
            if (!CheckIsCanInputInternal(i))
            {
                tag = false;
            }

            // Rebuilt from the row's current cells after all checks and returned to the save loop.
            billInfo = GetWaybillInputInfo(i);
            return tag;
        }

        public bool CheckIsCanInputInternal(int i)
        {
            // Unmapped columns come back as "", which contains neither marker, so such rows pass.
            string product = GetGridViewString(i, EmpColumn.ProductCode);
            string cusArea1 = GetGridViewString(i, EmpColumn.CusArea1);
            // This is a substring match, so any value containing "K1" or "K2" anywhere is
            // rejected, for example "AK12".
            if (product.Contains("K1") || product.Contains("K2"))
            {
                AddListBoxItem(GetRowString(i) + "该单号下存在禁运不能录入");
                return false;
            }
            if (cusArea1.Contains("K1") || cusArea1.Contains("K2"))
            {
                AddListBoxItem(GetRowString(i) + "该单号下存在禁运不能录入");
                return false;
            }
            return true;
        }

        public bool CheckLoginStaionCanPay(int i)
        {
            string billNo = GetGridViewString(i, NORRAREL.SecurityCenter.Configuration.EmpColumn.WaybillNo);
            // Rows whose numbers do not start with an upper-case "R" always pass this check.
            if (billNo.StartsWith("R"))
            {
                // Reads the logged-in station's organisation row; if none is found, the row fails
                // without adding a message to the list.
                DataRowView drv = OrgDataService.FindOrgByCode(AuthManager.AuthUserInfo.StationId);
                if (drv != null)
                {
                    string payValue = drv[SysOrgInfo.C_IS_CAN_POST_PAY] as string;
                    string colValue = drv[SysOrgInfo.C_IS_CAN_COLLECTION] as string;
                    // Both rights missing gives one combined message; otherwise the specific
                    // missing right is reported.
                    if (payValue == IsCanPostPay.NoPostPay && colValue == IsCanCollection.NoCollection)
                    {
                        AddListBoxItem(GetRowString(i) + MessageData.InputOrg_NoPayAndCollectionPower);
                        return false;
                    }
                    else if (payValue == IsCanPostPay.NoPostPay)
                    {
                        AddListBoxItem(GetRowString(i) + MessageData.Input_NoToPayPower);
                        return false;
                    }
                    else if (colValue == IsCanCollection.NoCollection)
                    {
                        AddListBoxItem(GetRowString(i) + MessageData.InputOrg_NoCollectionPower);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        private bool CheckLeastCodFee(int i)
        {
            // An empty or unmapped amount passes; non-numeric text makes float.Parse throw, which
            // the save loop counts as a failure.
            string codFee = GetGridViewString(i, NORRAREL.SecurityCenter.Configuration.EmpColumn.CollTranAmount);
            // The minimum comes from system data and defaults to 3; for example "2.5" is below 3
            // and is rejected, while "3" passes.
            if (!string.IsNullOrEmpty(codFee) &&
                float.Parse(codFee) < SystemData.GetIntValue("Min_Fee_Cod_Easy", 3))
            {
                AddListBoxItem(GetRowString(i) +
                               "客户类型为易通卡的用户，代收货款最低为"
                               + SystemData.GetIntValue("Min_Fee_Cod_Easy", 3) + "元,导入失败");
                return false;
            }
            return true;
        }

        private bool CheckLeastCollectionFee(int i)
        {
            // Same pattern for the to-pay amount, with a configured minimum that defaults to 0, so
            // by default only negative values such as "-1" fail.
            string codFee = GetGridViewString(i, NORRAREL.SecurityCenter.Configuration.EmpColumn.ToPayAmount);
            if (!string.IsNullOrEmpty(codFee) &&
                float.Parse(codFee) < SystemData.GetIntValue("Min_Fee_Cod_Visa", 0))
            {
                AddListBoxItem(GetRowString(i) +
                               "客户类型为信用卡的用户，至付款最低为"
                               + SystemData.GetIntValue("Min_Fee_Cod_Visa", 0) + "元,导入失败");
                return false;
            }
            return true;
        }
    }
}
