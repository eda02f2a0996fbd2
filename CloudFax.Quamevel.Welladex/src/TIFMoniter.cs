/*
 * Watches the folder set by SetDirectory on a background thread. Once a .TIF file there has kept
 * the same size for CHECK_NUM passes, it is rewritten in place through the native CxModule.dll
 * call and added to the form's file grid. Each pass also reads a receiver INI file from the temp
 * folder into the form's receiver grid, then deletes that INI file. A static ignore list of
 * upper-cased paths marks files already handled so they are not added again. A static mutex guards
 * that list and the TIF steps. SetDirectory must run before Start, or the loop ends on its first
 * pass because an empty path never exists.
 */
using CloudFax.Quamevel.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices; 
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Imaging; 
namespace CloudFax.Quamevel.Welladex
{
    internal class TIFMoniter : IDisposable
    {
        #region 변수
        public Thread thread;
        //인력수신 파일 완성 간격
        private const int CHECK_NUM = 5;
        private string _strFindPath = string.Empty;
        /// <summary>
        /// Checked once per pass, so clearing it ends the loop after the current pass finishes.
        /// </summary>
        public bool blnMonitering = true;
        /// <summary>
        /// The native export takes a source path, a destination path and a flag; AdjustTIF passes
        /// the same path for both, so the file is overwritten in place.
        /// </summary>
        [DllImport("CxModule.dll", EntryPoint = "MakeExpandedFineDoc", CallingConvention = CallingConvention.Cdecl)]
        public static extern int MakeExpandedFineDoc(string pszSrcPath, string pszDestPath, int nImageFlag);
        /// <summary>
        /// Static, so every instance shares it; entries are upper-cased, with doubled backslashes
        /// collapsed, before they are stored or compared.
        /// </summary>
        public static List<string> m_listIgnore = new List<string>();
        /// <summary>
        /// A System.Threading.Mutex is owned per thread and is re-entrant, so AdjustTIF and AddTIF
        /// can call AddIgnoreList while already holding it; each WaitOne must be paired with one
        /// ReleaseMutex.
        /// </summary>
        private static Mutex ScopedLock = new Mutex();
        /// <summary>
        /// Holds each key's count as it stood at the end of the previous pass; it is refreshed from
        /// m_map only at the end of each pass.
        /// </summary>
        static Dictionary<string, int> m_mapIsCompleted = new Dictionary<string, int>();
        /// <summary>
        /// Current pass count, keyed by "path|length", so a file whose size changes starts a fresh
        /// key counting from 1.
        /// </summary>
        static Dictionary<string, int> m_map = new Dictionary<string, int>();
        #endregion

