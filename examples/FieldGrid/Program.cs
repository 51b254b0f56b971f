using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace LsApp.Examples
{
    /// <summary>
    /// 示例: picks values of a saved database's fields in a dataViewGrid_SC and computes a formula
    /// over them. Arguments: the data folder, the database name, then some of its field names.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            lsCommon.DBPath = args[0];

            Form form = new Form();
            form.Text = "字段取值";
            dataViewGrid_SC grid = new dataViewGrid_SC();
            grid.mSqName = args[1];
            grid.Dock = DockStyle.Fill;
            grid.RefreshColumns(new List<string> { "目录名", "值" });
            for (int i = 2; i < args.Length; i++)
            {
                grid.AddRowDN(new List<string> { args[i], "" }, new List<int> { 2, 1 });
            }

            TextBox formula = new TextBox();
            formula.Dock = DockStyle.Top;
            Button compute = new Button();
            compute.Text = "计算";
            compute.Dock = DockStyle.Bottom;
            compute.Click += delegate
            {
                string sv = CommonFuns.compvalueStr(CommonFuns.trans(formula.Text + "#"), grid);
                MessageBox.Show(CommonFuns.compvalue(sv).ToString(), "计算结果");
            };

            form.Controls.Add(grid);
            form.Controls.Add(formula);
            form.Controls.Add(compute);
            // Under Mono the first use of a form's BindingContext ends the edit under way, taking
            // the combo's editor with it; made now, before any edit, it doesn't.
            form.BindingContext = new BindingContext();
            Application.Run(form);
        }
    }
}
