/*
 * Reads a window's messages as a NativeWindow and hides the AutoCompleteTextBox's list when a
 * mouse button is pressed outside the text box, or when the window moves or resizes. Press
 * positions are converted to screen coordinates and tested against the text box's screen
 * rectangle. Each message is then passed on to base.WndProc.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// Windows系统消息处理。
    /// </summary>
	public class WinHook : NativeWindow
	{
		private readonly AutoCompleteTextBox _tb;
		public WinHook(AutoCompleteTextBox tbox)
		{
			_tb = tbox;
		}

		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case Messages.WM_NCLBUTTONDOWN:
				case Messages.WM_NCRBUTTONDOWN:
				case Messages.WM_NCMBUTTONDOWN:
				case Messages.WM_LBUTTONDOWN:
				case Messages.WM_LBUTTONDBLCLK:
				case Messages.WM_RBUTTONDOWN:
				case Messages.WM_RBUTTONDBLCLK:
				case Messages.WM_MBUTTONDOWN:
				case Messages.WM_MBUTTONDBLCLK:
					var f = _tb.FindForm();
					if (f != null)
					{
						// Non-client button messages carry screen coordinates in LParam; client
						// messages carry coordinates that PointToScreen converts relative to the
						// text box's form. Point(int) takes x from the low word of LParam and y
						// from the high word.
						var p = (m.Msg == Messages.WM_NCLBUTTONDOWN || m.Msg == Messages.WM_NCRBUTTONDOWN || m.Msg == Messages.WM_NCMBUTTONDOWN)
							? new Point((int)m.LParam)
							: f.PointToScreen(new Point((int)m.LParam));
						// A press inside the text box's own screen rectangle leaves the list open.
						var q = _tb.PointToScreen(new Point(0, 0));
						var r = new Rectangle(q, _tb.Size);
						if (!r.Contains(p))
						{
							_tb.HideList();
						}
					}
					break;
				// Moves and resizes hide the list without any position check.
				case Messages.WM_MOVE:
				case Messages.WM_SIZE:
					_tb.HideList();
					break;
				case Messages.WM_PARENTNOTIFY:
					// For a parent notification, the child's mouse message arrives in WParam and
					// the point in LParam, converted from the form's client coordinates.
					switch ((int)m.WParam)
					{
						case Messages.WM_NCLBUTTONDOWN:
						case Messages.WM_NCRBUTTONDOWN:
						case Messages.WM_NCMBUTTONDOWN:
						case Messages.WM_LBUTTONDOWN:
						case Messages.WM_LBUTTONDBLCLK:
						case Messages.WM_RBUTTONDOWN:
						case Messages.WM_RBUTTONDBLCLK:
						case Messages.WM_MBUTTONDOWN:
						case Messages.WM_MBUTTONDBLCLK:
							var f1 = _tb.FindForm();
							if (f1 != null)
							{
								var p1 = f1.PointToScreen(new Point((int)m.LParam));
								var q1 = _tb.PointToScreen(new Point(0, 0));
								var r1 = new Rectangle(q1, _tb.Size);
								if (!r1.Contains(p1))
								{
									_tb.HideList();
								}
							}
							break;
					}
					break;
			}
			// Every message is forwarded, so hiding the list never consumes the press, move or
			// resize.
			base.WndProc(ref m);
		}
	}
}
