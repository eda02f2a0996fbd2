using System;

namespace CloudFax.Quamevel.Framework
{
    using Microsoft.Win32;
    using System.Drawing.Printing;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.Management;
    using System.Web;
    using System.Windows.Forms;


    /*============================================================================
	'  파 일  명 : ClsPrint.cs
	'  설     명 : Class for Print
	'  작성  일자 : 2019.12.13
	'===============================================================================*/
	public class ClsPrint : IDisposable
    {
        /// <summary>
        /// Returns false on failure; with SetLastError set, the Win32 error code can be read
        /// through Marshal.GetLastWin32Error right after the call.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDefaultPrinter(String PrinterName);
        /// <summary>
        /// In seconds, and only PrintExt reads it. It is multiplied by 1000 for WaitForExit, so 30
        /// gives 30000 ms.
        /// </summary>
        private int _ProcessWaitTime = 30;  // ProcessWaitTime
         
        public ClsPrint(){}
        

        /// <summary>
        /// Holds nothing to release. Dispose exists so callers can wrap the class in a using block.
        /// </summary>
        public void Dispose()

        {
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Keep it at 2147483 or below so that value * 1000 still fits in an int.
        /// </summary>
        public int ProcessWaitTime
        {
            get { return _ProcessWaitTime; }
            set { _ProcessWaitTime = value; }
        }

        /*============================================================================
		' 함 수 명 : Print()
		' 기    능 : 기본 프린터로 Print 커맨드로 인쇄 출력
		' ** Print() 를 이용할 경우 기본 프린터에 대한 PrinterTray를 설정 할 수 없음 **
		' 반 환 값 : Boolean
		' 인    수 : file(Path,확장자포함)
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public Boolean Print(string file)
        {
            // Runs the Print verb of the application registered for the file. No printer is
            // passed, so output goes to the default printer, and the call blocks until that
            // application exits.
            try
            {
                Process myProcess = new Process();
                myProcess.StartInfo.FileName = file;
                myProcess.StartInfo.Verb = "Print";
                myProcess.StartInfo.CreateNoWindow = true; // 사용자 모르게 백그라운드로 수행
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // If the shell hands the file to an application that is already running, no
                // process is associated with this object. HasExited then throws, and the method
                // logs the error and returns false.
                myProcess.Start();
                if (myProcess != null)
                {
                    if (!myProcess.HasExited)
                        myProcess.WaitForExit();
                }

                if (myProcess != null)
                {
                    if (!myProcess.HasExited)
                        myProcess.Kill();
                }

                myProcess.Dispose();
                myProcess.Close();
                myProcess = null;

                return true;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return false;
            }
        }

        /*============================================================================
		' 함 수 명 : Print(string file, string printer)
		' 기    능 : Print 커맨드로 인쇄 출력 (프린터명을 인수로 전달)
		' 반 환 값 : Boolean
		' 인    수 : file(Path,확장자포함)
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public Boolean Print(string file, String printer)
        {
            // Status 4 is Printing in Win32_Printer.PrinterStatus. The loop waits until the
            // printer is seen printing and then leaves that state. For polls of 3, 3, 4, 4, 3 the
            // flag is set on the third poll and the loop breaks after the fifth, following a 1 s
            // pause.
            int intPrinterStatus = 0;  // 프린터상태
            bool blnPrinterStatus = false;
            bool blnPrintedStatus = false;
            try
            {
                Process myProcess = new Process();
                myProcess.StartInfo.FileName = file;
                myProcess.StartInfo.Arguments = printer;
                myProcess.StartInfo.Verb = "Print";
                myProcess.StartInfo.CreateNoWindow = true; // 사용자 모르게 백그라운드로 수행
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myProcess.Start();
                // Polls back to back with no delay, one WMI query per pass. GetPrinterStatus
                // returns 0 (no match) or -1 (error), and neither is 4, so then only the
                // application exiting ends the loop.
                while (myProcess != null && !myProcess.HasExited)
                {
                    intPrinterStatus = GetPrinterStatus(printer);
                    if (intPrinterStatus == 4) blnPrinterStatus = true;
                    if (blnPrinterStatus == true)
                    {
                        if (intPrinterStatus != 4) blnPrintedStatus = true;
                        if (blnPrintedStatus == true)
                        {
                            System.Threading.Thread.Sleep(1000);
                            break;
                        }
                    }
                }

                // The application is killed only if it is still running once printing was
                // observed. True means the process was started and watched, not that the page
                // printed.
                if (myProcess != null && !myProcess.HasExited)
                {
                    myProcess.Kill();
                    myProcess.Dispose();
                    myProcess.Close();
                    myProcess = null;
                }

                return true;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return false;
            }
        }

        /*============================================================================
		' 함 수 명 : PrintTo(string file, string printer)
		' 기    능 : 지정된 프린터로 PrintTo 커맨드로 인쇄 출력
		' ** PrintTo를 지원하여야 프린터명 전달 가능 **
		' 반 환 값 : Boolean
		' 인    수 : file(Path,확장자포함)
		' 작성  일자 : 2019.12.13
		'=============================================================================*/
		public Boolean PrintTo(string file, string printer)
        {
            // Same status watch as Print(file, printer), using the PrintTo verb. The file type
            // must register a PrintTo command, which IsAvailablePrintTo checks.
            int intPrinterStatus = 0;  // 프린터상태
            bool blnPrinterStatus = false;
            bool blnPrintedStatus = false;
            try
            {
                Process myProcess = new Process();
                myProcess.StartInfo.FileName = file;
                myProcess.StartInfo.Arguments = printer;
                myProcess.StartInfo.Verb = "PrintTo";
                myProcess.StartInfo.CreateNoWindow = true; // 사용자 모르게 백그라운드로 수행
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myProcess.Start();
                while (myProcess != null && !myProcess.HasExited)
                {
                    intPrinterStatus = GetPrinterStatus(printer);
                    if (intPrinterStatus == 4) blnPrinterStatus = true;
                    if (blnPrinterStatus == true)
                    {
                        if (intPrinterStatus != 4) blnPrintedStatus = true;
                        if (blnPrintedStatus == true)
                        {
                            System.Threading.Thread.Sleep(1000);
                            break;
                        }
                    }
                }

                // The application is left running after the loop. Dispose only releases this
                // process handle.
                myProcess.Dispose();
                myProcess.Close();
                myProcess = null;

                return true;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }
                return false;
            }
        }

