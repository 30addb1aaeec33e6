/*
 * Configures AutoCompleteTextBox controls for the client forms. Each public Init method first
 * applies the shared baseline from the private InitAutoComplete. It then attaches one data-source
 * object that supplies candidate rows, and finally installs a ColumnEntryCollection that binds
 * captions to row fields in the drop-down grid. The baseline turns on grid-style listing, installs
 * the key and text-length triggers built by GetTrigger, and sets a popup width of 300, which a few
 * methods raise to 480 afterwards. The class keeps no state of its own: every setting lives on the
 * text box passed in, so calling a second Init method on the same box replaces the data source and
 * columns set by the first.
 */
using System;




using NORRAREL.Framework.Client.CoreManager;

using C5.Mdm.Client.Service.AutoCompleteData;

using System.Windows.Forms;




namespace C5.Mdm.Client.Service

{
    /// <summary>
    /// Holds only static methods and no fields. Every method dereferences textBox without a check,
    /// so passing null throws NullReferenceException on the first property access.
    /// </summary>
    public class MdmAutoCompleteHelper

    {



    #region 网点自动完成



        /// <summary>

        /// 登录人账户自动完成(网点资源)

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="stationCode"></param>


        public static void InitStationUserAutoComplete(AutoCompleteTextBox textBox,String stationCode)
        {



            // The baseline must run first. It resets PopupWidth to 300, so any wider popup has to
            // be assigned after this call, and the data source and columns set below build on the
            // grid list mode it selects.
            InitAutoComplete(textBox);

            // The station code is captured by the data source when the source is built. If the
            // form's station changes later, this method has to be called again so that a new
            // source receives the new code.
            textBox.AutoCompleteGetData = new UserAutoCompleteStationGetData(stationCode);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            // Columns appear in the order they are added. Login account binds to LOGINUSERID at
            // width 100 and the station resource name to EMPNAME at 120, together 220, which stays
            // inside the 300 popup set by the baseline.
            ces.Add(new ColumnEntry("登录帐号", "LOGINUSERID", 100, 0));

            ces.Add(new ColumnEntry("网点资源名称", "EMPNAME", 120, 1));

            // The collection is assigned only after both entries are added, so the box receives
            // the complete column list in a single assignment.
            textBox.Columns = ces;

        }





        /// <summary>

        /// 账户自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitUserAutoComplete(AutoCompleteTextBox textBox)
        {



            // Same grid layout as InitStationUserAutoComplete, except that this data source takes
            // no argument and the second caption reads employee name over the same EMPNAME field.
            InitAutoComplete(textBox);

            textBox.AutoCompleteGetData = new UserAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("登录帐号", "LOGINUSERID", 100, 0));

            ces.Add(new ColumnEntry("员工姓名", "EMPNAME", 120, 1));

            textBox.Columns = ces;

        }



        /// <summary>
        /// 账户自动完成
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="stationId"></param>
        public static void InitUserAutoByStationComplete(AutoCompleteTextBox textBox, String stationId)
        {

            InitAutoComplete(textBox);
            // A different source class from InitStationUserAutoComplete receives the station id
            // here. The columns that follow are identical to those of InitUserAutoComplete.
            textBox.AutoCompleteGetData = new StationUserAutoCompleteGetData(stationId);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("登录帐号", "LOGINUSERID", 100, 0));

