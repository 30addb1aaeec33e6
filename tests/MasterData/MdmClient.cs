using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C5.Common.Client;
using C5.Mdm.Client.Service;
using C5.Mdm.Client.Service.Controls;
using Dapper;
using Dapper.Data;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;
using StandIn.Server;

namespace C5Client.Tests.MasterData
{
    /// <summary>
    /// The stand-in server on a free port with a copy of its data, and the client in an AppDomain of its own: the
    /// program's spring/context naming Mdm.objects.xml, ServiceSettings.xml pointed at the server, the local master-data
    /// database (|DataDirectory|CRM.db) in a folder of its own, and the user 1001 of station ST0001 signed in.
    /// </summary>
    public sealed class MdmClient : IDisposable
    {
        public readonly StandInServer Server;
        public readonly string ServerData;
        public readonly Remote Inside;
        private readonly string folder;

        public MdmClient()
        {
            folder = Path.Combine(Path.GetTempPath(), "c5mdm-" + Guid.NewGuid().ToString("N"));
            ServerData = Path.Combine(folder, "ServerData");
            Directory.CreateDirectory(ServerData);
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(Path.Combine(baseDir, "ServerData"), "mdm*.json"))
                File.Copy(file, Path.Combine(ServerData, Path.GetFileName(file)));
            int port = Net.NetServerFixture.FreePort();
            Server = new StandInServer(port, Net.NetServerFixture.FreePort(), ServerData);
            Server.Start();
            File.WriteAllText(Path.Combine(folder, "ServiceSettings.xml"),
                File.ReadAllText(Path.Combine(baseDir, "ServiceSettings.xml")).Replace("http://127.0.0.1:8090", "http://127.0.0.1:" + port));
            File.WriteAllText(Path.Combine(folder, "client.config"), @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <sectionGroup name=""spring""><section name=""context"" type=""Spring.Context.Support.ContextHandler, Spring.Core"" /></sectionGroup>
  </configSections>
  <spring><context><resource uri=""file://~/SecurityCenter.objects.xml"" /><resource uri=""file://~/Mdm.objects.xml"" /></context></spring>
</configuration>");
            AppDomain domain = AppDomain.CreateDomain("mdm", null, new AppDomainSetup { ApplicationBase = baseDir, ConfigurationFile = Path.Combine(folder, "client.config") });
            Inside = (Remote)domain.CreateInstanceAndUnwrap(typeof(Remote).Assembly.FullName, typeof(Remote).FullName);
            Inside.Init(Path.Combine(folder, "ServiceSettings.xml"), folder, port);
        }

