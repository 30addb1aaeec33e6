/*
 * Declares native Win32 structure layouts inside the partial main-form class, so that platform
 * calls can pass window, screen-edge and point data to and from managed code.
 */
using DevExpress.XtraBars.Ribbon;
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraBars;
using NORRAREL.SecurityCenter.Core;
using DevExpress.XtraTab;
using CefSharp;
using NORRAREL.Framework.Core;
using Newtonsoft.Json.Linq;

namespace NORRAREL.Framework.Client.CoreManager
{
	public partial class FrmNewMainBase : FrmMainBase
	{
		/// <summary>
		/// The layout is sequential so fields keep the declared order that the native APPBARDATA
		/// expects, and cbSize must hold the marshaled size of the struct.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct APPBARDATA
		{
			public int cbSize;

			public IntPtr hWnd;

			public int uCallbackMessage;

			public int uEdge;

			public FrmNewMainBase.RECT rc;

			public IntPtr lParam;
		}

		/// <summary>
		/// The fields follow the native MINMAXINFO order, so reordering them would make size and
		/// position values read from the wrong slots.
		/// </summary>
		private struct MINMAXINFO
		{
			public FrmNewMainBase.POINTAPI ptReserved;

			public FrmNewMainBase.POINTAPI ptMaxSize;

			public FrmNewMainBase.POINTAPI ptMaxPosition;

			public FrmNewMainBase.POINTAPI ptMinTrackSize;

			public FrmNewMainBase.POINTAPI ptMaxTrackSize;
		}

		private struct POINTAPI
		{
			public int x;

			public int y;
		}
	}
}
