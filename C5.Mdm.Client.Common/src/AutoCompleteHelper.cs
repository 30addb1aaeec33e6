/*
 * Configures an AutoCompleteTextBox for one kind of lookup: users, stations of various scopes, or
 * provinces, cities and towns. Each public Init method first calls InitAutoComplete for the
 * settings they share: list mode with a header, triggers from GetTrigger(0), a 300-pixel popup and
 * NoSelectClear off. It then attaches the data-source object and builds a fresh column collection.
 * Anything set after the InitAutoComplete call overrides those shared defaults, which is how
 * InitTownAutoComplete widens its popup.
 */
using NORRAREL.Framework.Client.CoreManager;
using System.Windows.Forms;
using C5.Mdm.Client.Service.AutoCompleteData;

namespace C5.Mdm.Client.Common
{
    /// <summary>
    /// 自动完成帮助辅助类
    /// </summary>
    public class AutoCompleteHelper
    {
        /// <summary>
        /// 初始化用户检索
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitUserAutoComplete(AutoCompleteTextBox textBox)
        {
            // Shared defaults go first so that any setting this method makes afterwards is not
            // reset to the common value.
            InitAutoComplete(textBox);
            textBox.AutoCompleteGetData = new UserAutoCompleteGetData();
            // A new collection is filled and assigned in one step rather than adding entries to
            // the text box's existing Columns. Each entry pairs a caption with the row field it
            // shows, here CODE and NAME. The widths 100 + 120 = 220 fit inside the 300-pixel
            // popup.
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("员工编号", "CODE", 100, 0));
            newColumns.Add(new ColumnEntry("员工姓名", "NAME", 120, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化下级网点
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitDownStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Station lookups use an 80-pixel code column and a 220-pixel name column, which add
            // up to 300. That equals the popup width set by InitAutoComplete.
            textBox.AutoCompleteGetData = new DownStationAutoCompleteGetData();
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("网点编号", "CODE", 80, 0));
            newColumns.Add(new ColumnEntry("网点名称", "NAME", 220, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化上级省部下级网点
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitUpProvinceDownStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Only this data-source object differs from InitDownStationAutoComplete. The CODE/NAME
            // column layout is identical.
            textBox.AutoCompleteGetData = new UpProvinceDownStationAutoCompleteGetData();
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("网点编号", "CODE", 80, 0));
            newColumns.Add(new ColumnEntry("网点名称", "NAME", 220, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 所属营业部
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitManagerDownStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Same layout as the other station lookups. Only the object that supplies rows
            // changes.
            textBox.AutoCompleteGetData = new ManagerAreaDownStationAutoCompleteGetData();
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("网点编号", "CODE", 80, 0));
            newColumns.Add(new ColumnEntry("网点名称", "NAME", 220, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化网点
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Same station column layout. The data comes from StationAutoCompleteGetData.
            textBox.AutoCompleteGetData = new StationAutoCompleteGetData();
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("网点编号", "CODE", 80, 0));
            newColumns.Add(new ColumnEntry("网点名称", "NAME", 220, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化下级分部
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitSubBranchStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Same station column layout. The data comes from SubBranchStationAutoCompleteGetData.
            textBox.AutoCompleteGetData = new SubBranchStationAutoCompleteGetData();
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("网点编号", "CODE", 80, 0));
            newColumns.Add(new ColumnEntry("网点名称", "NAME", 220, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化分部
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitBranchStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Same station column layout. The data comes from BranchStationAutoCompleteGetData.
            textBox.AutoCompleteGetData = new BranchStationAutoCompleteGetData();
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("网点编号", "CODE", 80, 0));
            newColumns.Add(new ColumnEntry("网点名称", "NAME", 220, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化分公司
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitManageStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Same station column layout. The data comes from ManageStationAutoCompleteGetData.
            textBox.AutoCompleteGetData = new ManageStationAutoCompleteGetData();
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("网点编号", "CODE", 80, 0));
            newColumns.Add(new ColumnEntry("网点名称", "NAME", 220, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化省部网点
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitProvinceStationAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Same station column layout. The data comes from ProvinceStationAutoCompleteGetData.
            textBox.AutoCompleteGetData = new ProvinceStationAutoCompleteGetData();
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("网点编号", "CODE", 80, 0));
            newColumns.Add(new ColumnEntry("网点名称", "NAME", 220, 1));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化省份
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitProvinceAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // Province, city and town lookups share one data class, and the SearchType argument
            // selects the level. These lookups show only a NAME column, 220 pixels wide inside the
            // 300-pixel popup.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.Province);
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("省份名称", "NAME", 220, 0));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化城市
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitCityAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            // The city level of AreaAutoCompleteGetData, with a single NAME column.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.City);
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("城市", "NAME", 220, 0));
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 初始化区县
        /// </summary>
        /// <param name="textBox"></param>
        public static void InitTownAutoComplete(AutoCompleteTextBox textBox)
        {
            InitAutoComplete(textBox);
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.Town);
            ColumnEntryCollection newColumns = new ColumnEntryCollection();
            newColumns.Add(new ColumnEntry("区县", "NAME", 220, 0));
            // Towns also show their parent city's name from the PARENT_NAME field. This gives two
            // 220-pixel columns, 440 in total.
            newColumns.Add(new ColumnEntry("城市", "PARENT_NAME", 220, 0));
            // 440 pixels of columns do not fit the 300 set by InitAutoComplete, so the popup is
            // widened here. This must come after the InitAutoComplete call, or it would be
            // overwritten.
            textBox.PopupWidth = 480;
            textBox.Columns = newColumns;
        }

        /// <summary>
        /// 设定触发器
        /// </summary>
        /// <param name="textLengthTrigger">文本长度触发时的文本长度值</param>
        /// <returns></returns>
        public static AutoCompleteTriggerCollection GetTrigger(int textLengthTrigger)
        {
            // Every call builds a new collection, so text boxes never share trigger instances.
            AutoCompleteTriggerCollection triggers = new AutoCompleteTriggerCollection();
            // The text-length threshold is the caller's value. InitAutoComplete passes 0.
            triggers.Add(new TextLengthTrigger(textLengthTrigger));
            // Return maps to TriggerState.Next, Ctrl+Space to Popup and Escape to Cancel.
            triggers.Add(new ShortCutTrigger(Keys.Return, TriggerState.Next));
            // OR-ing Keys.Control into Keys.Space yields the single Keys value for the Ctrl+Space
            // chord.
            triggers.Add(new ShortCutTrigger(Keys.Space | Keys.Control, TriggerState.Popup));
            triggers.Add(new ShortCutTrigger(Keys.Escape, TriggerState.Cancel));
            return triggers;
        }

        /// <summary>
        /// 自动完成配置初始化
        /// </summary>
        /// <param name="textBox"></param>
        private static void InitAutoComplete(AutoCompleteTextBox textBox)
        {
            textBox.NoSelectClear = false;
            textBox.ListMode = AutoCompleteTextBox.ListStyleMode.ColumnMode_ShowHeader;
            // Each text box gets its own trigger set, built with a length threshold of 0.
            textBox.Triggers = AutoCompleteHelper.GetTrigger(0);
            // Default width for every lookup. Callers that need more space, such as
            // InitTownAutoComplete, set it again afterwards.
            textBox.PopupWidth = 300;
        }
    }
}
