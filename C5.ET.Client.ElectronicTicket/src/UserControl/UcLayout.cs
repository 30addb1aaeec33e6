/*
 * Shared helpers for the voucher query controls. Three helpers turn editor contents into criterion
 * values: blank text, an empty lookup or the all-entry key becomes null, and an end date moves to
 * the last second of its day. Two more build the uniform grid columns and the label-plus-editor
 * pairs that each control's InitializeComponent lays out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace C5.ET.Client.ElectronicTicket.UserControl
{
    /// <summary>
    /// 抵用券用户控件共用的查询条件读取与布局
    /// </summary>
    internal static class UcLayout
    {
        public static string Trimmed(TextEdit edit)
        {
            // Whitespace-only input means no filter, so "  " yields null while " ab " yields "ab".
            string text = edit.Text.Trim();
            return text.Length == 0 ? null : text;
        }

        /// <summary>
        /// 下拉框的选中值，未选或选“--请选择--”时为 null
        /// </summary>
        public static string Selected(LookUpEdit edit)
        {
            // Convert.ToString turns a null EditValue into an empty string, so an unset lookup
            // falls into the first test.
            string value = Convert.ToString(edit.EditValue);
            return value == "" || value == C5.ET.Client.ElectronicTicket.BaseData.ComboCommonValue.ComboAllKey.ToString() ? null : value;
        }

        public static DateTime? EndOfDay(DateTime? date)
        {
            // Gives an inclusive upper bound. The time is cut to midnight of day D, one day is
            // added and one second taken off, giving 23:59:59 on D.
            return date.HasValue ? date.Value.Date.AddDays(1).AddSeconds(-1) : (DateTime?)null;
        }

        /// <summary>
        /// 表格列
        /// </summary>
        public static GridColumn Column(string fieldName, string caption, int index, RepositoryItem edit = null, string name = null)
        {
            // Width is fixed at 110. Name defaults to "col" plus the field, so "Amount" gives
            // "colAmount".
            return new GridColumn { FieldName = fieldName, Caption = caption, Name = name ?? "col" + fieldName, VisibleIndex = index, Width = 110, ColumnEdit = edit };
        }

        /// <summary>
        /// 查询区的一项：标签与编辑框
        /// </summary>
        public static void AddField(Control panel, string caption, Control editor, int x, int y, int width = 120)
        {
            panel.Controls.Add(new LabelControl { Text = caption, Location = new Point(x, y + 4), AutoSize = true });
            // The editor starts 62 pixels right of x, after the label, which sits 4 lower to line
            // up with the editor text. With x 8 and the default width 120 the editor spans 70 to
            // 190, clear of the next field at 200.
            editor.Location = new Point(x + 62, y);
            editor.Size = new Size(width, 22);
            panel.Controls.Add(editor);
        }
    }
}
