/*
 * Turns a user-chosen file into fax pages and loads the send screen's server data. FileUpload
 * branches on the lowercased extension: images, TIFF and PDF go through TIFConverter and are added
 * to _tifMoniter, and any other extension is printed to the printer named by the PRINTERNAME app
 * setting, with the Windows default printer switched temporarily and put back in finally. The
 * loading-panel helpers bracket this work and the fax send, and most methods log exceptions
 * through ClsError instead of rethrowing. The Load methods call _strWEBIP-based endpoints through
 * _api, check both the HTTP code and the JSON resultCode for "200", and write the results into
 * form fields and controls. An HTTP "401" from any of them opens the timeout popup, and LoadPoint
 * sends the _strSecurityKey and _strServiceCode values that LoadSecurityKey stores, so it needs to
 * run after LoadSecurityKey.
 */
using CloudFax.Quamevel.Framework;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region [ METHODS ] **************************************************************************

        /// <summary>
        /// 팩스 파일을 업로드합니다.
        /// </summary>
        /// <param name="strOrgFilePath">원본파일경로</param>
        public void FileUpload(string strOrgFilePath)
        {
            // strConvertFilePath receives the converted TIF path from whichever converter branch
            // runs, and it is reset to empty before each conversion call.
            string strConvertFilePath = string.Empty;
            string strFileTitle = string.Empty;
            string strFileExt = string.Empty;
            string strResultMessage1 = string.Empty;
            string strResultMessage2 = string.Empty;
            string strResultMessage3 = string.Empty;
            string strDefaultPrinter = string.Empty;
            string strCurrentlyPrinter = string.Empty;
            // Set to true only on the printing branch. The finally block reads it to decide
            // whether to hide the loading panel.
            bool isNotRequiredHidePopup = false;

            // A single popup helper serves every failure notice in this method.
            FaxPopUp FaxNoticePopUI = new FaxPopUp();

            try
            {
                // The panel is shown before any disk or conversion work, so each later exit must
                // either hide it or leave it up on purpose. The finally block below does the
                // hiding.
                ShowFileUploadLoading(); // 파일을 첨부하자마자 변환 팝업이 수행된다. 

                using (ClsIO cIO = new ClsIO())
                {
                    // Both the title and the extension come from the original path. The extension
                    // is lowercased so that ".JPG" and ".jpg" take the same branch.
                    strFileTitle = cIO.GetFileTitle(strOrgFilePath);
                    strFileExt = cIO.GetFileExt(strOrgFilePath);
                    strFileExt = strFileExt.ToLower();
                }

                // The temp folder is the system drive joined to the TEMPDIR setting. It is created
                // here before any converter writes into it.
                if (!Directory.Exists(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR")))
                {
                    Directory.CreateDirectory(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"));
                }

                /*이미지 파일은 TIF로 변환해서 Add 해준다.*/
                if (strFileExt.Equals(".jpg") || strFileExt.Equals(".jpeg") || strFileExt.Equals(".bmp") || strFileExt.Equals(".png") || strFileExt.Equals(".gif"))
                {
                    // TIFConverter is disposed at the end of each branch's using block, so every
                    // branch creates its own instance.
                    using (TIFConverter cTIFConverter = new TIFConverter())
                    {
                       
                        strConvertFilePath = String.Empty;
                        // The image converter also receives the fixed NOADD.TIF path inside the
                        // temp folder, next to the source file, title and extension.
                        string strAddFilePath = string.Format(@"{0}\NOADD.TIF", ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"));

                        // ConvertImage reports failure as -1, and every other return value is
                        // treated as success.
                        var nRet = cTIFConverter.ConvertImage(strOrgFilePath, strAddFilePath, strFileTitle, strFileExt, out strConvertFilePath);

                        if (nRet == -1)
                        {
                            strResultMessage1 = @"이미지파일 변환 후 저장을 실패하였습니다.";
                            FaxNoticePopUI.ShowNoticePopUp(this, strResultMessage1);
                        }
                        else
                        {
                            // A path that _tifMoniter already holds is skipped, so attaching the
                            // same file twice adds no second copy. A new image is first adjusted
                            // and then added.
                            if (!_tifMoniter.IsExist(strConvertFilePath))
                            {
                                _tifMoniter.AdjustTIF(strConvertFilePath);
                                _tifMoniter.AddTIF(this, strConvertFilePath);
                            }
                        }                 
                    }
                }
                else if (strFileExt.Equals(".tif") || strFileExt.Equals(".tiff"))
                {
                    // The TIFF path uses ConvertTIF, which reports its outcome through numeric
                    // codes and not through -1.
                    using (TIFConverter cTIFConverter = new TIFConverter())
                    {
                        strConvertFilePath = String.Empty;

                        int nResult = cTIFConverter.ConvertTIF(strOrgFilePath, strFileTitle, strFileExt, out strConvertFilePath);
                        // 100 and 300 each show their own notice. Any other code counts as success
                        // and goes on to the duplicate check and the add.
                        if (nResult == 100)
                        {
                            strResultMessage1 = @"이미지파일이 TIF타입이 아닙니다.";
                            FaxNoticePopUI.ShowNoticePopUp(this, strResultMessage1);
                        }
                        else if (nResult == 300)
                        {
                            // Code 300 gives the same save-failure text that the image branch
                            // shows for -1.
                            strResultMessage1 = @"이미지파일 변환 후 저장을 실패하였습니다.";
                            FaxNoticePopUI.ShowNoticePopUp(this, strResultMessage1);
                        }
                        else
                        {
                            
                            // Converted TIFFs get AdjustTIF before AddTIF, in the same order as
                            // the image branch.
                            if (!_tifMoniter.IsExist(strConvertFilePath))
                            {
                                _tifMoniter.AdjustTIF(strConvertFilePath);
                                _tifMoniter.AddTIF(this, strConvertFilePath);
                            }
                        }
                    }
                }
                else if (strFileExt.Equals(".pdf"))
                {
                    // The PDF path maps ConvertPDF results as follows: 0 means success, -2 and -3
                    // show a second detail line, -4 shows the general message, and any other value
                    // shows a separate fallback notice.
                    using (TIFConverter cTIFConverter = new TIFConverter())
                    {
                        strConvertFilePath = String.Empty;

                        int nRet = cTIFConverter.ConvertPDF(strOrgFilePath, strFileTitle, out strConvertFilePath);
                        // Unlike the image and TIFF branches, a converted PDF is added without
                        // calling AdjustTIF.
                        if (nRet == 0)
                        {
                            if (!_tifMoniter.IsExist(strConvertFilePath))
                            {
                                /*뷰어 추가 함수 호출*/
                                _tifMoniter.AddTIF(this, strConvertFilePath);
                            }
                        }
                        else if (nRet == -2)
                        {
                            // The two-argument ShowNoticePopUp overload shows the general PDF
                            // error with one extra detail line.
                            FaxNoticePopUI.ShowNoticePopUp(this, "PDF 변환중 오류가 발생하였습니다.", "라이브러리 라이선스 인식 실패");
                        }
                        else if (nRet == -3)
                        {
                            FaxNoticePopUI.ShowNoticePopUp(this, "PDF 변환중 오류가 발생하였습니다.", "페이지 수가 0 입니다.");
                        }
                        else if (nRet == -4)
                        {
                            FaxNoticePopUI.ShowNoticePopUp(this, "PDF 변환중 오류가 발생하였습니다.");
                        }
                        else
                        {
                            FaxNoticePopUI.ShowNoticePopUp(this, @"PDF 변화중 오류가 발생하였습니다.");
                        }
                    }
                }
                /*그 외 office 파일들은 프린트를 돌린다.*/
                else
                {
                    // The target printer name comes from app settings and not from the user. Both
                    // print attempts below send to this printer.
                    strCurrentlyPrinter = ClsUtil.ReadAppSetting("PRINTERNAME");

                    // isPrinted starts false and becomes true only when PrintTo or Print reports
                    // success. It decides whether the fallback runs and whether the failure notice
                    // appears.
                    bool isPrinted = false;
                    // The printing paths skip the hide in finally. The popup stays up after this
                    // method returns, except on the office-running early return, which hides it
                    // itself, and when printing fails or throws, where finally hides it.
                    isNotRequiredHidePopup = true;

                    // The first attempt needs three things: an Office extension, an extension that
                    // is not a Hangul Office extension, and a PrintTo association for that
                    // extension.
                    using (ClsPrint cPrint = new ClsPrint { })
                    {
                        // The leading dot is removed before the extension checks, so ".docx"
                        // becomes "docx". This relies on strFileExt starting with a dot.
                        string strExt2 = strFileExt.Substring(1, strFileExt.Length - 1);

                        if (ClsUtil.IsOfficeExt(strExt2)
                            && !ClsUtil.IsHangulOfficeExt(strExt2)
                            && cPrint.IsAvailablePrintTo(strExt2))
                        {
                            // The current default printer is saved before switching, so that
                            // finally can restore it. A non-empty strDefaultPrinter is what
                            // triggers that restore.
                            strDefaultPrinter = cPrint.GetDefaultPrinter();

                            // PrintTo runs only if switching the default succeeded. Otherwise
                            // isPrinted stays false and the fallback below is tried.
                            if (ClsPrint.SetDefaultPrinter(strCurrentlyPrinter))
                                isPrinted = cPrint.PrintTo(strOrgFilePath, strCurrentlyPrinter);
                        }
                    }

                    // The fallback handles every file that the first attempt skipped or failed,
                    // including non-Office types such as ".txt".
                    if (!isPrinted)
                    {
                        using (ClsPrint cPrint = new ClsPrint())
                        {
                            // An Office file is not printed while an Office program is running.
                            // Instead the user sees three lines of guidance and the method leaves
                            // early.
                            if (ClsUtil.IsOfficeExt(strFileExt.Substring(1, strFileExt.Length - 1)) && ClsUtil.IsRunOfficeProgram())
                            {
                                strResultMessage1 = @"MS오피스가 실행되어있습니다.";
                                strResultMessage2 = @"MS오피스에서 직접 프린트하시거나";
                                strResultMessage3 = @"오피스를 종료하시고 첨부(인쇄)해주세요.";

                                FaxNoticePopUI.ShowNoticePopUp(this, strResultMessage1, strResultMessage2, strResultMessage3);

                                // The panel is hidden here because isNotRequiredHidePopup is still
                                // true, so finally will not hide it. finally still restores the
                                // default printer if one was saved.
                                HideFileUploadLoadingPopup();

                                return;
                            }

                            // strDefaultPrinter is read again here, which replaces any value saved
                            // by the first attempt.
                            strDefaultPrinter = cPrint.GetDefaultPrinter();

                            // The fallback also needs the default switched. If it fails, isPrinted
                            // stays false.
                            if (ClsPrint.SetDefaultPrinter(strCurrentlyPrinter))
                                isPrinted = cPrint.Print(strOrgFilePath, strCurrentlyPrinter);
                        }
                    }

                    // When both attempts fail, the flag is cleared so that finally hides the
                    // loading panel, and a print-failure notice is shown.
                    if (!isPrinted)
                    {
                        isNotRequiredHidePopup = false;
                        FaxNoticePopUI.ShowNoticePopUp(this, @"파일 인쇄를 실패하였습니다.");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception clears the flag, so the panel is always hidden on failure. The
                // error is only logged and no notice is shown to the user.
                isNotRequiredHidePopup = false;
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
            finally
            {
                // This restore runs on every exit path, including the early return and exceptions.
                // It happens only when a default printer was actually read.
                if (!string.IsNullOrEmpty(strDefaultPrinter))
                    ClsPrint.SetDefaultPrinter(strDefaultPrinter);

                // The panel stays visible only for a print job that did not fail. The conversion
                // branches always hide it here, whatever their outcome.
                if(!isNotRequiredHidePopup)
                    HideFileUploadLoadingPopup();
            }
        }
        /// <summary>
        /// Checks an extension, given with its leading dot, against the fixed allow-list. Matching
        /// ignores case, so ".PDF" and ".pdf" both pass. Anything else, such as "pdf" without a
        /// dot, returns false.
        /// </summary>
        public bool AcceptFileExt(string strExt)
        {
            try
            {
                bool bAccept = false;
                // A null argument makes ToLower throw. The catch block then logs the error and
                // returns false, so null is rejected and does not reach the caller as an
                // exception.
                string strAllow = strExt.ToLower();
                switch (strAllow)
                {
                    case ".doc":
                    case ".docx":
                    case ".xls":
                    case ".xlsx":
                    case ".ppt":
                    case ".pptx":
                    case ".hwp":
                    case ".hwpx":
                    case ".pdf":
                    case ".tif":
                    case ".tiff":
                    case ".txt":
                    case ".jpg":
                    case ".jpeg":
                    case ".png":
                    case ".gif":
                    case ".bmp":
                        // The Office, Hangul and text types accepted here have no converter branch
                        // in FileUpload, so they go through its printing branch.
                        bAccept = true;
                        break;
                    default:
                        bAccept = false;
                        break;
                }
                return bAccept;
            }
            catch (Exception e)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
                // A logged exception is reported as not accepted, so callers see only true or
                // false.
                return false;
            }
        }

        /// <summary>
        /// 파일을 첨부한 후 Converting 완료 시 대기 팝업을 숨깁니다.
        /// </summary>
        public void HideFileUploadLoadingPopup()
        {
            // Closes the panel that ShowFileUploadLoading opened. FileUpload calls it from its
            // finally block and on its early return.
            try
            {
                // The form is re-enabled here even though ShowFileUploadLoading never disables it,
                // which makes this safe to call after either loading panel.
                this.Enabled = true;

                // The page label is reset to its first-page text, so the next upload starts from
                // page one.
                lbl_Page.Text = "1 페이지 변환 중";
                pn_FileUpLoading.Visible = false;
            }
            catch (Exception e)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// 파일을 첨부할 때 변환 중 팝업을 띄운다.
        /// </summary>
        private void ShowFileUploadLoading()
        {
            try
            {
                // The panel is centered using the form's outer Size. For example, an 800×600 form
                // and a 300×200 panel give (250, 200).
                Point designLocation = new Point((this.Size.Width - pn_FileUpLoading.Size.Width) / 2, (this.Size.Height - pn_FileUpLoading.Size.Height) / 2);
                pn_FileUpLoading.Location = designLocation;

                pn_FileUpLoading.Visible = true;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스 발송 중 팝업을 띄운다.
        /// </summary>
        public void ShowFaxSendLoadingPopUp()
        {
            // Disabling the whole form blocks user input during the send. HideFaxSendLoadingPopUp
            // turns it back on.
            try
            {
                //팩스 발송 중 비활성화
                this.Enabled = false;

                //블록 팝업 중앙 배치
                Point designLocation = new Point((this.Size.Width - pn_FaxSendLoading.Size.Width) / 2, (this.Size.Height - pn_FaxSendLoading.Size.Height) / 2);
                // The same centering formula as the upload panel is applied to the fax-send panel.
                pn_FaxSendLoading.Location = designLocation;

                //팩스 발송 중 팝업 띄움
                pn_FaxSendLoading.Visible = true;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스 발송 완료 시 팝업을 숨깁니다.
        /// </summary>
        public void HideFaxSendLoadingPopUp()
        {
            // Must follow ShowFaxSendLoadingPopUp. Otherwise the form stays disabled after a send.
            try
            {
                //팩스 발송 시 비활성화 해제
                this.Enabled = true;
                pn_FaxSendLoading.Visible = false;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 토큰 시간 만료 시 다시 로그인하라는 메시지 팝업을 띄운다.
        /// </summary>
        public void ShowTimeOutPopUp()
        {
            // Every Load method calls this when the server returns HTTP "401".
            try
            {
                // A new timeout window is made only when none exists or the last one was closed,
                // so repeated 401 responses show just one window.
                if(_frmTimeValid == null || _frmTimeValid.IsDisposed)
                {
                    //시간 만료 팝업 재생성
                    _frmTimeValid = new frmTimeValid(this);

                    //Focus 맞춤 ( 폼위치를 팝업 화면의 가운데로 )
                    _frmTimeValid.StartPosition = FormStartPosition.Manual;
                    // The window is a separate top-level form with a manual start position, so the
                    // main form's screen Location is added to the centering offset. For example, a
                    // 1000×700 form at (100, 50) with a 400×200 popup gives (400, 300).
                    Point formLocation = new Point(((this.Size.Width - _frmTimeValid.Size.Width) / 2) + this.Location.X, ((this.Size.Height - _frmTimeValid.Size.Height) / 2) + this.Location.Y);
                    _frmTimeValid.Location = formLocation;

                    //자신을 띄운다.
                    _frmTimeValid.BringToFront();
                    // Show is non-modal, so the caller's Load method continues and returns while
                    // the window stays open.
                    _frmTimeValid.Show();
                }
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 알림 팝업을 띄운다.
        /// </summary>
        /// <param name="strNoticeText1">알림 문구</param>
        public void ShowNoticePopUp(string strNoticeText1)
        {
            // A wrapper that lets other code show a one-line notice owned by this form, with any
            // exception logged.
            FaxPopUp FaxNoticePopUI = new FaxPopUp();

            try
            {
                FaxNoticePopUI.ShowNoticePopUp(this, strNoticeText1);
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 발신번호 리스트를 로드합니다.
        /// </summary>
        public void LoadFaxNo()
        {
            // An empty JObject is posted as the request body, so the server decides which numbers
            // to return.
            string strUrl = string.Empty;
            string strPath = string.Empty;
            string strResult = string.Empty;
            string strStatus = string.Empty;
            string strResultCode = string.Empty;
            
            // Each array element becomes one FaxNoItem, and it is appended to _FaxNoList, which
            // this method does not clear first.
            FaxNoItem fNo = null;

            JObject joResult = null;

            try
            {
                strPath = "/fax/Welladex/GetFaxNo";
                strUrl = _strWEBIP + strPath;

                joResult = new JObject();
                // PostRequest returns the response body and passes back the HTTP status as a
                // string through strResultCode.
                strResult = _api.PostRequest(strUrl, strPath, joResult, out strResultCode);


                // HTTP "200" alone is not enough, because the JSON body's own resultCode must also
                // be "200" before resultData is read.
                if (strResultCode.Equals("200"))
                {
                    JObject joList = JObject.Parse(strResult);

                    // When resultData is missing, the indexer returns null and ToString throws.
                    // The loop then stops and the exception is only logged.
                    if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                    {
                        // resultData is rendered back to text and parsed again as an array, one
                        // element per sender number.
                        JArray jaResult = JArray.Parse(((JToken)joList["resultData"]).ToString());

                        for (int i = 0; i < jaResult.Count; i++)
                        {
                            // The display text is "FaxNo - MiniName" when MiniName is not empty,
                            // for example "0212345678 - Head office". Otherwise it is the bare
                            // number.
                            if (!((JToken)jaResult[i]["MiniName"]).ToString().Equals(""))
                            {
                                fNo = new FaxNoItem(((JToken)jaResult[i]["FaxNo"]).ToString() + " - " + ((JToken)jaResult[i]["MiniName"]).ToString());
                            }
                            else
                            {
                                fNo = new FaxNoItem(((JToken)jaResult[i]["FaxNo"]).ToString());
                            }
                            // FaxNo, MiniKey and MiniName are copied onto the item separately from
                            // the display text passed to the constructor.
                            fNo.FaxNo = ((JToken)jaResult[i]["FaxNo"]).ToString();
                            fNo.MiniKey = ((JToken)jaResult[i]["MiniKey"]).ToString();
                            fNo.MiniName = ((JToken)jaResult[i]["MiniName"]).ToString();

                            _FaxNoList.Add(fNo);
                        }


                        /*데이터 바인딩*/
                        cb_FaxNo.DisplayMember = "DisplayFaxNo";
                        // The combo box binds by property names, so FaxNoItem needs matching
                        // DisplayFaxNo and FaxNo properties.
                        cb_FaxNo.ValueMember = "FaxNo";
                        // Setting DataSource after DisplayMember and ValueMember lets the items
                        // show the formatted text from the start.
                        cb_FaxNo.DataSource = _FaxNoList;

                        // With an empty result, nothing is selected and _FaxSendInfo.strFaxNo is
                        // left unchanged.
                        if (jaResult.Count >= 1)
                        {
                            // _strMDMSEL is a stored index. It is used only when it falls within
                            // the list, and otherwise the first number is chosen. For example,
                            // with 3 numbers, "2" selects index 2 and "5" selects index 0. A value
                            // that is not numeric throws and is logged.
                            if (jaResult.Count - 1 >= System.Convert.ToInt32(_strMDMSEL))
                            {
                                cb_FaxNo.SelectedIndex = System.Convert.ToInt32(_strMDMSEL);
                            }
                            else
                            {
                                cb_FaxNo.SelectedIndex = 0;
                            }

                            // The send info takes the bound FaxNo value, which is the bare number
                            // without the MiniName suffix.
                            _FaxSendInfo.strFaxNo = cb_FaxNo.SelectedValue.ToString();
                        }
                    }
                }
                else if (strResultCode.Equals("401"))
                {
                    // Other HTTP codes are ignored without any notice.
                    ShowTimeOutPopUp();
                }
                
            }
            catch (Exception e)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// 공문 목록을 로드합니다.
        /// </summary>
        public void LoadManamgementFaxSubject()
        {
            String strUrl = String.Empty;
            String strPath = String.Empty;
            String strResult = string.Empty;
            string strResultCode = String.Empty;
            JObject joResult = null;

            try
            {
                strPath = "/fax/Welladex/GetManagementFaxSubject";
                strUrl = _strWEBIP + strPath;

                joResult = new JObject();
                // The response follows the same two-level check as LoadFaxNo: the HTTP code first,
                // then the JSON resultCode.
                strResult = _api.PostRequest(strUrl, strPath, joResult, out strResultCode);
                

                if (strResultCode.Equals("200"))
                {
                    JObject joList = JObject.Parse(strResult);

                    if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                    {
                        JArray jaResult = JArray.Parse(((JToken)joList["resultData"]).ToString());

                        // The array is replaced and sized to the result count, so a zero-length
                        // result leaves an empty array and not the old subjects.
                        _FaxSubjectList = new string[jaResult.Count];
                        for (int i = 0; i < jaResult.Count; i++)
                        {
                            // Only each element's "faxsubject" field is kept.
                            _FaxSubjectList[i] = ((JToken)jaResult[i]["faxsubject"]).ToString();
                        }
                    }                    
                }
                else if (strResultCode.Equals("401"))
                {
                    ShowTimeOutPopUp();
                }
            }
            catch (Exception e)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// 팩스 단가 ( 낱장 )를 로드합니다.
        /// </summary>
        public void LoadPayment()
        {
            String strUrl = String.Empty;
            String strPath = String.Empty;
            String strResult = string.Empty;
            String strResultCode = String.Empty;
            JObject joResult = null;

            try
            {
                strPath = "/fax/Welladex/GetPayment";
                strUrl = _strWEBIP + strPath;

                joResult = new JObject();
                // Unlike the other loaders, prices are fetched with a GET request.
                strResult = _api.GetRequest(strUrl, strPath, joResult, out strResultCode);

                // The unit-price label is updated whenever HTTP is "200", even when the JSON
                // resultCode fails. In that case it shows the existing _intFaxUnitPrice.
                if (strResultCode.Equals("200"))
                {
                    JObject joList = JObject.Parse(strResult);
                    if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                    {
                        JObject jaResult = JObject.Parse(((JToken)joList["resultData"]).ToString());
                        // Each price is read as a string and converted with Convert.ToInt32. A
                        // value that is not an integer throws, the remaining prices are left as
                        // they were, and the label is not updated.
                        _intFaxUnitPrice = Convert.ToInt32(((JToken)jaResult["FaxPrice"]).ToString());
                        // _intFaxUnitPrice2 is always set to the constant 100 and is not read from
                        // the response.
                        _intFaxUnitPrice2 = 100;
                        _intSMSUnitPrice = Convert.ToInt32(((JToken)jaResult["SMSPrice"]).ToString());
                        _intLMSUnitPrice = Convert.ToInt32(((JToken)jaResult["LMSPrice"]).ToString());
                    }
                    //fax단가
                    lbl_FaxUnit2.Text = _intFaxUnitPrice.ToString() + " P";
                }
                else if (strResultCode.Equals("401"))
                {
                    ShowTimeOutPopUp();
                }
            }
            catch (Exception e)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// 보안 키와 서비스 코드를 로드합니다.
        /// </summary>
        public void LoadSecurityKey()
        {
            String strUrl = String.Empty;
            String strPath = String.Empty;
            String strResult = string.Empty;
            String strResultCode = String.Empty;
            JObject joResult = null;

            try
            {
                strPath = "/fax/Common/GetSecurityKey";
                strUrl = _strWEBIP + strPath;

                joResult = new JObject();
                // The key and code stored here are sent by LoadPoint, so this request must finish
                // first.
                strResult = _api.PostRequest(strUrl, strPath, joResult, out strResultCode);

                if (strResultCode.Equals("200"))
                {
                    JObject joList = JObject.Parse(strResult);

                    if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                    {
                        JObject jaResult = JObject.Parse(((JToken)joList["resultData"]).ToString());

                        // Both values are overwritten only on a full success. On any failure the
                        // previous values stay.
                        _strSecurityKey = ((JToken)jaResult["security_key"]).ToString();
                        _strServiceCode = ((JToken)jaResult["service_code"]).ToString();
                    }
                }
                else if (strResultCode.Equals("401"))
                {
                    ShowTimeOutPopUp();
                }
            }
            catch (Exception e)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// 헤더의 포인트를 조회합니다. 보안 키와 서비스 코드가 필요합니다.
        /// </summary>
        public void LoadPoint()
        {
            String strUrl = String.Empty;
            String strPath = String.Empty;
            String strResult = string.Empty;
            String strResultCode = String.Empty;
            JObject joResult = null;

            try
            {
                strPath = "/common/point/interface/remaining";
                strUrl = _strWEBIP + strPath;

                joResult = new JObject();
                // The query sends a fixed target_type "C" together with the stored security key
                // and service code.
                joResult.Add("target_type", "C");
                joResult.Add("security_key", _strSecurityKey);
                joResult.Add("service_code", _strServiceCode);

                strResult = _api.GetRequest(strUrl, strPath, joResult, out strResultCode);

                if (strResultCode.Equals("200"))
                {
                    JObject joList = JObject.Parse(strResult);
                    
                    if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                    {
                        // total_point is kept as a raw string, and its character count sets three
                        // X positions. Each one is its base value minus 6 per extra digit, minus 3
                        // for every 3 extra digits. For "12345" (length 5), 4×6 + (4/3)×3 = 27,
                        // which gives 727, 645 and 657.
                        JObject jaResult = JObject.Parse(((JToken)joList["resultData"]).ToString());

                        //잔여포인트 길이에 따라 팝업 화면 중앙에 위치하게....
                        int designLocation2 = (int)(754 - (((((JToken)jaResult["total_point"]).ToString()).Length - 1) * 6) - (((((JToken)jaResult["total_point"]).ToString()).Length - 1) / 3) * 3);
                        int designLocation = (int)(672 - (((((JToken)jaResult["total_point"]).ToString()).Length - 1) * 6) - (((((JToken)jaResult["total_point"]).ToString()).Length - 1) / 3) * 3);
                        int designLocation_ = (int)(684 - (((((JToken)jaResult["total_point"]).ToString()).Length - 1) * 6) - (((((JToken)jaResult["total_point"]).ToString()).Length - 1) / 3) * 3);

                        // The Y values 49 and 50 stay fixed, so only the horizontal placement
                        // follows the number's length.
                        lbl_RemainPoint2.Location = new System.Drawing.Point(designLocation2, 49);
                        pb_Circle2.Location = new System.Drawing.Point(designLocation, 50);
                        lbl_RemainPoint.Location = new System.Drawing.Point(designLocation_, 49);

                        // The offsets come from the number without commas, while the label shows
                        // ClsUtil.AddComma's formatted text.
                        lbl_RemainPoint2.Text = String.Format(ClsUtil.AddComma(((JToken)jaResult["total_point"]).ToString()));
                    }
                }
                else if (strResultCode.Equals("401"))
                {
                    ShowTimeOutPopUp();
                }
            }
            catch (Exception e)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// 연동주소록 / 연동거래처 즐겨찾기 리스트를 로드합니다.
        /// </summary>
        public void LoadBookMarkList()
        {
            // The bookmark list is cleared and the type set before both loads start, so the two
            // tasks fill a fresh list.
            try
            {
                //리스트 클리어
                _BookMarkList.Clear();

                //즐겨찾기 타입
                _strBookMarkType = "1";

                //태스크 데이터 모음
                List<Task> wordCountTasks = new List<Task>();

                //테스크: 연동주소록 로딩
                wordCountTasks.Add(
                    Task.Factory.StartNew(
                        new Action(
                            delegate()
                            {
                                // Each task runs LoadAllBookMarkList on a thread-pool thread, with
                                // argument 1 in this task and 2 in the other.
                                LoadAllBookMarkList(1);
                            }
                        )
                    )
                );

                //테스크: 연동거래처 로딩
                wordCountTasks.Add(
                    Task.Factory.StartNew(
                        new Action(
                            delegate()
                            {
                                // This method does not wait for either task. The ContinueWhenAll
                                // callback below is empty, so the caller returns while loading is
                                // still running.
                                LoadAllBookMarkList(2);
                            }
                        )
                    )
                );

                //두개의 쓰레드가 종료되면 이곳으로 ...
                Task.Factory.ContinueWhenAll(
                    wordCountTasks.ToArray(),
                    (wordCountTask) =>
                    {
                    }
                );
            }
            catch (Exception e)
            {
                // Only failures while starting the tasks are caught here. Exceptions thrown inside
                // the tasks are not caught by this block.
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// 연동주소록 / 연동거래처 팩스 번호 리스트를 페이지 단위로 로드합니다.
        /// </summary>
        /// <param name="intType">1 : 연동주소록, 2 : 연동거래처</param>
        /// <param name="Page">페이지 번호</param>
        public void LoadEachBookMarkList(int intType, int Page)
        {
            // Loads one page for one source and appends the entries to _BookMarkList. Type 1 posts
            // to the contacts list and type 2 gets bookmarked trade partners. Any other type does
            // nothing.
            String strUrl = String.Empty;
            String strPath = String.Empty;
            String strResult = string.Empty;
            String strResultCode = String.Empty;
            String strManagerName = String.Empty;
            JObject joResult = null;
            // The contacts request sends its parameters as a string dictionary, while the trade
            // request uses a JObject.
            Dictionary<string, string> dbResult = new Dictionary<string, string>() { };

            RecvInfo ri = null;

            // These flags make sure only the first fax number and the first mobile number of each
            // contact are kept. They are reset after every contact.
            bool isExistFaxST = false;
            bool isExistMobileST = false;

            try
            {
                if (intType == 1)
                {
                    //연동주소록
                    strPath = "/contacts/list";
                    strUrl = _strWEBIP + strPath;

                    // Page is sent as offsetNum, and the page size comes from
                    // _intAddressRecordCnt.
                    dbResult.Add("offsetNum", Page.ToString());
                    dbResult.Add("limit_count", _intAddressRecordCnt.ToString());
                    dbResult.Add("groupIdx", "-2");
                    dbResult.Add("sortIdx", "-2");
                    dbResult.Add("isAscending", "T");
                    dbResult.Add("searchType", "FAX");
                    dbResult.Add("keyword_name", "");
                    
                    strResult = _api.PostRequest(strUrl, strPath, dbResult, out strResultCode);

                    if (strResultCode.Equals("200"))
                    {
                        JObject joList = JObject.Parse(strResult);

                        if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                        {
                            JObject joBookMarkList = JObject.Parse(((JToken)joList["resultData"]).ToString());

                            // contactsList sits one level deeper, inside resultData.
                            JArray jaContactsList = JArray.Parse(((JToken)joBookMarkList["contactsList"]).ToString());

                            ((JToken)joBookMarkList["totalCount"]).ToString();
                            ((JToken)joBookMarkList["totalPage"]).ToString();

                            for (int i = 0; i < jaContactsList.Count; i++)
                            {
                                // Each contact's phoneinfolist is scanned, and entries of type
                                // "004" fill FaxNo while entries of type "001" fill MobileNo.
                                JArray jaNumberList = JArray.Parse(((JToken)jaContactsList[i]["phoneinfolist"]).ToString());
                                ri = new RecvInfo();
                                ri.UserName = ((JToken)jaContactsList[i]["address_name"]).ToString();

                                for (int j = 0; j < jaNumberList.Count; j++)
                                {
                                    if (((JToken)jaNumberList[j]["phone_type"]).ToString().Equals("004"))
                                    {
                                        // A later "004" entry for the same contact is ignored, so
                                        // the first one wins.
                                        if(!isExistFaxST)
                                        {
                                            ri.FaxNo = ((JToken)jaNumberList[j]["phone_number"]).ToString();
                                            isExistFaxST = true;
                                        }
                                        
                                    }
                                    else if (((JToken)jaNumberList[j]["phone_type"]).ToString().Equals("001"))
                                    {
                                        if(!isExistMobileST)
                                        {
                                            ri.MobileNo = ((JToken)jaNumberList[j]["phone_number"]).ToString();
                                            isExistMobileST = true;
                                        }
                                        
                                    }
                                }

                                // Resetting here keeps one contact's numbers from blocking the
                                // next contact's first numbers.
                                isExistFaxST = false;
                                isExistMobileST = false;

                                // Every contact is added, even one without any "004" entry, in
                                // which case its FaxNo is left unset here.
                                _BookMarkList.Add(ri);
                            }
                        }
                    }
                }
                else if (intType == 2)
                {
                    //연동거래처
                    strPath = "/accounts/trade";
                    strUrl = _strWEBIP + strPath;

                    // The trade query asks only for bookmarked entries, sorted newest-updated
                    // first. record and page control the paging.
                    joResult = new JObject();
                    joResult.Add("trade_type", "C");
                    joResult.Add("record", _intTradeRecordCnt.ToString());
                    joResult.Add("column_kind", "updated_timestamp");
                    joResult.Add("sort_type", "DESC");
                    joResult.Add("trade_user_bookmark", "Y");
                    joResult.Add("search_condition", "fax_no");
                    joResult.Add("page", Page.ToString());

                    strResult = _api.GetRequest(strUrl, strPath, joResult, out strResultCode);

                    if (strResultCode.Equals("200"))
                    {
                        JObject joList = JObject.Parse(strResult);

                        if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                        {
                            JObject jaList = JObject.Parse(((JToken)joList["resultData"]).ToString());
                            // companyTradeList holds one element per trade partner, and each
                            // element has its own contact and manager arrays.
                            JArray jaResult = JArray.Parse(((JToken)jaList["companyTradeList"]).ToString());

                            ((JToken)jaList["totalRecordCount"]).ToString();

                            for (int i = 0; i < jaResult.Count; i++)
                            {
                                JArray jaContactList = JArray.Parse(((JToken)jaResult[i]["contact_list"]).ToString());
                                JArray jaManagerList = JArray.Parse(((JToken)jaResult[i]["trade_manager_list"]).ToString());

                                //Manager 리스트 중에 primary 값이 true인 것 하나만 체크한다.
                                for (int j = 0; j < jaManagerList.Count; j++)
                                {
                                    // The loop does not break, so when several managers are marked
                                    // "T", the name of the last one is used.
                                    if (((JToken)jaManagerList[j]["is_primary_manager"]).ToString().Equals("T"))
                                        strManagerName = ((JToken)jaManagerList[j]["manager_name"]).ToString();
                                }

                                for (int j = 0; j < jaContactList.Count; j++)
                                {
                                    // A contact counts as a fax number if its type is "006" or its
                                    // label is the text shown. Each match adds a separate entry,
                                    // so one trade can produce several.
                                    if (((JToken)jaContactList[j]["contact_type"]).ToString().Equals("006") || ((JToken)jaContactList[j]["contact_label"]).ToString().Equals("팩스번호"))
                                    {
                                        ((JToken)jaContactList[j]["contact"]).ToString();

                                        ri = new RecvInfo();
                                        ri.FaxNo = ((JToken)jaContactList[j]["contact"]).ToString();
                                        ri.ComName = ((JToken)jaResult[i]["trade_name"]).ToString();
                                        // UserName is the primary manager's name and ComName is
                                        // the trade name.
                                        ri.UserName = strManagerName;
                                        _BookMarkList.Add(ri);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A parse error partway through a page leaves the entries added before it in
                // _BookMarkList.
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }
        #endregion
    }
}
