using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LsApp.Tests
{
    /// <summary>
    /// What a user does to the forms: clicks a cell, types into it, answers the message boxes.
    /// </summary>
    static class Ui
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Hidden).GetValue(owner);
        }

        /// <summary>A new, empty data folder.</summary>
        public static string NewDataDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lsapp-" + Guid.NewGuid().ToString("N"), "data");
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs one statement on the database file, its values bound as @p0, @p1, ...</summary>
        public static void Sql(string db, string sql, params object[] values)
        {
            using (SQLiteConnection connection = new SQLiteConnection("data source=" + db))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Shows the grid's form, as the program has it on screen when the user clicks.</summary>
        public static void Show(Control control)
        {
            Form form = control.FindForm();
            if (form == null)
            {
                form = new Form();
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
            }
            form.Show();
            // Under Mono the first use of a form's BindingContext ends the edit under way, taking
            // the combo's editor with it; made now, before any edit, it doesn't.
            form.BindingContext = new BindingContext();
        }

        /// <summary>The values of a column, the new-row line left out.</summary>
        public static List<string> Column(DataGridView grid, int col = 0)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[col].Value)).ToList();
        }

        public static void Click(DataGridView grid, int row, int col = 0)
        {
            typeof(DataGridView).GetMethod("OnCellMouseClick", Hidden).Invoke(grid, new object[] {
                new DataGridViewCellMouseEventArgs(col, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            typeof(DataGridView).GetMethod("OnCellClick", Hidden).Invoke(grid, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>Starts editing the cell; false when the grid refuses.</summary>
        public static bool Edit(DataGridView grid, int row, int col)
        {
            grid.CurrentCell = grid.Rows[row].Cells[col];
            return grid.BeginEdit(true);
        }

        public static void Type(DataGridView grid, int row, int col, string text)
        {
            Assert.True(Edit(grid, row, col));
            grid.EditingControl.Text = text;
            Assert.True(grid.EndEdit());
        }

        /// <summary>Runs the action, answering each message box it shows; returns their texts.</summary>
        public static List<string> Answer(Action action, DialogResult answer = DialogResult.OK)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                    {
                        texts.Add(Get<string>(f, "msgbox_text"));
                        f.DialogResult = answer;
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }
    }
}
