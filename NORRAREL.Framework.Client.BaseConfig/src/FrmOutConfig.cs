/*
 * Shows every configured panel at once, as tabs in a fixed-size dialog. On load it reads an XML
 * file from the executing assembly's directory. For each menu entry in every group, it loads the
 * named assembly, creates the named control and places it in a new tab titled with the entry's
 * name. Unlike the side-menu form, all controls are created up front and none are cached.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using NORRAREL.Framework.Client.CoreManager;
using DevExpress.XtraTab;

namespace NORRAREL.Framework.Client.BaseConfig
{
    public partial class FrmOutConfig : FrmBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmOutConfig()
        {
            InitializeComponent();
        }

        private void FrmConfig_Load(object sender, EventArgs e)
        {
            // Setting both size limits to the current size stops the user from resizing the
            // dialog.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                string filePath = assembly.Location.Substring(0, assembly.Location.LastIndexOf("\\", StringComparison.Ordinal) + 1) +
                                  BaseProductParameter.OutConfigXmlFile;
                var settings = XmlHelper.XmlDeserializeFromFile<ConfigRootInfo>(filePath);

                tabControl.Controls.Clear();
                // If deserialization returns null, the tab control is left empty.
                if (settings != null)
                    foreach (var configGroupInfo in settings.Groups)
                    {
                        foreach (var configMenuInfo in configGroupInfo.Menus)
                        {
                            var assembly1 = Assembly.LoadFrom(configMenuInfo.AssemblyName);
                            var userControl = assembly1.CreateInstance(configMenuInfo.UserControlsName) as UserControl;
                            // Entries whose type is not found or is not a UserControl get no tab.
                            if (userControl != null)
                            {
                                var xtraTabPage = new XtraTabPage()
                                {
                                    Name = configMenuInfo.Name,
                                    Text = configMenuInfo.Name
                                };
                                xtraTabPage.Controls.Add(userControl);
                                userControl.Dock = DockStyle.Fill;
                                tabControl.TabPages.Add(xtraTabPage);
                                // Each new tab is selected as it is added, so the last created one
                                // ends up selected.
                                tabControl.SelectedTabPage = xtraTabPage;
                            }
                        }
                    }
            }
            catch (Exception exception)
            {
                CommonUI.HandleUIException(exception);
            }
        }
    }
}
