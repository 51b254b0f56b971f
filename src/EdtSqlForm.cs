/*
 * A dockable editor that defines the fields of a database table. The left grid holds fixed fields,
 * seeded with 序号 and 日期. The right grid holds numeric fields, each with an optional formula. Cell
 * clicks store the current grid and row in mSelView and mSelRow, and the move and delete buttons
 * act on that pair through the grid helpers. Saving under a new name creates a .db file under
 * lsCommon.DBPath with a data table, plus an att table recording each field's kind and formula,
 * and registers the name in LsBases.db. Picking a name in the combo box reads that att table back
 * into both grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;


namespace LsApp
{
    public  class EdtSqlForm : DockContent 
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonDn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxSqName;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private DataViewGrid_DN dataGridView1;
        private DataViewGrid_DN dataGridView2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDel;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// 0 none, 1 fixed-field grid, 2 numeric grid. Set by cell clicks and reset to 0 after a
        /// delete, 新建 or a loaded layout.
        /// </summary>
        int mSelView;
        /// <summary>
        /// Row from the last cell click in either grid. RowUp and RowDn return the row's new index
        /// into it, so repeated moves follow the same row. A header click sets -1; delete does not
        /// reset it.
        /// </summary>
        int mSelRow;
        /// <summary>
        /// Set true once a new database has been created and registered; this form never clears it.
        /// </summary>
        public bool mNewBase;
        sqLiteInter msq;

        #region
        public EdtSqlForm()
        {
            InitializeComponent();
            //赋值
            msq = new sqLiteInter();
            mNewBase = false;
        }
        #endregion
        #region
        /// <summary>
        /// Places both grids below a 60-pixel band and stretches them to the form's bottom edge.
        /// The left grid takes one third of the width and the right grid the remaining two thirds.
        /// Example: at width 600 the left grid spans 0–200, and the right grid starts at 200 with
        /// width 400.
        /// </summary>
        private void EdtSqlForm_Resize(object sender, EventArgs e)
        {

            label1.Left = 0;

            //Width的1/3显示在项目目录
            int hHeight = 60;
            dataGridView1.Top = hHeight ;
            dataGridView1.Height = this.Height - hHeight ;
            dataGridView1.Left = 0;
            dataGridView1.Width = this.Width / 3;
    
            label2.Left = this.Width / 3;


            //显示在数据目录
            dataGridView2.Top = hHeight;
            dataGridView2.Height = this.Height - hHeight ;
            dataGridView2.Left = this.Width / 3;
            dataGridView2.Width = this.Width * 2 / 3;
        }
        #endregion
        #region
        public    void CleanBases()
        {//清除列表框
            this.toolStripComboBoxSqName.Items.Clear();
        }
        public   void AddBase(string va)
        {//添加数据库名

            this.toolStripComboBoxSqName.Items.Add(va);
        }
        #endregion
        #region
        /// <summary>
        /// Rebuilds both grids with their headers and seeds the fixed-field grid with 序号 and 日期.
        /// Delete and cell editing refuse to change these two rows, and saving maps them to the
        /// INTEGER key and a datetime column.
        /// </summary>
        private void toolStripButtonNew_Click(object sender, EventArgs e)
        {
            // The clicked row goes with the old layout.
            mSelView = 0;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            this.dataGridView1.Columns.Add("column1", "目录名");
            this.dataGridView1.Rows.Add("序号");
            this.dataGridView1.Rows.Add("日期");
            this.dataGridView2.Columns.Add("column2", "目录名");
            this.dataGridView2.Columns.Add("column3", "计算公式");



        }

        /// <summary>
        /// Acts on whichever grid was clicked last and keeps mSelRow on the moved row; with
        /// mSelView 0 nothing moves.
        /// </summary>
        private void toolStripButtonUp_Click(object sender, EventArgs e)
        {
            if (mSelView == 1)
            {
                mSelRow = dataGridView1.RowUp(mSelRow);
            }
            else if(mSelView == 2)
            {
                mSelRow = dataGridView2.RowUp(mSelRow);
            }
        }

        private void toolStripButtonDn_Click(object sender, EventArgs e)
        {
            if (mSelView == 1)
            {
                mSelRow = dataGridView1.RowDn(mSelRow);
            }
            else if (mSelView == 2)
            {
                mSelRow = dataGridView2.RowDn(mSelRow);
            }

        }

        /// <summary>
        /// 序号 and 日期 cannot be deleted from the fixed-field grid; the numeric grid has no protected
        /// rows. After a delete, mSelView returns to 0, so the next button press needs a fresh
        /// click.
        /// </summary>
        private void toolStripButtonDel_Click(object sender, EventArgs e)
        {
            if (mSelRow < 0)
                return;
            if (mSelView == 1)
            {
                if (dataGridView1.Rows[mSelRow].Cells[0].Value != null)
                {
                    String va = dataGridView1.Rows[mSelRow].Cells[0].Value.ToString();
                    if (va == "序号")
                    {
                        MessageBox.Show("不能删除”序号“字段。");
                        return;
                    }
                    if (va == "日期")
                    {
                        MessageBox.Show("不能删除”日期“字段。");
                        return;
                    }
                }
                dataGridView1.RowDel(mSelRow);
                mSelView=0;
            }
            else if (mSelView == 2)
            {
                dataGridView2.RowDel(mSelRow );
                mSelView=0;
            }
        }
        #endregion
        #region
        /// <summary>
        /// Checks that the trimmed name is non-blank, passes msq.isLetterDigitOrChinese and does
        /// not start with a digit. It then collects the field names from both grids. A new file is
        /// created; an existing one is only compared.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrWhiteSpace(this.toolStripComboBoxSqName.Text))
            {
                MessageBox.Show("请输入数据库名。");
                return;
            }


            string strNam = this.toolStripComboBoxSqName.Text.Trim();
            if (!msq.isLetterDigitOrChinese(strNam))
            {

                MessageBox.Show("数据库名只能由汉字、字母和数字组成。");
                return;
            }
            char ch = strNam.ElementAt(0);
            if (ch >='0'&&ch <= '9')
            {
                MessageBox.Show("数据库名第一个字符不能是数字。");
                return ;
            }




            // Only the first column is gathered, and rows with an empty first cell, such as the
            // new-row line, are skipped.
            List<String> infos = new List<string>(dataGridView1.Rows.Count);
            List<String> datas = new List<string>(dataGridView2.Rows.Count);

            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                if (dr.Cells[0].Value != null)
                {
                    string s = dr.Cells[0].Value.ToString();
                    infos.Add(s);
                }
            }

            foreach (DataGridViewRow dr in dataGridView2.Rows)
            {
                if (dr.Cells[0].Value != null)
                {
                    string s = dr.Cells[0].Value.ToString();
                    datas.Add(s);
                }
            }

            string dir=lsCommon.DBPath;
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // The name is appended directly to DBPath; for example, a DBPath of C:\data\ and the
            // name Sales give C:\data\Sales.db.
            string dbPath = dir + strNam + ".db";

            // An existing file is never rewritten here; the else branch only compares its columns
            // with the grids.
            if (!File.Exists(dbPath))
            { //新数据库

                // Fixed field 日期 becomes datetime, 序号 becomes INTEGER and other fixed fields
                // become TEXT; every numeric field becomes REAL. Each name is double-quoted, with
                // inner quotes doubled. Example: 序号, 日期, 供应商 and 数量 give "序号" INTEGER,"日期"
                // datetime,"供应商" TEXT,"数量" REAL, before PRIMARY KEY("序号"). The trailing comma of
                // the last column separates it from that clause.
                string strdm ="";
                foreach (string s in infos)
                {
                    if (s.CompareTo("日期") == 0)
                    {
                        strdm = strdm + "\"" + s.Replace("\"", "\"\"") + "\" datetime,";
                    }
                    else if (s.CompareTo("序号") == 0)
                    {
                        strdm = strdm + "\"" + s.Replace("\"", "\"\"") + "\" INTEGER,";
                    }
                    else
                    {
                        strdm = strdm + "\"" + s.Replace("\"", "\"\"") + "\" TEXT,";
                    }
                }
                foreach (string s in datas)
                {
                    strdm = strdm + "\"" + s.Replace("\"", "\"\"") + "\" REAL,";
                }
                strdm = "CREATE TABLE \"" + strNam + "\"(" + strdm + " PRIMARY KEY(\"序号\"))";
                msq.sqExecute(dbPath, strdm);

                //创建数据结构表
                strdm = "CREATE TABLE \""+strNam + "att\"(rec TEXT, recAtt INTEGER, recMethod TEXT)";
                msq.sqExecute(dbPath, strdm);
                foreach (DataGridViewRow dr in dataGridView1.Rows)
                {
                    if (dr.Cells[0].Value != null)
                    {

                        string s = dr.Cells[0].Value.ToString();
                        strdm = "INSERT INTO " + strNam + "att(rec, recAtt, recMethod)  VALUES (" + "\"" + s.Replace("\"", "\"\"") + "\"" + ",0,\"\")";
                        msq.sqExecute(dbPath, strdm);
                    }
                }
                foreach (DataGridViewRow dr in dataGridView2.Rows)
                {
                    if (dr.Cells[0].Value != null)
                    {

                        string s = dr.Cells[0].Value.ToString();
                        string method = "";
                        if (dr.Cells[1].Value != null)
                        {
                            method = dr.Cells[1].Value.ToString();
                        }
                        strdm = "INSERT INTO " + strNam + "att(rec, recAtt, recMethod)  VALUES (" + "\"" + s.Replace("\"", "\"\"") + "\"" + ",1,\"" + method.Replace("\"", "\"\"") + "\")";
                        msq.sqExecute(dbPath, strdm);
                    }
                }

               //修改数据库名
                dbPath = lsCommon.DBPath+"\\LsBases.db";
                strdm = "INSERT INTO lsBases(" + "数据库名" + ") VALUES (" + "\"" + strNam + "\"" + ")";
                msq.sqExecute(dbPath, strdm);

                mNewBase = true;

                MessageBox.Show("保存数据库成功");
            }
            else
            {
                //已经存在数据库
                string sqlDm = "PRAGMA table_info('"+strNam+"')";
                List<string> re = msq.sqReadRecName(dbPath, sqlDm);
                int sameNum = 0;
                int idxNum = 0;
                // Each table column adds 1 to idxNum, and 1 more to sameNum for each list that
                // contains it.
                for (int i = 0; i < re.Count; i++)
                {
                    idxNum++;
                    string disRec = re[i];

                    for (int j = 0; j < infos.Count; j++)
                    {
                        if (disRec == infos[j])
                        {
                            sameNum++;
                            break;
                        }

                    }

                    for (int j = 0; j < datas.Count; j++)
                    {
                        if (disRec == datas[j])
                        {
                            sameNum++;
                            break;
                        }

                    }

                }

                // A match needs every column found and the totals equal to the grid field count;
                // on a match the method ends silently. Example: columns 序号,日期,数量 against grids
                // 序号,日期 and 数量,单价 give sameNum 3 and idxNum 3, but 3 ≠ 4, so the warning shows.
                if (sameNum != idxNum || sameNum!=infos.Count+datas.Count)
                {
                    MessageBox.Show("重新编辑数据库字段后，请重新对数据库命名");
                    return;
                }


            }
        }
        #endregion
        #region
        /// <summary>
        /// Cancels the edit of any cell whose current value is 序号 or 日期. Because the check reads
        /// the value, the protection follows those rows after moves. Empty cells and the new-row
        /// line stay editable.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex <0 || e.RowIndex <0)
                return;
            if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                return;
            String val = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

            if (val == "序号")
            {
                e.Cancel = true;
            }
            if (val == "日期")
            {
                e.Cancel = true;
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            mSelView = 1;
            mSelRow = e.RowIndex;
        }

        /// <summary>
        /// A header click stores -1 as the row. The delete button ignores it, and RowUp and RowDn
        /// return it unchanged.
        /// </summary>
        private void dataGridView2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            mSelView = 2;
            mSelRow = e.RowIndex;
        }

        /// <summary>
        /// After a Yes answer, rebuilds both grids from the chosen database's att table. recAtt 0
        /// rows go to the fixed-field grid; recAtt 1 rows go to the numeric grid with their
        /// formula; other codes are dropped. rec, recAtt and method are read by index together. On
        /// No, the grids stay as they are, but the combo text already shows the chosen name, which
        /// Save then uses.
        /// </summary>
        private void toolStripComboBoxSqName_SelectedIndexChanged(object sender, EventArgs e)
        {
            //选择数据库


            if (DialogResult.Yes == MessageBox.Show("是否加载该数据库字段？列表中的目录名会被清除。", "提示", MessageBoxButtons.YesNo))
            {
                string baseName = toolStripComboBoxSqName.Text;
                //读取基础TablebaseName att字段
                //执行查询
                string sql = "select * from \"" + baseName.Replace("\"", "\"\"") + "att\" where 1=1";
                string dbPath = lsCommon.DBPath;
                dbPath = dbPath + baseName + ".db";
                List<string> rec = new List<string>();
                List<string> method = new List<string>();
                List<int> recAtt = new List<int>();
                msq.sqReadAtt(dbPath, sql, ref rec, ref recAtt, ref method);
                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();

                dataGridView2.Rows.Clear();
                dataGridView2.Columns.Clear();
                mSelView = 0;

                this.dataGridView1.Columns.Add("column1", "目录名");
                this.dataGridView2.Columns.Add("column2", "目录名");
                this.dataGridView2.Columns.Add("column3", "计算公式");


                for (int i = 0; i < rec.Count; i++)
                {
                    if (recAtt[i] == 0)
                    {//基础目录
                        this.dataGridView1.Rows.Add(rec[i]);
                    }
                    else if (recAtt[i] == 1)
                    {//数据目录
                        this.dataGridView2.Rows.Add(rec[i],method[i]);
                    }
                }



            }


        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {
             
        }
        #endregion
        #region
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids are DataViewGrid_DN, whose constructors subscribe their own click handler
        /// first. The form's click handlers wired here run after it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdtSqlForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxSqName = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridView2 = new DataViewGrid_DN();
            this.dataGridView1 = new DataViewGrid_DN();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNew,
            this.toolStripSeparator1,
            this.toolStripButtonUp,
            this.toolStripButtonDn,
            this.toolStripButtonDel,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.toolStripComboBoxSqName,
            this.toolStripButtonSave});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(529, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNew.Image")));
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonNew.Text = "新建";
            this.toolStripButtonNew.Click += new System.EventHandler(this.toolStripButtonNew_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUp
            // 
            this.toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonUp.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUp.Image")));
            this.toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUp.Name = "toolStripButtonUp";
            this.toolStripButtonUp.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonUp.Text = "上移";
            this.toolStripButtonUp.ToolTipText = "目录：上移";
            this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripButtonUp_Click);
            // 
            // toolStripButtonDn
            // 
            this.toolStripButtonDn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDn.Image")));
            this.toolStripButtonDn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDn.Name = "toolStripButtonDn";
            this.toolStripButtonDn.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonDn.Text = "下移";
            this.toolStripButtonDn.ToolTipText = "目录：下移";
            this.toolStripButtonDn.Click += new System.EventHandler(this.toolStripButtonDn_Click);
            // 
            // toolStripButtonDel
            // 
            this.toolStripButtonDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonDel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDel.Image")));
            this.toolStripButtonDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDel.Name = "toolStripButtonDel";
            this.toolStripButtonDel.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonDel.Text = "删除";
            this.toolStripButtonDel.ToolTipText = "目录：删除";
            this.toolStripButtonDel.Click += new System.EventHandler(this.toolStripButtonDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel1.Text = "数据库名";
            // 
            // toolStripComboBoxSqName
            // 
            this.toolStripComboBoxSqName.Name = "toolStripComboBoxSqName";
            this.toolStripComboBoxSqName.Size = new System.Drawing.Size(121, 25);
            this.toolStripComboBoxSqName.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxSqName_SelectedIndexChanged);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(72, 22);
            this.toolStripButtonSave.Text = "保存数据库";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "基础目录";
            this.toolTip1.SetToolTip(this.label1, "不常变目录，如供应商，品种");
            this.label1.MouseEnter += new System.EventHandler(this.label1_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(274, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "数据目录";
            this.toolTip1.SetToolTip(this.label2, "常变项目，如发货数量，订单号；公式支持：+ - * / （ ）");
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 50;
            this.toolTip1.ReshowDelay = 100;
            // 
            // dataGridView2
            // 
            this.dataGridView2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(276, 68);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.ShowCellToolTips = false;
            this.dataGridView2.Size = new System.Drawing.Size(253, 407);
            this.dataGridView2.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dataGridView2, "双击编辑目录名；选中目录：上移，下移，删除；公式支持:+ - * / （ ）");
            this.dataGridView2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView2_CellBeginEdit);
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseClick);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.GridColor = System.Drawing.SystemColors.ButtonShadow;
            this.dataGridView1.Location = new System.Drawing.Point(0, 68);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.Size = new System.Drawing.Size(215, 407);
            this.dataGridView1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.dataGridView1, "双击编辑目录名；选中目录：上移，下移，删除");
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            // 
            // EdtSqlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 475);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom));
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HideOnClose = true;
            this.Name = "EdtSqlForm";
            this.Text = "数据库编辑";
            this.Resize += new System.EventHandler(this.EdtSqlForm_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    
    }
}
