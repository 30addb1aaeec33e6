/*
 * Builds a side menu from an XML file in the executing assembly's directory and shows the chosen
 * panel in the right-hand area. On load, each group in the file becomes an expanded nav-bar group,
 * and each menu entry becomes an item whose Tag holds its ConfigMenuInfo. A click reads that Tag
 * back and, on first use, loads the named assembly and creates the named control. The control is
 * then cached, so later clicks only swap visibility. _currentUserControl tracks the single panel
 * that is meant to be visible.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.Framework.Client.BaseConfig
{
    [View("/System/ConfigAndMaintain")]
    public partial class FrmInConfig : FrmBase
    {
        /// <summary>
        /// Caches created panels under the assembly name joined to the control type name, so each
        /// pair is loaded and instantiated at most once per form.
        /// </summary>
        private readonly Dictionary<string, Control> _dictionary = new Dictionary<string, Control>();
        public FrmInConfig()
        {
            InitializeComponent();
        }

        private Control _currentUserControl;

        private void navBarControl1_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                // A link whose Tag is not a ConfigMenuInfo falls through both branches and does
                // nothing.
                var config = e.Link.Item.Tag as ConfigMenuInfo;
                if (config != null && _dictionary.ContainsKey(config.AssemblyName + config.UserControlsName))
                {
                    if (_currentUserControl != null)
                    {
                        _currentUserControl.Visible = false;
                    }
                    _currentUserControl = _dictionary[config.AssemblyName + config.UserControlsName];
                    _currentUserControl.Visible = true;
                }
                else if (config != null)
                {
                    // First click for this pair: the assembly is loaded from the path given in the
                    // XML, and the control is created by its full type name. If the type is not
                    // found or is not a control, the result is null and nothing is added or
                    // cached. A form is shown inside the panel, without its border.
                    var assembly = Assembly.LoadFrom(config.AssemblyName);
                    var userControl = assembly.CreateInstance(config.UserControlsName) as Control;
                    if (userControl is Form form)
                    {
                        form.TopLevel = false;
                        form.FormBorderStyle = FormBorderStyle.None;
                        form.Visible = true;
                    }
                    if (userControl != null)
                    {
                        userControl.Dock = DockStyle.Fill;
                        panelControl1.Controls.Add(userControl);
                        _dictionary.Add(config.AssemblyName + config.UserControlsName, userControl);
                    }

                    // The previous panel is hidden so that the newly added one is the only visible
                    // control in panelControl1.
                    if (_currentUserControl != null)
                    {
                        _currentUserControl.Visible = false;
                    }
                    _currentUserControl = userControl;
                }
            }
            catch (Exception exception)
            {
                CommonUI.HandleUIException(exception);
            }
        }

        private void FrmConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Groups and items are cleared first so the menu reflects only what the XML file
                // contains.
                navBarControl1.Groups.Clear();
                navBarControl1.Items.Clear();
                Assembly assembly = Assembly.GetExecutingAssembly();
                // Directory of the executing assembly, including the trailing backslash. For
                // example, C:\App\Cfg.dll gives C:\App\, which is then joined to the XML file
                // name.
                string filePath = assembly.Location.Substring(0, assembly.Location.LastIndexOf("\\", StringComparison.Ordinal) + 1) +
                                  BaseProductParameter.ConfigXmlFile;
                var settings = XmlHelper.XmlDeserializeFromFile<ConfigRootInfo>(filePath);
                foreach (var configGroupInfo in settings.Groups)
                {
                    var group = navBarControl1.Groups.Add();
                    group.Caption = configGroupInfo.Name;
                    group.Expanded = true;
                    foreach (var configMenuInfo in configGroupInfo.Menus)
                    {
                        NavBarItem item = navBarControl1.Items.Add();
                        item.Caption = configMenuInfo.Name;
                        item.Tag = configMenuInfo;
                        group.ItemLinks.Add(item);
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
