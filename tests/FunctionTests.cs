/*
 * Checks the formula path the example program uses. trans rewrites a formula that ends in #,
 * compvalueStr replaces each name with the value from the grid row whose 目录名 matches it, and
 * compvalue evaluates the result. It also checks sqLiteInter's name check and its attribute
 * reader.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace LsApp.Tests
{
    /// <summary>A formula over the name and value rows of a grid, and the SQLite helpers.</summary>
    public class FunctionTests
    {
        /// <summary>
        /// The rows give 数量=3, 单价=2.5 and 折扣=0; the expected results below are worked from these
        /// values.
        /// </summary>
        DataGridView mGrid = new DataGridView();

        public FunctionTests()
        {
            mGrid.Columns.Add("目录名", "目录名");
            mGrid.Columns.Add("值", "值");
            mGrid.Rows.Add("数量", "3");
            mGrid.Rows.Add("单价", "2.5");
            mGrid.Rows.Add("折扣", "0");
        }

        double Calc(string formula)
        {
            // The # is appended just as the example program appends it before calling trans.
            return CommonFuns.compvalue(CommonFuns.compvalueStr(CommonFuns.trans(formula + "#"), mGrid));
        }

        [Fact]
        public void Formula_OverTheGridValues()
        {
            Assert.Equal(7.5, Calc("数量*单价"), 6);
        }

        /// <summary>
        /// For example, (数量+单价)*2 is (3+2.5)*2=11, and full-width brackets give the same result.
        /// (-数量)+10 is 7. Dividing by 折扣, an empty formula and an unknown word all come out as 0.
        /// </summary>
        [Theory]
        [InlineData("数量+单价*2", 8)]
        [InlineData("数量-单价/5", 2.5)]
        [InlineData("(数量+单价)*2", 11)]
        [InlineData("（数量+单价）*2", 11)]
        [InlineData("(-数量)+10", 7)]
        [InlineData("数量*0.8", 2.4)]
        [InlineData("(数量-单价)*2", 1)]
        [InlineData("数量/折扣", 0)]
        [InlineData("", 0)]
        [InlineData("abc", 0)]
        public void Formula_Rules(string formula, double expected)
        {
            // Compared to six decimal places, since values such as 2.4 are not exact in binary.
            Assert.Equal(expected, Calc(formula), 6);
        }

        [Fact]
        public void Formula_NamesWithNoRowDropped_NumbersKept()
        {
            // A name with no matching row is dropped from the string, while the number 12 stays,
            // followed by a space.
            string sv = CommonFuns.compvalueStr(CommonFuns.trans("数量+不存在*12#"), mGrid);

            Assert.DoesNotContain("不存在", sv);
            Assert.Contains("12 ", sv);
        }

        [Fact]
        public void IsLetterDigitOrChinese()
        {
            sqLiteInter sq = new sqLiteInter();

            // Chinese characters, Latin letters and digits pass; an empty string, a space, a
            // hyphen and an accented letter each fail.
            Assert.True(sq.isLetterDigitOrChinese("订单Ab9"));
            foreach (string s in new[] { "", "订 单", "订-单", "é" })
            {
                Assert.False(sq.isLetterDigitOrChinese(s));
            }
        }

        [Fact]
        public void SqReadAtt_OnlyThreeColumnsAreRead()
        {
            string db = Ui.NewDataDir() + "/att.db";
            Ui.Sql(db, "CREATE TABLE t(rec TEXT, recAtt INTEGER, recMethod TEXT)");
            Ui.Sql(db, "INSERT INTO t VALUES (@p0, @p1, @p2)", "数量", 1, "单价*2");
            List<string> rec = new List<string>(), method = new List<string>();
            List<int> att = new List<int>();
            sqLiteInter sq = new sqLiteInter();

            // A query that returns fewer than three columns adds nothing; select * fills all three
            // lists with one entry each.
            sq.sqReadAtt(db, "select rec, recAtt from t", ref rec, ref att, ref method);
            Assert.Empty(rec);
            sq.sqReadAtt(db, "select * from t", ref rec, ref att, ref method);
            Assert.Equal(new[] { "数量" }, rec);
            Assert.Equal(new[] { 1 }, att);
            Assert.Equal(new[] { "单价*2" }, method);
        }
    }
}
