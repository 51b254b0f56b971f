/*
 * Drives the layout editor as a user would. Each test gets its own data folder and opens the
 * editor through Program.OpenEditor, then reads the editor's two private field grids by
 * reflection. It presses toolbar buttons by name and types into cells through Ui. Press, Save and
 * RunMain return the texts of the message boxes shown along the way, and most tests assert on
 * those texts, so an unexpected box fails the equality check. Open can be called again in the
 * middle of a test to build a new editor that rereads LsBases.db.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LsApp.Tests
{
    /// <summary>
    /// The program as its user runs it: the start, and the layout editor opened behind the licence
    /// check on a data folder of its own.
    /// </summary>
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// A fresh folder for each test. xUnit builds a new instance per test, so LsBases.db and
        /// saved databases never carry over between tests.
        /// </summary>
        string mDir = Ui.NewDataDir();
        EdtSqlForm mForm;
        /// <summary>
        /// dataGridView1 holds the fixed fields, led by 序号 and 日期. dataGridView2 holds the numeric
        /// fields, with a name column and a formula column.
        /// </summary>
        DataViewGrid_DN mFixed, mNumeric;
        sqLiteInter msq = new sqLiteInter();

        /// <summary>
        /// Every test starts with the editor already open and shown; a test that needs it closed
        /// closes it itself.
        /// </summary>
        public EditorTests()
        {
            Open();
        }

        public void Dispose()
        {
            mForm.Dispose();
        }

        void Open()
        {
            // The previous form is disposed before a new one opens, so only the latest editor is
            // alive when Dispose runs at the end.
            if (mForm != null) mForm.Dispose();
            // OpenEditor also points lsCommon.DBPath at this folder, and the later saves and
            // direct SQLite reads in these tests rely on that.
            mForm = Program.OpenEditor(mDir);
            Ui.Show(mForm);
            mFixed = Ui.Get<DataViewGrid_DN>(mForm, "dataGridView1");
            mNumeric = Ui.Get<DataViewGrid_DN>(mForm, "dataGridView2");
        }

        ToolStripComboBox NameBox
        {
            // Read again on each use because Open replaces mForm.
            get { return Ui.Get<ToolStripComboBox>(mForm, "toolStripComboBoxSqName"); }
        }

        List<string> Press(string button)
        {
            // The button is found by the suffix after toolStripButton, so "Save" gives
            // toolStripButtonSave. Each box shown during the click is answered OK and its text
            // returned.
            return Ui.Answer(() => Ui.Get<ToolStripButton>(mForm, "toolStripButton" + button).PerformClick());
        }

        /// <summary>新建, then the fixed and numeric fields typed into the new-row lines.</summary>
        void NewLayout(string[] fixedFields, string[] numericFields, string formula = "")
        {
            Press("New");
            foreach (string s in fixedFields)
            {
                // Each name is typed into the new-row line; once the edit commits, the grid adds
                // another new-row line, so NewRowIndex has moved on for the next name.
                Ui.Type(mFixed, mFixed.NewRowIndex, 0, s);
            }
            foreach (string s in numericFields)
            {
                int row = mNumeric.NewRowIndex;
                Ui.Type(mNumeric, row, 0, s);
                // The formula goes into the same row as the name, so every numeric field in one
                // call gets the same formula.
                Ui.Type(mNumeric, row, 1, formula);
            }
        }

        List<string> Save(string name)
        {
            // Setting Text rather than selecting an item lets the name be one that isn't in the
            // list yet.
            NameBox.Text = name;
            return Press("Save");
        }

        static List<string> RunMain(params string[] args)
        {
            // Main is private, so it is reached by reflection. args is wrapped in an object array
            // so it is passed as the single string[] parameter.
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            return Ui.Answer(() => main.Invoke(null, new object[] { args }));
        }

        [Fact]
        public void Start_LicenceStandInRefuses_MessageAndEnd()
        {
            // Closed first so that the check on OpenForms can only find an editor opened by Main.
            mForm.Close();
            List<string> texts = RunMain();

            // Exactly one box is expected: the licence check fails and Main returns before
            // Application.Run.
            Assert.Contains("未注册", Assert.Single(texts));
            Assert.Empty(Application.OpenForms.OfType<EdtSqlForm>());
        }

        [Fact]
        public void Register_StandInRefuses()
        {
            // With two numeric arguments Main registers and returns; the only box expected is
            // 注册失败.
            Assert.Equal(new[] { "注册失败" }, RunMain("1234", "5678"));
        }

        [Fact]
        public void Open_ListsTheDatabasesOfLsBases()
        {
            // The folder is new, so the lsBases table is empty and so is the name list.
            Assert.Empty(NameBox.Items);
            NewLayout(new string[0], new[] { "数量" });
            Save("订单");

            // Reopening rebuilds the name list from the distinct names in lsBases.
            Open();

            Assert.Equal(new object[] { "订单" }, NameBox.Items.Cast<object>());
        }

        [Fact]
        public void New_FixedFieldsAndNumericColumns()
        {
            Press("New");

            // 新建 starts with 序号 and 日期 and no numeric field.
            Assert.Equal(new[] { "序号", "日期" }, Ui.Column(mFixed));
            Assert.Equal("目录名", mFixed.Columns[0].HeaderText);
            Assert.Equal(new[] { "目录名", "计算公式" }, mNumeric.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Empty(Ui.Column(mNumeric, 0));
        }

        [Fact]
        public void Edit_NamesAndFormulas()
        {
            NewLayout(new[] { "供应商" }, new[] { "数量" }, "单价*2");
            // Row 2 is 供应商, the first typed field after the two fixed ones; typing over it renames
            // it in place.
            Ui.Type(mFixed, 2, 0, "品种");

            Assert.Equal(new[] { "序号", "日期", "品种" }, Ui.Column(mFixed));
            Assert.Equal(new[] { "数量" }, Ui.Column(mNumeric, 0));
            Assert.Equal(new[] { "单价*2" }, Ui.Column(mNumeric, 1));
        }

        [Fact]
        public void UpDown_MovesTheClickedField()
        {
            NewLayout(new[] { "供应商", "品种" }, new[] { "数量", "单价" });

            // Row 3 is 品种, and 上移 swaps it with 供应商 above it. Row 0 of the numeric grid, 数量, then
            // moves below 单价.
            Ui.Click(mFixed, 3);
            Press("Up");
            Assert.Equal(new[] { "序号", "日期", "品种", "供应商" }, Ui.Column(mFixed));

            Ui.Click(mNumeric, 0);
            Press("Dn");
            Assert.Equal(new[] { "单价", "数量" }, Ui.Column(mNumeric, 0));
        }

        [Fact]
        public void Down_LastFieldStaysOutOfTheNewRowLine()
        {
            NewLayout(new[] { "供应商", "品种" }, new string[0]);

            // 品种 at row 3 is the last field and the new-row line follows it, so 下移 leaves the
            // order as it was.
            Ui.Click(mFixed, 3);
            Press("Dn");

            Assert.Equal(new[] { "序号", "日期", "供应商", "品种" }, Ui.Column(mFixed));
        }

        [Fact]
        public void Delete_RemovesTheClickedField()
        {
            NewLayout(new[] { "供应商", "品种", "产地" }, new[] { "数量", "单价" });

            Ui.Click(mFixed, 2);
            // Deleting 供应商 at row 2 shows no message; 删除 acts on the row clicked last.
            Assert.Empty(Press("Del"));
            Ui.Click(mNumeric, 0);
            Press("Del");

            Assert.Equal(new[] { "序号", "日期", "品种", "产地" }, Ui.Column(mFixed));
            Assert.Equal(new[] { "单价" }, Ui.Column(mNumeric, 0));

            // A field clicked before 新建 is gone with its layout: 删除 then removes nothing.
            Ui.Click(mFixed, 3);
            Press("New");
            Assert.Empty(Press("Del"));
            Assert.Equal(new[] { "序号", "日期" }, Ui.Column(mFixed));
        }

        [Fact]
        public void SerialAndDate_CannotBeEditedOrDeleted()
        {
            NewLayout(new[] { "供应商" }, new string[0]);

            // Rows 0 and 1 (序号 and 日期) refuse editing and row 2 accepts, so that edit is cancelled
            // and ended before the clicks that follow.
            Assert.False(Ui.Edit(mFixed, 0, 0));
            Assert.False(Ui.Edit(mFixed, 1, 0));
            Assert.True(Ui.Edit(mFixed, 2, 0));
            mFixed.CancelEdit();
            mFixed.EndEdit();

            Ui.Click(mFixed, 0);
            // Each refusal names the field inside the ” and “ marks, exactly as the program writes
            // them.
            Assert.Equal(new[] { "不能删除”序号“字段。" }, Press("Del"));
            Ui.Click(mFixed, 1);
            Assert.Equal(new[] { "不能删除”日期“字段。" }, Press("Del"));
            Assert.Equal(new[] { "序号", "日期", "供应商" }, Ui.Column(mFixed));
        }

        [Fact]
        public void Save_NewName_CreatesTablesAndRegisters()
        {
            NewLayout(new[] { "供应商" }, new[] { "数量" }, "单价*2");

            // The name is saved trimmed, so the file and the table are both 订单, without the
            // spaces.
            Assert.Equal(new[] { "保存数据库成功" }, Save(" 订单 "));

            string db = lsCommon.DBPath + "订单.db";
            Assert.Equal(new[] { "序号", "日期", "供应商", "数量" }, msq.sqReadRecName(db, "PRAGMA table_info('订单')"));
            List<string> rec = new List<string>(), method = new List<string>();
            List<int> att = new List<int>();
            // The att table has one row per field. att is 1 only for the numeric field, and only
            // that field carries a formula.
            msq.sqReadAtt(db, "select * from 订单att", ref rec, ref att, ref method);
            Assert.Equal(new[] { "序号", "日期", "供应商", "数量" }, rec);
            Assert.Equal(new[] { 0, 0, 0, 1 }, att);
            Assert.Equal(new[] { "", "", "", "单价*2" }, method);
            Assert.Equal(new[] { "订单" }, msq.sqReadDISTINCTRec(lsCommon.DBPath + "\\LsBases.db", "SELECT 数据库名 FROM lsBases"));
        }

        [Fact]
        public void Save_NameChecks()
        {
            NewLayout(new string[0], new[] { "数量" });

            // A blank name, a name with punctuation and a name that starts with a digit each get
            // their own message, and none of them is registered.
            Assert.Equal(new[] { "请输入数据库名。" }, Save(" "));
            Assert.Equal(new[] { "数据库名只能由汉字、字母和数字组成。" }, Save("订-单"));
            Assert.Equal(new[] { "数据库名第一个字符不能是数字。" }, Save("1订单"));
            Assert.Empty(msq.sqReadDISTINCTRec(lsCommon.DBPath + "\\LsBases.db", "SELECT 数据库名 FROM lsBases"));
        }

        [Fact]
        public void Save_ExistingName_OtherLayoutRefused()
        {
            NewLayout(new string[0], new[] { "数量" });
            Save("订单");
            // Saving the same layout again under the same name shows no message.
            Assert.Empty(Save("订单"));

            Ui.Type(mNumeric, mNumeric.NewRowIndex, 0, "单价");
            // Adding 单价 changes the layout, so the existing name is refused and the stored table
            // keeps its three columns.
            Assert.Equal(new[] { "重新编辑数据库字段后，请重新对数据库命名" }, Save("订单"));
            Assert.Equal(new[] { "序号", "日期", "数量" }, msq.sqReadRecName(lsCommon.DBPath + "订单.db", "PRAGMA table_info('订单')"));
        }

        [Fact]
        public void Pick_LoadsTheSavedLayoutAfterYes()
        {
            NewLayout(new[] { "供应商" }, new[] { "数量", "金额" }, "数量*2");
            Save("订单");
            Open();
            Press("New");

            // Picking the saved name asks first. Answering Yes replaces the empty 新建 layout with
            // the saved one, and each numeric field brings back its own formula.
            Ui.Answer(() => NameBox.SelectedIndex = 0, DialogResult.Yes);

            Assert.Equal(new[] { "序号", "日期", "供应商" }, Ui.Column(mFixed));
            Assert.Equal(new[] { "数量", "金额" }, Ui.Column(mNumeric, 0));
            Assert.Equal(new[] { "数量*2", "数量*2" }, Ui.Column(mNumeric, 1));
        }
    }
}