        /*============================================================================
		' 함 수 명 : PrintExt(string ExtProgram,string ExtPrintCommand,string file, string printer)
		' 기    능 : 외부 프로그램을 이용해서  지정된 프린터로 인쇄 출력
        ' 
        ' ExtProgram    : "C:\Program Files\Adobe\Reader 10.0\Reader\AcroRd32.exe"
        ' ExtPrintCommand: "/t"
		' 반 환 값 : Boolean
        ' 인    수 : ExtProgram(Path), ExtPrintCommand(Command), file(Path), printer    
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public Boolean PrintExt(string ExtProgram,string ExtPrintCommand,string file, string printer)
        {
            // Starts the external program directly rather than through a shell verb. It waits up
            // to ProcessWaitTime seconds, then kills the program, and returns true either way.
            try
            {
                Process myProcess = new Process();
                // Joined with single spaces and no quoting, so callers must quote a path or
                // printer name that contains spaces. "/t", C:\a.pdf and Fax give "/t C:\a.pdf
                // Fax".
                string arguments = ExtPrintCommand + " " + file + " " + printer;

                myProcess.StartInfo.FileName = ExtProgram;
                myProcess.StartInfo.Arguments = arguments;
                myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                myProcess.StartInfo.CreateNoWindow = true; // 사용자 모르게 백그라운드로 수행
                myProcess.Start();
                if (myProcess != null)
                {
                    if (!myProcess.HasExited)
                        myProcess.WaitForExit(_ProcessWaitTime * 1000);  //프로세스의 Process.Exited 이벤트가 발생할 때까지 또는 MilliSeconds가 경과할때까지 기다림
                }

                if (myProcess != null)
                {
                    if (!myProcess.HasExited)
                        myProcess.Kill();
                }
                myProcess.Dispose();
                myProcess.Close();
                myProcess = null;

                return true;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }
                return false;
            }
        }

        /*============================================================================
		' 함 수 명 : IsAvailablePrint(Byval FileExt As String) 
		' 기    능 : 해당 확장자가 인쇄 가능 여부 확인
		' 반 환 값 : Boolean
		' 인    수 : FileExt -> ".txt" or "txt"
		' 작성  일자 : 2019.12.17
		' 수정  일자 : 2020.04.01 레지스트리 쓰기권한현상으로 HKEY_LOCAL_MACHINE 에서 HKEY_CURRENT_USER로 변경
		'=============================================================================*/
		public Boolean IsAvailablePrint(string FileExt)
        {
            // Looks up the user's chosen ProgId for the extension, then looks for a Print command
            // under that ProgId. FileExt goes into the key path exactly as given, with no dot
            // added. An extension with no UserChoice key returns false.
            try
            {
                Boolean blRet = false;

                using (ClsReg reg = new ClsReg())
                {
                    reg.BaseRegistryKey = Microsoft.Win32.Registry.CurrentUser;     // 2020.04.01 버그 픽스
                    reg.SubKey = string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\UserChoice", FileExt);
                    string strProgid = reg.Read(@"Progid");
                    if (!string.IsNullOrEmpty(strProgid))
                    {
                        reg.BaseRegistryKey = Microsoft.Win32.Registry.ClassesRoot;
                        reg.SubKey = string.Format(@"{0}\shell\Print\command", strProgid);
                        // Reads the default value of the command key. A missing key yields null,
                        // and a missing value also yields null, through a logged exception inside
                        // ClsReg.Read.
                        if (!string.IsNullOrEmpty(reg.Read(null)))
                        {
                            blRet = true;
                        }
                    }

                    //CurrentUser 핸들은 명시적으로 Close하지 않습니다.
                }

                return blRet;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return false;
            }
        }

