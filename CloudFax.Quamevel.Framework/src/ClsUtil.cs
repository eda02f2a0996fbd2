/*
 * Static helpers for a Windows fax client. They produce timestamp strings, read settings, the
 * environment and the registry, format and validate Korean phone and fax numbers, strip SQL
 * keywords from text, start child processes, and check whether office or PDF viewer processes are
 * running. The class holds no static state, so each method stands alone. A few methods call each
 * other: GetSQLInjectionDefenceString calls IsSQLInjectionString and then itself, GetFirstValue
 * calls GetFirstValueCnt, and IsServerWindows calls GetWindowsVersion. Many methods catch
 * exceptions, log them through ClsError.ErrorLogFileSave and return a default such as false, 0, -1
 * or an empty string instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Management;
using Microsoft.Win32;

namespace CloudFax.Quamevel.Framework
{
    public static class ClsUtil
    {
        /// <summary>
        /// GetClientIP maps IPv4 to AddressFamily.InterNetwork and any other value to
        /// InterNetworkV6.
        /// </summary>
        public enum IPType
        {
            IPv4 = 0,
            IPv6 = 1,
        }

        /// <summary>
        /// 현재 날짜를 문자형태의 yyyyMMdd 형식으로 반환 합니다.
        /// </summary>
        /// <returns>string</returns>
        public static string NowDate
        {
            get
            {
                // The result is eight digits with no separators, built from three separate reads
                // of DateTime.Now in local time.
                StringBuilder sbSysDate = new StringBuilder();
                sbSysDate.Append(DateTime.Now.ToString("yyyy"));
                sbSysDate.Append(DateTime.Now.ToString("MM"));
                sbSysDate.Append(DateTime.Now.ToString("dd"));
                return sbSysDate.ToString();
            }
        }

        /// <summary>
        /// 현재 날짜를 문자형태의 yyyyMMddHHmmss 형식으로 반환 합니다.
        /// </summary>
        /// <returns>string</returns>
        public static string NowDateTime
        {
            get
            {
                // The result is fourteen digits. HH gives a 24-hour hour, so afternoon times
                // produce values such as 13 to 23 rather than 01 to 12.
                StringBuilder sbSysDate = new StringBuilder();
                sbSysDate.Append(DateTime.Now.ToString("yyyy"));
                sbSysDate.Append(DateTime.Now.ToString("MM"));
                sbSysDate.Append(DateTime.Now.ToString("dd"));
                sbSysDate.Append(DateTime.Now.ToString("HH"));
                sbSysDate.Append(DateTime.Now.ToString("mm"));
                sbSysDate.Append(DateTime.Now.ToString("ss"));
                return sbSysDate.ToString();
            }
        }

        /// <summary>
        /// 현재 날짜를 문자형태의 yyyyMMddHHmmssfff 형식으로 반환 합니다.
        /// </summary>
        /// <returns>string</returns>
        public static string NowDateTimeMillisecond
        {
            get
            {
                // The result is seventeen digits: the fourteen-digit timestamp followed by three
                // digits of milliseconds from "fff".
                StringBuilder sbSysDate = new StringBuilder();
                sbSysDate.Append(DateTime.Now.ToString("yyyy"));
                sbSysDate.Append(DateTime.Now.ToString("MM"));
                sbSysDate.Append(DateTime.Now.ToString("dd"));
                sbSysDate.Append(DateTime.Now.ToString("HH"));
                sbSysDate.Append(DateTime.Now.ToString("mm"));
                sbSysDate.Append(DateTime.Now.ToString("ss"));
                sbSysDate.Append(DateTime.Now.ToString("fff"));
                return sbSysDate.ToString();
            }
        }

        /// <summary>
        /// AppSetting 값을 반환 합니다.
        /// </summary>
        /// <param name="Key">AppSetting Key</param>
        /// <returns>string</returns>
        public static string ReadAppSetting(string Key)
        {
            try
            {
                // A missing key makes the indexer return null, which ?? turns into an empty
                // string. Any configuration error is also caught and returned as an empty string,
                // so callers cannot tell a missing key from an empty one.
                return System.Configuration.ConfigurationManager.AppSettings[Key] ?? string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 문자열을 지정한 패턴의 형태로 문자 변환하여 반환 합니다.
        /// </summary>
        /// <param name="StringValue">변환할 문자열</param>
        /// <param name="pattern">변환할 형태</param>
        /// <returns>string</returns>
        public static string GetPatterString(string StringValue, string pattern)
        {
            try
            {
                // Each '#' in the pattern is replaced by the next character of StringValue, and
                // every other pattern character is copied as it is. For example, pattern
                // "###-####" with value "1234567" gives "123-4567".
                char[] PatternToChars = pattern.ToCharArray();
                char[] StringToChars = StringValue.ToCharArray();
                int index = 0;

                for (int i = 0; i < pattern.Length; i++)
                {
                    // Only '#' consumes an input character. Input left over after the last '#' is
                    // dropped. If there are more '#' than input characters, StringToChars[index]
                    // throws IndexOutOfRangeException, and the catch returns an empty string; a
                    // null argument ends the same way.
                    if (PatternToChars[i].ToString().Equals("#"))
                    {
                        PatternToChars[i] = StringToChars[index];
                        index++;
                    }
                }

                return new string(PatternToChars);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 문자열의 바이트를 반환 합니다.
        /// </summary>
        /// <param name="Value">바이트를 체크할 문자열</param>
        /// <returns>int</returns>
        public static int GetByte(string Value)
        {
            // The count is the byte length under Encoding.Default, so it depends on that encoding.
            // A single-byte encoding gives one byte per character, while Hangul takes more in
            // multi-byte encodings. A null Value is not caught here.
            return System.Text.Encoding.Default.GetBytes(Value).Length;
        }

        /// <summary>
        /// Guid를 생성하여 반환 합니다.
        /// </summary>
        /// <returns></returns>
        public static string CreateGuid()
        {
            // Format "N" gives 32 hex digits with no hyphens or braces, and ToUpper makes the
            // letters A to F upper case.
            return Guid.NewGuid().ToString("N").ToUpper();
        }

        /// <summary>
        /// Number(숫자) 여부를 반환 합니다.
        /// </summary>
        /// <param name="str">숫자 여부를 확인 하고자 하는 문자열</param>
        /// <returns>bool</returns>
        public static bool IsNumeric(string str)
        {
            try
            {
                // The regex needs one or more digits from start to end, so an empty string returns
                // false. A null input makes IsMatch throw, and the catch returns false.
                Regex regex = new Regex(@"^\d+$");
                if (regex.IsMatch(str))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Base64로 인코딩을 합니다.
        /// </summary>
        /// <param name="src">인코딩 하고자 하는 문자열</param>
        /// <param name="enc">인코딩 타입</param>
        /// <returns>string</returns>
        public static string Base64Encode(string src, Encoding enc)
        {
            // The same Encoding must be passed to Base64Decode to get the original text back.
            return Convert.ToBase64String(enc.GetBytes(src));
        }

        /// <summary>
        /// Base64로 디코딩을 합니다.
        /// </summary>
        /// <param name="src">디코딩 하고자 하는 문자열</param>
        /// <param name="enc">인코딩 타입</param>
        /// <returns>string</returns>
        public static string Base64Decode(string src, Encoding enc)
        {
            // Input that is not valid Base64 throws FormatException, which is not caught here and
            // reaches the caller.
            byte[] barrData = Convert.FromBase64String(src);
            return enc.GetString(barrData);
        }

        /// <summary>
        /// URL을 인코딩 한다.
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        public static String UrlEncode(string Url)
        {
            // HttpUtility.UrlEncode encodes a space as '+' and percent-encodes reserved
            // characters, so the result suits a query value rather than a whole URL.
            String newUrl = System.Web.HttpUtility.UrlEncode(Url);
            return newUrl;
        }

        /// <summary>
        /// URL을 디코딩 한다.
        /// </summary>
        /// <param name="Url"></param>
        /// <returns></returns>
        public static String UrlDecode(string Url)
        {
            // This reverses UrlEncode, including turning '+' back into a space.
            String newUrl = System.Web.HttpUtility.UrlDecode(Url);
            return newUrl;
        }

        #region [ 시스템 정보 ]

        /// <summary>
        /// 클라이언트 IP 주소를 반환 합니다.
        /// </summary>
        /// <returns></returns>
        public static string GetClientIP(IPType ipType)
        {
            string retVal = string.Empty;

            // The machine's own name is resolved through DNS, so the address list is whatever the
            // resolver returns for this host. A resolution failure throws out of the method.
            IPHostEntry HostEntry = Dns.GetHostEntry(Environment.MachineName);
            // For example, IPType.IPv4 selects InterNetwork, so IPv6 entries earlier in the list
            // are skipped.
            System.Net.Sockets.AddressFamily addrFamily =
                        (ipType == IPType.IPv4 ? System.Net.Sockets.AddressFamily.InterNetwork : System.Net.Sockets.AddressFamily.InterNetworkV6);
            foreach (IPAddress IpAddr in HostEntry.AddressList)
            {
                if (IpAddr.AddressFamily == addrFamily)
                {
                    retVal = Convert.ToString(IpAddr);
                    break;
                }
            }
            // The first address of the requested family is returned; if the list has none, the
            // result is an empty string.
            return retVal;
        }

        /// <summary>
        /// Executing Assembly의 Version 정보를 반환 합니다.
        /// </summary>
        /// <returns>string</returns>
        public static string GetVersion()
        {
            // GetExecutingAssembly is the assembly containing this class, so this returns the
            // library's own assembly version, not the host application's.
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Windows의 System 폴더 경로를 반환 합니다.
        /// </summary>
        /// <returns>string</returns>
        public static string GetSystemFolder()
        {
            return Environment.SystemDirectory;
        }

        /// <summary>
        /// Ethernet Mac Address를 반환 합니다.
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            // The first adapter in the list returned by GetAllNetworkInterfaces is used, whatever
            // its type. The MAC address comes back as hex digits without separators. If the list
            // is empty, the index throws.
            return System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()[0].GetPhysicalAddress().ToString();
        }

        /// <summary>
        /// Launcher가 배치된 경로를 반환 합니다.
        /// </summary>
        /// <returns>string</returns>
        public static string GetApplicationFolder()
        {
            string retVal = string.Empty;
            // The "Location" value is read through ClsReg, and the using block disposes the ClsReg
            // when done.
            using (ClsReg rg = new ClsReg())
            {
                // FileInfo only parses the path; the file need not exist. For example,
                // "C:\App\Run.exe" gives "C:\App".
                FileInfo appInfo = new FileInfo(rg.Read("Location"));
                retVal = appInfo.DirectoryName;
            }
            return retVal;
        }

        /// <summary>
        /// 입력된 환경변수 키에 대한 현재 환경변수 설정을 반환합니다.
        /// </summary>
        /// <param name="EnvironmentKey"></param>
        /// <param name="evt"></param>
        /// <returns></returns>
        public static string GetEnvironmentValue(string EnvironmentKey, EnvironmentVariableTarget evt)
        {
            // The target picks the process, user or machine environment block. A variable that is
            // not defined returns null.
            return System.Environment.GetEnvironmentVariable(EnvironmentKey, evt);
        }

        /// <summary>
        /// 현재 Assembly를 실행한 사용자가 Administrator 인지 여부를 반환 합니다.
        /// </summary>
        /// <returns>bool</returns>
        public static bool IsRunAsAdmin()
        {
            // This checks the current process token for the built-in Administrators role. With
            // UAC, a non-elevated process of an admin user may not show that role. Unlike
            // IsAdministrator, it has no catch.
            if (new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Windows 버전을 반환합니다.
        /// </summary>
        /// <returns></returns>
        public static string GetWindowsVersion()
        {
            // This is the OperatingSystem text, such as the platform name followed by the version
            // numbers. IsServerWindows searches this text.
            return Environment.OSVersion.ToString();
        }

        /// <summary>
        /// Windows Vista 또는 Window 7 운영체제 여부를 반환 합니다.
        /// </summary>
        /// <returns></returns>
        public static bool IsWindowsVistaOrLater()
        {
            bool bResult = false;

            // Major version 6 or higher counts as true, so every later Windows release reported
            // through OSVersion also returns true.
            OperatingSystem os = Environment.OSVersion;
            // Windows Vista or Windows 7
            if (os.Version.Major >= 6)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Windows Server 운영체제 여부를 반환 합니다.
        /// </summary>
        /// <returns></returns>
        public static bool IsServerWindows()
        {
            // IndexOf is case-sensitive here, so only the exact word "Server" in the OSVersion
            // text counts.
            if (GetWindowsVersion().IndexOf("Server") >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Internet Explorer의 버전을 반환 합니다.
        /// 사용자의 PC에 설치된 IE 버전을 알려준다.
        /// </summary>
        /// <returns>Major Version</returns>
        public static int GetInternetExplorerVersion()
        {
            try
            {
                // This stays 0 whenever the key, the value or a parsable leading number is
                // missing.
                int iRetVal = 0;

                // 정확한 버전을 얻으려면 아래와 같다.
                Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Internet Explorer");
                if (regkey != null)
                {
                    // svcVersion is preferred, and Version is used only when svcVersion is absent.
                    object regval = regkey.GetValue("svcVersion", null) ?? regkey.GetValue("Version", null);
                    if (regval != null)
                    {
                        string version = regval.ToString();
                        // "7.0.5730.1" -> "7"
                        int pos = version.IndexOf('.');
                        if (pos != -1)
                        {
                            // Only the part before the first dot is parsed. For example,
                            // "11.0.9600.16428" gives 11. A version string without a dot, or with
                            // a non-numeric first part, leaves 0.
                            int.TryParse(version.Substring(0, pos), out iRetVal);
                        }
                    }
                }

                return iRetVal;
            }
            catch (Exception ex)
            {
                // Any exception, such as denied registry access, is logged and reported as version
                // 0.
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
                return 0;
            }
        }
        #endregion

        #region [ Process ]

        /// <summary>
        /// Process를 실행 시킨 후 결과값을 반환 시킨다. WaikForExit 적용시 마지막 30초 셋팅
        /// </summary>
        /// <param name="FileName">파일명</param>
        /// <param name="Parameter">매개변수</param>
        /// <param name="RunAsAdmin">Administrator 권한 실행</param>
        /// <param name="IsWait">완료시까지 기다림</param>
        /// <param name="ResultValue">출력결과</param>
        /// <returns>bool</returns>
        public static bool WinExecute(string FileName, string Parameter, bool RunAsAdmin, bool IsWait, out string ResultValue)
        {
            ResultValue = string.Empty;

            try
            {
                // This value is in seconds and is multiplied by 1000 for WaitForExit, which takes
                // milliseconds.
                int waitTime = 30;
                System.Diagnostics.ProcessStartInfo startInfo = new ProcessStartInfo();
                // UseShellExecute is false below, which .NET requires before standard input,
                // output and error can be redirected.
                System.Diagnostics.Process process = new System.Diagnostics.Process();

                startInfo.FileName = FileName;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;

                //- 프로세스 결과를 Redirect
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardInput = true;
                startInfo.RedirectStandardError = true;

                //- 실행 파일의 매개변수로 위에서 작성한 로직대로 입력된다.
                startInfo.Arguments = Parameter;

                //- Administrator 권한 실행
                if (RunAsAdmin)
                {
                    startInfo.Verb = "runas";
                }

                //- 프로세스를 시작한다.
                process.StartInfo = startInfo;
                // BeginErrorReadLine must come after Start; it reads standard error in the
                // background so the child cannot block on a full error pipe while standard output
                // is read below.
                process.Start();
                process.BeginErrorReadLine();

                //- 대기
                process.StandardInput.Write(Parameter + Environment.NewLine);
                // Parameter is written to standard input as well as passed in Arguments. Closing
                // standard input marks the end of input, so a child that reads until end of input
                // can finish.
                process.StandardInput.Close();

                //- Process 실행 결과 수신
                ResultValue = process.StandardOutput.ReadToEnd();

                //- WaikForExit 적용시 입력된 시간동안 차례로 Wating 후 결과가 없으면 종료
                if (IsWait)
                {
                    // ReadToEnd above already blocks until the child closes its standard output,
                    // so this wait only limits the remaining time to 30 seconds. A timeout does
                    // not kill the child, and the method still returns true.
                    process.WaitForExit(waitTime * 1000);
                }

                //- 프로세스를 닫는다.
                process.Close();

                // True means the process was started and its output was read. The child's exit
                // code is not checked.
                return true;
            }
            catch (Exception ex)
            {
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }

                return false;
            }
        }

        /// <summary>
        /// Process를 실행 시킨 후 결과값을 반환 시키지 않는다. WaikForExit 적용시 마지막 30초 셋팅
        /// </summary>
        /// <param name="FileName">파일명</param>
        /// <param name="Parameter">매개변수</param>
        /// <param name="RunAsAdmin">Administrator 권한 실행</param>
        /// <param name="IsWait">완료시까지 기다림</param>
        /// <returns>bool</returns>
        public static bool WinExecute(string FileName, string Parameter, bool RunAsAdmin, bool IsWait)
        {
            try
            {
                // This overload follows the same setup as the one above, but reads standard output
                // asynchronously instead of returning it.
                int waitTime = 30;
                System.Diagnostics.ProcessStartInfo startInfo = new ProcessStartInfo();
                System.Diagnostics.Process process = new System.Diagnostics.Process();

                startInfo.FileName = FileName;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;

                startInfo.WindowStyle = ProcessWindowStyle.Hidden;

                //- 프로세스 결과를 Redirect
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardInput = true;
                startInfo.RedirectStandardError = true;

                //- 실행 파일의 매개변수로 위에서 작성한 로직대로 입력된다.
                startInfo.Arguments = Parameter;

                //- Administrator 권한 실행
                if (RunAsAdmin)
                {
                    startInfo.Verb = "runas";
                }

                //- 프로세스를 시작한다.
                process.StartInfo = startInfo;
                // This overload discards the redirected output. The only result is whether
                // the process started, because exceptions are logged and turn into false.
                process.Start();
                // Both asynchronous reads start right after Start, so the child's output and error
                // pipes are drained in the background while input is written and the wait runs.
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();

                //- 대기
                process.StandardInput.Write(Parameter + Environment.NewLine);
                // Closing input after one line lets children that read standard input until end of
                // input carry on without waiting.
                process.StandardInput.Close();

                //- WaikForExit 적용시 입력된 시간동안 차례로 Wating 후 결과가 없으면 종료
                if (IsWait)
                {
                    // WaitForExit with a timeout returns after at most 30 seconds even if the
                    // child is still running, and the child keeps running after Close.
                    process.WaitForExit(waitTime * 1000);
                }
                
                //- 프로세스를 닫는다.
                process.Close();

                return true;
            }
            catch (Exception ex)
            {
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }

                return false;
            }
        }


        #endregion

        #region [ form ]

        /// <summary>
        /// From 화면을 맨 앞으로 불러 옵니다.
        /// </summary>
        /// <param name="Window"></param>
        public static void TopMostWindow(System.Windows.Forms.Form Window)
        {
            // Only the TopMost flag is set, which keeps the form above non-topmost windows. The
            // form is not activated or focused here.
            Window.TopMost = true;
        }
        #endregion

        #region [ 정의된 공통 사용 String 관련 메소드 ]

        /// <summary>
        /// SQL Injection 여부를 반환 합니다.
        /// </summary>
        /// <param name="StringValue">입력된 문자열</param>
        /// <returns></returns>
        public static bool IsSQLInjectionString(string StringValue)
        {
            // This stays false unless one of the checks below returns early. Each check lowercases
            // the input, so matches ignore case. A null input throws NullReferenceException, which
            // is not caught.
            bool bRetVal = false;

            // Database creation
            while (StringValue.ToLower().IndexOf("create ") >= 0)
            {
                // Each while loop acts as an if, because its body returns at once. For example,
                // "Select name" contains "select " and returns true, while "selection" does not,
                // because each keyword needs a trailing space.
                return true;
            }

            // Inserting data via SQL
            while (StringValue.ToLower().IndexOf("insert ") >= 0)
            {
                return true;
            }

            // Retrieving data via SQL
            while (StringValue.ToLower().IndexOf("select ") >= 0)
            {
                return true;
            }

            // DDeleting data via SQL
            while (StringValue.ToLower().IndexOf("delete ") >= 0)
            {
                return true;
            }

            // Changing data via SQL
            while (StringValue.ToLower().IndexOf("update ") >= 0)
            {
                return true;
            }

            // Denial of Service, close the MS SQL instance
            while (StringValue.ToLower().IndexOf("shutdown ") >= 0)
            {
                return true;
            }

            // Dropping databases or tables
            while (StringValue.ToLower().IndexOf("drop ") >= 0)
            {
                return true;
            }

            // Database modification
            while (StringValue.ToLower().IndexOf("alter ") >= 0)
            {
                return true;
            }

            // Execute MS SQL batch
            while (StringValue.ToLower().IndexOf("exec ") >= 0)
            {
                return true;
            }

            // Execute MS SQL batch
            while (StringValue.ToLower().IndexOf("execute ") >= 0)
            {
                return true;
            }

            // Killing MS SQL processes
            while (StringValue.ToLower().IndexOf("kill ") >= 0)
            {
                return true;
            }

            // List all objects in the current MS SQL database
            while (StringValue.ToLower().IndexOf("sysobjects ") >= 0)
            {
                return true;
            }

            //List all columns in the current MS SQL database    
            while (StringValue.ToLower().IndexOf("syscolumns ") >= 0)
            {
                return true;
            }

            while (StringValue.ToLower().IndexOf("fetch ") >= 0)
            {
                return true;
            }

            // The comment marker and the two "1=1" forms are checked without a trailing space, so
            // they match anywhere in the text, for example inside "a--b".
            while (StringValue.ToLower().IndexOf("--") >= 0)
            {
                return true;
            }

            while (StringValue.ToLower().IndexOf("1=1") >= 0)
            {
                return true;
            }

            while (StringValue.ToLower().IndexOf("1 = 1") >= 0)
            {
                return true;
            }

            // Reached only when none of the fifteen keyword checks or the three marker checks
            // matched.
            return bRetVal;
        }

        /// <summary>
        /// 문자열의 SQL Injection 에 대응하기위해 SQL 문을 사용한 문자열을 반환 합니다.
        /// </summary>
        /// <param name="StringValue">입력된 문자열</param>
        /// <returns></returns>
        public static string GetSQLInjectionDefenceString(string StringValue)
        {
            // Database creation
            while (StringValue.ToLower().IndexOf("create ") >= 0)
            {
                // IndexOf runs on the lowercased copy, but the position is used on the original
                // text. ToLower keeps the same length for these ASCII keywords, so the two
                // positions line up.
                int iFind = StringValue.ToLower().IndexOf("create ");
                // The length 7 is "create " including the space, and later loops use their
                // keyword's length. This takes the text in its original casing, for example
                // "CrEaTe ".
                string strValue = StringValue.Substring(iFind, 7);
                // Replace is case-sensitive and removes every occurrence of exactly this casing.
                // The loop runs again to catch other casings: "CREATE a create b" loses "CREATE "
                // first and "create " on the next pass.
                StringValue = StringValue.Replace(strValue, "");
            }

            // Inserting data via SQL
            while (StringValue.ToLower().IndexOf("insert ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("insert ");
                string strValue = StringValue.Substring(iFind, 7);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Retrieving data via SQL
            while (StringValue.ToLower().IndexOf("select ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("select ");
                string strValue = StringValue.Substring(iFind, 7);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Deleting data via SQL
            while (StringValue.ToLower().IndexOf("delete ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("delete ");
                string strValue = StringValue.Substring(iFind, 7);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Changing data via SQL
            while (StringValue.ToLower().IndexOf("update ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("update ");
                string strValue = StringValue.Substring(iFind, 7);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Denial of Service, close the MS SQL instance
            while (StringValue.ToLower().IndexOf("shutdown ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("shutdown ");
                string strValue = StringValue.Substring(iFind, 9);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Dropping databases or tables
            while (StringValue.ToLower().IndexOf("drop ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("drop ");
                string strValue = StringValue.Substring(iFind, 5);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Database modification
            while (StringValue.ToLower().IndexOf("alter ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("alter ");
                string strValue = StringValue.Substring(iFind, 6);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Execute MS SQL batch
            while (StringValue.ToLower().IndexOf("exec ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("exec ");
                string strValue = StringValue.Substring(iFind, 5);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Execute MS SQL batch
            while (StringValue.ToLower().IndexOf("execute ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("execute ");
                string strValue = StringValue.Substring(iFind, 8);
                StringValue = StringValue.Replace(strValue, "");
            }

            // Killing MS SQL processes
            while (StringValue.ToLower().IndexOf("kill ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("kill ");
                string strValue = StringValue.Substring(iFind, 5);
                StringValue = StringValue.Replace(strValue, "");
            }

            // List all objects in the current MS SQL database
            while (StringValue.ToLower().IndexOf("sysobjects ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("sysobjects ");
                string strValue = StringValue.Substring(iFind, 11);
                StringValue = StringValue.Replace(strValue, "");
            }

            // List all columns in the current MS SQL database    
            while (StringValue.ToLower().IndexOf("syscolumns ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("syscolumns ");
                string strValue = StringValue.Substring(iFind, 11);
                StringValue = StringValue.Replace(strValue, "");
            }

            while (StringValue.ToLower().IndexOf("fetch ") >= 0)
            {
                int iFind = StringValue.ToLower().IndexOf("fetch ");
                string strValue = StringValue.Substring(iFind, 6);
                StringValue = StringValue.Replace(strValue, "");
            }

            // These three markers are removed without a case check, because they contain no
            // letters.
            StringValue = StringValue.Replace("--", "");
            StringValue = StringValue.Replace("1=1", "");
            StringValue = StringValue.Replace("1 = 1", "");
            // Removing text can join the pieces around it into a new keyword. For example,
            // "alselect ter x" loses "select " and becomes "alter x", which the earlier alter loop
            // has already passed. Another full pass runs until the check finds nothing.
            if (IsSQLInjectionString(StringValue))
            {
                // The recursive call's result is returned as it is, because that call has already
                // doubled the quotes. Quotes are therefore doubled only once, by the deepest call.
                return GetSQLInjectionDefenceString(StringValue);
            }
            // Each single quote becomes two, which is how SQL writes a quote inside a string
            // literal. For example, "it's" becomes "it''s".
            StringValue = StringValue.Replace("'", "''");

            return StringValue;
        }
        #endregion

        #region [ Tel 관련 정규표현식 체크 ]
        /// <summary>
        /// 국제 FAX 번호 형식 인지 체크한다.
        /// ^(02)\d{7,8}$                                                        // 02 로 시작하는 수신번호
        /// ^(0(31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))\d{7,8}$        // 지역번호로 시작하는 수신번호
        /// ^0(30|50|70)\d{7,9}$                                                 // 30,50,70 으로 시작하는 008 국제 식별번호
        /// ^(1518|1577|1899|1544|1644|1661|1566|1600|1670|1688|1666|1599|1877|1855|1800)\d{4}$   // 1518등으로 시작하는 대표번호
        /// </summary>
        /// <param name="faxNumber"></param>
        /// <returns></returns>
        public static bool IsFaxNumber(string faxNumber)
        {
            try
            {
                // 입력된 값중 숫자와 -이외의 값이 있으면 false
                if (Regex.IsMatch(faxNumber, @"[^\-\d]"))
                {
                    return false;
                }

                // The first branch takes an area code, or 050 or 070, then a digit from 2 to 9 and
                // six or seven more digits. The second takes an optional area code, then one of
                // the listed four-digit prefixes, then exactly four digits.
                string regExpFormat = @"^((0(2|31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64|50|70))[2-9]\d{6,7}|(0(2|31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))?(1588|1577|1899|1544|1644|1661|1566|1600|1670|1688|1666|1599|1877|1855|1800)\d{4})$";
                // Hyphens are removed only after the character check, so "02-345-6789" becomes
                // "023456789": 02, then 3, then six digits, which matches the first branch.
                faxNumber = faxNumber.Replace("-", "");
                if (Regex.IsMatch(faxNumber, regExpFormat))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 외부 FAX 번호형식 체크한다.
        /// </summary>
        /// <param name="faxNumber"></param>
        /// <returns></returns>
        public static bool IsExternalFaxNumber(string faxNumber)
        {
            try
            {
                // 숫자와 ",", "+", "-" 이외의 문자가 포함되었으면 false
                if (Regex.IsMatch(faxNumber, @"[^+,\-\d]"))
                {
                    return false;
                }

                // The input must be '+', one of the listed codes, a comma, and at least seven
                // digits. Codes starting with 1 are tried in list order. For example,
                // "+1242,1234567" first tries "1", fails on the comma check, and backtracks until
                // "1242" matches.
                string regExpFormat = @"^[+](1|7|20|27|30|31|32|33|34|36|39|40|41|43|44|45|46|47|48|49|51|52|53|54|55|55|56|57|58|60|61|62|63|64|65|66|81|84|86|90|91|92|93|94|95|98|212|213|216|218|220|221|222|223|224|225|226|227|228|229|230|231|232|233|234|235|236|237|239|240|241|242|243|244|245|246|248|249|250|251|252|253|254|255|256|257|258|260|261|262|263|264|265|266|267|268|269|290|291|298|299|350|351|352|353|354|355|356|357|358|359|370|371|372|373|374|375|376|377|378|379|380|381|385|386|387|389|420|421|423|500|501|502|503|504|505|506|507|509|586|590|591|592|593|594|595|596|597|598|599|673|674|675|676|677|678|679|680|681|682|683|684|685|686|687|688|689|691|692|852|853|855|856|880|886|960|961|962|963|964|965|966|967|968|971|972|973|974|975|976|977|992|993|994|995|996|998|1242|1246|1441|1473|1649|1664|1670|1671|1758|1784|1787|1808|1809|1868|1869|1876|1907|2978|3428|6191),\d{7,}$";
                // Hyphens are allowed by the character check above and removed here, so
                // "+1,212-555-1234" is tested as "+1,2125551234".
                faxNumber = faxNumber.Replace("-", "");
                if (Regex.IsMatch(faxNumber, regExpFormat))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 인터넷 FAX 번호형식 체크한다.
        /// </summary>
        /// <param name="faxNumber"></param>
        /// <returns></returns>
        public static bool IsInternetFaxNumber(string faxNumber)
        {
            try
            {
                // Any text that starts with "00" matches, whatever follows. A null input makes
                // IsMatch throw, and the catch returns false.
                string regExpFormat = @"^00.*$";                
                if (Regex.IsMatch(faxNumber, regExpFormat))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 전화번호 형식 체크 ( 유선1, 유선2, 무선, 안심무선, SkyFax, 46국번 팩스, 070인터넷전화, 인터넷전화 )
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        public static bool IsValidPhoneNumber(string phoneNumber)
        {
            try
            {
                // 입력된 값중 숫자와 -이외의 값이 있으면 false
                if (Regex.IsMatch(phoneNumber, @"[^\-\d]"))
                {
                    return false;
                }

                // Only digits and hyphens pass the earlier check. The pattern then works on the
                // hyphen-free digits.
                string regExpFormat = string.Empty;
                #region [ 정규표현식 상세 ]
                // 010-2345-6789
                // 010-234-5678
                // 010-23456789
                // 01023456789

                // 011-234-5678
                // 0112345678
                
                // 016-234-5678
                // 0162345678
                // 017-234-5678
                // 0172345678
                // 018-234-5678
                // 0182345678
                // 019-234-5678
                // 0192345678
                // 01023456789  -> OutOfRange. 13byte
                // 01723456789  -> OutOfRange 13byte

                // 011X류
                // 011 - 17 - 5678 - ???
                // 011 - 17 - 567 - ???
                // 011 - 17 - 56 - ???
                // 011 - 17 - 5 - ???
                // 0111 - 7 - 5678 - ???
                // 0111 - 5 - 5678 - ???
                // 0111 - 1 - 5678 - ???
                // 0172 - 1 - 5678 - ???
                #endregion

                // 한국 휴대폰번호만 허용
                regExpFormat = @"^(010[2-9]\d{7}|01[1|6|7|8|9][2-8]\d{6}|01[1|6|9][9]\d{7}|011(17)\d{6})$";
                
                // After hyphens are removed, "010-2345-6789" becomes "01023456789": 010, then 2,
                // then seven digits, which is the first branch. "011-234-5678" becomes
                // "0112345678", a ten-digit number whose fourth digit is 2, which is the second
                // branch.
                phoneNumber = phoneNumber.Replace("-", "");
                if (Regex.IsMatch(phoneNumber, regExpFormat))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 국가번호를 반환한다. 입력된 값이 없으면 0 반환
        /// 
        /// IP(I-Pager
        /// ex ) +82,{팩스번호}  --- 82반환 (Default는 82로 하자.)
        /// 
        /// EIP(email expander)
        /// ex ) +82,{이메일주소}   ---  82 반환
        /// 
        /// ex ) aaa@null,01012341234 ---  0 반환
        /// 
        /// ex ) aaa@null,014512341234 ---  0 반환
        /// </summary>
        /// <param name="externalFaxNumber"></param>
        /// <returns></returns>
        public static int GetExchangeFromFaxNumber(string externalFaxNumber)
        {
            int iRetVal = 0;
            try
            {
                // The pattern is anchored at the start and collects the digits right after a
                // leading '+'. For example, "+82,0212345678" captures "82".
                Regex regexSelectTagAndValue = new Regex("^[+]([0-9]+)"); //앞에서부터 숫자"만"
                if (regexSelectTagAndValue.IsMatch(externalFaxNumber))
                {    
                    // Because the pattern is anchored at the start, Matches can find at most one
                    // match, so this loop runs once.
                    foreach (Match vMatch in regexSelectTagAndValue.Matches(externalFaxNumber))
                    {
                        // Too many digits for an int make int.Parse throw OverflowException. The
                        // catch then returns 0, because iRetVal is assigned only after a
                        // successful parse.
                        iRetVal = int.Parse(vMatch.Groups[1].Value);
                    }
                }
                return iRetVal;
            }
            catch
            {
                // Input without a leading "+digits" prefix, and null input, also end with 0.
                return iRetVal;
            }
        }


        /// <summary>
        /// 입력된 값중 국제 식별번호를 제외한 값을 돌려준다. 입력된 값이 없으면 blank 반환
        /// ex) +82,{팩스번호}  --- {팩스번호} 반환
        /// ex) +1,031-222-2222   --- 031-222-2222 반환
        /// ex) +81, 83232=234 --- 83232=234 반환
        /// ex) +82, null@?[][];'/'/.,/.,~~~``~~~222@ --- 변환 안됨
        /// ex) +82, null@!@%^*$#$*(**3343:33"3333"4444)_!@#$%^*&$()@#$243554 --- 변환 안됨
        /// ex) +82, 1..--23__@@##$33443333357===++=33 --- 변환 안됨
        /// </summary>
        /// <param name="externalFaxNumber"></param>
        /// <returns></returns>
        public static string GetRemoveExchangeFromFaxNumber(string externalFaxNumber)
        {
            try
            {
                // The pattern matches a '+', one or more digits and a comma at the very start. For
                // example, "+1,031-222-2222" becomes "031-222-2222".
                Regex regexSelectTagAndValue = new Regex("^([+][0-9]+,)");
                if (regexSelectTagAndValue.IsMatch(externalFaxNumber))
                {
                    // Only the prefix is removed; the rest of the text is returned as it is,
                    // spaces included.
                    return regexSelectTagAndValue.Replace(externalFaxNumber,"");
                }
                // Input without the "+digits," prefix returns an empty string, not the input.
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        #region [ Office 관련 공통 메소드 ]
        /// <summary>
        /// MS Excel, MS Word, MS PowerPoint 등이 실행 여부를 반환 합니다.
        /// </summary>
        /// <returns></returns>
        public static bool IsRunOfficeProgram()
        {
            // ProcessName has no ".exe" suffix, and the comparison is case-sensitive. The search
            // stops at the first matching process.
            foreach (Process pro in Process.GetProcesses())
            {
                if (pro.ProcessName == "WINWORD" || pro.ProcessName == "EXCEL" || pro.ProcessName == "POWERPNT")
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// MS Office 확장자 여부를 반환 합니다.
        /// </summary>
        /// <param name="fileExt"></param>
        /// <returns></returns>
        public static bool IsOfficeExt(string fileExt)
        {
            // The extension must be given without the leading dot; ".docx" does not match. ToUpper
            // makes the check ignore case, and a null input throws.
            fileExt = fileExt.ToUpper();

            if (fileExt == "XLS" || fileExt == "XLSX")
            {
                return true;
            }
            else if (fileExt == "DOC" || fileExt == "DOCX")
            {
                return true;
            }
            else if (fileExt == "PPT" || fileExt == "PPTX")
            {
                return true;
            }
            else if (fileExt == "PPS" || fileExt == "PPSX")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region [ AcrobatReader 공통 메소드 ]
        /// <summary>
        /// AcrobatReader 실행 여부를 반환 합니다.
        /// </summary>
        /// <returns></returns>
        public static bool FindAcrobatReader()
        {
            try
            {
                // This is set only when a running process name equals the program name found in
                // the registry.
                bool iReRes = false;
                using (ClsReg objReg = new ClsReg())
                {
                    //-HKEY_CURRENT_USER/Software/Microsoft/Windows/CurrentVersion/Explorer/FileExts/.pdf에 대한 레지스트리 경로를 지정한다.
                    objReg.BaseRegistryKey = Registry.CurrentUser;
                    // The UserChoice key holds the ProgId the current user picked for .pdf files.
                    // If there is no such choice, Read gives an empty result and the method
                    // returns false.
                    objReg.SubKey = string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\UserChoice");

                    //- 대상 파일의 형식 이름, 파일의 형식 이름을 기준으로 프로그램을 결정한다.
                    string strFileType = objReg.Read("ProgId");
                    // The ProgId is needed to find the open command under HKEY_CLASSES_ROOT.
                    if (!string.IsNullOrEmpty(strFileType))
                    {
                        //- 대상 파일의 형식 이름에 대한 레지스트리 경로를 지정한다.
                        objReg.BaseRegistryKey = Registry.ClassesRoot;
                        // For example, a ProgId "PdfFile" leads to the key
                        // "PdfFile\shell\Open\command".
                        objReg.SubKey = string.Format(@"{0}\shell\Open\command", strFileType);

                        //- 실행 프로세스 이름을 확인하여 실행중인 프로세스가 있는지 확인한다.
                        string strRunProcessName = objReg.Read(null);
                        // Passing null to Read asks for the key's default value, which is the
                        // command line. "Acro" must appear after the first character, which a
                        // quoted path allows, because it starts with a double quote.
                        if (strRunProcessName.IndexOf("Acro") > 0)
                        {
                            // Splitting on double quotes puts the first quoted text at index 1.
                            // For example, "\"C:\Apps\AcroX.exe\" \"%1\"" gives
                            // "C:\Apps\AcroX.exe" there, and GetFileTitle is applied to that path.
                            string[] arrTemp = strRunProcessName.Split('\"');
                            using (ClsIO objIO = new ClsIO())
                            {
                                // The value from GetFileTitle is later compared with
                                // Process.ProcessName, which has no ".exe", so the two must have
                                // the same form to match.
                                strRunProcessName = objIO.GetFileTitle(arrTemp[1]);
                            }
                        }

                        // The loop does not stop at the first match. If the command had no "Acro",
                        // the whole command line is compared, which usually equals no process
                        // name.
                        foreach (Process pro in Process.GetProcesses())
                        {
                            if (strRunProcessName.Equals(pro.ProcessName))
                            {
                                iReRes = true;
                            }
                        }
                    }
                }

                return iReRes;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                return false;
            }
        }

        /// <summary>
        /// AcrobatReader 종료 합니다.
        /// </summary>
        public static void CloseAcrobatReader()
        {
            try
            {
                // This uses the same registry lookup as FindAcrobatReader to get the program name
                // before any process is ended.
                using (ClsReg objReg = new ClsReg())
                {
                    objReg.BaseRegistryKey = Registry.CurrentUser;
                    objReg.SubKey = string.Format(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.pdf\UserChoice");

                    //- 대상 파일의 형식 이름, 파일의 형식 이름을 기준으로 프로그램을 결정한다.
                    string strFileType = objReg.Read("ProgId");
                    if (!string.IsNullOrEmpty(strFileType))
                    {
                        //- 대상 파일의 형식 이름에 대한 레지스트리 경로를 지정한다.
                        objReg.BaseRegistryKey = Registry.ClassesRoot;
                        objReg.SubKey = string.Format(@"{0}\shell\Open\command", strFileType);

                        //- 실행 프로세스 이름을 확인하여 해당 프로세스를 닫는다.
                        string strRunProcessName = objReg.Read(null);
                        if (strRunProcessName.IndexOf("Acro") > 0)
                        {
                            string[] arrTemp = strRunProcessName.Split('\"');
                            using (ClsIO objIO = new ClsIO())
                            {
                                strRunProcessName = objIO.GetFileTitle(arrTemp[1]);
                            }
                        }

                        // Every process whose name equals the resolved name is ended, not just the
                        // first one.
                        foreach (Process pro in Process.GetProcesses())
                        {
                            if (strRunProcessName.Equals(pro.ProcessName))
                            {
                                // Kill does not wait for the process to exit. If Kill throws, for
                                // example because the process has already exited or access is
                                // denied, the outer catch logs it and the remaining processes are
                                // left running.
                                pro.Kill();
                                pro.Dispose();
                                pro.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region [ Hangul 관련 공통 메소드 ]
        /// <summary>
        /// 한글 확장자 여부를 반환 합니다.
        /// </summary>
        /// <param name="fileExt"></param>
        /// <returns></returns>
        public static bool IsHangulOfficeExt(string fileExt)
        {
            // The extension must be given without the dot, and ToUpper makes the check ignore
            // case. Eleven extensions are accepted.
            fileExt = fileExt.ToUpper();

            if (fileExt == "HWP" || fileExt == "HWT" || fileExt == "HML" || fileExt == "SHOW" || fileExt == "HPT" || fileExt == "HSDT" || fileExt == "HTHEME"
                || fileExt == "CELL" || fileExt == "NXL" || fileExt == "HCDT" || fileExt == "NXT")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region [ 팩스번호포멧 함수 ]
        /// <summary>
        /// 비상번호 룰 체크 (2자리 지역번호 범위에 존재하는 비상번호 포함)
        /// </summary>
        /// <param name="faxNumber">팩스번호</param>
        /// <returns></returns>
        public static bool IsEmergencyNumber(string faxNumber)
        {
            // 02 100 : 경찰서
            // 02 101 : 경찰서
            // 02 106 : 재난
            // 02 107 : 긴급전화
            // 02 109 : 방범
            // 02 110 : 경찰서
            // 02 111 : 경찰서
            // 02 112 : 경찰서
            // 02 113 :
            // 02 114 :
            // 02 115 :
            // 02 116 :
            // 02 117 : 데이타114
            // 02 118 :
            // 02 119 :
            // 02 120 :
            // 02 121 :
            // 02 122 :
            // 02 123 :
            // 02 124 :
            // 02 125 :
            // 02 126 :
            // 02 127 :
            // 02 128 :
            // 02 129 :
            // 02 1300 :
            // 02 1301 :
            // 02 131 : 사설병원 응급실 안내 전화
            // 02 132 : 화재, 구조
            // 02 1330 :
            // 02 1331 :
            // 02 1332 :
            // 02 1333 :
            // 02 1335 :
            // 02 1336 :
            // 02 1337 :
            // 02 1338 :
            // 02 1350 :
            // 02 1355 :
            // 02 1357 :
            // 02 1365 :
            // 02 1366 :
            // 02 1369 :
            // 02 1372 :
            // 02 1377 :
            // 02 1379 :
            // 02 1382 :
            // 02 1385 :
            // 02 1388 :
            // 02 1390 :
            // 02 1397 :
            // 02 1398 :
            // 02 1399 :
            // 02 182 : 환경
            // 02 188 :
            string regExpFormat = @"^(0(2|31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))?(100|101|106|107|109|110|111|112|113|114|115|116|117|118|119|120|121|122|123|124|125|126|127|128|129|1300|1301|131|132|1330|1331|1332|1333|1335|1336|1337|1338|1350|1355|1357|1365|1366|1369|1372|1377|1379|1382|1385|1388|1390|1397|1398|1399|182|188).*$";
            try
            {
                // After hyphens are removed, an optional area code is followed by one of the
                // listed short codes, with anything after it. For example, "02-112" becomes
                // "02112", which is 02 then 112 and returns true. With no area code, any text
                // starting with a listed code also matches, such as "1234".
                faxNumber = faxNumber.Replace("-", "");
                if (Regex.IsMatch(faxNumber, regExpFormat))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 숫자 3자리마다 콤마 추가
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns>콤마가 추가된 문자열</returns>
        public static string AddComma(string strValue)
        {
            // A comma goes between two digits when the digits to its right, up to the next
            // non-digit, come in whole groups of three. For example, "1234567" gives "1,234,567".
            // Each separate run of digits in the text is grouped on its own.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("(?<=[0-9])(?=([0-9][0-9][0-9])+(?![0-9]))");
            return regex.Replace(strValue, ",");
        }

        /// <summary>
        /// 세미콜론으로 구분된 문자열 갯수 카운터
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static int GetFirstValueCnt(string strName)
        {
            int arrayCount = 0;
            string[] arrayData = null;

            // Empty pieces from leading, trailing or doubled semicolons are not counted. For
            // example, "a;;b;" splits into "a", "", "b", "" and counts 2. A null input throws.
            arrayData = strName.Split(';');

            for (int i = 0; i < arrayData.Length; i++)
            {
                // After Split a piece can never equal ";", so only the empty-string test excludes
                // pieces.
                if (!arrayData[i].Equals(";") && !arrayData[i].Equals(""))
                {
                    arrayCount++;
                }
            }

            return arrayCount;
        }

        /// <summary>
        /// 세미콜론으로 구분된 문자열을 입력 받으면 갯수가 2개 이상일때 첫번째 외 N개로 출력한다.
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static string GetFirstValue(string strName)
        {
            // An empty or null input returns an empty string before Split, so GetFirstValueCnt is
            // never called with null from here.
            if(string.IsNullOrEmpty(strName))
            {
                return "";
            }
            string[] arrayData = null;
            string strData = string.Empty;
            int i = 0;

            arrayData = strName.Split(';');
            // The count skips empty pieces, but arrayData[0] below is the raw first piece, so
            // ";a;b" gives a count of 2 and an empty first value.
            i = GetFirstValueCnt(strName);

            if (i > 1)
            {
                // For example, "a;b;c" gives "a 외 2": the first piece plus the number of other
                // non-empty pieces.
                strData = arrayData[0] + " 외 " + (i - 1).ToString();
            }
            else
            {
                strData = arrayData[0];
            }

            return strData;

        }

        /// <summary>
        /// 시스템 설치 드라이브 반환
        /// </summary>
        /// <returns>시스템 설치 드라이브(SystemDrive 반환)</returns>
        public static String GetSystemDrive()
        {
            String strenvironmentVariables = String.Empty;
            // On Windows this is usually a drive such as "C:" with no trailing backslash. If the
            // variable is undefined, the text "%SystemDrive%" is returned unchanged.
            strenvironmentVariables = Environment.ExpandEnvironmentVariables("%SystemDrive%");

            return strenvironmentVariables;
        }
        #endregion

        #region [ 팩스번호포멧 관련 공통 메소드 ]
        /// <summary>
        /// 국내 팩스번호 체크
        /// </summary>
        /// <param name="strFaxNo"></param>
        /// <returns></returns>
        public static bool IsFaxNoValid(string strFaxNo)
        {
            bool bResult = false;

            // 02
            // 031, 032, 033, 041, 042, 043, 044, 051, 052, 053, 054, 055, 061, 062, 063, 064
            // 030, 050, 070
            // 1588, 1577, 1899, 1544, 1644, 1661, 1566, 1600, 1670, 1688, 1899, 1666, 1599, 1877, 1855, 1644, 1800
            string strRegexp_1 = @"^(02)\d{7,8}";
            // None of these patterns ends with $, so a number with extra trailing characters still
            // matches if its start fits.
            string strRegexp_2 = @"^(0(31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))\d{7,8}";
            string strRegexp_3 = @"^0(30|50)\d{8,9}";
            string strRegexp_4 = @"^(070)\d{8}";
            string strRegexp_5 = @"^(1588|1577|1899|1544|1644|1661|1566|1600|1670|1688|1666|1599|1877|1855|1800)\d{4}";
            // This last pattern takes any 0 followed by nine or ten digits, so numbers that failed
            // the more specific patterns can still pass here.
            string strRegexp_6 = @"^(0)\d{9,10}";

            // Hyphens are removed before matching, so "02-1234-5678" and "0212345678" are treated
            // alike. A null input throws NullReferenceException here, and nothing catches it.
            strFaxNo = strFaxNo.Replace("-", "");

            
            // The patterns are tried in order, and the first match returns true. For example,
            // "0212345678" matches the first pattern.
            if (Regex.IsMatch(strFaxNo, strRegexp_1))
            {
                bResult = true;
                return bResult;
            }
            
            else if (Regex.IsMatch(strFaxNo, strRegexp_2))
            {
                bResult = true;
                return bResult;
            }
            
            else if (Regex.IsMatch(strFaxNo, strRegexp_3))
            {
                bResult = true;
                return bResult;
            }
            
            else if (Regex.IsMatch(strFaxNo, strRegexp_4))
            {
                bResult = true;
                return bResult;
            }
            
            else if (Regex.IsMatch(strFaxNo, strRegexp_5))
            {
                bResult = true;
                return bResult;
            }
            else if (Regex.IsMatch(strFaxNo, strRegexp_6))
            {
                bResult = true;
                return bResult;
            }
            
            return bResult;
        }

        /// <summary>
        /// 국내 팩스번호에 대시(-)를 추가하여 반환
        /// </summary>
        /// <param name="strFaxNo"></param>
        /// <returns></returns>
        public static string AddDash(this string strFaxNo)
        {
            // This stays empty when a pattern matches but the length fits none of that branch's
            // layouts. For example, a 12-digit number starting with 02 matches the first pattern,
            // whose $-less form allows extra digits, but has no layout.
            string strRetVal = string.Empty;

            // 02
            // 031, 032, 033, 041, 042, 043, 044, 051, 052, 053, 054, 055, 061, 062, 063, 064
            // 030, 050, 070
            // 1588, 1577, 1899, 1544, 1644, 1661, 1566, 1600, 1670, 1688, 1899, 1666, 1599, 1877, 1855, 1644, 1800
            string strRegexp_1 = @"^(02)\d{7,8}";
            string strRegexp_2 = @"^(0(31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))\d{7,8}";
            string strRegexp_3 = @"^0(30|50)\d{8,9}";
            string strRegexp_4 = @"^(070)\d{8}";
            string strRegexp_5 = @"^(1588|1577|1899|1544|1644|1661|1566|1600|1670|1688|1666|1599|1877|1855|1800)\d{4}";
            string strRegexp_6 = @"^(0)\d{9,10}";

            // AddDash is an extension method, so it can be called as number.AddDash(). Any dashes
            // already present are removed first, so a number is reformatted from bare digits.
            strFaxNo = strFaxNo.Replace("-", "");

            // The branches mirror IsFaxNoValid's patterns, and the first match picks the layout.
            // For example, "0212345678" has length 10 and becomes "02-1234-5678".
            if (Regex.IsMatch(strFaxNo, strRegexp_1))
            {
                // "021235678", nine digits, splits as 2, 3 and 4 digits: "02-123-5678".
                if (strFaxNo.Length == 9) // 02-123-5678
                    strRetVal = strFaxNo.Substring(0, 2) + "-" + strFaxNo.Substring(2, 3) + "-" + strFaxNo.Substring(5, 4);
                else if (strFaxNo.Length == 10)  // 02-1234-5678
                    strRetVal = strFaxNo.Substring(0, 2) + "-" + strFaxNo.Substring(2, 4) + "-" + strFaxNo.Substring(6, 4);
            }
            else if (Regex.IsMatch(strFaxNo, strRegexp_2))
            {
                if (strFaxNo.Length == 10) // 051-123-1234
                    strRetVal = strFaxNo.Substring(0, 3) + "-" + strFaxNo.Substring(3, 3) + "-" + strFaxNo.Substring(6, 4);
                else if (strFaxNo.Length == 11) // 051-1234-1234
                    strRetVal = strFaxNo.Substring(0, 3) + "-" + strFaxNo.Substring(3, 4) + "-" + strFaxNo.Substring(7, 4);

            }
            else if (Regex.IsMatch(strFaxNo, strRegexp_3))
            {
                if (strFaxNo.Length == 11) // 0505-123-1234
                    strRetVal = strFaxNo.Substring(0, 4) + "-" + strFaxNo.Substring(4, 3) + "-" + strFaxNo.Substring(7, 4);
                else if (strFaxNo.Length == 12) // 0505-1234-1234
                    strRetVal = strFaxNo.Substring(0, 4) + "-" + strFaxNo.Substring(4, 4) + "-" + strFaxNo.Substring(8, 4);
            }
            else if (Regex.IsMatch(strFaxNo, strRegexp_4))
            {
                strRetVal = strFaxNo.Substring(0, 3) + "-" + strFaxNo.Substring(3, 4) + "-" + strFaxNo.Substring(7, 4);
            }
            else if (Regex.IsMatch(strFaxNo, strRegexp_5))
            {
                strRetVal = strFaxNo.Substring(0, 4) + "-" + strFaxNo.Substring(4, 4);
            }
            else if (Regex.IsMatch(strFaxNo, strRegexp_6))
            {
                if (strFaxNo.Length == 10)
                {
                    strRetVal = strFaxNo.Substring(0, 3) + "-" + strFaxNo.Substring(3, 3) + "-" + strFaxNo.Substring(6, 4);
                }
                else if (strFaxNo.Length == 11)
                {
                    strRetVal = strFaxNo.Substring(0, 3) + "-" + strFaxNo.Substring(3, 4) + "-" + strFaxNo.Substring(7, 4);
                }
            }
            else
            {
                // A number that matches no pattern comes back without its dashes rather than
                // unchanged.
                strRetVal = strFaxNo;
            }

            // For example, "01012345678" misses the first five patterns, matches the last one with
            // length 11, and becomes "010-1234-5678".
            return strRetVal;
        }


        /// <summary>
        /// 수신일시를 포멧형식에 맞게(yyyy-MM-dd HH:mm) 반환한다.
        /// </summary>
        /// <param name="strRSDate">수신일시</param>
        /// <returns>반환값</returns>
        public static string GetRSDate(string strRSDate)
        {
            string strRetVal = string.Empty;

            try
            {
                // Convert.ToDateTime throws FormatException on text it cannot parse. The catch
                // then logs it and returns an empty string, so TryParse below only runs on text
                // that parses.
                DateTime DT = Convert.ToDateTime(strRSDate);
                
                // The text is parsed again with AssumeLocal, so text without a zone is read as
                // local time. The output drops seconds and uses the 24-hour clock.
                DateTime.TryParse(strRSDate, null, System.Globalization.DateTimeStyles.AssumeLocal, out DT);
                strRetVal = DT.ToString("yyyy-MM-dd HH:mm");
                return strRetVal;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                return strRetVal;
            }
        }
        #endregion

        #region [ 수신 공통 메쏘드 ]
        /// <summary>
        /// 수신 매니저에서 사용할 TIF 파일명을 확장자 를 포함한 full 패스형식으로 반환한다.
        /// </summary>
        /// <param name="strFilePath">파일경로</param>
        /// <param name="strFileName">파일명</param>
        /// <returns>==> 파일경로 + "\" +파일이름 + ".TIF" : 중복시 : 파일경로 + "\" + 파일이름 +"_"+ 숫자 + ".TIF" ==> 예 ) c:\test.tif 가 존재할경우 c:\test_0.tif, c:\test_1.tif ... 순으로 존재하지 않는 파일명을 찾는다.</returns>
        public static string GetTIFFileName(string strFilePath, string strFileName)
        {
            string strResult = string.Empty;
            int iCount = 0;

            try
            {
                //1 . 파일경로 + "\" +파일이름 + ".TIF"
                strResult = String.Format(@"{0}\{1}.TIF", strFilePath, strFileName);

                // If the plain name "{path}\{name}.TIF" is free, it is returned without trying any
                // numbered suffix.
                if (File.Exists(strResult) == true)
                {
                    // Numbered names are tried from _0 upward until one does not exist. For
                    // example, if "C:\Fax\A.TIF" and "C:\Fax\A_0.TIF" exist, the result is
                    // "C:\Fax\A_1.TIF".
                    while (true)
                    {
                        //2 . 파일경로 + "\" + 파일이름 +"_"+ 숫자 + ".TIF"
                        strResult = String.Format(@"{0}\{1}_{2}.TIF", strFilePath, strFileName, iCount);

                        // This checks only that the name is free at this moment; the file is not
                        // created here.
                        if (File.Exists(strResult) == false)
                        {
                            break;
                        }
                        iCount = iCount + 1;
                    }
                }

                return strResult;

            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                strResult = "";
                return strResult;
            }
        }
        #endregion

        #region [ 권한체크 메쏘드 ]
        /// <summary>
        /// Admin 권한으로 돌고 있는지.
        /// </summary>
        /// <returns>Admin 권한으로 돌고 있는지 체크한다.</returns>
        public static bool IsAdministrator()
        {
            bool bIsAdmin = false;

            try
            {
                // Unlike IsRunAsAdmin, a null identity or any exception gives false, and the
                // exception is logged.
                WindowsIdentity objCurrentUser = WindowsIdentity.GetCurrent();

                if (objCurrentUser != null)
                    return
                        new WindowsPrincipal(objCurrentUser).IsInRole(
                            WindowsBuiltInRole.Administrator);

                return bIsAdmin;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                return bIsAdmin;
            }
        }
        #endregion

        #region [ 새로운 유틸 ]
        /// <summary>
        /// Checks raw input against several number patterns in order, without removing hyphens, so
        /// "02-123-4567" fails where "021234567" passes. Exceptions, including those from a null
        /// input, are logged and return false.
        /// </summary>
        public static bool FaxNoCheck(string strFaxNo)
        {
            bool bResult = false;
            try
            {
                string strRegexp_1 = @"^(02)\d{7,8}";
                string strRegexp_2 = @"^(0(31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))\d{7,8}";

                //070, 050 여분 체크
                string strRegexp_3 = @"^0(30|50|70|80)\d{7,9}";
                // This one is anchored at both ends: "01518" followed by exactly ten or eleven
                // digits.
                string strRegexp_3_2 = @"^(01518)\d{10,11}$"; // 지역번호 15YZ 버그 처리
                string strRegexp_4 = @"^(1588|1577|1899|1544|1644|1661|1566|1600|1670|1688|1666|1599|1877|1855|1800)\d{4}";
                // This accepts a '+', digits, a comma, and at least four characters of any kind.
                // For example, "+82,abcd" returns true.
                string strRegexp_5 = @"^[+]([0-9]+),.{4,}$"; //인터넷번호

                // The patterns except 3_2 and 5 have no $, so text that begins with a valid number
                // and has trailing characters still passes.
                if (Regex.IsMatch(strFaxNo, strRegexp_1))
                {
                    bResult = true;
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_2))
                {
                    bResult = true;
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_3))
                {
                    bResult = true;
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_3_2))
                {
                    bResult = true;
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_4))
                {
                    bResult = true;
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_5))
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }

                return bResult;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                return bResult;
            }
        }

        /// <summary>
        /// Checks numbers written with dashes against patterns tried in order. Once a pattern
        /// matches, its branch alone decides the result, because later branches are not tried even
        /// if the length check in that branch fails.
        /// </summary>
        public static bool FaxNoCheckDash(string strFaxNo)
        {
            bool bResult = false;

            try
            {
                // The dashed forms need two or three parts separated by single hyphens; an
                // undashed number such as "0212345678" fails every pattern and returns false.
                string strRegexp_1 = @"^(02)-[0-9]{3,4}-[0-9]{4}";
                string strRegexp_2 = @"^(0(31|32|33|41|42|43|44|51|52|53|54|55|61|62|63|64))-[0-9]{3,4}-[0-9]{4}";

                //070, 050 여분 체크
                string strRegexp_3 = @"^0(30|50){1}[0-9]{1}-[0-9]{3,4}-[0-9]{3,4}";
                string strRegexp_4 = @"^(070)-[0-9]{4}-[0-9]{4}";

                string strRegexp_5 = @"^(1588|1577|1899|1544|1644|1661|1566|1600|1670|1688|1666|1599|1877|1855|1800)-[0-9]{4}"; //대표번호

                // The 070 and representative-number branches have no length check, and their
                // patterns have no $, so only their starting part is checked.
                if (Regex.IsMatch(strFaxNo, strRegexp_1))
                {
                    if (strFaxNo.Length == 9 || strFaxNo.Length == 10)
                    {
                        bResult = true;
                    }
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_2))
                {
                    if (strFaxNo.Length == 10 || strFaxNo.Length == 11)
                    {
                        bResult = true;
                    }
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_3))
                {
                    if (strFaxNo.Length == 11 || strFaxNo.Length == 12)
                    {
                        bResult = true;
                    }
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_4))
                {
                    bResult = true;
                }
                else if (Regex.IsMatch(strFaxNo, strRegexp_5))
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }

                return bResult;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                return bResult;
            }
        }

        /// <summary>
        /// Checks an undashed mobile number. The length must be 10 or 11 before the pattern is
        /// tried, and other lengths return false.
        /// </summary>
        public static bool MobileNoCheck(string strMobileNo)
        {

            bool bResult = false;

            try
            {
                // A null input throws here, and the catch logs it and returns false.
                if (strMobileNo.Length == 10 || strMobileNo.Length == 11)
                {
                    // The pattern takes "01", one of 0, 1, 6, 7, 8 or 9, then seven or eight
                    // digits. For example, "01012345678" passes. The pattern is not anchored, but
                    // the length check limits where a match can start.
                    Regex regexp = new Regex("01{1}[016789]{1}[0-9]{7,8}");

                    if (regexp.Match(strMobileNo).Success) // 10~11 자리의 휴대폰 번호 패턴 매치
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
                }

                return bResult;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                return bResult;
            }

        }

        /// <summary>
        /// Checks a dashed mobile number. The whole string must be 12 or 13 characters, dashes
        /// included. For example, "011-123-4567" is 12 and "010-1234-5678" is 13.
        /// </summary>
        public static bool MobileNoCheckDash(string strMobileNo)
        {

            bool bResult = false;

            try
            {
                // A null input throws here, and the catch logs it and returns false.
                if (strMobileNo.Length == 12 || strMobileNo.Length == 13)
                {
                    Regex regexp = new Regex("01{1}[016789]{1}-[0-9]{3,4}-[0-9]{3,4}");

                    if (regexp.Match(strMobileNo).Success) // 대시를 포함한 휴대폰 번호 패턴 매치
                    {
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
                }

                return bResult;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                return bResult;
            }

        }



        #endregion

        #region [ Version check ]


        /// <summary>
        /// 버전 확인
        /// </summary>
        /// <param name="strURL"></param>
        /// <returns>1. 매치      2. 미미치 -1 Error</returns>
        public static int IsVersion(string strURL)
        {
            int iRetVal = 0;
            try
            {
                //버전확인
                string sVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;

                // The URL's response body is expected to start with a version line. The first line
                // is compared with this assembly's file version.
                System.Net.WebRequest objRequest = System.Net.WebRequest.Create(strURL);
                using (System.Net.WebResponse objResponse = objRequest.GetResponse())
                {
                    using (Stream objStream = objResponse.GetResponseStream())
                    {
                        using (StreamReader objReader = new StreamReader(objStream))
                        {
                            // TrimEnd removes trailing whitespace such as a carriage return, but
                            // leading whitespace stays and makes the comparison fail. An empty
                            // body makes ReadLine return null, which throws and ends in the -1
                            // path.
                            string strRecentVersion = objReader.ReadLine().TrimEnd();
                            if (sVersion != strRecentVersion)
                            {
                                iRetVal = 2;
                            }
                            else
                            {
                                iRetVal = 1;
                            }
                        }

                    }
                }
                return iRetVal;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                // Any failure, such as a network error, an empty response or a bad URL, is logged
                // and returned as -1.
                iRetVal = -1;
                return iRetVal;
            }
        }


        #endregion



    }
}
