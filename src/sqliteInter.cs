/*
 * A thin SQLite access layer. Each query method opens its own connection to the given file path
 * and runs the SQL text it is handed, with no parameters. It reads or executes the result, then
 * closes the connection, so no connection state is kept between calls. The separate character
 * check tests whether a string is limited to ASCII letters, digits and the basic CJK ideograph
 * range.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.SQLite;

namespace LsApp
{
    /// <summary>
    /// sqlite 读取接口
    /// </summary>
    class sqLiteInter
    {
        /// <summary>
        /// 检查字符串中是否为字母、数字、汉字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool isLetterDigitOrChinese(string str)
        {
            // An empty string counts as invalid, so an empty name fails the check.
            if (str.Length <= 0)
            {
                return false;
            }

            for (int i = 0; i < str.Length; i++)
            {
                Char c = str.ElementAt(i);
                // 0x4E00 to 0x9FA5 lies inside the basic CJK Unified Ideographs block; any other
                // character, such as a space or underscore, returns false.
                if (c >= 0x4E00 && c <= 0x9fa5)
                {
                    continue;
                }
                else if (c >= '0' && c <= '9')
                {
                    continue;
                }
                else if (c >= 'a' && c <= 'z')
                {
                    continue;
                }
                else if (c >= 'A' && c <= 'Z')
                {
                    continue;
                }
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 执行sqlite语句
        /// </summary>
        /// <param name="sqPath"></param>
        /// <param name="recStr"></param>
        public void sqExecute(string sqPath, string recStr)
        {
            // sqlite数据库连接字符串  
            using var connection = new SQLiteConnection("data source=" + sqPath);
            // 创建要给SQL命令对象并指定要执行的SQL命令  
            using var command = new SQLiteCommand();

            // 打开连接用于执行SQL查询  
            connection.Open();
            command.Connection = connection;
            command.CommandText = recStr;
            // The count of affected rows is discarded, so the caller cannot tell whether any row
            // changed.
            command.ExecuteNonQuery();
            connection.Close();
        }

        /// <summary>
        /// 读属性表中的名
        /// </summary>
        /// <param name="sqPath"></param>
        /// <param name="recStr"></param>
        /// <returns></returns>
        //--------------
        public List<string> sqReadRecName(string sqPath, string recStr)
        {
            // sqlite数据库连接字符串  
            using var connection = new SQLiteConnection("data source=" + sqPath);
            // 创建要给SQL命令对象并指定要执行的SQL命令  
            using var command = new SQLiteCommand();

            // 打开连接用于执行SQL查询  
            connection.Open();
            command.Connection = connection;
            command.CommandText = recStr;

            using SQLiteDataReader reader = command.ExecuteReader();
            List<string> recs = new List<string>();
            while (reader.Read())
            {
                // Index 1 is the second column, so the query must return at least two columns; the
                // first column is ignored.
                recs.Add(reader[1].ToString());
            }
            reader.Close();
            connection.Close();

            return recs;
        }
        /// <summary>
        /// 读属性表
        /// </summary>
        /// <param name="sqPath"></param>
        /// <param name="recStr"></param>
        /// <param name="sName"></param>
        /// <param name="nAtt"></param>
        /// <param name="sMed"></param>
        //----------
        public void sqReadAtt(string sqPath, string recStr, ref List<string> sName, ref List<int> nAtt, ref List<string> sMed)
        {
            //--- Read Att
            // sqlite数据库连接字符串  
            using var connection = new SQLiteConnection("data source=" + sqPath);
            // 创建要给SQL命令对象并指定要执行的SQL命令  
            using var command = new SQLiteCommand();

            // 打开连接用于执行SQL查询  
            connection.Open();
            command.Connection = connection;
            command.CommandText = recStr;

            using SQLiteDataReader reader = command.ExecuteReader();
            // Anything other than exactly three columns returns early and leaves the caller's
            // lists unchanged.
            if (reader.FieldCount != 3)
            {
                reader.Close();
                connection.Close();
                return;
            }

            while (reader.Read())
            {
                string rec = reader[0].ToString();
                // A non-numeric or NULL value in the second column throws FormatException from
                // Convert.ToInt32, because a NULL reads as an empty string.
                int att = Convert.ToInt32(reader[1].ToString());
                string method = reader[2].ToString();

                // Rows are appended to whatever the lists already hold, so the three lists stay
                // aligned by index only if they start the same length.
                sName.Add(rec);
                nAtt.Add(att);
                sMed.Add(method);
            }
            reader.Close();
            connection.Close();

            return;
        }
        /// <summary>
        /// 去重后读表记录（如:读列名）
        /// </summary>
        /// <param name="sqPath"></param>
        /// <param name="recStr"></param>
        /// <returns></returns>
        public List<string> sqReadDISTINCTRec(string sqPath, string recStr)
        {
            // sqlite数据库连接字符串  
            using var connection = new SQLiteConnection("data source=" + sqPath);
            // 创建要给SQL命令对象并指定要执行的SQL命令  
            using var command = new SQLiteCommand();
            
            // 打开连接用于执行SQL查询  
            connection.Open();
            command.Connection = connection;
            command.CommandText = recStr;

            using SQLiteDataReader reader = command.ExecuteReader();
            List<string> recs = new List<string>();
            while (reader.Read())
            {
                // Only the first column is read, and a NULL value becomes an empty string.
                recs.Add(reader[0].ToString());

                // Reading stops at 100 rows, so a larger table is cut off in whatever order SQLite
                // returns the rows.
                if (recs.Count >= 100) break;
            }
            reader.Close();
            connection.Close();

            return recs;
        }
    }
}
