using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace C5Client.Tests.DevExpressStandIn
{
    /// <summary>The grid and the lookup editor of the DevExpress stand-in, on a form as the screens hold them.</summary>
    public class DevExpressStandInTests
    {
        [Fact]
        public void GridBoundToTableGivesFocusedRowValuesAndRaisesFocusedRowChanged()
        {
            var table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Weight", typeof(decimal));
            for (int i = 1; i <= 3; i++) table.Rows.Add("W" + i, i * 1.5m);
            using (var form = new Form())
            {
                var grid = new GridControl();
                var view = new GridView();
                grid.MainView = view;
                view.Columns.AddRange(new[] { new GridColumn { FieldName = "Code", Visible = true, VisibleIndex = 0 } });
                form.Controls.Add(grid);
                form.Show();
                var moves = new List<FocusedRowChangedEventArgs>();
                view.FocusedRowChanged += (s, e) => moves.Add(e);
                grid.DataSource = table;

                Assert.Equal(3, view.RowCount);
                Assert.Equal("W1", view.GetFocusedRowCellDisplayText("Code"));

                view.FocusedRowHandle = 2;
                Assert.Equal(2, moves[moves.Count - 1].FocusedRowHandle);
                Assert.Equal(0, moves[moves.Count - 1].PrevFocusedRowHandle);
                Assert.Equal("W3", view.GetFocusedRowCellDisplayText("Code"));
                // Weight has no column, and is still read from the bound row.
                Assert.Same(table.Rows[2], ((DataRowView)view.GetFocusedRow()).Row);
                Assert.Equal("4.5", view.GetRowCellDisplayText(2, "Weight"));

                // Focus moved in the DataGridView itself, as a click does.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Assert.Equal(1, view.FocusedRowHandle);
                Assert.Equal(1, moves[moves.Count - 1].FocusedRowHandle);
                view.MoveNext();
                Assert.Equal("W3", ((DataRowView)view.GetFocusedRow())["Code"]);
            }
        }

        class Station
        {
            public string Code { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void LookUpEditBoundToListGivesValueMemberOfChosenItem()
        {
            var stations = new List<Station> { new Station { Code = "A", Name = "Alpha" }, new Station { Code = "B", Name = "Bravo" }, new Station { Code = "C", Name = "Charlie" } };
            var lookUp = new LookUpEdit();
            lookUp.Properties.DataSource = stations;
            lookUp.Properties.ValueMember = "Code";
            lookUp.Properties.DisplayMember = "Name";
            lookUp.Properties.Columns.Add(new LookUpColumnInfo("Name", "名称"));
            int changes = 0;
            lookUp.EditValueChanged += (s, e) => changes++;

            lookUp.ItemIndex = 1;
            Assert.Equal("B", lookUp.EditValue);
            Assert.Equal("Bravo", lookUp.Text);

            // Typing a display text chooses its item.
            lookUp.Text = "Charlie";
            Assert.Equal("C", lookUp.EditValue);
            Assert.Equal(2, lookUp.ItemIndex);

            lookUp.EditValue = "A";
            Assert.Equal("Alpha", lookUp.Text);
            Assert.Equal(3, changes);
        }
    }
}