            ces.Add(new ColumnEntry("员工姓名", "EMPNAME", 120, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 账户自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void NewInitUserAutoComplete(AutoCompleteTextBox textBox)
        {



            // Differs from InitUserAutoComplete only in the data source class. Captions, fields
            // and widths are the same, so switching a form between the two changes only where the
            // rows come from.
            InitAutoComplete(textBox);

            textBox.AutoCompleteGetData = new NewUserAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("登录帐号", "LOGINUSERID", 100, 0));

            ces.Add(new ColumnEntry("员工姓名", "EMPNAME", 120, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 接收员工过滤

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="loginUserName"></param>

        public static void InitAcceptUserAutoComplete(AutoCompleteTextBox textBox, String loginUserName)
        {



            InitAutoComplete(textBox);

            // The login user name is handed to the data source once, at setup. The first caption
            // below reads account number (账户帐号) instead of login account, but it binds the same
            // LOGINUSERID field.
            textBox.AutoCompleteGetData = new AcceptUserAutoCompleteGetData(loginUserName);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("账户帐号", "LOGINUSERID", 100, 0));

            ces.Add(new ColumnEntry("员工姓名", "EMPNAME", 120, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 协调站自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitDownStationAutoComplete(AutoCompleteTextBox textBox)
        {



            // Station pickers from here on share one grid: the code in ORGCODE at width 80 and the
            // name in ORGNAME at width 220. The two sum to 300, exactly the popup width set by the
            // baseline, so no override is needed.
            InitAutoComplete(textBox);

            textBox.AutoCompleteGetData = new DownStationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 省会目的地网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitUpProvinceDownStationAutoComplete(AutoCompleteTextBox textBox)
        {



            InitAutoComplete(textBox);

            // Only the data source class sets this picker apart from InitDownStationAutoComplete.
            // Which stations it offers is decided inside that class.
            textBox.AutoCompleteGetData = new UpProvinceDownStationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 区部下级网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitManagerDownStationAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Same 80 + 220 station grid; the choice of candidate rows is left entirely to the
            // source object created here.
            textBox.AutoCompleteGetData = new ManagerAreaDownStationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitStationAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // The general station picker. The later station variants reuse exactly these two
            // columns and change only the source class.
            textBox.AutoCompleteGetData = new StationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }




        /// <summary>

        /// 包括虚拟网点

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitStationAllShareAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Columns match InitStationAutoComplete; only the source class differs.
            textBox.AutoCompleteGetData = new StationAllShareAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitSubBranchStationAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Same grid as the other station pickers, fed by its own source class with no
            // parameters.
            textBox.AutoCompleteGetData = new SubBranchStationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitBranchStationAutoComplete(AutoCompleteTextBox textBox)

        {

            InitAutoComplete(textBox);

            // Like the other parameterless station pickers, the source is built fresh on every
            // call and is not shared between text boxes.
            textBox.AutoCompleteGetData = new BranchStationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 区部自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitManageStationAutoComplete(AutoCompleteTextBox textBox)

        {

            InitAutoComplete(textBox);

            // Station grid again. Changing the widths here would make this picker differ from its
            // siblings, which all use 80 and 220.
            textBox.AutoCompleteGetData = new ManageStationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 省部自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitProvinceStationAutoComplete(AutoCompleteTextBox textBox)

        {

            InitAutoComplete(textBox);

            // Last of the station pickers in this region, using the same two-column layout.
            textBox.AutoCompleteGetData = new ProvinceStationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }

        #endregion



        #region 地址自动完成



        /// <summary>

        /// 国家自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitCountryAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // AreaAutoCompleteGetData is told what to search through its SearchType value, Country
            // in this case, and the grid shows a single COUNTRY column of width 220.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.Country);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("国家名称(中文)", "COUNTRY", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 省份自动完成(Only 省份)

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitProvinceAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Province search with one PROVINCE column. InitChinaProvinceAutoComplete below uses
            // the CProvince search instead and adds a code column.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.Province);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("国内省份名称", "PROVINCE", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 省份自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitChinaProvinceAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // CProvince search with two columns: PROVINCE_CODE at width 100 followed by PROVINCE
            // at 220.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.CProvince);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("省份编码", "PROVINCE_CODE", 100, 0));

            ces.Add(new ColumnEntry("国内省份名称", "PROVINCE", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 城市自动完成

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="parentCode"></param>

        public static void InitChinaCityAutoComplete(AutoCompleteTextBox textBox, String parentCode)
        {

            InitAutoComplete(textBox);

            // The parentCode string is fixed into the CCity source when it is constructed. After
            // the parent selection changes, this method has to be called again to build a source
            // with the new code.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.CCity, parentCode);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("国内城市", "CITY", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 区县自动完成

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="parentCode"></param>

        public static void InitChinaAreaAutoComplete(AutoCompleteTextBox textBox, String parentCode)
        {

            InitAutoComplete(textBox);

            // CArea search narrowed by parentCode in the same way as the city overload above. A
            // changed parent therefore needs a fresh call.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.CArea, parentCode);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("国内区", "COUNTRY", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 城市自动完成(Only 城市)

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitCityAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Plain City search with no parent code, shown as one CITY column.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.City);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("城市名称", "CITY", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 城市自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitChinaCityAutoComplete(AutoCompleteTextBox textBox)
        {

            // This overload takes no parentCode and uses a separate source class instead of
            // AreaAutoCompleteGetData. It lists the province first and the city second.
            InitAutoComplete(textBox);

            textBox.AutoCompleteGetData = new ChinaCityAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("国内省份", "PROVINCE", 220, 0));

            ces.Add(new ColumnEntry("国内城市", "CITY", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 城市自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitForeignCityAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Uses the same City search as InitCityAutoComplete. The only difference is the extra
            // COUNTRY column after the city name.
            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.City);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("城市名称", "CITY", 220, 0));

            ces.Add(new ColumnEntry("国家名称(中文)", "COUNTRY", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 城镇自动完成(Only 城镇)

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitTownAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            textBox.AutoCompleteGetData = new AreaAutoCompleteGetData(AreaAutoCompleteGetData.SearchType.Town);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("区县/镇/街道", "AREACODE", 220, 0));

            ces.Add(new ColumnEntry("城市名称", "CITY", 220, 0));

            // Assigned after InitAutoComplete so that it replaces that method's 300. The two 220
            // columns need 440, which fits within 480.
            textBox.PopupWidth = 480;
            textBox.Columns = ces;

        }

        #endregion



        #region 等待显示时间



        /// <summary>

        /// 获取触发数组

        /// </summary>

        /// <param name="textLengthTrigger"></param>

        /// <returns></returns>

        public static AutoCompleteTriggerCollection GetTrigger(int textLengthTrigger)
        {



            // A new collection is built on every call, so the boxes configured through this class
            // never share one trigger list instance.
            AutoCompleteTriggerCollection triggers = new AutoCompleteTriggerCollection();

            //TextLengthTrigger:当文本框中文本长度大于参数一值时会弹出下拉自动完成  
            triggers.Add(new TextLengthTrigger(textLengthTrigger));

            //ShortCutTrigger:当使用参数一作为快捷键时触发  
            triggers.Add(new ShortCutTrigger(Keys.Return, TriggerState.Execute));

            //ShortCutTrigger:当使用参数一作为快捷键时触发  
            triggers.Add(new ShortCutTrigger(Keys.Space | Keys.Control, TriggerState.InListMode));

            // Escape is bound to ActiveListMode, alongside Return for Execute and Ctrl+Space for
            // InListMode. Keys.Space | Keys.Control combines the two flags into one key chord.
            // What each TriggerState does is decided by the text box control.
            triggers.Add(new ShortCutTrigger(Keys.Escape, TriggerState.ActiveListMode));

            return triggers;

        }



        /// <summary>

        /// 初始化基本设置

        /// </summary>

        /// <param name="textBox"></param>

        private static void InitAutoComplete(AutoCompleteTextBox textBox)
        {

            // Every public method of this class except GetTrigger calls this first. That makes
            // these settings the common starting point, which the caller's later lines may
            // override.
            textBox.NoSelectClear = false;

            //设置自动完成列表的风格,如出现一个表格等形式.  

            textBox.ListMode = AutoCompleteTextBox.ListStyleMode.DataGridMode;

            // The threshold passed is 0. Because every box configured here gets its triggers from
            // this one call, changing the argument changes the behaviour of all the pickers at
            // once.
            textBox.Triggers = GetTrigger(0);

            // 300 equals the 80 + 220 station grid used by many of the pickers. Methods with wider
            // grids assign a larger value after this call returns.
            textBox.PopupWidth = 300;

        }

        #endregion





        /// <summary>

        /// 发件客户自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitSendCustomerAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            textBox.AutoCompleteGetData = new SendCustomerAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("客户编码", "CUSTOMERCODE", 220, 0));

            ces.Add(new ColumnEntry("客户名称", "CUSTOMERNAME", 220, 0));
            // Assigned after the baseline and before Columns. Customer code and name at 220 each
            // total 440, inside the 480 width.
            textBox.PopupWidth = 480;
            textBox.Columns = ces;

        }





        /// <summary>

        /// 网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitForeignStationAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Station grid fed by a source class of its own; the columns match the other 80 + 220
            // station pickers.
            textBox.AutoCompleteGetData = new ForeignAreaDownStationAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }







        /// <summary>

        /// 收件地址自动完成(Only 收件地址)

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="countryCode"></param>

        public static void InitReceiveAdressAutoComplete(AutoCompleteTextBox textBox, object countryCode)
        {

            InitAutoComplete(textBox);

            // countryCode is typed object and is passed to the source unchanged, so any conversion
            // happens inside that class.
            textBox.AutoCompleteGetData = new ReceiveAdressAutoCompleteGetData(countryCode);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }





        /// <summary>

        /// 国家自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void NewInitCountryAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // NewAreaAutoCompleteGetData takes an integer level first. This call passes 0 with no
            // url; the methods below pass 1 with a url, and 2 and 3 with a url and a pid.
            textBox.AutoCompleteGetData = new NewAreaAutoCompleteGetData(0);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("国家代码", "C_COUNTRY_CODE", 100, 0));

            ces.Add(new ColumnEntry("国家名称(中文)", "VC_COUNTRY", 220, 0));

            ces.Add(new ColumnEntry("国家名称(英文)", "VC_COUNTRY_E", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 省份自动完成

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="url"></param>

        public static void NewInitProvinceAutoComplete(AutoCompleteTextBox textBox, String url)
        {

            InitAutoComplete(textBox);

            // Level 1 takes the url but no pid, unlike levels 2 and 3. Its three columns are the
            // code at 150 and two name fields at 220 each.
            textBox.AutoCompleteGetData = new NewAreaAutoCompleteGetData(1, url);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("省份代码", "C_PROVINCE_CODE", 150, 0));

            ces.Add(new ColumnEntry("国内省份名称", "VC_PROVINCE", 220, 0));

            ces.Add(new ColumnEntry("国内省份名称", "VC_PROVINCE_E", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 城市自动完成

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="url"></param>

        /// <param name="pid"></param>

        public static void NewInitCityAutoComplete(AutoCompleteTextBox textBox, String url, String pid)
        {

            InitAutoComplete(textBox);

            // The url and pid are fixed into the source when it is built, so a different pid needs
            // a new call. This grid has three columns: CITY, VC_CITY and VC_CITY_E.
            textBox.AutoCompleteGetData = new NewAreaAutoCompleteGetData(2, url, pid);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("城市", "CITY", 150, 0));

            ces.Add(new ColumnEntry("国内城市", "VC_CITY", 220, 0));

            ces.Add(new ColumnEntry("国外城市", "VC_CITY_E", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 区县镇自动完成

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="url"></param>

        /// <param name="pid"></param>

        public static void NewInitTownAutoComplete(AutoCompleteTextBox textBox, String url, String pid)
        {

            InitAutoComplete(textBox);

            // Level 3 with the same url and pid pattern as the city method. The two columns,
            // AREACODE and VC_AREA, are 150 + 220 wide.
            textBox.AutoCompleteGetData = new NewAreaAutoCompleteGetData(3, url, pid);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("区县/镇", "AREACODE", 150, 0));

            ces.Add(new ColumnEntry("区县/镇", "VC_AREA", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitConcentratedAre(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // The concentrated-area pickers put DEPARTNAME in the second column instead of
            // ORGNAME, keeping the 80 + 220 widths.
            textBox.AutoCompleteGetData = new ConcentratedAreAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("部门名称", "DEPARTNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitBranchConcentratedAre(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Same department grid as InitConcentratedAre; only the source class differs.
            textBox.AutoCompleteGetData = new BranchConcentratedAreAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("部门名称", "DEPARTNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 终端省部自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitProvManageAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Station grid backed by its own parameterless source class.
            textBox.AutoCompleteGetData = new ProvManageAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }







        /// <summary>

        /// 移交区域

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="areaId"></param>

        public static void InitAreaTransferAutoComplete(AutoCompleteTextBox textBox, String areaId)
        {



            InitAutoComplete(textBox);

            // areaId is captured by the source when it is constructed. A different area needs
            // another call, because the source here is the only holder of the value.
            textBox.AutoCompleteGetData = new AreaAreaTransferAutoCompleteGetData(areaId);

            ColumnEntryCollection ces = new ColumnEntryCollection();



            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }





        /// <summary>

        /// 移交区域

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="areaId"></param>

        public static void InitAreaOrgAutoComplete(AutoCompleteTextBox textBox, String areaId)
        {



            InitAutoComplete(textBox);

            // Same signature and columns as InitAreaTransferAutoComplete. The two differ only in
            // the source class that receives areaId.
            textBox.AutoCompleteGetData = new AreaOrgAutoCompleteGetData(areaId);

            ColumnEntryCollection ces = new ColumnEntryCollection();



            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }





        /// <summary>

        /// 移交微网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitTransferAutoComplete(AutoCompleteTextBox textBox)
        {



            InitAutoComplete(textBox);

            // Parameterless source with the standard station columns.
            textBox.AutoCompleteGetData = new TransferAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }





        /// <summary>

        /// 平移移交微网点自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitProvManageTransferAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Differs from InitTransferAutoComplete only in the source class.
            textBox.AutoCompleteGetData = new ProvManageTransferAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 协调站自动完成

        /// </summary>

        /// <param name="textBox"></param>

        /// <param name="code"></param>

        public static void InitDownStationAutoComplete(AutoCompleteTextBox textBox, String code)
        {



            InitAutoComplete(textBox);

            // This overload of InitDownStationAutoComplete takes a code and builds a different
            // source class from the parameterless version. The columns of the two overloads are
            // identical.
            textBox.AutoCompleteGetData = new NewDownStationAutoCompleteGetData(code);

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("网点名称", "ORGNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 网点员工自动完成

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitStationEmpAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Employee picker using the same LOGINUSERID and EMPNAME columns at 100 and 120 as the
            // user pickers.
            textBox.AutoCompleteGetData = new StationEmpAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("登录帐号", "LOGINUSERID", 100, 0));

            ces.Add(new ColumnEntry("员工姓名", "EMPNAME", 120, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 客户资料

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitCustomAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Customer grid at 100 + 120, narrower than InitSendCustomerAutoComplete, which uses
            // 220 + 220 and widens the popup to 480. No width override is made here, so the popup
            // stays at the baseline 300.
            textBox.AutoCompleteGetData = new CustomAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("客户编码", "CUSTOMERCODE", 100, 0));

            ces.Add(new ColumnEntry("客户名称", "CUSTOMERNAME", 120, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 集中快件区域

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitConcentratAreaAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Department-style grid with ORGCODE and DEPARTNAME, matching the other
            // concentrated-area pickers.
            textBox.AutoCompleteGetData = new ConcentAreaCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("部门名称", "DEPARTNAME", 220, 1));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 集中快件区域

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitConcentAreaExceptDepartmentComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Same columns as InitConcentratAreaAutoComplete; only the source class differs.
            textBox.AutoCompleteGetData = new ConcentAreaExceptDepartmentCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("部门名称", "DEPARTNAME", 220, 1));

            textBox.Columns = ces;

        }





        /// <summary>

        /// 打印机

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitPrintSNCodeAutoComplete(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // A single PRINTER column of width 220, within the 300 popup from the baseline.
            textBox.AutoCompleteGetData = new PrinterAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("打印机", "PRINTER", 220, 0));

            textBox.Columns = ces;

        }



        /// <summary>

        /// 集中区域

        /// </summary>

        /// <param name="textBox"></param>

        public static void InitConcentratedDataAre(AutoCompleteTextBox textBox)
        {

            InitAutoComplete(textBox);

            // Department grid over ORGCODE and DEPARTNAME, matching InitBranchConcentratedAre. The
            // source class here is a separate one.
            textBox.AutoCompleteGetData = new BranchConcentratedAreDataAutoCompleteGetData();

            ColumnEntryCollection ces = new ColumnEntryCollection();

            ces.Add(new ColumnEntry("网点代码", "ORGCODE", 80, 0));

            ces.Add(new ColumnEntry("部门名称", "DEPARTNAME", 220, 1));

            textBox.Columns = ces;

        }

    }

}