        public void Dispose()
        {
            // The domain stays loaded: Mono at times crashed (SIGSEGV) some time after unloading a domain whose
            // HTTP or WCF threads were still winding down. Each test makes a domain of its own.
            Server.Dispose();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>Runs in the client domain.</summary>
        public class Remote : MarshalByRefObject
        {
            public void Init(string settingsFile, string dataDirectory, int port)
            {
                ServiceSettings.DbSettingsFileName = settingsFile;
                AppDomain.CurrentDomain.SetData("DataDirectory", dataDirectory + Path.DirectorySeparatorChar);
                AuthManager.AuthUserInfo = new AuthUserInfo("U1001", "1001", "网点操作员", "ST0001", "本地网点", 3, "BRANCH", "D01", "操作部");
                // The customer download's address is a setting (AUTH_SERVICE_URL) of this machine's settings file.
                BaseRegularSettings.Instance().SetValue(BaseRegularSettingKeys.AUTH_SERVICE_URL, "http://127.0.0.1:" + port + "/");
            }

            /// <summary>The start-up tasks of the system parameters, then what SystemData and LHSystemData return.</summary>
            public string[] LoadParameters()
            {
                new LHSysParamsTask().Do();
                new SystemParamManagerTask().Do();
                return new[]
                {
                    SystemData.GetStringValue("RestBillNumberTime", null),
                    LHSystemData.GetStringValue(LHSystemData.UPLOAD_BILL_BETWEEN_TIME, null),
                    SystemProblem.Address,
                    SystemData.GetSystemParamInfo(CommonKeyDefine.SysServiceTime)?.Value
                };
            }

            /// <summary>The master-data start-up tasks (the local database, then the customer download).</summary>
            public void Download()
            {
                new InitConcentratAreaTask().Do();
                new DownloadBasicTask().Do();
            }

            public string[] LocalCustomers()
            {
                return Query("select CODE || ' ' || NAME from TB_MDM_CUSTOMER_INFO order by CODE").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
            }

            public long LocalVersion()
            {
                return Convert.ToInt64(Query("select F_LocalMaxVer from TB_DATA_MAX_VERSION where F_StationCode='ST0001'").Rows[0][0]);
            }

            private static DataTable Query(string sql)
            {
                var factory = new DbFactory("CRM");
                var conn = factory.CreateDbConnection();
                try { return conn.ExecuteDataTable(sql); }
                finally { factory.Release(conn); }
            }

            /// <summary>The province drop-down of 005, then its city drop-down of the province and district drop-down of the
            /// city, as a screen fills them.</summary>
            public string[][] Districts(string province, string city)
            {
                var edits = new[] { new LookUpEdit(), new LookUpEdit(), new LookUpEdit() };
                C5.Mdm.Client.Common.MdmComBoxHelper.InitProvince(edits[0], false);
                C5.Mdm.Client.Common.MdmComBoxHelper.InitCity(edits[1], province, false);
                C5.Mdm.Client.Common.MdmComBoxHelper.InitTown(edits[2], city, false);
                return edits.Select(e => ((DataTable)e.Properties.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["NAME"]).ToArray()).ToArray();
            }

            /// <summary>005's province drop-down, city drop-down of the province and county drop-down of the city, each with the
            /// 全部 row; then the names of the master data's provinces and cities.</summary>
            public string[][] DistrictsWithAll(string province, string city)
            {
                var edits = new[] { new LookUpEdit(), new LookUpEdit(), new LookUpEdit() };
                C5.Mdm.Client.Common.ExpMdmComBoxHelper.InitProvince(edits[0], true);
                C5.Mdm.Client.Common.ExpMdmComBoxHelper.InitCity(edits[1], province, true);
                C5.Mdm.Client.Common.ExpMdmComBoxHelper.InitTown(edits[2], city, true);
                return edits.Select(e => (DataTable)e.Properties.DataSource).Concat(new[] { DistrictService.FindProvince(), DistrictService.FindCity() })
                    .Select(t => t.Rows.Cast<DataRow>().Select(r => (string)r["NAME"]).ToArray()).ToArray();
            }

            /// <summary>Types into a station auto-complete box, then takes the first match as Enter does.</summary>
            public string[] TypeIntoStationBox(string text)
            {
                using (var form = new Form())
                {
                    var box = new AutoCompleteTextBox();
                    form.Controls.Add(box);
                    MdmAutoCompleteHelper.InitStationAutoComplete(box);
                    form.Show();
                    box.Text = text;
                    box.ShowList();
                    var offered = (DataView)box.AutoCompleteGetData.GetDataSource(text);
                    box.SelectCurrentItem();
                    var chosen = (DataRowView)box.SelectItem;
                    return new[] { offered.Count.ToString(), (string)chosen["ORGCODE"] };
                }
            }

            /// <summary>Opens the station picker, ticks the row of the station, adds it and confirms.</summary>
            public string[] PickStation(string code)
            {
                using (var picker = new UcDownStationInnerList())
                {
                    picker.Show();
                    var grid = (DevExpress.XtraGrid.GridControl)picker.Controls.Find("gridControl1", true).Single();
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                    int row = Enumerable.Range(0, view.RowCount).Single(r => (string)((DataRowView)view.GetRow(r))["PARENT_CODE"] == code);
                    var check = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "选择");
                    grid.CurrentCell = grid.Rows[row].Cells[check.Index];
                    typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(check.Index, row) });
                    ((Button)picker.Controls.Find("btnSelect", true).Single()).PerformClick();
                    ((Button)picker.Controls.Find("btnSure", true).Single()).PerformClick();
                    return new[] { picker.DialogResult.ToString(), picker.SelectStationName, string.Join(",", picker.listSelectStation) };
                }
            }

            /// <summary>After the customer download, saves a change of the customer KH001 through the customer service (its
            /// company, its contact's mobile, its recipient R001's e-mail); gives what the local database keeps of the customer
            /// and of the recipient. The recipient is given by its phone, or by its mobile alone.</summary>
            public string[] SaveCustomerChange(bool byMobile = false)
            {
                Download();
                CustomerService.CustomerDao.SaveCusInfo(new C5.Mdm.Service.Contract.CustomerInfo
                {
                    SettleCustomerCode = "KH001",
                    CustomerCompany = "杭州丝绸集团",
                    CustomerContacts = new System.Collections.Generic.List<C5.Mdm.Service.Contract.CustomerContactInfo>
                        { new C5.Mdm.Service.Contract.CustomerContactInfo { Name = "陈经理", Phone = "057188880001", Mobilephone = "13900000009" } },
                    RecipientInfos = new System.Collections.Generic.List<C5.Mdm.Service.Contract.RecipientInfo>
                        { new C5.Mdm.Service.Contract.RecipientInfo { Name = "南京分部", CityId = "320100", CountId = "320102", Address = "南京市玄武区中山路8号", Phone = byMobile ? null : "02566660001", Mobilephone = byMobile ? "13700000001" : null, Email = "nj@example.com" } }
                });
                return new[]
                {
                    (string)Query("select CUSTOMERCOMPANY from TB_MDM_CUSTOMER_INFO where CODE='KH001'").Rows[0][0],
                    string.Join(" ", Query("select name, prov_id, mobilephone, email from t_cus_recipient where recipient_id='R001'").Rows[0].ItemArray)
                };
            }

            /// <summary>The sender found by phone, as the customer auto-complete finds it.</summary>
            public string[] SenderByPhone(string phone)
            {
                var found = CustomerInfoAdapter.GetCustomerInfoByPhone(phone).Single();
                return new[] { found.CustomerName, found.CustomerAddress, found.CustomerCityName };
            }
        }
    }
}
