using System;
using System.Windows.Forms;
using System.Threading;
using CloudFax.Quamevel.Framework;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Launcher entry point: elevates, enforces a single instance, checks prerequisites, then opens
    /// the login window.
    /// </summary>
    static class Program
    {
        private const int SW_SHOWNORMAL = 1;
        /// <summary>
        /// Held in a static field for the life of the process; if it were collected, the named
        /// mutex could be released and a second copy would start.
        /// </summary>
        private static Mutex _Mutex = null;
        /// <summary>
        /// Used both as the mutex name and as the window title that FindWindow looks up, so both
        /// must stay in step.
        /// </summary>
        private static string _ServiceName = ClsUtil.ReadAppSetting("SERVICENAME");

        //윈도우 핸들 얻기 함수
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        //윈도우 메시지 보내기 함수
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg,
            IntPtr wParam, ref COPYDATASTRUCT lParam);

        public const int WM_COPYDATA = 0x4A;

        /// <summary>
        /// Same layout as MainForm.COPYDATASTRUCT; sender and receiver must agree on it field for
        /// field.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;

            [MarshalAs(UnmanagedType.LPStr)]
            public string lpData;
        }

        /// <summary>
        /// The numeric value of each member travels in dwData, so the receiver depends on this
        /// order; add new members only at the end.
        /// </summary>
        public enum SendMSGType
        {
            eSM_Invalid,
            eSM_WakeMain,
            eSM_Print, // 파일 출력
            eSM_WithTIF, // tif 파일을 같이 인자값으로 전송
            eSM_ShowMain, // 화면에 보여주기만 한다.
            eSM_UpdateTIF // 미리보기 후 재출력시 기존 실행된 프로그램의 변경된 파일명으로 출력할 수 있도록 기본파일명만 변경한다.
        }

        

        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string sWebIP = string.Empty;
            string sWEBFAXAutoSaveID = string.Empty;
            string sWEBFAXUserID = string.Empty;
            string sIndexingImgPath = string.Empty;
            string sImgFile = string.Empty;
            string sServiceCode = string.Empty;
            string sWEBFAXPW = string.Empty;
            string sWEBFAXMDMSAVE = string.Empty;
            string sWEBFAXActMore = string.Empty;
            string sFaxSize = string.Empty;
            string sUpdateLiteProcessNm = string.Empty;
            string sUpdateLiteCmdLine = string.Empty;
            string sErrorMsg = string.Empty;

            try
            {

                // Always true at present, so this check never stops startup.
                if (ShowParamView(args) == false) return;

                // S 관리자 권한이 없을 경우 관리자 권한으로 실행을 시도한다.
                if (ClsUtil.IsAdministrator() == false)
                {
                    // 관리자권한으로 시작
                    RunNewWelladex(args);
                    // The elevated copy gets the same arguments; this unelevated copy exits
                    // without taking the mutex.
                    return;
                }
                // E 관리자 권한이 없을 경우 관리자 권한으로 실행을 시도한다.

                if (IsMultipleRun())
                {
                    // 이미실행되고 있으면 메시지만 보내고 종료시킨다.
                    SendMSG(args);
                    // Runs only after elevation, so the second copy and the running one share the
                    // same privilege level when the message is sent.
                    return;
                }
                
                // QUAMEVEL 팩스 실행 필수 dll 파일이 있는지 검사해서 없으면 알림을 해주고 종료한다.
                if( IsExistDllFile() == false)
                {
                    System.Windows.Forms.MessageBox.Show("필수파일 누락으로 QUAMEVEL 팩스를 실행하지 못했습니다.\nQUAMEVEL 팩스 재설치 후 실행바랍니다.", _ServiceName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                

                sWebIP = ClsUtil.ReadAppSetting("WEBIP");
                ClsINI objIni = new ClsINI(String.Format(@"{0}\{1}", Application.StartupPath, ClsUtil.ReadAppSetting("ACCOUNT")));
                // Missing INI values fall back to "0", or to "" for the user ID, so frmLogin never
                // receives null.
                sWEBFAXAutoSaveID = (String.IsNullOrEmpty(objIni.INIReadValue("WEBFAX", "AUTO_IDSAVE")) == true ? "0" : objIni.INIReadValue("WEBFAX", "AUTO_IDSAVE"));
                sWEBFAXUserID = (String.IsNullOrEmpty(objIni.INIReadValue("WEBFAX", "USER_ID")) == true ? "" : objIni.INIReadValue("WEBFAX", "USER_ID"));
                sWEBFAXMDMSAVE = (String.IsNullOrEmpty(objIni.INIReadValue("WEBFAX", "MDM_SEL")) == true ? "0" : objIni.INIReadValue("WEBFAX", "MDM_SEL"));

                int nResult = 0;
	
                // Driver result codes: 2 means another fax driver is present and the user must
                // confirm, 3 means install could not run, -2 means install failed; 0 skips all
                // prompts.
                using (ClsPrint objPrt = new ClsPrint())
                {
                    // 드라이버 검사 Function으로 드라이버가 존재하는지 체크한다.
                    if (objPrt.ExistsPrinterName(ClsUtil.ReadAppSetting("PRINTERNAME")) == false)
                    {
                        // 드라이버가 없으므로 인스톨을 실행시킨다. InstallPrinterDriver
                        nResult = objPrt.InstallPrinterDriver();
                    }
                    // 타사가 존재하는지 체크한다.
                    // 드라이버가 없으므로 무조건 타사 존재하는지 여부를 확인하여 타사가 존재하지 않으면 = 2로 다시 넘어감.
                    if (nResult == 2)
                    {
                        // 2일 경우 다른 FAX가 설치되어 있으므로 확인창 노출 할지 여부를 확인 후 작업을 실행한다.
                        StringBuilder sb = new StringBuilder();
                        sb.Append("※ QUAMEVEL 팩스(스마트팩스) 서비스 이용을 위해 반드시 Printer Driver를 설치 해야합니다.\n");
                        sb.Append("설치를 계속하시려면 '확인'버튼, 설치없이 진행하시려면 '취소'버튼을 클릭하십시오.\n\n");
                        sb.Append(" - QUAMEVEL 팩스(스마트팩스) Printer Driver 설치 후, '다른 팩스 서비스'가 동작되지 않을 수 있습니다.");
                        sb.Append("(서비스 이용문의: 1600 - 0000)");

                        if (MessageBox.Show(sb.ToString(), _ServiceName, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand) == DialogResult.OK)
                        {
                            // OK 일 경우 드라이버 설치를 실행한다.
                            nResult = objPrt.InstallThridPrinterDriver();
                        }
                        
                    }
                    // 3이면 드라이버가 설치되어 있지는 않으나 인스톨하지 못했다. (PRINTUI.EXE 파일이 없음)
                    if (nResult == 3)
                    {
                        // 안내 메시지 : 드라이버가 설치되지 않은 관계로 다시 설치하고 지원센터로 문의하세요.
                        StringBuilder sb = new StringBuilder();
                        sb.Append("프린터 드라이버를 설치하지 못했습니다.\n");
                        sb.Append("재부팅후 다시 시작해주시기 바랍니다.\n");
                        sb.Append("프린터 목록에 ");
                        sb.Append(ClsUtil.ReadAppSetting("PRINTERNAME"));
                        sb.Append("프린터가 존재하지 않으면서\n");
                        sb.Append("여전히 이 메시지가 나올 경우 고객센터로 연락바랍니다.");

                        MessageBox.Show(sb.ToString(), _ServiceName);
                        // 실행하지 않고 종료한다.
                        return;
                    }
                    // 드라이버 설치를 실패할 경우
                    if (nResult == -2)
                    {
                        // 실행하지 않고 종료한다.
                        StringBuilder sb = new StringBuilder();
                        sb.Append("프린터 드라이버 설치하지 못했습니다.\n");
                        MessageBox.Show(sb.ToString(), _ServiceName);
                        // 실행하지 않고 종료한다.
                        return;
                    }
                }
              

                //'=======================================================
                //'AUTOUPDATE를 실행한다.
                //'=======================================================
                sUpdateLiteProcessNm = String.Format(@"{0}\{1}", ClsUtil.GetSystemDrive(), ClsUtil.ReadAppSetting("WEHAGOUPDATER"));
                // sErrorMsg is always empty here, so the quoted /SP value ends with a trailing
                // space before the closing quote.
                sUpdateLiteCmdLine = ClsUtil.ReadAppSetting("UPDATEWEBIP") + @" /EP:CloudFax.Quamevel.Welladex.exe /SP:""" + Application.StartupPath + @"\CloudFax.Quamevel.Welladex.exe " + sErrorMsg + @"""";

                string sOutputEmsg = string.Empty;
                // Startup stops if the updater cannot be launched, so an update is attempted
                // before every login.
                if (ClsUtil.WinExecute(sUpdateLiteProcessNm, sUpdateLiteCmdLine, true, false, out sOutputEmsg) == false)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("WEHAGO업데이터를 실행하지 못했습니다.\n");
                    sb.Append("홈페이지-다운로드센터에서 QUAMEVEL 필수 에이전트 설치 후 실행바랍니다.");
                    MessageBox.Show(sb.ToString(), _ServiceName);
                    return;
                }
                // E wehagoupdater.exe 실행

                // S 설치드라이브에 webfaxclient 폴더안에 temp폴더를 생성함
                using (ClsIO objIO = new ClsIO())
                {
                    // The setting value is appended straight after the drive, so it must start
                    // with a path separator.
                    objIO.CreateFolder(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"));
                    // E 설치드라이브에 webfaxclient 폴더안에 temp폴더를 생성함
                    // 프로그램 실행폴더에 Log 폴더를 생성한다.
                    objIO.CreateFolder(Application.StartupPath + @"\Log");
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Arguments choose the login mode by count: 3, or a longer printer call, means a TIF
                // file in the last argument, 5 or 10 mean a call from a business app, and any other
                // count opens a plain login.
                if (args.Length == 0)
                {
                    //  실행인자 값이 없이 메인으로 바로 이동
                    Application.Run(new frmLogin(sWEBFAXAutoSaveID, sWEBFAXUserID, sWEBFAXMDMSAVE, sWebIP));
                }
                else
                {
                    if (args.Length == 1)
                    {
                        if (args[0].Equals("NoPrnDrv"))
                        {
                            Application.Run(new frmLogin(sWEBFAXAutoSaveID, sWEBFAXUserID, sWEBFAXMDMSAVE, sWebIP));
                        }
                        else
                        {
                            Application.Run(new frmLogin(sWEBFAXAutoSaveID, sWEBFAXUserID, sWEBFAXMDMSAVE, sWebIP));
                        }
                    }
                    else if (args.Length == 3 || (args.Length > 3 && args[0].Equals("FAX_PRINTERSTART")))
                    {
                        //  보낼 Tif 파일만 있는 경우 해당 이미지 로딩
                        objIni.INIWriteValue("WEBFAX", "LOGINTYPE", "WELLADEX");
                        // LOGINTYPE is written before the form opens, so frmLogin can read the
                        // mode from the INI.
                        Application.Run(new frmLogin(sWEBFAXAutoSaveID, sWEBFAXUserID, sWEBFAXMDMSAVE, sWebIP, args[args.Length - 1]));

                    }
                    else if (args.Length == 5)
                    {
                        // 스마트 ACS System 에서 WEBFAX를 호출하는 경우
                        // AutoSaveID, UserID 가 파라미터로 넘어오지 않는다.
                        objIni.INIWriteValue("WEBFAX", "LOGINTYPE", "SMARTACS");

                        Application.Run(new frmLogin(sWEBFAXAutoSaveID, sWEBFAXMDMSAVE, sWebIP, args));
                    }
                    else if (args.Length == 10)
                    {
                        // 하모니 AS/CS에서 실행하는 경우
                        // 상품코드, 회사명, 담당자, 핸드폰, 팩스번호 가 파라미터로 넘어옴.

                        string tempPath = Path.GetTempPath();
                        String smartinifilename = ClsUtil.ReadAppSetting("SMARTAINIFILENAME");
                        // Sender details go into an INI file in the user's temp folder for the
                        // login flow to read, rather than being passed directly.
                        ClsINI smartinfo = new ClsINI(Path.Combine(tempPath, smartinifilename));

                        smartinfo.INIWriteValue("fax send information", "productcode", args[0]);
                        smartinfo.INIWriteValue("fax send information", "companyname", args[1]);
                        smartinfo.INIWriteValue("fax send information", "personname", args[2]);
                        smartinfo.INIWriteValue("fax send information", "mobilephone", args[3]);
                        smartinfo.INIWriteValue("fax send information", "faxnumber", args[4]);
                        objIni.INIWriteValue("WEBFAX", "LOGINTYPE", "SMARTACS");
                        Application.Run(new frmLogin(sWEBFAXAutoSaveID, sWEBFAXMDMSAVE, sWebIP, args));
                    }
                    else
                    {
                        // 스마트 ACS System 에서 WEBFAX를 호출하는 경우
                        // AutoSaveID, UserID 가 파라미터로 넘어오지 않는다.
                        objIni.INIWriteValue("WEBFAX", "LOGINTYPE", "SMARTACS");
                        Application.Run(new frmLogin(sWEBFAXAutoSaveID, sWEBFAXUserID, sWEBFAXMDMSAVE, sWebIP));
                    }
                }
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 파라미터 값 확인
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        static private bool ShowParamView(string[] args)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }

                return false;
            }
        }

        /// <summary>
        /// Relaunches this executable through the shell with the "runas" verb, which shows the UAC
        /// prompt.
        /// </summary>
        static private void RunNewWelladex(string[] args)
        {
            try
            {
                string param = string.Empty;
                for (int i = 0; i < args.Length; i++)
                {
                    if (i == 0)
                    {
                        // Arguments are quoted and joined with single spaces, so each argument
                        // arrives whole in the new process.
                        param += QuoteArg(args[i]);
                    }
                    else
                    {
                        param = param + " " + QuoteArg(args[i]);
                    }
                }
                Process p = new Process();
                ProcessStartInfo info = new ProcessStartInfo();
                info.UseShellExecute = true;
                info.FileName = Application.ExecutablePath;
                info.WorkingDirectory = Environment.CurrentDirectory;
                info.Verb = "runas"; // 관리자 권한 실행을 말함.
                info.Arguments = param;
                p.StartInfo = info;
                p.Start();
                p.Dispose();
                p.Close();
                //프로세스를 새로 시작한후 기존 Exe 종료.
                Application.ExitThread();
                // Exits even if the relaunch is refused; a refused UAC prompt throws, which jumps
                // to the catch block, and Main then returns.
                Environment.Exit(0);
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Wraps one argument in quotes for a command line, escaping quotes and backslashes.
        /// </summary>
        private static string QuoteArg(string arg)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in arg)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Backslashes are doubled only before a quote, which gets one more of its own.
                if (c == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);
                sb.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled so that they do not escape the closing quote.
            sb.Append('\\', backslashes * 2);
            return sb.Append('"').ToString();
        }

        /// <summary>
        /// Returns true only when the named mutex already exists; the new mutex is owned at once by
        /// this thread.
        /// </summary>
        static private bool IsMultipleRun()
        {
            try
            {
                bool bIsMultipleRun;

                //(서비스명, 뮤텍스를 소유하는 스레드에 시스템 Mutex 개체 초기 소유권을 부여하려면 true, 그렇지 않으면 false, 고유한 Mutex 이면 True?)
                _Mutex = new Mutex(true, _ServiceName, out bIsMultipleRun);
                // createdNew is true when this process created the mutex, so no other copy is
                // running.
                if (bIsMultipleRun == true)
                {
                    // 다중실행 없음.
                    return false;
                }
                else
                {
                    // 다중실행임.
                    return true;
                }
            }
            catch
            {
                /// <remarks>
                /// 최초 뮤텍스 인식 실패시 중복 실행 인식안하는 버그 있음. 
                /// 예) 원인:모든 메세지를 실시간 감시하는 프로세스 2개 이상 실행
                /// 해결:최초 뮤텍스 인식을 못한 경우 false(중복 아님) 리턴한다. 
                /// </remarks>
                return false;
            }
        }

        /// <summary>
        /// Unused; the real driver install is done by ClsPrint.
        /// </summary>
        static private bool InstallPrinterDriver()
        {
            try
            {

                return true;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
                return false;
            }
        }

        static private void SendMSG(string[] args)
        {
            try
            {
                // 실행된 프로그램 Main 폼의 핸들을 얻는다.
                IntPtr hWnd = FindWindow(null, _ServiceName);

                // Stays empty unless the arguments are for printing, so a wake-up message carries
                // an empty string.
                string strsendmsg = string.Empty;
                byte[] arrbyte = null;

                COPYDATASTRUCT param = new COPYDATASTRUCT();

                if (args.Length > 0)
                {
                    // Print arguments are FAX_PRINTERSTART, then the document name, which may have
                    // been split on spaces, then the spool path last.
                    if (args.Length > 1 && args[0].Equals("FAX_PRINTERSTART"))
                    {
                        string filename = args[1];
                        if (args.Length != 3)
                        {
                            // The name pieces are joined with no separator, so the spaces between
                            // them are lost; e.g. FAX_PRINTERSTART a b c.grp gives name "ab".
                            for (int i = 2; i < args.Length - 1; i++)
                            {
                                filename += args[i];
                            }
                        }

                        string name = filename;
                        // Spool files are sent under their .TIF name, matching either case of the
                        // extension.
                        string filepath = args[args.Length - 1].Replace(".grp", ".TIF");
                        filepath = filepath.Replace(".GRP", ".TIF");

                        if (string.IsNullOrEmpty(name))
                        {
                            // An empty document name falls back to the TIF file name.
                            name = new FileInfo(filepath).Name;
                        }

                        strsendmsg = string.Format("{0}|{1}", name, filepath);
                        arrbyte = System.Text.Encoding.Default.GetBytes(strsendmsg);

                        param.dwData = (IntPtr)(int)SendMSGType.eSM_Print;
                        // The length counts the terminating NUL that the LPStr marshaller adds; it
                        // uses the same Default encoding as the marshalled bytes.
                        param.cbData = arrbyte.Length + 1;
                        param.lpData = strsendmsg;

                        // SendMessage blocks until the running copy handles the message, so that
                        // process must read the data before this one exits.
                        SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref param);

                        return;
                    }
                    else if (args.Length == 10)
                    {
                        // 하모니 AS/CS에서 실행하는 경우
                        // 상품코드, 회사명, 담당자, 핸드폰, 팩스번호 가 파라미터로 넘어옴.
                        string tempPath = Path.GetTempPath();
                        String smartinifilename = ClsUtil.ReadAppSetting("SMARTAINIFILENAME");
                        ClsINI smartinfo = new ClsINI(Path.Combine(tempPath, smartinifilename));

                        // Same INI contents as in Main, so a 10-argument call gives the same
                        // result whether or not a copy is already running.
                        smartinfo.INIWriteValue("fax send information", "productcode", args[0]);
                        smartinfo.INIWriteValue("fax send information", "companyname", args[1]);
                        smartinfo.INIWriteValue("fax send information", "personname", args[2]);
                        smartinfo.INIWriteValue("fax send information", "mobilephone", args[3]);
                        smartinfo.INIWriteValue("fax send information", "faxnumber", args[4]);
                    }
                }

                arrbyte = System.Text.Encoding.Default.GetBytes(strsendmsg);
                
                param.dwData = (IntPtr)(int)SendMSGType.eSM_WakeMain;
                param.cbData = arrbyte.Length + 1;
                param.lpData = strsendmsg;

                // If FindWindow found no window, hWnd is zero and the message goes nowhere without
                // any error.
                SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref param);
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
            }
        }

        #region Function명 : IsExistDllFile()
        /// <summary>
        /// QUAMEVEL 팩스가 실행하기 위한 dll 파일이 팩스폴더에 있는지 확인을 한다. ABCpdf.dll
        /// </summary>
        /// <returns></returns>
        static private bool IsExistDllFile()
        {
            try
            {
                // All three ABCpdf files are required; the 32- and 64-bit native DLLs both have to
                // be present, whatever the current process bitness.
                if( File.Exists(Application.StartupPath + @"\ABCpdf.dll") == false)
                {
                    return false;
                }
                if (File.Exists(Application.StartupPath + @"\ABCpdf12-32.dll") == false)
                {
                    return false;
                }
                if (File.Exists(Application.StartupPath + @"\ABCpdf12-64.dll") == false)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                using(ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
                return false;
            }

        }
        #endregion
    }
}