        /*============================================================================
		' 함 수 명 : IsAvailablePrintTo(Byval FileExt As String) 
		' 기    능 : 해당 확장자가 특정인쇄(프린터선택) 가능 여부 확인
		' 반 환 값 : Boolean
		' 인    수 : FileExt -> ".txt" or "txt"
		' 작성  일자 : 2019.12.17
		' 수정  일자 : 2020.04.01 레지스트리 쓰기권한현상으로 HKEY_LOCAL_MACHINE 에서 HKEY_CURRENT_USER로 변경
		'=============================================================================*/
		public Boolean IsAvailablePrintTo(string FileExt)
        {
            // Same lookup as IsAvailablePrint, checking the PrintTo verb that PrintTo(file,
            // printer) relies on.
            try
            {
                Boolean blRet = false;

                using (ClsReg reg = new ClsReg())
                {
                    reg.BaseRegistryKey = Microsoft.Win32.Registry.CurrentUser;     // 2020.04.01 버그 픽스
                    reg.SubKey = string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\{0}\UserChoice", FileExt);
                    string strProgid = reg.Read(@"Progid");
                    if (!string.IsNullOrEmpty(strProgid))
                    {
                        reg.BaseRegistryKey = Microsoft.Win32.Registry.ClassesRoot;
                        // Registry key names are case-insensitive, so "Printto" also matches
                        // "printto" or "PrintTo".
                        reg.SubKey = string.Format(@"{0}\shell\Printto\command", strProgid);
                        if (!string.IsNullOrEmpty(reg.Read(null)))
                        {
                            blRet = true;
                        }
                    }
                    //CurrentUser 핸들은 명시적으로 Close하지 않습니다.
                }

                return blRet;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return false;
            }
        }

