/*
 * Shows a confirmation popup before a fax-plus-text send. The constructor builds a default notice
 * message from the fax number, page count and cover flag, adds a point charge based on the
 * message's byte size and the number of mobile numbers, and fills the summary labels from the
 * recipient list. It then hands the auth tokens to a RequestAPI instance and loads the caller's
 * callback numbers from the web server into a read-only combo box. Edits in the rich text box keep
 * _strSMSMsg and the byte counter current, and choosing a callback number stores it in
 * _strMobileCallbackNo. Confirm passes those two values to MainForm.FaxSMSSend, refreshes points
 * on success and always closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using CloudFax.Quamevel.Framework;
using Newtonsoft.Json.Linq;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Holds one pending send: the constructor fixes the recipients, page counts and auth data, and
    /// within this class only the message text and the callback numbers change afterwards.
    /// </summary>
    public class frmFaxSMSSend : Form
    {
        #region 생성자

        /// <summary>
        /// Only builds the controls; _form stays null and every string field stays empty, because
        /// the summary, message and callback list are filled only by the full constructor.
        /// </summary>
        public frmFaxSMSSend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Field copies come before InitializeComponent, control access only after it, and
        /// SetAPIAuthInfo must run before LoadCallbackNoList. strPoint must parse as an integer;
        /// there is no try block here, so a bad value throws out of the constructor.
        /// </summary>
        public frmFaxSMSSend(MainForm form, string strComName, string strUserName, string strFaxNo, string strMobileNo, string strFaxPages, string strSumFaxPages, string strPoint, string strCoverUse, int intSMSUnitPrice, int intLMSUnitPrice,
                             string strWEBIP, string strAccessToken, string strUserID, string strCNO, string strDeviceToken, string strHashKey, List<FaxRecvInfo> lstFaxRecvInfo)
        {
            string strSMSMsg = string.Empty;
            
            this._strComName = strComName;
            this._strUserName = strUserName;
            this._strFaxNo = strFaxNo;
            this._strMobileNo = strMobileNo;
            this._strFaxPages = strFaxPages;
            this._strSumFaxPages = strSumFaxPages;
            // _strPoint keeps the value as passed in; the charge added below only changes the
            // local strPoint used for the label.
            this._strPoint = strPoint;                

            this._strWEBIP = strWEBIP;
            this._strAccessToken = strAccessToken;
            this._strUserID = strUserID;
            this._strCNO = strCNO;
            this._strDeviceToken = strDeviceToken;
            this._strHashKey = strHashKey;

            // Controls exist only after this call, and it also wires rtxt_box_TextChanged, so the
            // Text assignment below already fires that handler.
            InitializeComponent();

            _form = form;
                                                    
            //Label3 개행 추가 기능
            strSMSMsg = GetSMSMsg(strFaxNo, strFaxPages, strCoverUse);
            // Setting Text raises TextChanged, which sets label3 and _strSMSMsg; the next two
            // lines then overwrite both, label3 with carriage returns removed.
            rtxt_box.Text = strSMSMsg;
            this._strSMSMsg = strSMSMsg;
            // Counts bytes without "\r", so a message with five "\r\n" breaks shows five bytes
            // fewer here than intByte holds.
            label3.Text = ClsUtil.AddComma(ClsUtil.GetByte(strSMSMsg.Replace("\r", "")).ToString());
                            
            // intByte is counted with "\r" included and drives both the label position and the
            // SMS/LMS price choice.
            int intByte = ClsUtil.GetByte(strSMSMsg);
            Point location = new Point();
            // label3 is right-to-left and sits just left of the "/" in label2 at x 216, so more
            // digits move it further left. Example: 245 bytes is at least 100, so x is 192; 1,500
            // bytes is at least 1000, so x is 182.
            if (intByte >= 1000)
            {
                location = new Point(182, label3.Location.Y);
            }
            else if (intByte >= 100)
            {
                location = new Point(192, label3.Location.Y);
            }
            else if (intByte >= 10)
            {
                location = new Point(197, label3.Location.Y);
            }
            else
            {
                location = new Point(202, label3.Location.Y);
            }

            #region 포인트 계산
            // Over 90 bytes is priced at the LMS rate, 90 or less at the SMS rate, times the
            // mobile number count from GetFirstValueCnt. Example: strPoint "100", three numbers, a
            // 75-byte message and SMS price 20 give 100 + 3 × 20 = 160. The figure is computed
            // once here.
            if (intByte > 90)
            {
                int intUseSMSLMSPoint = Convert.ToInt32(ClsUtil.GetFirstValueCnt(strMobileNo)) * intLMSUnitPrice;
                strPoint = (Convert.ToInt32(strPoint) + intUseSMSLMSPoint).ToString();
            }
            else
            {
                int intUseSMSLMSPoint = Convert.ToInt32(ClsUtil.GetFirstValueCnt(strMobileNo)) * intSMSUnitPrice;
                strPoint = (Convert.ToInt32(strPoint) + intUseSMSLMSPoint).ToString();
            }
            #endregion

            // The position chosen above is applied only here; rtxt_box_TextChanged changes the
            // count text but never moves the label.
            label3.Location = location;

            List<FaxRecvInfo> _lstFaxRecvInfo;
            // Returns null, not an empty list, when no recipient has company name, user name and
            // mobile number all filled, which selects the else branch below.
            _lstFaxRecvInfo = GetValueByComNameUserName(lstFaxRecvInfo);

            string strShowCnt = string.Empty;
            string strShowFax = string.Empty;
            // The suffix uses the full recipient count, not the filtered one: four recipients give
            // " 외 3건", one gives "".
            strShowCnt = lstFaxRecvInfo.Count - 1 > 0 ? " 외 " + (lstFaxRecvInfo.Count - 1) + "건" : "";
            if (_lstFaxRecvInfo != null)
            {
                // Shows the first fully described recipient, followed by the suffix.
                lbl_ComName.Text = _lstFaxRecvInfo[0].strComName + strShowCnt;
                lbl_UserName.Text = _lstFaxRecvInfo[0].strUserName + strShowCnt;
                lbl_FaxNo.Text = _lstFaxRecvInfo[0].strFaxNo + strShowCnt;
                lbl_MobileNo.Text = _lstFaxRecvInfo[0].strMobileNo + strShowCnt;

                // Shows "각 N장" per recipient; any strCoverUse other than "0" adds the cover-page
                // note. An empty page count is shown as it is.
                lbl_FaxCnt.Text = !string.IsNullOrEmpty(strFaxPages) ? (strCoverUse.Equals("0") ? "각 " + strFaxPages + "장" : "각 " + strFaxPages + "장(*팩스표지 1매 포함)") : strFaxPages;
                lbl_SMSCnt.Text = "총 " + ClsUtil.GetFirstValueCnt(strMobileNo) + "건";
                lbl_UsePoint.Text = !string.IsNullOrEmpty(strPoint) ? ClsUtil.AddComma(strPoint) + " 포인트" : strPoint;
            }
            else
            {
                List<FaxRecvInfo> _lstFax;
                // This branch indexes _lstFax[0], so it relies on at least one recipient having
                // both a fax and a mobile number.
                _lstFax = GetValueByFaxNo(lstFaxRecvInfo);
                // With more than one recipient the name labels show the total instead, e.g. "총 4건"
                // for four.
                strShowFax = lstFaxRecvInfo.Count - 1 > 0 ? "총 " + lstFaxRecvInfo.Count + "건" : "";
                
                // For a single recipient the first value of the passed company name is used; if
                // that is empty the next line falls back to strShowFax, which is also empty for
                // one recipient.
                lbl_ComName.Text = lstFaxRecvInfo.Count - 1 > 0 ? "" : ClsUtil.GetFirstValue(strComName);
                lbl_ComName.Text = !lbl_ComName.Text.Equals("") ? lbl_ComName.Text : strShowFax;

                lbl_UserName.Text = lstFaxRecvInfo.Count - 1 > 0 ? "" : ClsUtil.GetFirstValue(strUserName);
                lbl_UserName.Text = !lbl_UserName.Text.Equals("") ? lbl_UserName.Text : strShowFax;
                                    
                lbl_FaxNo.Text = _lstFax[0].strFaxNo + strShowCnt;
                lbl_FaxCnt.Text = !string.IsNullOrEmpty(strFaxPages) ? (strCoverUse.Equals("0") ? "각 " + strFaxPages + "장" : "각 " + strFaxPages + "장(*팩스표지 1매 포함)") : strFaxPages;
                lbl_MobileNo.Text = _lstFax[0].strMobileNo + strShowCnt;
                lbl_SMSCnt.Text = "총 " + ClsUtil.GetFirstValueCnt(strMobileNo) + "건";
                lbl_UsePoint.Text = !string.IsNullOrEmpty(strPoint) ? ClsUtil.AddComma(strPoint) + " 포인트" : strPoint;
            }

            // Passes the tokens to the shared _api before LoadCallbackNoList posts through that
            // same instance.
            SetAPIAuthInfo();

            // Fills the callback combo; selecting index 0 there also sets _strMobileCallbackNo.
            LoadCallbackNoList();
        }
        #endregion

        #region 사용자 정의 함수
        /// <summary>
        /// 회사명, 사용자명, 휴대폰번호가 있는 수신자 필터 함수
        /// </summary>
        /// <param name="lstFaxRecvInfo"></param>
        /// <returns></returns>
        public static List<FaxRecvInfo> GetValueByComNameUserName(List<FaxRecvInfo> lstFaxRecvInfo)
        {
            // Keeps recipients whose company name, user name and mobile number are all non-empty,
            // in input order. A null list throws inside the try, is logged and yields null, the
            // same result as no match.
            List<FaxRecvInfo> recvInfo = new List<FaxRecvInfo>();

            try
            {
                for (int i = 0; i < lstFaxRecvInfo.Count; i++)
                {
                    if (!string.IsNullOrEmpty(lstFaxRecvInfo[i].strComName) &&
                        !string.IsNullOrEmpty(lstFaxRecvInfo[i].strUserName) &&
                        !string.IsNullOrEmpty(lstFaxRecvInfo[i].strMobileNo))
                    {
                        recvInfo.Add(lstFaxRecvInfo[i]);
                    }
                }

                if (recvInfo.Count > 0)
                {
                    return recvInfo;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                return null;
            }
        }

        /// <summary>
        /// 팩스번호, 휴대폰번호가 있는 수신자 필터 함수
        /// </summary>
        /// <param name="lstFaxRecvInfo"></param>
        /// <returns></returns>
        public static List<FaxRecvInfo> GetValueByFaxNo(List<FaxRecvInfo> lstFaxRecvInfo)
        {
            // Same shape as GetValueByComNameUserName, but only the fax and mobile numbers must be
            // non-empty; returns null on no match or on error.
            List<FaxRecvInfo> recvInfo = new List<FaxRecvInfo>();

            try
            {
                for (int i = 0; i < lstFaxRecvInfo.Count; i++)
                {
                    if (!string.IsNullOrEmpty(lstFaxRecvInfo[i].strFaxNo) &&
                        !string.IsNullOrEmpty(lstFaxRecvInfo[i].strMobileNo))
                    {
                        recvInfo.Add(lstFaxRecvInfo[i]);
                    }
                }

                if (recvInfo.Count > 0)
                {
                    return recvInfo;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Returns "" when the cover flag or fax number is empty, and also when strCoverUse is
        /// neither "1" nor "0". With more than one fax number the text gives only page count and
        /// send time; with one it also names the recipient number. "1" adds the cover-page note to
        /// the page count.
        /// </summary>
        public string GetSMSMsg(string strFaxNo, string strFaxPages, string strCoverUse)
        {
            StringBuilder sb = new StringBuilder();
            string strRSDate = string.Empty;

            if (string.IsNullOrEmpty(strCoverUse) || string.IsNullOrEmpty(strFaxNo) || string.IsNullOrEmpty(strCoverUse))
            {
                return sb.ToString();
            }

            int intCnt = ClsUtil.GetFirstValueCnt(strFaxNo);
            // The current local time string is formatted by ClsUtil.GetRSDate, not by this class's
            // GetRSDate.
            strRSDate = DateTime.Now.ToString();
            strRSDate = ClsUtil.GetRSDate(strRSDate);

            if (intCnt > 1)
            {                
                if (strCoverUse.Equals("1"))
                {
                    sb.Append("[팩스전송 안내 메시지]\r\n");
                    sb.Append("\r\n");
                    sb.Append("페이지 수: 총 ");
                    sb.Append(strFaxPages);
                    sb.Append("장(팩스표지 포함)\r\n");
                    sb.Append("전송시간:");
                    sb.Append(strRSDate);
                    sb.Append("\r\n\r\n");
                    sb.Append("팩스를 전송하였습니다. 팩스문서를 확인하시고 문제가 있을 시 연락바랍니다.");
                }
                else if (strCoverUse.Equals("0"))
                {
                    sb.Append("[팩스전송 안내 메시지]\r\n");
                    sb.Append("\r\n");
                    sb.Append("페이지 수: 총 ");
                    sb.Append(strFaxPages);
                    sb.Append("장\r\n");
                    sb.Append("전송시간:");
                    sb.Append(strRSDate);
                    sb.Append("\r\n\r\n");
                    sb.Append("팩스를 전송하였습니다. 팩스문서를 확인하시고 문제가 있을 시 연락바랍니다.");
                }
            }
            else
            {
                if (strCoverUse.Equals("1"))
                {
                    sb.Append("[팩스전송 안내 메시지]\r\n");
                    sb.Append("\r\n");
                    sb.Append("수신번호: ");
                    sb.Append(ClsUtil.GetFirstValue(strFaxNo));
                    sb.Append("\r\n");
                    sb.Append("페이지 수: 총 ");
                    sb.Append(strFaxPages);
                    sb.Append("장(팩스표지 포함)\r\n");
                    sb.Append("전송시간: ");
                    sb.Append(strRSDate);
                    sb.Append("\r\n\r\n");
                    sb.Append("팩스를 전송하였습니다. 팩스문서를 확인하고 문제가 있을 시 연락바랍니다.");
                }
                else if (strCoverUse.Equals("0"))
                {
                    sb.Append("[팩스전송 안내 메시지]\r\n");
                    sb.Append("\r\n");
                    sb.Append("수신번호: ");
                    sb.Append(ClsUtil.GetFirstValue(strFaxNo));
                    sb.Append("\r\n");
                    sb.Append("페이지 수: 총 ");
                    sb.Append(strFaxPages);
                    sb.Append("장\r\n");
                    sb.Append("전송시간: ");
                    sb.Append(strRSDate);
                    sb.Append("\r\n\r\n");
                    sb.Append("팩스를 전송하였습니다. 팩스문서를 확인하고 문제가 있을 시 연락바랍니다.");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads a digit string by position: four year digits, then two each for month, day, hour
        /// and minute, returning "yyyy.MM.dd HH:mm". Input shorter than 12 characters throws
        /// ArgumentOutOfRangeException; characters after the twelfth are ignored.
        /// </summary>
        public string GetRSDate(string strRSDate)
        {
            string strRetDate = string.Empty;
            string strYear = strRSDate.Substring(0, 4); //년
            string strMonth = strRSDate.Substring(4, 2); //월
            string strDay = strRSDate.Substring(6, 2); //일
            string strHour = strRSDate.Substring(8, 2); //시
            string strMinute = strRSDate.Substring(10, 2); //분

            strRetDate = strYear + "." + strMonth + "." + strDay + " " + strHour + ":" + strMinute;

            return strRetDate;
        }

        /// <summary>
        /// Ignores null or empty input and leaves the current selection. Otherwise it shows the
        /// number in the combo and stores it in _strCallbackNo; the number Confirm sends is
        /// _strMobileCallbackNo, which the combo's SelectedIndexChanged handler sets.
        /// </summary>
        public void SetCallbackNo(string strCallbackNo)
        {
            try
            {
                if (string.IsNullOrEmpty(strCallbackNo))
                {
                    return;
                }

                cb_CallbackNo.Text = strCallbackNo;
                this._strCallbackNo = strCallbackNo;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Errors are only logged, so a failure here leaves the form open with no auth info on
        /// _api.
        /// </summary>
        public void SetAPIAuthInfo()
        {
            try
            {
                _api.SetAuthInfo(_strAccessToken, _strDeviceToken, _strUserID, _strCNO, _strHashKey);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #region 윈도우 폼 이동 지원 함수
        /// <summary>
        /// Win32 imports for dragging a borderless window: sending WM_NCLBUTTONDOWN with HT_CAPTION
        /// makes Windows treat the press as a title-bar grab.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern Boolean ReleaseCapture();

        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int HT_CAPTION = 0x0002;
        #endregion
        #endregion

        #region 상수/변수
        /// <summary>
        /// Owns the tooltips created in InitializeComponent; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public string _strComName = string.Empty;
        public string _strUserName = string.Empty;
        public string _strFaxNo = string.Empty;
        public string _strMobileNo = string.Empty;
        public string _strFaxPages = string.Empty;
        public string _strSumFaxPages = string.Empty;
        public string _strPoint = string.Empty;
        /// <summary>
        /// Current message text, kept in step with rtxt_box by rtxt_box_TextChanged and sent by
        /// Confirm.
        /// </summary>
        public string _strSMSMsg = string.Empty;
        public string _strWEBIP = string.Empty;
        public string _strAccessToken = string.Empty;
        public string _strUserID = string.Empty;
        public string _strCNO = string.Empty;
        public string _strDeviceToken = string.Empty;
        public string _strHashKey = string.Empty;
        public string _strCallbackNo = string.Empty; //for distinguish received CallbackNo

        public string strSMSMsg = string.Empty;
        /// <summary>
        /// One RequestAPI per popup; SetAPIAuthInfo must run before it posts.
        /// </summary>
        RequestAPI _api = new RequestAPI();
        /// <summary>
        /// The callback number actually sent. It is set from the combo text on selection change and
        /// stays empty when no numbers were loaded.
        /// </summary>
        public string _strMobileCallbackNo = string.Empty;

        /// <summary>
        /// Number of entries in the last successful callback list reply; stays 0 if none came back
        /// or the request failed.
        /// </summary>
        public int _intCallbackNoCnt = 0;
           
        /// <summary>
        /// Created lazily by btn_CallbackNo_Click and recreated after it is disposed; the cancel
        /// and close buttons also close it.
        /// </summary>
        public frmCallbackNo _frmCallbackNo;
        /// <summary>
        /// The owning main window, used to send, refresh points, centre the callback popup and show
        /// the session timeout popup.
        /// </summary>
        MainForm _form;
        #endregion

        #region 컨트롤별 이벤트

        /// <summary>
        /// Only a left press in the top 30 pixels starts a drag. ReleaseCapture frees the mouse
        /// from the form so that Windows can run its own move loop.
        /// </summary>
        private void frmFaxSMSSend_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Y <= 30 && e.Button == MouseButtons.Left)
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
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

        /// <summary>
        /// 발신번호 관리 버튼 클릭 시 발신번호 관리 팝업을 보여줌
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CallbackNo_Click(object sender, EventArgs e)
        {
            // Reuses the existing popup and builds a new one only when none exists or the previous
            // one was disposed.
            if (_frmCallbackNo == null || _frmCallbackNo.IsDisposed)
            {
                _frmCallbackNo = new frmCallbackNo(_form, this, _strWEBIP, _strAccessToken, _strUserID, _strCNO, _strDeviceToken, _strHashKey);
            }

            // Centres the popup over the main form: a 1000×700 main form at (100, 50) and a
            // 400×300 popup give (400, 250).
            Point location = new Point((_form.Size.Width - _frmCallbackNo.Size.Width) / 2 + _form.Location.X, (_form.Size.Height - _frmCallbackNo.Size.Height) / 2 + _form.Location.Y);

            _frmCallbackNo.StartPosition = FormStartPosition.Manual;
            _frmCallbackNo.Location = location;
            _frmCallbackNo.BringToFront();

            // ShowDialog blocks until the callback popup closes.
            _frmCallbackNo.ShowDialog();
        }

        /// <summary>
        /// 전송버튼 클릭 시 팩스를 전송함
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
			{
                // Sends with the selected callback number and the current, possibly edited,
                // message; a return of 1 is treated as success.
                int intCode = _form.FaxSMSSend(_strMobileCallbackNo, _strSMSMsg);
                                                              
                if (intCode == 1)
                {
                    // Refreshes the point balance and resets the main send screen only on success.
                    _form.LoadPoint();
                    _form.FaxSendSaveInit();
                }                    
                    
                //Temp폴더의 NOSEND.TIF가 제거될 수 잇도록
                using (ClsIO clsIO = new ClsIO())
                {
                    // Runs whatever the result code, unless FaxSMSSend threw; deletes NOSEND.TIF
                    // from the TEMPDIR setting on the system drive.
                    clsIO.DeleteFileEx(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"), "NOSEND.TIF");
                }                
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            } finally {
				// The finally block closes the popup on success, failure or exception, so a send
				// cannot be repeated from this window.
				Close();
			}
        }

        /// <summary>
        /// 취소버튼 클릭 시 팩스전송 취소
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closes the callback popup too, if one was ever created, before closing this form.
            if (_frmCallbackNo != null)
            {
                _frmCallbackNo.Close();
            }

            Close();
        }

        /// <summary>
        /// x버튼 클릭시 팝업 닫기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Closes the callback popup only if it exists and has not been disposed.
            if(_frmCallbackNo != null && !_frmCallbackNo.IsDisposed){
                _frmCallbackNo.Close();
            }
            Close();
        }

        /// <summary>
        /// 팩스+SMS 내용에 변화가 있을 경우 Byte수 출력 및 문서 내용 쌓기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtxt_box_TextChanged(object sender, EventArgs e)
        {
            // Counts rtxt_box.Text as it is, without removing "\r" as the constructor does, and
            // leaves label3's position and the point label unchanged.
            label3.Text = ClsUtil.AddComma(ClsUtil.GetByte(rtxt_box.Text).ToString());
            // Confirm sends this field, so whatever is in the box at that moment is what goes out.
            _strSMSMsg = rtxt_box.Text;

        }
        #endregion

        #region 필요한 컨트롤 별 함수 추가(일반 Form모델에서 자동으로 갖춰지는 부분)
        /// <summary>
        /// 로그인 후 발신번호를 조회함
        /// </summary>
        public void LoadCallbackNoList()
        {
            string strFullUrl = string.Empty;
            string strUri = string.Empty;
            string strResult = string.Empty;
            string strHttpStatusCode = string.Empty;
            
            try 
	        {
                // Posts {"Type": "0", "CallbackNo": ""} to the web server address followed by this
                // path.
                strUri = "/fax/Welladex/GetAllCallbackNoList";
                strFullUrl = _strWEBIP + strUri;

                JObject jsonSendData = new JObject();
                jsonSendData.Add("Type", "0");
                jsonSendData.Add("CallbackNo", "");


                strResult = _api.PostRequest(strFullUrl, strUri, jsonSendData, out strHttpStatusCode);
                // Only HTTP 200 with resultCode "200" fills the list; 401 opens the session
                // timeout popup; any other status leaves the combo empty with no message.
                if (strHttpStatusCode.Equals("200"))
                {
                    
                    JObject jsonTemp = JObject.Parse(strResult);
                    // resultCode is a field in the response body, checked separately from the HTTP
                    // status.
                    if (jsonTemp["resultCode"].ToString().Equals("200"))
                    {
                        JArray jsonResult = JArray.Parse(jsonTemp["resultData"].ToString());
                        // Example: a reply with three entries adds three dash-formatted numbers
                        // and selects the first.
                        _intCallbackNoCnt = jsonResult.Count;
                        if(_intCallbackNoCnt > 0)
                        {
                            for (int i = 0; i < jsonResult.Count; i++)
                            {
                                cb_CallbackNo.Items.Add(ClsUtil.AddDash(jsonResult[i]["CallbackNo"].ToString()));
                            }
                            // Setting SelectedIndex raises SelectedIndexChanged, which copies the
                            // text into _strMobileCallbackNo. With zero entries nothing is
                            // selected and the value stays empty.
                            cb_CallbackNo.SelectedIndex = 0;
                        }
                    }
                }
                else if (strHttpStatusCode.Equals("401"))
                {
                    _form.ShowTimeOutPopUp();
                    return;
                }

                return;
	        }
	        catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        private void cb_CallbackNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the displayed dash-formatted text, not the raw number from the server.
                _strMobileCallbackNo = cb_CallbackNo.Text;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 발신번호 ComboBox Edit 막기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_CallbackNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Marking every key press as handled stops typing, so a callback number can only
                // be chosen from the list.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }


        /// <summary>
        /// 팩스보내는 회사명이 정해진 LABEL의 크기에 따라 ...으로 표현될 시 ToolTip 출력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_ComName_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Sets the tooltip from the label's current text on each hover, so it follows any
                // later label change.
                ttComName.SetToolTip(lbl_ComName, lbl_ComName.Text);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스를 보내는 사람의 이름이 정해진 LABEL의 크기에 따라 ...으로 표현될 시 ToolTip 출력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_UserName_MouseHover(object sender, EventArgs e)
        {
            try
            {
                ttUserName.SetToolTip(lbl_UserName, lbl_UserName.Text);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스를 받는 번호가 정해진 LABEL의 크기에 따라 ...으로 표현될 시 ToolTip 출력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_FaxNo_MouseHover(object sender, EventArgs e)
        {
            try
            {
                ttFaxNo.SetToolTip(lbl_FaxNo, lbl_FaxNo.Text);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스 문서의 장수 정보가 정해진 LABEL의 크기에 따라 ...으로 표현될 시 ToolTip 출력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_FaxCnt_MouseHover(object sender, EventArgs e)
        {
            try
            {
                ttFaxCnt.SetToolTip(lbl_FaxCnt, lbl_FaxCnt.Text);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 메시지가 전송되는 휴대폰 번호가 정해진 LABEL의 크기에 따라 ...으로 표현될 시 ToolTip 출력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_MobileNo_MouseHover(object sender, EventArgs e)
        {
            try
            {
                ttMobileNo.SetToolTip(lbl_MobileNo, lbl_MobileNo.Text);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 문자 건수 정보가 정해진 LABEL의 크기에 따라 ...으로 표현될 시 ToolTip 출력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_SMSCnt_MouseHover(object sender, EventArgs e)
        {
            try
            {
                ttSMSCnt.SetToolTip(lbl_SMSCnt, lbl_SMSCnt.Text);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 사용 포인트 정보가 정해진 LABEL의 크기에 따라 ...으로 표현될 시 ToolTip 출력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbl_UsePoint_MouseHover(object sender, EventArgs e)
        {
            try
            {
                ttUsePoint.SetToolTip(lbl_UsePoint, lbl_UsePoint.Text);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 추가 화면 그리기 영역

        /// <summary>
        /// 사용 중인 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the seven tooltips, so disposing it frees them along
            // with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form에 대한 컨트롤들의 속성을 지정합니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFaxSMSSend));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_CallbackNo = new System.Windows.Forms.ComboBox();
            this.rtxt_box = new System.Windows.Forms.RichTextBox();
            this.lbl_UsePoint = new System.Windows.Forms.Label();
            this.lbl_MobileNo = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_FaxCnt = new System.Windows.Forms.Label();
            this.lbl_SMSCnt = new System.Windows.Forms.Label();
            this.lbl_ComName = new System.Windows.Forms.Label();
            this.lbl_FaxNo = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.PictureBox();
            this.btn_Cancel = new System.Windows.Forms.PictureBox();
            this.btn_Confirm = new System.Windows.Forms.PictureBox();
            this.btn_CallbackNo = new System.Windows.Forms.PictureBox();
            this.ttComName = new System.Windows.Forms.ToolTip(this.components);
            this.ttUserName = new System.Windows.Forms.ToolTip(this.components);
            this.ttFaxNo = new System.Windows.Forms.ToolTip(this.components);
            this.ttFaxCnt = new System.Windows.Forms.ToolTip(this.components);
            this.ttMobileNo = new System.Windows.Forms.ToolTip(this.components);
            this.ttSMSCnt = new System.Windows.Forms.ToolTip(this.components);
            this.ttUsePoint = new System.Windows.Forms.ToolTip(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Confirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_CallbackNo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(227, 264);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "2,000 byte";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(216, 264);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "/";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(182, 264);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(33, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "2,000";
            // 
            // cb_CallbackNo
            // 
            this.cb_CallbackNo.DropDownHeight = 110;
            this.cb_CallbackNo.Font = new System.Drawing.Font("돋움", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_CallbackNo.FormattingEnabled = true;
            this.cb_CallbackNo.IntegralHeight = false;
            this.cb_CallbackNo.Location = new System.Drawing.Point(459, 187);
            this.cb_CallbackNo.Name = "cb_CallbackNo";
            this.cb_CallbackNo.Size = new System.Drawing.Size(292, 23);
            this.cb_CallbackNo.TabIndex = 13;
            this.cb_CallbackNo.SelectedIndexChanged += new System.EventHandler(this.cb_CallbackNo_SelectedIndexChanged);
            this.cb_CallbackNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_CallbackNo_KeyPress);
            // 
            // rtxt_box
            // 
            this.rtxt_box.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxt_box.Location = new System.Drawing.Point(40, 82);
            this.rtxt_box.Name = "rtxt_box";
            this.rtxt_box.Size = new System.Drawing.Size(244, 164);
            this.rtxt_box.TabIndex = 26;
            this.rtxt_box.Text = "";
            this.rtxt_box.TextChanged += new System.EventHandler(this.rtxt_box_TextChanged);
            // 
            // lbl_UsePoint
            // 
            this.lbl_UsePoint.Location = new System.Drawing.Point(457, 234);
            this.lbl_UsePoint.Name = "lbl_UsePoint";
            this.lbl_UsePoint.Size = new System.Drawing.Size(109, 12);
            this.lbl_UsePoint.TabIndex = 15;
            this.lbl_UsePoint.MouseHover += new System.EventHandler(this.lbl_UsePoint_MouseHover);
            // 
            // lbl_MobileNo
            // 
            this.lbl_MobileNo.Location = new System.Drawing.Point(457, 152);
            this.lbl_MobileNo.Name = "lbl_MobileNo";
            this.lbl_MobileNo.Size = new System.Drawing.Size(137, 12);
            this.lbl_MobileNo.TabIndex = 10;
            this.lbl_MobileNo.MouseHover += new System.EventHandler(this.lbl_MobileNo_MouseHover);
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.Location = new System.Drawing.Point(750, 70);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(137, 12);
            this.lbl_UserName.TabIndex = 7;
            this.lbl_UserName.MouseHover += new System.EventHandler(this.lbl_UserName_MouseHover);
            // 
            // lbl_FaxCnt
            // 
            this.lbl_FaxCnt.Location = new System.Drawing.Point(750, 111);
            this.lbl_FaxCnt.Name = "lbl_FaxCnt";
            this.lbl_FaxCnt.Size = new System.Drawing.Size(137, 12);
            this.lbl_FaxCnt.TabIndex = 9;
            this.lbl_FaxCnt.MouseHover += new System.EventHandler(this.lbl_FaxCnt_MouseHover);
            // 
            // lbl_SMSCnt
            // 
            this.lbl_SMSCnt.Location = new System.Drawing.Point(750, 152);
            this.lbl_SMSCnt.Name = "lbl_SMSCnt";
            this.lbl_SMSCnt.Size = new System.Drawing.Size(137, 12);
            this.lbl_SMSCnt.TabIndex = 11;
            this.lbl_SMSCnt.MouseHover += new System.EventHandler(this.lbl_SMSCnt_MouseHover);
            // 
            // lbl_ComName
            // 
            this.lbl_ComName.Location = new System.Drawing.Point(457, 70);
            this.lbl_ComName.Name = "lbl_ComName";
            this.lbl_ComName.Size = new System.Drawing.Size(137, 12);
            this.lbl_ComName.TabIndex = 6;
            this.lbl_ComName.MouseHover += new System.EventHandler(this.lbl_ComName_MouseHover);
            // 
            // lbl_FaxNo
            // 
            this.lbl_FaxNo.Location = new System.Drawing.Point(457, 111);
            this.lbl_FaxNo.Name = "lbl_FaxNo";
            this.lbl_FaxNo.Size = new System.Drawing.Size(137, 12);
            this.lbl_FaxNo.TabIndex = 8;
            this.lbl_FaxNo.MouseHover += new System.EventHandler(this.lbl_FaxNo_MouseHover);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Close;
            this.btn_Close.Location = new System.Drawing.Point(910, 10);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(10, 10);
            this.btn_Close.TabIndex = 25;
            this.btn_Close.TabStop = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(401, 318);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(64, 21);
            this.btn_Cancel.TabIndex = 24;
            this.btn_Cancel.TabStop = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Confirm.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Confirm;
            this.btn_Confirm.Location = new System.Drawing.Point(466, 318);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new System.Drawing.Size(64, 21);
            this.btn_Confirm.TabIndex = 23;
            this.btn_Confirm.TabStop = false;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // btn_CallbackNo
            // 
            this.btn_CallbackNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_CallbackNo.BackgroundImage")));
            this.btn_CallbackNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CallbackNo.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_CallbackNo;
            this.btn_CallbackNo.Location = new System.Drawing.Point(757, 190);
            this.btn_CallbackNo.Name = "btn_CallbackNo";
            this.btn_CallbackNo.Size = new System.Drawing.Size(126, 18);
            this.btn_CallbackNo.TabIndex = 22;
            this.btn_CallbackNo.TabStop = false;
            this.btn_CallbackNo.Click += new System.EventHandler(this.btn_CallbackNo_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(605, 234);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(304, 12);
            this.label4.TabIndex = 27;
            this.label4.Text = "2,000Byte 이하 50P 차감(단, 90Byte 이하는 20P 차감)\r\n";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(689, 234);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 12);
            this.label5.TabIndex = 28;
            this.label5.Text = "50P\r\n";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(843, 234);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 12);
            this.label6.TabIndex = 29;
            this.label6.Text = "20P\r\n";
            // 
            // frmFaxSMSSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_FaxSMSSend;
            this.ClientSize = new System.Drawing.Size(930, 360);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rtxt_box);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.btn_CallbackNo);
            this.Controls.Add(this.lbl_UsePoint);
            this.Controls.Add(this.cb_CallbackNo);
            this.Controls.Add(this.lbl_SMSCnt);
            this.Controls.Add(this.lbl_MobileNo);
            this.Controls.Add(this.lbl_FaxCnt);
            this.Controls.Add(this.lbl_FaxNo);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.lbl_ComName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFaxSMSSend";
            this.Text = "팩스+문자 전송정보";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmFaxSMSSend_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Confirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_CallbackNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// label1 and label2 show the fixed "2,000 byte" limit and the "/" separator beside the
        /// live count in label3.
        /// </summary>
        private Label label1;
        private Label label2;
        /// <summary>
        /// Live byte count; right-to-left and moved by the constructor according to its digit
        /// count.
        /// </summary>
        private Label label3;
        private ComboBox cb_CallbackNo;
        /// <summary>
        /// These PictureBoxes act as buttons only through their Click handlers.
        /// </summary>
        private PictureBox btn_CallbackNo;
        private PictureBox btn_Confirm;
        private PictureBox btn_Cancel;
        private PictureBox btn_Close;
        /// <summary>
        /// Editable message body; its TextChanged handler keeps _strSMSMsg and label3 current.
        /// </summary>
        private RichTextBox rtxt_box;
        private Label lbl_UsePoint;
        private Label lbl_MobileNo;
        private Label lbl_UserName;
        private Label lbl_FaxCnt;
        private Label lbl_SMSCnt;
        private Label lbl_ComName;
        private Label lbl_FaxNo;
        /// <summary>
        /// One tooltip per summary label, all owned by components.
        /// </summary>
        private ToolTip ttComName;
        private ToolTip ttUserName;
        private ToolTip ttFaxNo;
        private ToolTip ttFaxCnt;
        private ToolTip ttMobileNo;
        private ToolTip ttSMSCnt;
        private ToolTip ttUsePoint;
        /// <summary>
        /// Static price notice; label5 and label6 overlay the 50P and 20P figures in red. These
        /// texts are fixed and do not read intSMSUnitPrice or intLMSUnitPrice, though the 90-byte
        /// split matches the constructor's check.
        /// </summary>
        private Label label4;
        private Label label5;
        private Label label6;
    }
}
