/*
 * Fills DevExpress lookup editors, grid repository lookups and radio groups with choices built
 * from an enum's descriptions or from the ticket-source, user-platform and amount lists that
 * BaseDataHelper caches. The enum-based methods build and bind their rows at once on the caller's
 * thread. The list-based methods clear the editor and queue the lookup on a thread-pool thread,
 * then use Send to return to the control's thread to build the Key/Value rows and bind them. The
 * editor therefore stays empty until that callback runs. Load failures go to
 * CommonUI.HandleUIException on the UI thread, and the row classes at the end are the types the
 * editors bind to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Utility;
using System.Windows.Forms;
using C5.ET.Service.ElectronicTicket.Contract.Model;

namespace C5.ET.Client.ElectronicTicket.BaseData
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using System.Threading;

    /// <summary>
    /// 下拉框 辅助类
    /// </summary>
    public class ComBoxHelper
    {
        /// <summary>
        /// 初始化打印类型下拉框
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="type"></param>
        /// <param name="isAll"></param>
        public static void InitStatusForUseBill(LookUpEdit lookUpEdit, Type type, bool isAll = false)
        {
            // NullText is blanked and old columns are dropped before the try, so even a failed
            // load leaves an empty editor with no stale columns.
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                // Each entry gives an enum field's numeric value and display text. Because
                // EnumComBoxInfo.Key is an int, the bound value is the enum's number, not its
                // name.
                EnumDescription[] enumlist = EnumDescription.GetFieldTexts(type);
                List<EnumComBoxInfo> list = new List<EnumComBoxInfo>();
                foreach (EnumDescription enumDescription in enumlist)
                {
                    list.Add(new EnumComBoxInfo { Key = enumDescription.EnumValue, Value = enumDescription.EnumDisplayText });
                }

                // With isAll, the placeholder row (key -1, text from ComboCommonValue) is put
                // first, so every enum row moves down by one index.
                if (isAll)
                {
                    EnumComBoxInfo select = new EnumComBoxInfo { Key = ComboCommonValue.ComboAllKey, Value = ComboCommonValue.ComboAllValue };
                    list.Insert(0, select);
                }
                lookUpEdit.Properties.DataSource = list;
                // ValueMember and DisplayMember name the Key and Value properties by string, so
                // renaming those properties on the row classes breaks the binding with no compile
                // error.
                lookUpEdit.Properties.ValueMember = "Key";
                lookUpEdit.Properties.DisplayMember = "Value";
                // Only the Value column is shown, with an empty caption, so the drop-down lists
                // display text only.
                lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
                // Selects index 5, the sixth row. With isAll that is the fifth enum field, and
                // without it the sixth. For example, an eight-field enum with isAll true gives
                // nine rows and shows the fifth field.
                lookUpEdit.ItemIndex = 5;
            }
            catch (Exception)
            {
                // Any failure while building or binding leaves the editor with no data source
                // instead of reaching the caller.
                lookUpEdit.Properties.DataSource = null;
            }
        }




        /// <summary>
        /// 初始化状态 下拉框
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="type"></param>
        /// <param name="isAll"></param>
        public static void InitStatus(LookUpEdit lookUpEdit, Type type,bool isAll=false)
        {
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                // Builds the rows exactly as InitStatusForUseBill does; only the initial selection
                // below differs.
                EnumDescription[] enumlist = EnumDescription.GetFieldTexts(type);
                List<EnumComBoxInfo> list = new List<EnumComBoxInfo>();
                foreach (EnumDescription  enumDescription in enumlist)
                {
                    list.Add(new EnumComBoxInfo { Key = enumDescription.EnumValue, Value = enumDescription.EnumDisplayText });
                }

                if (isAll)
                {
                    EnumComBoxInfo select = new EnumComBoxInfo { Key = ComboCommonValue.ComboAllKey, Value = ComboCommonValue.ComboAllValue };
                    list.Insert(0, select) ;
                }
                lookUpEdit.Properties.DataSource = list;
                lookUpEdit.Properties.ValueMember = "Key";
                lookUpEdit.Properties.DisplayMember = "Value";
                lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
                // Selects the first row: the -1 placeholder when isAll is set, otherwise the first
                // enum field.
                lookUpEdit.ItemIndex = 0;
            }
            catch (Exception)
            {
                lookUpEdit.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// 初始化用户平台下拉框数据
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="isAll"></param>
        public static void InitUserPlatformType(LookUpEdit lookUpEdit, bool isAll = true)
        {
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                // listCom is created here but filled only inside the UI-thread callback, so the
                // pool thread never touches it.
                IList<ListComBoxInfo> listCom = new List<ListComBoxInfo>();
                // The lookup runs on a pool thread so that a cache miss reaching the service does
                // not block the UI. This method returns before the editor is filled.
                ThreadPool.QueueUserWorkItem(ar =>
                {
                    IList<TicketUserPlatformInfo> list=null;
                    try
                    {
                        // After the first successful load, this is served from BaseDataHelper's
                        // cache.
                        list = BaseDataHelper.FindEtTicketUserPlatformList();
                    }
                    catch (Exception ex)
                    {
                        // The error is shown on the control's thread and the return skips binding,
                        // leaving the editor empty with its columns already cleared.
                        Send(lookUpEdit, () => CommonUI.HandleUIException(ex));
                        return;
                    }

                    // Send blocks this pool thread until the callback has finished on the UI
                    // thread.
                    Send(lookUpEdit, () =>
                    {
                        if (isAll)
                        {
                            // The placeholder key is ComboAllKey as text, "-1", because
                            // ListComBoxInfo.Key is a string.
                            listCom.Insert(0, new ListComBoxInfo { Key = ComboCommonValue.ComboAllKey.ToString(), Value = ComboCommonValue.ComboAllValue, });

                        }
                        foreach (var amountInfo in list)
                        {
                            // Each platform's id and name become Key and Value. They are appended
                            // after the placeholder row, which therefore stays first.
                            listCom.Add(new ListComBoxInfo { Key = amountInfo.TicketUseplatformId, Value = amountInfo.TicketUseplatformName });
                        }

                        lookUpEdit.Properties.DataSource = listCom;
                        lookUpEdit.Properties.ValueMember = "Key";
                        lookUpEdit.Properties.DisplayMember = "Value";
                        lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
                        // Index 0 is the placeholder when isAll is true (the default) and the
                        // first platform otherwise.
                        lookUpEdit.ItemIndex = 0;
                    });
                }, null);
            }
            catch (Exception ar)
            {
                // This catch covers only setup and queueing. Failures inside the work item are
                // handled by its own catch and never reach here.
                lookUpEdit.Properties.DataSource = null;
            }
        }
        /// <summary>
        /// 初始化单据来源下拉框
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="isAll"></param>
        public static void InitTicketSource(LookUpEdit lookUpEdit, bool isAll = true)
        {
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                IList<ListComBoxInfo> listCom = new List<ListComBoxInfo>();
                // Same background-load and UI-callback flow as InitUserPlatformType, with ticket
                // sources as the rows.
                ThreadPool.QueueUserWorkItem(ar =>
                {
                    IList<TicketSourceInfo> list;
                    try
                    {
                        list = BaseDataHelper.FindTicketSourceList();
                    }
                    catch (Exception ex)
                    {
                        Send(lookUpEdit, () => CommonUI.HandleUIException(ex));
                        return;
                    }
                    Send(lookUpEdit, () =>
                    {
                        if (isAll)
                        {
                            listCom.Insert(0, new ListComBoxInfo { Key = ComboCommonValue.ComboAllKey.ToString(), Value = ComboCommonValue.ComboAllValue, });
                        }
                        foreach (var amountInfo in list)
                        {
                            // TicketSourceId is the key. It is the same field that the amount
                            // methods compare against TicketAmountInfo.TicketSourceId when
                            // filtering.
                            listCom.Add(new ListComBoxInfo { Key = amountInfo.TicketSourceId, Value = amountInfo.TicketSourceName });
                        }
                        lookUpEdit.Properties.DataSource = listCom;
                        lookUpEdit.Properties.ValueMember = "Key";
                        lookUpEdit.Properties.DisplayMember = "Value";
                        lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
                        // Selects the placeholder when isAll is true, otherwise the first ticket
                        // source.
                        lookUpEdit.ItemIndex = 0;
                    });

                }, null);
            }
            catch (Exception ar)
            {
                lookUpEdit.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// 初始化充值金额
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="ticketSournce"></param>
        /// <param name="isAll"></param>
        public static void InitTicketAmount(LookUpEdit lookUpEdit, string ticketSournce, bool isAll = true)
        {
            lookUpEdit.Properties.NullText = string.Empty;
            lookUpEdit.Properties.Columns.Clear();
            try
            {
                IList<AmountComBoxInfo> listCom = new List<AmountComBoxInfo>();
                ThreadPool.QueueUserWorkItem(ar =>
                {
                    IList<TicketAmountInfo> list;
                    try
                    {
                       // Keeps only amounts whose TicketSourceId equals ticketSournce. ToList runs
                       // the filter inside the try, so a throw from Equals, such as on an entry
                       // with a null TicketSourceId, is reported like a load failure.
                       list = BaseDataHelper.FindTicketAmountList().Where(p=>p.TicketSourceId.Equals(ticketSournce)).ToList();
                    }
                    catch (Exception ex)
                    {
                        Send(lookUpEdit, () => CommonUI.HandleUIException(ex));
                        return;
                    }
                    // Calls Invoke directly instead of Send. From a pool thread this has the same
                    // effect: the block runs on the control's thread while this thread waits.
                    lookUpEdit.Invoke(new ThreadStart(() =>
                        {
                            foreach (var amountInfo in list)
                            {
                                // Key is the amount id, and Value is the amount's default ToString
                                // text.
                                listCom.Add(new AmountComBoxInfo { Key = amountInfo.AmountId, Value = amountInfo.Amount.ToString() });
                            }

                            if (isAll)
                            {
                                // Added after the amounts but at index 0, so it still comes first.
                                // Its literal key "-1" and its text are the same as
                                // ComboCommonValue's values.
                                listCom.Insert(0, new AmountComBoxInfo { Key = "-1", Value = "--请选择--", });
                            }
                            lookUpEdit.Properties.DataSource = listCom;
                            lookUpEdit.Properties.ValueMember = "Key";
                            lookUpEdit.Properties.DisplayMember = "Value";
                            lookUpEdit.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
                            // Selects the placeholder when isAll is true, otherwise the first
                            // amount for that source. With isAll false and no matching amounts,
                            // the list is empty.
                            lookUpEdit.ItemIndex = 0;
                        }));
                }, null);
            }
            catch (Exception ar)
            {
                lookUpEdit.Properties.DataSource = null;
            }
        }

        /// <summary>
        /// 初始化状态 下拉框
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="type"></param>
        public static void InitStatusRepositoryItemLookUpEdit(RepositoryItemLookUpEdit lookUpEdit, Type type)
        {
            // A grid repository item is configured through its own properties. There is no
            // ItemIndex to set, and no placeholder row is offered.
            lookUpEdit.NullText = string.Empty;

            try
            {
                // Rows come from the enum descriptions, built as in InitStatus.
                EnumDescription[] enumlist = EnumDescription.GetFieldTexts(type);
                List<EnumComBoxInfo> list = new List<EnumComBoxInfo>();
                foreach (EnumDescription enumDescription in enumlist)
                {
                    list.Add(new EnumComBoxInfo { Key = enumDescription.EnumValue, Value = enumDescription.EnumDisplayText });
                }

                lookUpEdit.DataSource = list;
                lookUpEdit.ValueMember = "Key";
                lookUpEdit.DisplayMember = "Value";
                // Columns is not cleared first here, so this column is added to any columns the
                // item already has.
                lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
            }
            catch (Exception)
            {
                lookUpEdit.DataSource = null;
            }
        }

        /// <summary>
        /// 初始化单据来源下拉框
        /// </summary>
        /// <param name="lookUpEdit"></param>
        public static void InitSourceTypeRepositoryItemLookUpEdit(RepositoryItemLookUpEdit lookUpEdit,Control control)
        {
            lookUpEdit.NullText = string.Empty;
            try
            {
                IList<ListComBoxInfo> listCom = new List<ListComBoxInfo>();
                // control supplies the UI thread for Send, because the repository item is not a
                // Control itself.
                ThreadPool.QueueUserWorkItem(ar =>
                {
                    IList<TicketSourceInfo> list=null;
                    try
                    {
                        list = BaseDataHelper.FindTicketSourceList();
                    }
                    catch (Exception ex)
                    {
                        // Errors are shown through the supplied control's thread, and the item
                        // keeps whatever data source it had.
                        Send(control, () => CommonUI.HandleUIException(ex));
                        return;
                    }

                    Send(control, () =>
                    {
                        foreach (var amountInfo in list)
                        {
                            listCom.Add(new ListComBoxInfo { Key = amountInfo.TicketSourceId, Value = amountInfo.TicketSourceName });
                        }
                        // An empty source list returns before binding, leaving the item's earlier
                        // DataSource untouched. list.Count and listCom.Count are equal at this
                        // point.
                        if (list.Count <= 0)
                        {
                            return;
                        }
                        lookUpEdit.DataSource = listCom;
                        lookUpEdit.ValueMember = "Key";
                        lookUpEdit.DisplayMember = "Value";
                        // As in the other repository-item methods, the column is added without
                        // clearing existing ones.
                        lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
                    });
                }, null);
            }
            catch (Exception ar)
            {
                lookUpEdit.DataSource = null;
            }
        }


        /// <summary>
        /// 初始化单据来源下拉框
        /// </summary>
        /// <param name="lookUpEdit"></param>
        public static void InitTicketSourceTypeRepositoryItemLookUpEdit(RepositoryItemLookUpEdit lookUpEdit, Control control)
        {
            lookUpEdit.NullText = string.Empty;
            try
            {
                IList<ListComBoxInfo> listCom = new List<ListComBoxInfo>();
                // Same flow as InitSourceTypeRepositoryItemLookUpEdit; here the empty check is
                // made on listCom.
                ThreadPool.QueueUserWorkItem(ar =>
                {
                    IList<TicketSourceInfo> list;
                    try
                    {
                         list = BaseDataHelper.FindTicketSourceList();
                    }
                    catch (Exception ex)
                    {
                        Send(control, () => CommonUI.HandleUIException(ex));
                        return;
                    }

                    Send(control, () =>
                    {
                        foreach (var amountInfo in list)
                        {
                            listCom.Add(new ListComBoxInfo { Key = amountInfo.TicketSourceId, Value = amountInfo.TicketSourceName });
                        }
                        if (listCom.Count <= 0)
                        {
                            return;
                        }
                        // Bound only when at least one ticket source was loaded.
                        lookUpEdit.DataSource = listCom;
                        lookUpEdit.ValueMember = "Key";
                        lookUpEdit.DisplayMember = "Value";
                        lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
                    });
                }, null);
            }
            catch (Exception ar)
            {
                lookUpEdit.DataSource = null;
            }
        }
        /// <summary>
        /// 初始化用户平台下拉框数据
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="ticketSoruceId"></param>
        /// <param name="control"></param>
        public static void InitTicketAmountTypeRepositoryItemLookUpEdit(RepositoryItemLookUpEdit lookUpEdit, string ticketSoruceId, Control control)
        {
            lookUpEdit.NullText = string.Empty;
            try
            {
                IList<ListComBoxInfo> listCom = new List<ListComBoxInfo>();
                ThreadPool.QueueUserWorkItem(ar =>
                {
                    IList<TicketAmountInfo> list;
                    try
                    {
                        // Filters with string ==, so a null ticketSoruceId matches entries whose
                        // TicketSourceId is null, and null ids never throw here.
                        list = BaseDataHelper.FindTicketAmountList().Where(p=>p.TicketSourceId==ticketSoruceId).ToList();
                    }
                    catch (Exception ex)
                    {
                        Send(control, () => CommonUI.HandleUIException(ex));
                        return;
                    }

                    Send(control, () =>
                    {
                        foreach (var amountInfo in list)
                        {
                            // Amounts are bound as ListComBoxInfo, with the amount id as Key and
                            // the amount's text as Value.
                            listCom.Add(new ListComBoxInfo { Key = amountInfo.AmountId, Value = amountInfo.Amount.ToString() });
                        }
                        if (listCom.Count <= 0)
                        {
                            return;
                        }
                        // Bound only when the filter left at least one amount; otherwise the item
                        // keeps its previous data source.
                        lookUpEdit.DataSource = listCom;
                        lookUpEdit.ValueMember = "Key";
                        lookUpEdit.DisplayMember = "Value";
                        lookUpEdit.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", string.Empty));
                    });
                }, null);
            }
            catch (Exception ar)
            {
                lookUpEdit.DataSource = null;
            }
        }

        /// <summary>
        /// 初始化充值金额列
        /// </summary>
        /// <param name="radioGroup"></param>
        /// <param name="ticketSourceId"></param>
        public static void InitAmountRadioGroup(RadioGroup radioGroup, string ticketSourceId)
        {
            // Delegates with a filter that keeps amounts whose TicketSourceId equals
            // ticketSourceId under string ==.
            InitAmountRadioGroup(radioGroup, p => p.TicketSourceId == ticketSourceId);
        }

        /// <summary>
        /// 初始化充值金额列
        /// </summary>
        /// <param name="radioGroup">RadioGroup</param>
        public static void InitAmountRadioGroup(RadioGroup radioGroup)
        {
            // Delegates with a filter that keeps every cached amount.
            InitAmountRadioGroup(radioGroup, p => true);
        }
        /// <summary>
        /// 初始化充值金额列
        /// </summary>
        /// <param name="radioGroup"></param>
        /// <param name="predicate"></param>
        public static void InitAmountRadioGroup(RadioGroup radioGroup, Func<TicketAmountInfo, bool> predicate)
        {
            // Old buttons are removed at once on the caller's thread. New ones appear only after
            // the background load finishes.
            radioGroup.Properties.Items.Clear();
            ThreadPool.QueueUserWorkItem(ar =>
            {
                var list = new List<TicketAmountInfo>();
                try
                {
                    // Filters by the caller's predicate and sorts ascending by Amount, so the
                    // buttons run from smallest to largest.
                    list = BaseDataHelper.FindTicketAmountList().Where(predicate).OrderBy(p => p.Amount).ToList();
                }
                catch (Exception exception)
                {
                    Send(radioGroup, () => CommonUI.HandleUIException(exception));
                    return;
                }
                Send(radioGroup, () =>
                {
                    if (list.Count > 0)
                    {
                        foreach (TicketAmountInfo p in list)
                        {
                            // Each button shows the amount followed by 元 and carries AmountId as
                            // its value.
                            radioGroup.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = p.Amount + "元", Value = p.AmountId });
                        }
                    }
                    // Preselects the second button when there are two or more, else the first. For
                    // example, sorted amounts 20, 50 and 100 preselect 50.
                    radioGroup.SelectedIndex = list.Count > 1 ? 1 : 0;
                    // Width is 50 pixels per button: four amounts give 200, and an empty list
                    // gives 0.
                    radioGroup.Width = 50 * list.Count;
                });
            }, null);
        }

        /// <summary>
        /// 显示控件
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        public static void Send(Control control, Action action)
        {
            // InvokeRequired is true off the control's thread. Invoke then runs the action on that
            // thread and blocks the caller until it returns. On the UI thread the action runs
            // inline.
            if (control.InvokeRequired)
            {
                control.Invoke(action);
                return;
            }
            action.Invoke();
            
        }
    }

    /// <summary>
    /// 下拉框信息实体类
    /// </summary>
    public class EnumComBoxInfo
    {
        /// <summary>
        /// 键
        /// </summary>
        public int Key { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// 下拉框信息实体类
    /// </summary>
    public class ListComBoxInfo
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// 下拉框信息实体类
    /// </summary>
    public class AmountComBoxInfo
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Holds a dictionary item's CODE and NAME as plain strings.
    /// </summary>
    public class AoDicts
    {
        public string CODE { get; set; }

        /// <summary>
        /// 字典项名称
        /// </summary>
        public string NAME { get; set; }
    }
}
