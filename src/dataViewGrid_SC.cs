/*
 * A grid that fills a row's column-1 combo cell with distinct values of the column picked in that
 * row's column-0 combo. CellClick stores the clicked row and column. EditingControlShowing hooks
 * the combo editor's SelectedValueChanged event. That handler acts only when the last click was in
 * column 0. It passes the combo text to LoadRec2Cell, which reads up to 20 values from the table
 * file named by mSqName under lsCommon.DBPath. A cell must be clicked before it is edited, because
 * the target row comes from that click.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;

namespace LsApp
{
    //---------------------------
    public partial class dataViewGrid_SC : DataViewGrid_DN
    {
        public string mSqName;
        int mSelRow, mSelCol;

        public dataViewGrid_SC()
        {
            InitializeComponent();
        }
        //---------------
        private static string QuoteName(string name)
        {
            return "\"" + (name ?? "").Replace("\"", "\"\"") + "\"";
        }
        //---------------
        public void LoadRec2Cell(string ss, int nRow, int nCol)
        {
            // An empty selection returns at once and leaves the target cell's current list as it
            // was.
            if (ss == "") return;
            //--- read record list
            string sPath = lsCommon.DBPath;
            // The file is named after the table. DBPath already ends in a backslash, so folder
            // C:\data and table T give C:\data\T.db.
            sPath += mSqName + ".db";
            string recStr;
            recStr = "SELECT DISTINCT " + QuoteName(ss) + " FROM " + QuoteName(mSqName);

            // The reader stops at 100 rows, and the loop below keeps at most 20 of them.
            List<string> recs = new sqLiteInter().sqReadDISTINCTRec(sPath, recStr);

            //--- display record list
            DataGridViewComboEditBoxCell dcb = (DataGridViewComboEditBoxCell)Rows[nRow].Cells[nCol];
            // The list is cleared first so that values loaded for an earlier choice do not pile
            // up.
            dcb.Items.Clear();
            foreach (string s in recs)
            {
                dcb.Items.Add(s);

                if (dcb.Items.Count >= 20) break;
            }
        }
        //--------------
        private void dataViewGrid_SC_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            switch (e.Control.GetType().ToString())
            {
                case "System.Windows.Forms.DataGridViewComboBoxEditingControl":
                    // The grid may reuse its editor, so the handler is taken off before it is added.
                    ((ComboBox)e.Control).SelectedValueChanged -= new EventHandler(EditingComboBox_SelectedValueChanged);
                    ((ComboBox)e.Control).SelectedValueChanged += new EventHandler(EditingComboBox_SelectedValueChanged);
                    break;
                default:
                    break;
            }
        }
        //---
        private void EditingComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            string s;
            switch (sender.GetType().ToString())
            {
                case "System.Windows.Forms.DataGridViewComboBoxEditingControl":
                    // Column 1's own combo editor also raises this event, and this check stops it
                    // from reloading its own list.
                    if (mSelCol != 0) return;
                    s = ((ComboBox)sender).Text;
                    LoadRec2Cell(s, mSelRow, 1);
                    break;
                default:
                    break;
            }
        }
        //------------
        private void dataViewGrid_SC_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            mSelRow = e.RowIndex;
            mSelCol = e.ColumnIndex;
        }

    }

}
