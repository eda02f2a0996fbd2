/*
 * Declares two private delegate signatures and a struct laid out like the Win32 COPYDATASTRUCT,
 * the record that WM_COPYDATA messages carry between windows.
 */
using System;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;
using C1.Win.C1FlexGrid;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 파일 전송 항목을 갱신시킬 델리게이트
        /// </summary>
        private delegate void SetFileGridCallback(String str1, String str2, int i);
        /// <summary>
        /// 수신 항목을 갱신시킬 델리게이트
        /// </summary>
        private delegate void SetReceiveGridCallback(string str1, string str2, string str3, string str4, int i);
        /// <summary>
        /// Keep the fields in this order, because a C# struct is sequentially laid out by default
        /// when marshaled to native memory.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;

            /// <summary>
            /// LPStr marshals the string as a null-terminated ANSI character pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }
    }
}
