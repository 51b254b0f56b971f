/*
 * Extends the WinForms grid with helpers that rebuild columns, add a row whose cells are typed per
 * column, swap a row's values with a neighbour, and delete rows. Row moves exchange cell values,
 * not row objects. The caller therefore keeps its own index and takes the returned index as the
 * new selection. The grid separately records the row of the last cell click for DelSelRow. The
 * owning form passes its own tracked row to RowUp, RowDn and RowDel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace LsApp
{
     public class DataViewGrid_DN : DataGridView  
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Row index of the last cell click, or -1 for none; a click on a column header also gives
        /// -1.
        /// </summary>
        int mSelRow = -1;
          public DataViewGrid_DN()
        {
            InitializeComponent();
            this.RowHeadersVisible = false ; 
     
        }
          /// <summary>
          /// Clears rows before columns, then adds one column per name, with the name as both
          /// column name and header. Sorting is off, so a header click cannot reorder rows that
          /// RowUp and RowDn have arranged.
          /// </summary>
          public   void RefreshColumns(List<string> sName)
          {//重新设置列名
             this.Rows.Clear();
             this.Columns.Clear();

             int idx;
             foreach(string s in sName)
             {
                 idx = this.Columns.Add(s, s);
                  this.Columns[idx].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
             }
          }

          /// <summary>
          /// Returns -1 and adds nothing when the grid has fewer columns than names or the lists
          /// differ in length; otherwise returns the new row's index. Codes 1 and 2 replace the
          /// cell with a combo cell holding the name as its only item. Code 0 writes the name
          /// read-only. Code 3 puts a checked box and ignores the name. Any other code writes the
          /// name editable. Columns past sName.Count keep default cells.
          /// </summary>
          public int AddRowDN(List<string> sName, List<int> colAtt)
          {//添加一行，colAtt 列属性 0:第一列,1:可编辑列表框，2:列表框,3:复选框
              if (this.Columns.Count < sName.Count)
              {
                  return -1;
              }
              if (sName.Count != colAtt.Count)
              {
                  return -1;
              }

              int idx=this.Rows.Add (1);
              for (int i = 0; i < sName.Count;i++ )
              {
                  if (colAtt[i] == 1)
                  {//带编辑框列表框
                      DataGridViewComboEditBoxCell dc = new DataGridViewComboEditBoxCell();
                      dc.Items.Add(sName[i]);
                      this.Rows[idx].Cells[i] = dc;
                      dc.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                  }
                  else if(colAtt[i]==2)
                  {//列表框
                      DataGridViewComboBoxCell dc = new DataGridViewComboBoxCell();
                      dc.Items.Add(sName[i]);
                      this.Rows[idx].Cells[i] = dc;
                      dc.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                  }
                  else if (colAtt[i] == 0)
                  {
                      this.Rows[idx].Cells[i].Value = sName[i];
                      this.Rows[idx].Cells[i].ReadOnly = true;
                  }
                  else if (colAtt[i] == 3)
                  {//复选框
                      this.Rows[idx].Cells[i] = new DataGridViewCheckBoxCell(false);
                      this.Rows[idx].Cells[i].Value = true;
                  }
                  else
                  {
                      this.Rows[idx].Cells[i].Value = sName[i];
                      this.Rows[idx].Cells[i].ReadOnly = false;
                  }
              }
              return idx;
          }

          /// <summary>
          /// Swaps every cell value with the row above, moves the selection with it and returns
          /// nRow - 1. Returns nRow unchanged for index 0 or below, or when the first cell is
          /// empty, which includes the new-row line. Only values move; cell types and read-only
          /// flags stay put. Example: rows A,B,C with nRow 2 become A,C,B and 1 is returned.
          /// </summary>
          public int RowUp(int nRow)
          { //往上移一行


              if (nRow <= 0)
                  return nRow;

              if (this.Rows[nRow].Cells[0].Value == null)
              {
                  return nRow;
              }
              // The values are copied first because the next loop overwrites this row before the
              // swap is done.
              List<Object> vstr = new List<object>();
              for (int j = 0; j < this.Columns.Count; j++)
              {
                  vstr.Add(this.Rows[nRow].Cells[j].Value);

              }
              for (int j = 0; j < this.Columns.Count; j++)
              {
                  this.Rows[nRow].Cells[j].Value = this.Rows[nRow - 1].Cells[j].Value;
                  this.Rows[nRow - 1].Cells[j].Value = vstr[j];

              }

              this.Rows[nRow - 1].Selected = true;
              this.Rows[nRow].Selected = false;

              return nRow - 1;//新的选择
          }

          /// <summary>
          /// Mirror of RowUp, swapping with the row below and returning nRow + 1; a negative index
          /// or an empty first cell leaves everything unchanged.
          /// </summary>
          public int RowDn(int nRow)
          {//往下移一行


              if (nRow < 0)
                  return nRow;

              // The last row never moves down, and no row moves into the empty new-row line.
              if (nRow >= this.Rows.Count - 1 || this.Rows[nRow + 1].IsNewRow)
                  return nRow;

              if (this.Rows[nRow].Cells[0].Value == null)
              {
                  return nRow;
              }
              List<Object> vstr = new List<object>();
              for (int j = 0; j < this.Columns.Count; j++)
              {
                  vstr.Add(this.Rows[nRow].Cells[j].Value);

              }
              for (int j = 0; j < this.Columns.Count; j++)
              {
                  this.Rows[nRow].Cells[j].Value = this.Rows[nRow + 1].Cells[j].Value;
                  this.Rows[nRow + 1].Cells[j].Value = vstr[j];

              }

              this.Rows[nRow + 1].Selected = true;
              this.Rows[nRow].Selected = false;

              return nRow + 1;//新选择的
          }

          /// <summary>
          /// Blank rows, including the new-row line, are left in place; nRow must be a valid row
          /// index.
          /// </summary>
          public void RowDel(int nRow)
          {//删除一行
              if (this.Rows[nRow].Cells[0].Value != null)
              {
                  this.Rows.Remove(this.Rows[nRow]);
              }
          }

          /// <summary>
          /// Uses the row from the last cell click, not the grid's Selected rows.
          /// </summary>
          public  void DelSelRow()
          {//删除选择的行
              // Reset after removal so a repeat call cannot remove the row that slid into this
              // index. The new-row line can't be removed and stays.
              if (mSelRow >= 0 && mSelRow < this.Rows.Count && !this.Rows[mSelRow].IsNewRow)
              {
                  this.Rows.Remove(this.Rows[mSelRow]);
                  mSelRow = -1;
              }
          }

        private  void DataViewGrid_DN_Layout(object sender, LayoutEventArgs e)
        {
        }

        /// <summary>
        /// Wired in InitializeComponent, so every instance tracks its clicked row, including the
        /// grids placed on EdtSqlForm.
        /// </summary>
        private void DataViewGrid_DN_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            mSelRow = e.RowIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.RowTemplate.Height = 23;
            this.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataViewGrid_DN_CellMouseClick);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.DataViewGrid_DN_Layout);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
