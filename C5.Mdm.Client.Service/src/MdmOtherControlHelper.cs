/*
 * Fills DevExpress editors with choices loaded from data services. The express-content and
 * payment-type radio groups get three columns and a fixed 25-pixel height. Each of those methods
 * clears the items, adds one per returned row inside BeginUpdate/EndUpdate, then sets the
 * selection to the first index. The overloads with a flag add keyboard-shortcut text to each
 * caption. A checked combo box for concentrated work areas is bound to a data source instead of
 * being filled item by item.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace C5.Mdm.Client.Service
{
   public class MdmOtherControlHelper
    {
        #region InitSendNodeCategory
        /// <summary>
        /// 初始化ExpressContent控件
        /// </summary>
        /// <param name="radioGroup"></param>
        public static void InitExpressContent(RadioGroup radioGroup)
        {
            // BeginUpdate batches the item changes. The matching EndUpdate sits in finally, so it
            // still runs if the data query or an Add throws.
            radioGroup.Properties.Items.BeginUpdate();
            try
            {
                radioGroup.Properties.Columns = 3;
                // Turning off AutoHeight lets the fixed Height on the next line apply.
                radioGroup.Properties.AutoHeight = false;
                radioGroup.Height = 25;
                var dt = CommonDataService.FindExpressContent();
                radioGroup.Properties.Items.Clear();
                // A null or empty table leaves the group with no items.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        // The item value is the raw ECValue cell. The caption uses "as string", so
                        // it is null when ECName is not a string, for example DBNull.
                        radioGroup.Properties.Items.Add(new RadioGroupItem(row["ECValue"],row["ECName"] as string));
                    }
                }
            }
            finally
            {
                radioGroup.Properties.Items.EndUpdate();
            }
            // The selection is set after EndUpdate, so it applies to the refreshed item list.
            radioGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化ExpressContent控件
        /// </summary>
        /// <param name="radioGroup"></param>
        /// <param name="addShortcuts">是否添加键盘快捷方式对应的名称</param>
        public static void InitExpressContent(RadioGroup radioGroup, bool addShortcuts)
        {
            radioGroup.Properties.Items.BeginUpdate();
            try
            {
                radioGroup.Properties.Columns = 3;
                radioGroup.Properties.AutoHeight = false;
                radioGroup.Height = 25;
                var dt = CommonDataService.FindExpressContent();
                radioGroup.Properties.Items.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        string itemName = row["ECName"] as string;
                        if (addShortcuts)
                        {
                            // A row named 文件 shows as "文件[Ctrl+Shift+A]", and every other name
                            // gets "[Ctrl+Shift+E]". A null name becomes just "[Ctrl+Shift+E]"
                            // because string concatenation treats null as empty.
                            itemName = itemName == "文件" ? itemName + "[Ctrl+Shift+A]" : itemName+"[Ctrl+Shift+E]";
                        }
                        radioGroup.Properties.Items.Add(new RadioGroupItem(row["ECValue"], itemName));
                    }
                }
            }
            finally
            {
                radioGroup.Properties.Items.EndUpdate();
            }
            radioGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// 初始化PayType（付款方式）
        /// </summary>
        /// <param name="radioGroup"></param>
        public static void InitPayType(RadioGroup radioGroup)
        {
            radioGroup.Properties.Items.BeginUpdate();
            try
            {
                radioGroup.Properties.Columns = 3;
                radioGroup.Properties.AutoHeight = false;
                radioGroup.Height = 25;
                // Payment choices come from FindSettlementType, with PayWay as the item value and
                // PayName as the caption.
                var dt = CommonDataService.FindSettlementType();
                radioGroup.Properties.Items.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        radioGroup.Properties.Items.Add(new RadioGroupItem(row["PayWay"], row["PayName"] as string));
                    }
                }
            }
            finally
            {
                radioGroup.Properties.Items.EndUpdate();
            }
            radioGroup.SelectedIndex = 0;
        }


        /// <summary>
        /// 初始化PayType（付款方式）
        /// </summary>
        /// <param name="radioGroup"></param>
        public static void InitPayType(RadioGroup radioGroup,bool addShortcuts)
        {
            radioGroup.Properties.Items.BeginUpdate();
            try
            {
                radioGroup.Properties.Columns = 3;
                radioGroup.Properties.AutoHeight = false;
                radioGroup.Height = 25;
                var dt = CommonDataService.FindSettlementType();
                radioGroup.Properties.Items.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow row in dt.Rows)
                    {
                        string itemName = row["PayName"] as string;
                        if (addShortcuts)
                        {
                            // Only the name 寄付 gets [Ctrl+Q]; any other name, including a null
                            // one, gets [Ctrl+W]. If several rows are not 寄付, they all show
                            // [Ctrl+W].
                            itemName = itemName == "寄付" ? itemName + "[Ctrl+Q]" : itemName + "[Ctrl+W]";
                        }
                        radioGroup.Properties.Items.Add(new RadioGroupItem(row["PayWay"], itemName));
                    }
                }
            }
            finally
            {
                radioGroup.Properties.Items.EndUpdate();
            }
            radioGroup.SelectedIndex = 0;
        }
        #endregion

        #region 集散点-集中作业区
        /// <summary>
        /// 初始化集散点-集中作业区下拉框
        /// </summary>
        /// <param name="checkedComboBoxEdit"></param>
        public static void InitCheckedConcentratArea(CheckedComboBoxEdit checkedComboBoxEdit)
        {
            // Clears any items added directly before switching the editor to a bound DataSource.
            checkedComboBoxEdit.Properties.Items.Clear();
            // The captions come from the dept_name column and the checked values from dept_id.
            // Both names must match columns in the returned source.
            checkedComboBoxEdit.Properties.DisplayMember = "dept_name";
            checkedComboBoxEdit.Properties.ValueMember = "dept_id";
            checkedComboBoxEdit.Properties.DataSource = ConcentAreaService.FindConcentAreaStationExceptDepartment();
            checkedComboBoxEdit.SelectionStart = 0;
            checkedComboBoxEdit.Properties.ShowPopupCloseButton = false;
            // The dropdown lists up to 10 rows before it scrolls.
            checkedComboBoxEdit.Properties.DropDownRows = 10;
        }
        #endregion
    }
}
