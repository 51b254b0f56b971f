/*
 * Checks and writes a licence through two functions of a native library, keyed by a number derived
 * from the first processor's ProcessorId read through WMI. CheckSn multiplies that number by 41,
 * passes it to CheckLic and treats -1 as failure. writeLicReg forwards two values to WriteLic and
 * reports success only for a return of 1.
 */
using System;
using System.Runtime.InteropServices;
using System.Management;
using System.Windows.Forms;

namespace LsApp
{
    class trialReg
    {
        [DllImport("trialLs.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        static extern Int32 CheckLic(Int32 cd);

        [DllImport("trialLs.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        static extern Int32 WriteLic( Int32 v1,Int32 v2);

        /// <summary>
        /// Keeps the last seven digits of the ID, takes them modulo 5000, and adds 245 to any
        /// result of 100 or less; with no digits it returns 352. Example: digits 12345678 keep
        /// 2345678, giving 678.
        /// </summary>
        Int32 GetMotherBoardSerialNumber()
        {
            ManagementClass cimobject1 = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc1 = cimobject1.GetInstances();
            
            String sn = "";
            foreach (ManagementObject mo in moc1)
            {
                sn = mo["ProcessorId"].ToString();
                break;
            }

            String str = System.Text.RegularExpressions.Regex.Replace(sn, "[^0-9]+", "");
            if (str.Length >= 7)
            {
                str = str.Substring(str.Length - 7, 7);
            }

            if (str == null || str == "")
                return 352;
            else
            { 
                int t = Convert.ToInt32(str) % 5000;
                if (t <= 100)
                    t += 245;
                return t;
            }
        }

        public  bool CheckSn()
        {
            int t = GetMotherBoardSerialNumber() * 41;
            int v =CheckLic(t);
            if (v == -1)
                return false;
            else
                return true;
        }

        public void  writeLicReg(int v1, int v2)
        {
            int v = WriteLic(v1,v2);
            if (v == 1)
            {
                MessageBox.Show("注册成功");
            }
            else
            {
                MessageBox.Show("注册失败");
            }
        }
    }

}
