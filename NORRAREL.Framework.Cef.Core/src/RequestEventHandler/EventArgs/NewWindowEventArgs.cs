/*
 * Carries the target url and window info of a new-window request to subscribers; the form closes
 * itself when url is about:blank. Both values are set in the constructor and stay writable.
 */
using CefSharp;
using System;

namespace NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs
{
	/// <summary>
	/// Event args implementation for <see cref="CefSharp.IRequestHandler.OnOpenUrlFromTab"/> event
	/// </summary>
	/// <seealso cref="System.EventArgs" />
	public class NewWindowEventArgs : System.EventArgs
	{
		private IWindowInfo _windowInfo;
		public IWindowInfo WindowInfo
		{
			get { return _windowInfo; }
			set { _windowInfo = value; }
		}
		public string url { get; set; }
		public NewWindowEventArgs(IWindowInfo windowInfo, string url)
		{
			this._windowInfo = windowInfo;
			this.url = url;
		}

	}
}
