/*
 * Supplies the popup list for an AutoCompleteTextBox: an owner-drawn ListBox placed in the text
 * box's Popup, filled from its AutoCompleteGetData and read back through the IAutoComplete
 * members. Item text comes from the property named by DisplayMember, found once by reflection and
 * cached, or from ToString when no DisplayMember is set. ProcessPopup sizes the popup to at most
 * eight rows and selects the first item when nothing is selected. A mouse press selects and
 * commits the item under the cursor, and the list is then hidden.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace NORRAREL.Framework.Client.CoreManager
{

	public class ListBoxAutoComplete : IAutoComplete
	{
		private readonly ListBox _list;
		/// <summary>
		/// Looked up on the first item inspected, so later items are assumed to share that type.
		/// </summary>
		private PropertyInfo _displayMemberPropertyInfo;
		/// <summary>
		/// Cleared when the lookup fails so reflection is not retried. Text then stays null when
		/// drawing and falls back to ToString in SelectString.
		/// </summary>
		private bool _hasDisplayMember = true;

		public ListBoxAutoComplete(AutoCompleteTextBox autoCompleteTextBox)
		{
			AutoCompleteTextBox = autoCompleteTextBox;
			// ItemHeight 14 is also the row height ProcessPopup uses to size the popup.
			_list = new ListBox
			{
				ItemHeight = 14,
				Dock = DockStyle.Fill,
                Cursor = Cursors.Hand,
                BorderStyle = BorderStyle.None
			};
			_list.SelectedIndexChanged += List_SelectedIndexChanged;
			_list.MouseDown += List_MouseDown;
			// Fixed owner drawing hands the rendering of each row to List_DrawItem.
			_list.DrawMode = DrawMode.OwnerDrawFixed;
			_list.DrawItem += List_DrawItem;
			AutoCompleteTextBox.Popup.Controls.Add(_list);
		}

		public AutoCompleteTextBox AutoCompleteTextBox { get; set; }

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void List_DrawItem(object sender, DrawItemEventArgs e)
		{
			// DrawItem can be raised with an index of -1, which has no item to render.
			if (e.Index < 0)
			{
				return;
			}
			string item = null;
			if (string.IsNullOrEmpty(AutoCompleteTextBox.DisplayMember))
			{
				item = _list.Items[e.Index].ToString();
			}
			else
			{
				if (_displayMemberPropertyInfo == null && _hasDisplayMember)
				{
					_displayMemberPropertyInfo = _list.Items[e.Index].GetType().GetProperty(AutoCompleteTextBox.DisplayMember);
					if (_displayMemberPropertyInfo == null)
					{
						_hasDisplayMember = false;
					}
				}
				if (_displayMemberPropertyInfo != null)
				{
					var value = _displayMemberPropertyInfo.GetValue(_list.Items[e.Index], null);
					item = value != null ? value.ToString() : null;
				}
			}
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				using (var backBrush = new SolidBrush(AutoCompleteTextBox.PopupSelectionBackColor))
				using (var foreBrush = new SolidBrush(AutoCompleteTextBox.PopupSelectionForeColor))
				{
					e.Graphics.FillRectangle(backBrush, e.Bounds);
					e.Graphics.DrawString(item, e.Font, foreBrush, e.Bounds, StringFormat.GenericDefault);
				}
			}
			else
			{
				e.DrawBackground();
				using (var foreBrush = new SolidBrush(e.ForeColor))
				{
					e.Graphics.DrawString(item, e.Font, foreBrush, e.Bounds, StringFormat.GenericDefault);
				}
			}
		}

		/// <summary>
		/// Hit-tests each row against the press point; a hit selects that row and commits it. The
		/// list is hidden whether or not a row was hit.
		/// </summary>
		private void List_MouseDown(object sender, MouseEventArgs e)
		{
			for (var i = 0; i < _list.Items.Count; i++)
			{
				if (_list.GetItemRectangle(i).Contains(e.X, e.Y))
				{
					_list.SelectedIndex = i;
					AutoCompleteTextBox.SelectCurrentItem();
				}
			}
			AutoCompleteTextBox.HideList();
		}

		public void MovePrev()
		{
			if (_list.SelectedIndex > 0)
			{
				_list.SelectedIndex--;
			}
		}

		/// <summary>
		/// From -1 this moves to 0 when there are items; at the last item it stays put.
		/// </summary>
		public void MoveNext()
		{
			if (_list.SelectedIndex < _list.Items.Count - 1)
			{
				_list.SelectedIndex++;
			}
		}

		public bool IsSelectItem
		{
			get
			{
				return _list.SelectedIndex != -1;
			}
		}

		public bool Focused
		{
			get
			{
				return _list.Focused;
			}
		}

		public string SelectString
		{
			get
			{
				var item = _list.SelectedItem;
				if (item == null)
				{
					return null;
				}
				if (string.IsNullOrEmpty(AutoCompleteTextBox.DisplayMember))
				{
					return item.ToString();
				}
				if (_displayMemberPropertyInfo == null && _hasDisplayMember)
				{
					_displayMemberPropertyInfo = item.GetType().GetProperty(AutoCompleteTextBox.DisplayMember);
					if (_displayMemberPropertyInfo == null)
					{
						_hasDisplayMember = false;
					}
				}
				if (_displayMemberPropertyInfo != null)
				{
					var value = _displayMemberPropertyInfo.GetValue(item, null);
					if (value != null)
						return value.ToString();
					return null;
				}
				return item.ToString();
			}
		}

		public bool HasItems
		{
			get
			{
				return _list.Items.Count > 0;
			}
		}

		public int ItemCount
		{
			get
			{
				return _list.Items.Count;
			}
		}

		public void SelectClear()
		{
			_list.SelectedIndex = -1;
		}

		public object GetSelectItem()
		{
			return _list.SelectedItem;
		}

		/// <summary>
		/// The old DataSource is cleared before rebinding. SelectAll is a one-shot flag: it loads
		/// the unfiltered source once and is then reset; otherwise the upper-cased text is passed
		/// as the filter.
		/// </summary>
		public void GetDataSource()
		{
			_list.DataSource = null;
			if (AutoCompleteTextBox.SelectAll)
			{
				_list.DataSource = AutoCompleteTextBox.AutoCompleteGetData.GetDataSource();
				AutoCompleteTextBox.SelectAll = false;
			}
			else
				_list.DataSource = AutoCompleteTextBox.AutoCompleteGetData.GetDataSource(AutoCompleteTextBox.Text.ToUpper());

		}

		public bool Contains(object item)
		{
			return _list.Items.Contains(item);
		}
		public void SelectItem(object selectedItem)
		{
			_list.SelectedItem = selectedItem;
		}

		public void ProcessPopup()
		{
            // Height is min(count, 8) rows plus 2: 3 items give 3*14+2 = 44, and 20 items give
            // 8*14+2 = 114.
            int num = _list.Items.Count;
            if (num > 8) num = 8;
			AutoCompleteTextBox.Popup.Height = (num * _list.ItemHeight) + 2;
			AutoCompleteTextBox.Popup.Width = AutoCompleteTextBox.PopupWidth;
			// The first item is selected while Mode is List, and the previous mode is restored
			// afterwards.
			if (_list.Items.Count > 0 && _list.SelectedIndex == -1)
			{
				var entryMode = AutoCompleteTextBox.Mode;
				AutoCompleteTextBox.Mode = AutoCompleteTextBox.EntryMode.List;
				_list.SelectedIndex = 0;
				AutoCompleteTextBox.Mode = entryMode;
			}
		}
	}
}
