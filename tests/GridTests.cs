/*
 * Tests DataViewGrid_DN, DataViewGrid_EX and dataViewGrid_SC directly, each shown on a form
 * through Ui.Show. The tests cover the cell kinds AddRowDN makes, moving and deleting rows, the
 * list of values dataViewGrid_SC loads from a database, and the combo column that keeps a typed
 * value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LsApp.Tests
{
    /// <summary>The grid controls that the rest of the program builds its forms from.</summary>
    public class GridTests
    {
        /// <summary>
        /// L and K build the value list and the kind list that AddRowDN takes.
        /// </summary>
        static List<string> L(params string[] s) { return s.ToList(); }
        static List<int> K(params int[] k) { return k.ToList(); }

        static DataViewGrid_DN Fields(DataViewGrid_DN grid, params string[] names)
        {
            grid.RefreshColumns(L("目录名"));
            foreach (string s in names)
            {
                // Kind 4 gives an editable text cell, as the last column of AddRowDN_Kinds shows.
                grid.AddRowDN(L(s), K(4));
            }
            Ui.Show(grid);
            return grid;
        }

        [Fact]
        public void AddRowDN_Kinds()
        {
            DataViewGrid_DN grid = new DataViewGrid_DN();
            grid.RefreshColumns(L("a", "b", "c", "d", "e"));

            // Kinds 0 to 4 give, in order: read-only text; an editable combo whose only item is
            // the value and which has no value set; a plain combo; a checkbox set to true; and
            // editable text.
            int row = grid.AddRowDN(L("甲", "乙", "丙", "丁", "戊"), K(0, 1, 2, 3, 4));

            DataGridViewCellCollection cells = grid.Rows[row].Cells;
            Assert.Equal("甲", cells[0].Value);
            Assert.True(cells[0].ReadOnly);
            Assert.Equal(new object[] { "乙" }, ((DataGridViewComboEditBoxCell)cells[1]).Items.Cast<object>());
            Assert.Null(cells[1].Value);
            Assert.Equal(typeof(DataGridViewComboBoxCell), cells[2].GetType());
            Assert.Equal(new object[] { "丙" }, ((DataGridViewComboBoxCell)cells[2]).Items.Cast<object>());
            Assert.Equal(true, ((DataGridViewCheckBoxCell)cells[3]).Value);
            Assert.Equal("戊", cells[4].Value);
            Assert.False(cells[4].ReadOnly);

            // More values than columns, or fewer kinds than values, returns -1 and adds no row.
            Assert.Equal(-1, grid.AddRowDN(L("1", "2", "3", "4", "5", "6"), K(4, 4, 4, 4, 4, 4)));
            Assert.Equal(-1, grid.AddRowDN(L("1", "2"), K(4)));
            Assert.Single(grid.Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
        }

        [Fact]
        public void RowUpDn_MoveValuesWithinTheRows()
        {
            DataViewGrid_DN grid = Fields(new DataViewGrid_DN(), "甲", "乙", "丙");

            // RowUp returns the row the value ends on: 丙 at row 2 moves to row 1.
            Assert.Equal(1, grid.RowUp(2));
            Assert.Equal(new[] { "甲", "丙", "乙" }, Ui.Column(grid));
            Assert.Equal(1, grid.RowDn(0));
            Assert.Equal(new[] { "丙", "甲", "乙" }, Ui.Column(grid));

            // At the edges nothing moves and the index comes back unchanged: row 0 up, -1, the
            // last field down, and the new-row line (row 3) up.
            Assert.Equal(0, grid.RowUp(0));
            Assert.Equal(-1, grid.RowDn(-1));
            Assert.Equal(2, grid.RowDn(2));
            Assert.Equal(3, grid.RowUp(3));
            Assert.Equal(new[] { "丙", "甲", "乙" }, Ui.Column(grid));
        }

        [Fact]
        public void RowDel_LeavesARowWithAnEmptyFirstCell()
        {
            DataViewGrid_DN grid = Fields(new DataViewGrid_DN(), "甲", "乙");
            grid.Rows[1].Cells[0].Value = null;

            // Row 1's first cell was emptied first. After both deletes two rows remain, counting
            // the new-row line, and row 0 has an empty first cell.
            grid.RowDel(1);
            grid.RowDel(0);

            Assert.Equal(2, grid.Rows.Count);
            Assert.Null(grid.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void DelSelRow_RemovesTheLastClickedRowOnce()
        {
            DataViewGrid_DN grid = Fields(new DataViewGrid_EX(), "甲", "乙", "丙");

            Ui.Click(grid, 1);
            // DelSelRow removes the row clicked last; a second call without a new click removes
            // nothing more.
            grid.DelSelRow();
            grid.DelSelRow();

            Assert.Equal(new[] { "甲", "丙" }, Ui.Column(grid));

            // The new-row line stays.
            Ui.Click(grid, grid.NewRowIndex);
            grid.DelSelRow();
            Assert.Equal(new[] { "甲", "丙" }, Ui.Column(grid));
        }

        [Fact]
        public void PickField_LoadsItsDistinctValuesIntoColumn1()
        {
            lsCommon.DBPath = Ui.NewDataDir();
            string db = lsCommon.DBPath + "货品.db";
            Ui.Sql(db, "CREATE TABLE 货品(品种 TEXT, 产地 TEXT)");
            for (int i = 0; i < 25; i++)
            {
                Ui.Sql(db, "INSERT INTO 货品 VALUES (@p0, @p1)", "品种" + i, i % 2 == 0 ? "北京" : "上海");
            }
            // The table now has 25 distinct 品种 values plus a second 品种0, and 产地 holds only 北京 and
            // 上海.
            Ui.Sql(db, "INSERT INTO 货品 VALUES (@p0, @p1)", "品种0", "北京");
            dataViewGrid_SC grid = new dataViewGrid_SC();
            grid.mSqName = "货品";
            grid.RefreshColumns(L("目录名", "值"));
            grid.AddRowDN(L("品种", ""), K(2, 1));
            ((DataGridViewComboBoxCell)grid.Rows[0].Cells[0]).Items.Add("产地");
            Ui.Show(grid);

            Ui.Click(grid, 0, 0);
            // The cell is clicked and put in edit mode so that the combo's editing control exists;
            // setting its SelectedIndex is the pick.
            Assert.True(Ui.Edit(grid, 0, 0));
            ComboBox fields = (ComboBox)grid.EditingControl;
            fields.SelectedIndex = 0;
            List<object> items = ((DataGridViewComboEditBoxCell)grid.Rows[0].Cells[1]).Items.Cast<object>().ToList();
            // Picking 品种 fills column 1 with 20 values and no duplicates, even though the table
            // holds 25 distinct ones.
            Assert.Equal(20, items.Count);
            Assert.Equal(20, items.Distinct().Count());
            Assert.All(items, v => Assert.StartsWith("品种", (string)v));

            fields.SelectedIndex = 1;
            // Picking 产地 replaces the list with exactly 北京 and 上海.
            Assert.Equal(new object[] { "北京", "上海" }, ((DataGridViewComboEditBoxCell)grid.Rows[0].Cells[1]).Items.Cast<object>());
        }

        [Fact]
        public void ComboEditColumn_KeepsATypedValue()
        {
            DataGridView grid = new DataGridView();
            DataGridViewComboEditBoxColumn column = new DataGridViewComboEditBoxColumn();
            column.Items.Add("北京");
            grid.Columns.Add(column);
            grid.Rows.Add();
            Ui.Show(grid);

            // 上海 is not among the items. ParseFormattedValue adds it, so it stays as the cell's
            // value.
            Ui.Type(grid, 0, 0, "上海");

            Assert.IsType<DataGridViewComboEditBoxCell>(grid.Rows[0].Cells[0]);
            Assert.Equal("上海", grid.Rows[0].Cells[0].Value);
        }
    }
}
