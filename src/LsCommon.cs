/*
 * Holds the shared database folder path; the setter appends a backslash, while the value read
 * before any set is an empty string.
 */
using System.Windows.Forms;


namespace LsApp
{
    public static class lsCommon
    {
        private static string mDBPath="";

        public static string DBPath
        {
            get
            {
                return mDBPath;
            }
            set
            {
                mDBPath = value + "\\";
            }
        }
    }
}
