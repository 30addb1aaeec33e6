/*
 * Toggles the width of the side web panel, writes the current time into a status bar caption, and
 * hosts forms created by reflection from other assemblies. The messaging form is embedded in
 * panelImform, menu entries open as modal dialogs or as views through BeforeLoadView and LoadView,
 * and the profile picture is downloaded into picHead, with a bundled image as the fallback. Menu
 * clicks and the picture download carry their data in small holder objects whose Open and Load
 * methods do the work.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using NORRAREL.SecurityCenter.Core;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Client.CoreManager.Properties;
using CefSharp.WinForms;
using NORRAREL.Framework.Core;
using System.Reflection;
using Microsoft.Win32;
using System.IO;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using NORRAREL.Framework.Client.Net;

namespace NORRAREL.Framework.Client.CoreManager
{
    public partial class FrmNewMainBase : FrmMainBase
    {

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so when marshalled the struct
        /// lines up with the Win32 RECT of four 32-bit edges.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            public override string ToString()
            {
                return "left=" + left.ToString() + ",top=" + top + ",right=" + right + ",bottom=" + bottom + "";
            }
        }

        /// <summary>
        /// Only 190 counts as expanded, so any other width goes to 190. For example, 45 becomes
        /// 190, 120 becomes 190, and 190 becomes 45.
        /// </summary>
        private void SwitchPanelWebcontrolWidth()
        {
            if (panelWebcontrol.Width == 190)
            {
                panelWebcontrol.Width = 45;
            }
            else
            {
                panelWebcontrol.Width = 190;
            }
        }

        /// <summary>
        /// 更新系统时间
        /// </summary>
        private void UpdateSystemTime()
        {
            // The time comes from CoreTime.SystemTime rather than the local clock. The pattern
            // gives year, month and day with Chinese unit characters and a 24-hour time without
            // seconds.
            barSystemTime.Caption = CoreTime.SystemTime.ToString("yyyy年MM月dd日 HH:mm");
        }

        /// <summary>
        /// A new messaging form is created only when none exists or the previous one was disposed;
        /// otherwise the existing one is brought forward. Each creation loads the executable from
        /// the application base directory and looks up the type by name, ignoring case. The type must exist and
        /// derive from Form, because a null result fails on the next statement.
        /// </summary>
        private void ShowImForm()
        {
            if (_imform == null)
            {
                Assembly objAssembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "NORRAREL.Framework.Client.Im.exe");
                // TopLevel must be false before the form gets a Parent, because a top-level form
                // cannot be added as a child control. Docking then fills panelImform.
                _imform = objAssembly.CreateInstance("NORRAREL.Framework.Client.Im.FrmMain", true) as Form;
                _imform.TopLevel = false;
                _imform.Parent = panelImform;
                _imform.Dock = DockStyle.Fill;
                _imform.Show();
            }
            else if (_imform.IsDisposed)
            {
                // This is the same creation as above; the disposed instance is dropped, not
                // reused.
                Assembly objAssembly = Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "NORRAREL.Framework.Client.Im.exe");
                _imform = objAssembly.CreateInstance("NORRAREL.Framework.Client.Im.FrmMain", true) as Form;
                _imform.TopLevel = false;
                _imform.Parent = panelImform;
                _imform.Dock = DockStyle.Fill;
                _imform.Show();
            }
            else
            {
                _imform.Activate();
                _imform.Show();
            }
        }

        /// <summary>
        /// Carries the menu text, the level and the owning window into MenuItemOpener. _menuinfo
        /// and levelinfo go unchanged into BeforeLoadView.
        /// </summary>
        private sealed class MenuClickState
        {
            public string _menuinfo;
            public string levelinfo;
            public FrmNewMainBase owner;
        }

        private sealed class MenuItemOpener
        {
            public NORRAREL.SecurityCenter.Core.AuthMenuInfo menuInfo;
            public FrmNewMainBase.MenuClickState state;

            /// <summary>
            /// BeforeLoadView runs first on every route. When OpenModel is empty, a modal dialog is
            /// built from the assembly at Addition, using the type named by Url. Otherwise Addition
            /// and Url decide between a reflected form passed to LoadView and the string overloads
            /// of LoadView.
            /// </summary>
            internal void Open()
            {
                this.state.owner.BeforeLoadView(this.state._menuinfo, this.state.levelinfo, "");
                if (this.menuInfo.OpenModel == "")
                {
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(this.menuInfo.Addition);
                    FrmBase form = assembly.CreateInstance(this.menuInfo.Url) as FrmBase;
                    // If the type is missing or is not an FrmBase, nothing is shown and the method
                    // just ends.
                    if (form != null)
                    {
                        form.ShowDialog();
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty(this.menuInfo.Addition))
                {
                    // When IsMatchUrl accepts Url, the form is constructed with Url as its only
                    // constructor argument.
                    if (!string.IsNullOrEmpty(this.menuInfo.Url) && FrmNewMainBase.IsMatchUrl(this.menuInfo.Url))
                    {
                        object[] args = new object[1];
                        args[0] = this.menuInfo.Url;
                        System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom("");
                        // Construction errors are caught and shown in a message box instead of
                        // escaping the menu click.
                        try
                        {
                            FrmBase form = assembly.CreateInstance("", true, System.Reflection.BindingFlags.Default, null, args, null, null) as FrmBase;
                            this.state.owner.LoadView(form, this.menuInfo.Name, this.menuInfo.Url);
                        }
                        catch (System.Exception)
                        {
                            CommonUI.ShowMessageBox("");
                        }
                    }
                    else
                    {
                        // Addition is passed through to the three-argument LoadView, together with
                        // Url and Name.
                        this.state.owner.LoadView(this.menuInfo.Url, this.menuInfo.Addition, this.menuInfo.Name);
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty(this.menuInfo.Url) && FrmNewMainBase.IsMatchUrl(this.menuInfo.Url))
                {
                    object[] args = new object[1];
                    args[0] = this.menuInfo.Url;
                    System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom("");
                    try
                    {
                        FrmBase form = assembly.CreateInstance("", true, System.Reflection.BindingFlags.Default, null, args, null, null) as FrmBase;
                        this.state.owner.LoadView(form, this.menuInfo.Name, this.menuInfo.Url);
                    }
                    catch (Exception ex)
                    {
                        CommonUI.ShowMessageBox("" + ex.Message);
                    }
                }
                else
                {
                    // With no Addition and no matching Url, only Url and Name go to LoadView.
                    this.state.owner.LoadView(this.menuInfo.Url, this.menuInfo.Name);
                }
            }
        }

        private sealed class HeadImageLoader
        {
            public string imgurl;
            public FrmNewMainBase owner;

            /// <summary>
            /// The download runs only for a non-empty address that is well formed after unescaping.
            /// An empty address gets Resources.HeadImage, a malformed one leaves the current
            /// picture unchanged, and any exception during the request or image decoding also falls
            /// back to Resources.HeadImage.
            /// </summary>
            internal void Load()
            {
                if (!string.IsNullOrEmpty(this.imgurl))
                {
                    WebRequest request = null;
                    Stream responseStream = null;
                    try
                    {
                        if (Uri.IsWellFormedUriString(Uri.UnescapeDataString(this.imgurl), UriKind.RelativeOrAbsolute))
                        {
                            request = WebRequest.Create(this.imgurl);
                            responseStream = request.GetResponse().GetResponseStream();
                            if (responseStream != null)
                            {
                                this.owner.picHead.BackgroundImage = Image.FromStream(responseStream);
                            }
                            responseStream.Close();
                        }
                        return;
                    }
                    catch (Exception)
                    {
                        this.owner.picHead.BackgroundImage = Resources.HeadImage;
                        return;
                    }
                    finally
                    {
                        if (request != null)
                        {
                            request = null;
                        }
                        // The stream may already be closed by this point. Closing it here covers
                        // the paths where an exception skipped the earlier close.
                        if (responseStream != null)
                        {
                            responseStream.Close();
                            responseStream.Dispose();
                        }
                    }
                }
                this.owner.picHead.BackgroundImage = Resources.HeadImage;
            }
        }
    }
}
