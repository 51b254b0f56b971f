using System;
using System.Windows.Forms;


namespace LsApp
{
    public static class Program
    {
        /// <summary>
        /// 程序入口: with two numbers as arguments it registers the licence with them and ends;
        /// otherwise the licence is checked first and the editor opens on the program's folder.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            trialReg reg = new trialReg();
            if (args.Length == 2)
            {
                reg.writeLicReg(Convert.ToInt32(args[0]), Convert.ToInt32(args[1]));
                return;
            }
            if (!reg.CheckSn())
            {
                MessageBox.Show("软件未注册，请先注册。程序将退出。", "提示");
                return;
            }
            Application.Run(OpenEditor(Application.StartupPath));
        }

        /// <summary>
        /// Behind the licence check: opens the layout editor on the data folder, its database list
        /// filled from the lsBases table of LsBases.db, which is created when missing.
        /// </summary>
        public static EdtSqlForm OpenEditor(string dataDir)
        {
            lsCommon.DBPath = dataDir;
            // The same path as the save's, which registers new names here.
            string basesPath = lsCommon.DBPath + "\\LsBases.db";
            sqLiteInter sq = new sqLiteInter();
            sq.sqExecute(basesPath, "CREATE TABLE IF NOT EXISTS lsBases(数据库名 TEXT)");

            EdtSqlForm form = new EdtSqlForm();
            form.CleanBases();
            foreach (string s in sq.sqReadDISTINCTRec(basesPath, "SELECT DISTINCT 数据库名 FROM lsBases"))
            {
                form.AddBase(s);
            }
            return form;
        }
    }
}