        /// <summary>
        /// Only suppresses finalization; it does not stop the thread or release the mutex.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #region 폴더감시 시작,중지
        /// <summary>
        /// 폴더 감시를 시작함.
        /// </summary>
        public void Start(MainForm form)
        {
            // The lambda captures form, and DoProcess uses it on this thread for the whole life of
            // the loop.
            thread = new Thread(() => DoProcess(form));
            thread.Start();
        }
        /// <summary>
        /// 폴더 감시를 종료
        /// </summary>
        public void Stop()
        {
            // Start must have run first, since thread is null until then; blnMonitering is left
            // unchanged.
            thread.Abort();
        }
        /// <summary>
        /// 폴더감시
        /// </summary>
        public void DoProcess(MainForm form)
        {
            ClsTIF clsTIF = new ClsTIF();
            List<string> pListFileFind = null;
            //폴더 감시 인터벌
            while (blnMonitering)
            {
                try
                {
                    // A closed form ends the thread outright rather than skipping the pass.
                    if ((form == null) || form.IsDisposed) return;

                    // With a 300 ms pause per pass, CHECK_NUM of 5 means a file must keep the same
                    // size for at least about 1.5 seconds.
                    Thread.Sleep(300);

                    // A missing watched folder also ends the thread rather than waiting for the
                    // folder to appear.
                    if (!Directory.Exists(_strFindPath)) return;
                    FindINIFile(Path.GetTempPath(), ClsUtil.ReadAppSetting("SMARTAINIFILENAME"), form);

                    //TIF인쇄
                    pListFileFind = FindFirstFile(_strFindPath, ".TIF");

                    // FindFirstFile returns null when listing fails, so that case is skipped for
                    // this pass.
                    if (pListFileFind != null && pListFileFind.Count > 0)
                    {
                        foreach (string strFileName in pListFileFind)
                        {
                            try
                            {
                                //사용중인 파일인지 검사.
                                using (FileStream fsRead = System.IO.File.Open(_strFindPath + "\\" + strFileName, FileMode.Open))
                                {
                                    if (fsRead.SafeFileHandle.IsInvalid == true) continue;
                                }
                            }
                            catch
                            {
                                continue;
                            }

                            // IndexOf is case-sensitive here, so only the upper-case markers NOADD
                            // and NOSEND cause a file to be skipped.
                            if (strFileName.IndexOf("NOADD") > -1) continue;
                            else if (strFileName.IndexOf("NOSEND") > -1) continue;

                            // Kept as found: IsExist and the ignore list upper-case it themselves, and
                            // the file is opened by this path (file names are case-sensitive on Linux).
                            string strPath = string.Format("{0}\\{1}", _strFindPath, strFileName);

                            if (IsExist(strPath) == false)
                            {
                                string strKey = string.Empty;
                                FileInfo info = new FileInfo(strPath);
                                // For example, "D:\fax\a.TIF|20480"; if the file grows to 40960
                                // bytes, the key "D:\fax\a.TIF|40960" starts again from 1.
                                strKey = string.Format("{0}|{1}", strPath, info.Length);

                                // Both maps receive the key together, so the lookup in
                                // m_mapIsCompleted below always finds it.
                                if (m_map.ContainsKey(strKey) == false)
                                {
                                    m_map.Add(strKey, 0);
                                    m_mapIsCompleted.Add(strKey, 0);
                                }

                                info = null;
                                // The count builds on the previous pass's value rather than on
                                // m_map itself, so a key rises by 1 per pass: 1, 2, 3, 4, then 5
                                // on the fifth pass, which meets CHECK_NUM.
                                m_map[strKey] = m_mapIsCompleted[strKey] + 1;

                                //설정된 간격
                                if (m_map[strKey] >= CHECK_NUM)
                                {
                                    // Once handled, the path is in the ignore list, so IsExist
                                    // skips it on later passes even though its key stays in both
                                    // maps.
                                    form.HideFileUploadLoadingPopup();
                                    //파일정보보정
                                    AdjustTIF(strPath);
                                    //리스트에 추가하기
                                    AddTIF(form, strPath);
                                }
                            }
                        }
                    }
                    pListFileFind = null;

                    //임시폴더(c:\temp\QuamevelFax) 감시
                    if (_strFindPath.Contains(@"C:\\temp\QuamevelFax") == false)
                    {
                        string strTempFaxPath = string.Empty;
                        strTempFaxPath = @"C:\\temp\QuamevelFax";
                        FindINIFile(Path.GetTempPath(), ClsUtil.ReadAppSetting("SMARTAINIFILENAME"), form);

                        //TIF인쇄
                        pListFileFind = FindFirstFile(strTempFaxPath, ".TIF");

                        if (pListFileFind != null && pListFileFind.Count > 0)
                        {
                            // Files in this folder get no in-use open check, so only size
                            // stability over CHECK_NUM passes decides when they are handled.
                            foreach (string strFileName in pListFileFind)
                            {
                                if (strFileName.IndexOf("NOADD") > -1) continue;
                                else if (strFileName.IndexOf("NOSEND") > -1) continue;

                                // The doubled backslash from the folder literal stays in this
                                // path; ignore-list lookups collapse it, so the path still matches
                                // its ignore-list entry.
                                string strPath = string.Format("{0}\\{1}", strTempFaxPath, strFileName);

                                if (IsExist(strPath) == false)
                                {
                                    string strKey = string.Empty;
                                    FileInfo info = new FileInfo(strPath);
                                    strKey = string.Format("{0}|{1}", strPath, info.Length);

                                    if (m_map.ContainsKey(strKey) == false)
                                    {
                                        m_map.Add(strKey, 0);
                                        m_mapIsCompleted.Add(strKey, 0);
                                    }

                                    info = null;

                                    m_map[strKey] = m_mapIsCompleted[strKey] + 1;

                                    //설정된 간격
                                    if (m_map[strKey] >= CHECK_NUM)
                                    {
                                        //파일정보보정
                                        AdjustTIF(strPath);
                                        //리스트에 추가하기
                                        AddTIF(form, strPath);
                                    }
                                }
                            }

                            pListFileFind = null;

                        }
                    }


                    // Copying every count at once, after both folders are scanned, is what limits
                    // each key to one increment per pass.
                    foreach (KeyValuePair<string, int> pair in m_map)
                    {
                        m_mapIsCompleted[pair.Key] = m_map[pair.Key];
                    }
                }
                catch (Exception ex)
                {
                    // An exception is logged and the while loop starts the next pass, so one bad
                    // file does not end the monitoring.
                    using (ClsError clsError = new ClsError())
                    {
                        clsError.ErrorLogFileSave(ex);
                    }
                }
            }
        }
        #endregion