        /*============================================================================
		' 함 수 명 : GetPrinterList()      
		' 기    능 : 시스템 프린터정보 불러오기    
		' 반 환 값 : PrinterList[]
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public PrinterList[] GetPrinterList()
        {
            // 프린터 객체 생성
            PrinterList[] printerList = new PrinterList[PrinterSettings.InstalledPrinters.Count];

            // The array is sized from the printer count before enumeration. On any exception it is
            // returned as filled so far, and later entries are left untouched.
            try
            {
                PrinterSettings oPS = new PrinterSettings();
                int i = 0;
                foreach (string sPrinter in PrinterSettings.InstalledPrinters)
                {
                    // Setting PrinterName makes IsDefaultPrinter refer to that printer, so one
                    // PrinterSettings instance is reused for every entry.
                    oPS.PrinterName = sPrinter;

                    printerList[i].printerName = sPrinter;

                    // 기본 프린터 여부 확인
                    printerList[i].defaultPrinter = oPS.IsDefaultPrinter == true ? true : false;
                    i = i + 1;
                }

                return printerList;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return printerList;
            }
        }

        /*============================================================================
		' 함 수 명 : ExistsPrinterName(string PrinterName)      
		' 기    능 : 프린터명으로 검색     
		' 반 환 값 : Boolean
		' 인    수 : string PrinterName
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public bool ExistsPrinterName(string PrinterName)
        {
            try
            {
                bool blRet = false;
                foreach (string strPrinter in PrinterSettings.InstalledPrinters)
                {
                    // Exact, case-sensitive ordinal match on the whole name. A null name never
                    // matches.
                    if (PrinterName == strPrinter)
                    {
                        blRet = true;
                        break;
                    }
                }

                return blRet;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return false;
            }
        }

        /*============================================================================
		' 함 수 명 : GetDefaultPrinter()      
		' 기    능 : 기본프린터명 리턴      
		' 반 환 값 : string
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public String GetDefaultPrinter()
        {
            String strDefaultPrinter = string.Empty;
            try
            {
                PrinterSettings oPS = new PrinterSettings();
                // Returns an empty string when no installed printer reports itself as the default.
                foreach (string sPrinter in PrinterSettings.InstalledPrinters)
                {
                    oPS.PrinterName = sPrinter;
                    if (oPS.IsDefaultPrinter)
                    {
                        strDefaultPrinter = sPrinter;
                    }
                }
                return strDefaultPrinter;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return string.Empty;
            }
        }

        /*============================================================================
		' 함 수 명 : InstallPrinterDriver()      
		' 기    능 : 출력 드라이버 설치 Process 호출      
		' 반 환 값 : int ==> 1:성공, 2:취소, 3:PrinterName없음, -1:오류, -2:인스톨파일이 없음.
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public int InstallPrinterDriver()
        {
            // Codes: 1 installed, 2 cancelled because another fax driver is present, 3 installer
            // ran but PRINTERNAME is absent, -2 installer file missing, -1 exception.
            string strFilePath = string.Empty;
            string strErr = string.Empty;

            try
            {

                // The installer path is the application folder joined with the file name from the
                // PRINTERINSTALLFILENAME setting.
                strFilePath = Application.StartupPath + "\\" + ClsUtil.ReadAppSetting("PRINTERINSTALLFILENAME");

                if (File.Exists(strFilePath))
                {
                    // 기존에 설치된 타사 팩스 PrintDriver인지를 체크
                    if (CheckPrinterDriver() != 1)
                    {
                        // Any result other than 1, including -1 from a failed check, cancels with
                        // 2.
                        return 2; // 설치 취소
                    }

                    ClsUtil.WinExecute(strFilePath, "", true, false, out strErr);

                    // Success is judged only by the configured printer name appearing afterwards,
                    // not by strErr.
                    if (!ExistsPrinterName(ClsUtil.ReadAppSetting("PRINTERNAME")))
                    {
                        return 3; // "PRINTERNAME"
                    }
                }
                else
                {
                    return -2; // "PRINTERINSTALLFILENAME"
                }
                return 1; // 설치 성공
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return -1;
            }
        }

        /// <summary>
        /// Same as InstallPrinterDriver without the check for other fax drivers. It returns 1, 3,
        /// -2 or -1 with the same meanings.
        /// </summary>
        public int InstallThridPrinterDriver()
        {
            string strFilePath = string.Empty;
            try
            {
 
                strFilePath = Application.StartupPath + "\\" + ClsUtil.ReadAppSetting("PRINTERINSTALLFILENAME");

                if (File.Exists(strFilePath))
                {
                    ClsUtil.WinExecute(strFilePath, "", true, false);

                    if (!ExistsPrinterName(ClsUtil.ReadAppSetting("PRINTERNAME")))
                    {
                        return 3; // "PRINTERNAME"
                    }
                }
                else
                {
                    return -2; // "PRINTERINSTALLFILENAME"
                }
                return 1; // 설치 성공
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return -1;
            }
        }

        /*============================================================================
		' 함 수 명 : GetPrinterStatus(string PrinterName)      
		' 기    능 : 프린터 Status 체크     
		' 반 환 값 : int ==> http://msdn.microsoft.com/en-us/library/windows/desktop/aa394363(v=vs.85).aspx
		' 인    수 : 프린터명
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public int GetPrinterStatus(string PrinterName)
        {
            // LIKE '%name%' matches substrings, so "Fax" also matches "Fax 2". With several
            // matches, the last one's status is returned. Returns 0 when nothing matches and -1 on
            // error. Inside LIKE, % _ and [ in the name act as wildcards, because EscapeWql
            // handles only backslash and quote.
            try
            {
                int intPrinterStatus = 0;  // 프린터상태
                // Printer의 Status를 얻어옴
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(string.Format("SELECT * from Win32_Printer WHERE Name LIKE '%{0}%'", EscapeWql(PrinterName)));

                foreach (ManagementObject queryObj in searcher.Get())
                {
                    foreach (PropertyData pData in queryObj.Properties)
                    {
                        if (pData.Name == "PrinterStatus")
                        {
                            intPrinterStatus = Convert.ToInt32(pData.Value);
                            break;
                        }
                    }
                }

                return intPrinterStatus;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return -1;
            }
        }

        /*============================================================================
		' 함 수 명 : GetPrinterJobStatus(string PrinterName)      
		' 기    능 : 프린터 Job Status 체크     
		' 반 환 값 : string 
		' 인    수 : 프린터명
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public static string GetPrinterJobStatus(string PrinterName)
        {
            // Win32_PrintJob names carry the printer name followed by the job id, so the substring
            // match finds that printer's jobs. The last job's Status wins, and the result is empty
            // when there are no jobs.
            string strPrinterJobStatus = string.Empty;  // Job 상태
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(string.Format("SELECT * FROM Win32_PrintJob WHERE Name LIKE '%{0}%'", EscapeWql(PrinterName)));
                foreach (ManagementObject Printer in searcher.Get())
                {
                    // A null Status throws here; the exception is logged and the value from any
                    // earlier job is returned.
                    strPrinterJobStatus = Printer.Properties["Status"].Value.ToString();
                }
                return strPrinterJobStatus;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return strPrinterJobStatus;
            }
        }

        /*============================================================================
		' 함 수 명 : GetPrinterPages(string PrinterName)      
		' 기    능 : 출력페이지수 알아오기
		' 반 환 값 : int
		' 인    수 : string
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public static int GetPrinterPages(string PrinterName)
        {
            // Returns the last matching job's PagesPrinted, 0 when there are no jobs, and -1 on
            // error.
            string strPagesPrinted = string.Empty;  // 인쇄된 페이지수
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(string.Format("SELECT * FROM Win32_PrintJob WHERE Name LIKE '%{0}%'", EscapeWql(PrinterName)));
                foreach (ManagementObject Printer in searcher.Get())
                {
                    strPagesPrinted = Printer.Properties["PagesPrinted"].Value.ToString();
                }

                return (!string.IsNullOrEmpty(strPagesPrinted)) ? Convert.ToInt32(strPagesPrinted) : 0;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return -1;
            }
        }

        /*============================================================================
		' 함 수 명 : CheckPrinterDriver()      
		' 기    능 : 설치된 Printer를 검사하여 기존에 설치된 타사 팩스 PrintDriver인지를 체크
		' 반 환 값 : int ==> 1:없음, 2·3:설치되어 있음, -1:오류
		' 작성  일자 : 2019.12.17
		'=============================================================================*/
		public int CheckPrinterDriver()
        {
            // Codes: 1 none of the listed names installed, 2 one of the first two, 3 the third, -1
            // exception. The first printer in list order that matches decides the result.
            string[] names = new string[3];
            try
            {
                names[0] = "hangil";
                names[1] = "dawa";
                names[2] = "easyfax";

                PrinterList[] list = GetPrinterList();

                for (int i = 0; i < list.Length; i++)
                {
                    for (int j = 0; j < names.Length; j++)
                    {
                        // Compares the whole printer name exactly and case-sensitively, so names
                        // that only contain these words do not match.
                        if (list[i].printerName.Equals(names[0]))
                        {
                            return 2;
                        }
                        if (list[i].printerName.Equals(names[1]))
                        {
                            return 2;
                        }
                        if (list[i].printerName.Equals(names[2]))
                        {
                            return 3;
                        }
                    }
                }

                return 1;
            }
            catch (Exception Ex)
            {
                using (ClsError Error = new ClsError())
                {
                    Error.ErrorLogFileSave(Ex);
                }

                return -1;
            }
        }

        // WQL 문자열 리터럴에 넣을 값의 역슬래시와 따옴표를 이스케이프
        private static string EscapeWql(string value)
        {
            // Backslashes are doubled first so the backslash added before each quote is not
            // doubled again. For example, O'Brien\Fax becomes O\'Brien\\Fax. A null value stays
            // null, string.Format renders it as empty, and LIKE '%%' then matches every printer.
            if (value == null) return null;
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }
    }
}