        #region 폴더감시 리스트 무시리스트 추가,삭제
        /// <summary>
        /// 폴더 감시 무시리스트 추가
        /// </summary>
        /// <param name="strFilePath"></param>
        public void AddIgnoreList(string strFilePath)
        {
            try
            {
                ScopedLock.WaitOne();

                bool blnCheck = false;
                //파일경로는 모두 대문자로 변경
                strFilePath = strFilePath.ToUpper();
                // For example, "c:\\temp\QuamevelFax\a.tif" becomes "C:\TEMP\QUAMEVELFAX\A.TIF",
                // so a path built from the temp folder literal matches the same file written with
                // single backslashes.
                strFilePath = strFilePath.Replace(@"\\", @"\");

                foreach (string strpath in m_listIgnore)
                {
                    if (strpath.Equals(strFilePath))
                    {
                        blnCheck = true;
                    }
                }

                // Duplicates are skipped, so each normalized path appears at most once.
                if (!blnCheck)
                    m_listIgnore.Add(strFilePath);

                ScopedLock.ReleaseMutex();

            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                ScopedLock.ReleaseMutex();
            }
        }
        /// <summary>
        /// 폴더감시 무시리스트 삭제
        /// </summary>
        /// <param name="strFilePath"></param>
        public static void DeleteIgnoreList(string strFilePath)
        {
            try
            {
                // Static so it can be called without an instance; it normalizes the path the same
                // way as AddIgnoreList so that an entry added there can be found.
                ScopedLock.WaitOne();

                //파일경로는 모두 대문자로 변경
                strFilePath = strFilePath.ToUpper();
                strFilePath = strFilePath.Replace(@"\\", @"\");

                if (strFilePath.Equals(strFilePath))
                {
                    // List.Remove drops the first equal entry and does nothing if none exists;
                    // since AddIgnoreList avoids duplicates, one entry at most is removed.
                    m_listIgnore.Remove(strFilePath);
                }

                ScopedLock.ReleaseMutex();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                ScopedLock.ReleaseMutex();
            }
        }
        /// <summary>
        /// 무시리스트검색
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public int IndexOfIgnoreList(string strFilePath)
        {
            try
            {
                //파일경로는 모두 대문자로 변경
                strFilePath = strFilePath.ToUpper();
                strFilePath = strFilePath.Replace(@"\\", @"\");

                // Returns -1 both when the path is absent and, through the fallback below, when
                // normalizing throws.
                return m_listIgnore.IndexOf(strFilePath);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }

            return -1;

        }
        /// <summary>
        /// 무시리스트검색
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <returns></returns>
        public bool IsExist(string strFilePath)
        {
            try
            {
                //파일경로는 모두 대문자로 변경
                strFilePath = strFilePath.ToUpper();
                strFilePath = strFilePath.Replace(@"\\", @"\");

                // Returning false on an error means the file is treated as not yet handled and is
                // counted again.
                for (int i = 0; i < m_listIgnore.Count; i++)
                {
                    if (m_listIgnore[i].Equals(strFilePath))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }

            return false;
        }

        //인력수신시 전송정보 ini파일
        public void FindINIFile(string strFindPath, string strFileName, MainForm form)
        {
            string strFindFilePath = string.Empty;
            string strCompanyName = string.Empty;
            string strPersonName = string.Empty;
            string strMobilePhone = string.Empty;
            string strFaxNumber = string.Empty;
            int nReceiverCnt = 0;

            try
            {
                strFindFilePath = Path.Combine(strFindPath, strFileName);

                if (System.IO.File.Exists(strFindFilePath))
                {
                    ClsINI clsINI = new ClsINI(strFindFilePath);
                    // Each value is read from the "fax send information" section; a missing or
                    // empty value becomes "".
                    string strProductCode = string.IsNullOrEmpty(clsINI.INIReadValue("fax send information", "productcode")) ? "" : clsINI.INIReadValue("fax send information", "productcode");

                    strCompanyName = string.IsNullOrEmpty(clsINI.INIReadValue("fax send information", "companyname")) ? "" : clsINI.INIReadValue("fax send information", "companyname");
                    strPersonName = string.IsNullOrEmpty(clsINI.INIReadValue("fax send information", "personname")) ? "" : clsINI.INIReadValue("fax send information", "personname");
                    strMobilePhone = string.IsNullOrEmpty(clsINI.INIReadValue("fax send information", "mobilephone")) ? "" : clsINI.INIReadValue("fax send information", "mobilephone");
                    strFaxNumber = string.IsNullOrEmpty(clsINI.INIReadValue("fax send information", "faxnumber")) ? "" : clsINI.INIReadValue("fax send information", "faxnumber");

                    // The new row number is one past the form's current receiver count, e.g. 3
                    // existing receivers give row 4.
                    nReceiverCnt = form.GetReceiverCnt() + 1;

                    form.SetReceiverGrid(strFaxNumber, strCompanyName, strPersonName, strMobilePhone, nReceiverCnt);

                    // The INI file is deleted only after its row is added, so each INI file yields
                    // one receiver; if reading throws, the file stays and is read again on the
                    // next pass.
                    File.Delete(strFindFilePath);
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        public void SetDirectory(string strDirectoryPath)
        {
            _strFindPath = strDirectoryPath;
        }

        /// <summary>
        /// 폴더 하위 경로를 검색
        /// </summary>
        /// <param name="strFindPath"></param>
        /// <param name="strFileExt"></param>
        /// <returns></returns>
        public List<string> FindFirstFile(string strFindPath, string strFileExt)
        {
            List<string> pListFile = new List<string>();
            try
            {
                DirectoryInfo pDir = new DirectoryInfo(strFindPath);

                // GetFiles() with no arguments lists only the folder's own files, not those in
                // subfolders.
                foreach (FileInfo f in pDir.GetFiles())
                {
                    // The extension is upper-cased but strFileExt is not, so callers must pass it
                    // upper-case with the dot; ".tif" files match ".TIF", while ".tiff" files do
                    // not.
                    if (f.Extension.ToUpper().CompareTo(strFileExt) == 0)
                    {
                        // Only the bare name is stored, so callers join it with the folder path
                        // themselves.
                        pListFile.Add(f.Name);

                    }

                }

                return pListFile;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                // null, as distinct from an empty list, signals that the folder could not be read.
                return null;
            }
        }
        #endregion

        #region TIF처리함수
        /// <summary>
        /// TIF 파일 정보 보정
        /// </summary>
        /// <param name="strFilePath"></param>
        public void AdjustTIF(string strFilePath)
        {
            int nFlag = 0;

            try
            {
                ScopedLock.WaitOne();

                // Only files that IsFileFormat reports as TIFF (result 1) are rewritten; the mutex
                // is released before the early return.
                if (TIFConverter.IsFileFormat(strFilePath, ImageFormat.Tiff) != 1)
                {
                    ScopedLock.ReleaseMutex();
                    return;
                }

                // The path is ignored before rewriting, so the rewritten file, whose length may
                // differ, is not picked up again under a new key.
                AddIgnoreList(strFilePath);

                MakeExpandedFineDoc(strFilePath, strFilePath, nFlag);

                ScopedLock.ReleaseMutex();

            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }

                ScopedLock.ReleaseMutex();
            }
        }
        /// <summary>
        /// TIF 파일 추가
        /// </summary>
        /// <param name="strFilePath"></param>
        public void AddTIF(MainForm form, string strFilePath)
        {
            int nPageCnt = 0;

            int nFileCnt = 0;
            string strFilename = string.Empty;
            string strMessage = string.Empty;
            try
            {
                ScopedLock.WaitOne();

                // Added before the format check, so a non-TIFF file shows the notice once and is
                // not retried on every pass.
                AddIgnoreList(strFilePath);

                if (TIFConverter.IsFileFormat(strFilePath, ImageFormat.Tiff) == 1)
                {
                    using (ClsIO clsIO = new ClsIO())
                    {
                        strFilename = clsIO.GetFileName(strFilePath);
                    }

                    // Like the receiver grid, the new file row number is the form's current file
                    // count plus one.
                    nFileCnt = form.GetFileCnt() + 1;

                    //페이지 정보
                    using (ClsTIF ct = new ClsTIF())
                    {
                        nPageCnt = ct.TIFPageCount(strFilePath);
                    }
                    

                    //파일그리드에 추가
                    form.SetFileGrid(strFilename, nPageCnt.ToString(), nFileCnt);
                }
                else
                {
                    strMessage = "이미지파일이 TIF타입이 아닙니다.";
                    form.ShowNoticePopUp(strMessage);
                }

                ScopedLock.ReleaseMutex();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                ScopedLock.ReleaseMutex();
            }
        }
        #endregion
    }
}
