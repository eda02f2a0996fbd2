/*
 * Handles the main form's send buttons, send-time and fax-number controls, and the scan and
 * upload-error buttons. The two send handlers run the same pipeline. They check the sender number,
 * the receiver grid and the file grid, and build one FaxRecvInfo per receiver row with a generated
 * key. They join names and numbers with ';', total the pages and points, and fill the shared
 * _FaxInfo, _FaxCoverInfo and _FaxSendInfo fields. Then they open a child send window centred on
 * this form. The fax-number combo supplies _FaxSendInfo.strFaxNo, which both send handlers
 * require, and saves its selection to an INI file. Each non-empty handler catches every exception
 * and writes it to the error log instead of showing it.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;

#endregion

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Main 폼
    /// </summary>
    public partial class MainForm : Form
    {
        #region 전송 버튼 클릭 이벤트
        /// <summary>
        /// Checks the grids and options and, when they pass, opens frmFaxSend with the joined
        /// receiver strings, page total and point cost. Each failed check shows a notice popup and
        /// returns before any shared field is changed. Once the option checks pass, _FaxInfo,
        /// _FaxCoverInfo and _FaxSendInfo are overwritten for the window to read.
        /// </summary>
        private void btn_Send_Fax_Click(object sender, EventArgs e)
        {
            string strMessage = string.Empty;
            string strMessage1 = string.Empty;
            string strMessage2 = string.Empty;
            string strTempTime = string.Empty;
            string strYear = string.Empty;
            string strMon = string.Empty;
            string strDay = string.Empty;
            string strHour = string.Empty;
            string strMinute = string.Empty;
            string strSecond = string.Empty;
            string strImageLock = string.Empty;
            string strFaxNo = string.Empty;
            string strComName = string.Empty;
            string strUserName = string.Empty;
            string strTempFaxNo = string.Empty;
            string strTempComName = string.Empty;
            string strTempUserName = string.Empty;
            string strTotalPage = string.Empty;
            string strSendPoint = string.Empty;
            string strExpPoint = string.Empty;
            // intReceiver counts receiver rows with a fax number, intRow is the next free slot in
            // _FaxRecvInfo, and intFile counts document rows, not counting a leading cover row.
            int intReceiver = 0;
            int intRow = 0;
            int intFile = 0;

            // Holds the same FaxRecvInfo objects as the _FaxRecvInfo array and is the form the
            // send window receives.
            List<FaxRecvInfo> FaxRecvInfoList = new List<FaxRecvInfo>();
            FaxPopUp popUp = new FaxPopUp();

            try
            {
                // While _frmTimeValid is set the click is ignored silently, with no popup and no
                // focus change.
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                // Starts at row 1, so row 0 of the grid is never read as a receiver. This count
                // later sizes _FaxRecvInfo, so the fill loop must pick rows by the same non-empty
                // FaxNo test or it would run past or under-fill the array.
                for (int intCnt = 1; intCnt < gd_Receiver.Rows.Count; intCnt++)
                {
                    if (gd_Receiver.Rows[intCnt]["FaxNo"] != null && !gd_Receiver.Rows[intCnt]["FaxNo"].ToString().Equals(""))
                    {
                        intReceiver++;
                    }
                }

                // _FaxSendInfo.strFaxNo is the sender number chosen in cb_FaxNo. Both the notice
                // and the early return apply when it is empty, so nothing further is built.
                if (_FaxSendInfo.strFaxNo.Equals(string.Empty))
                {
                    strMessage = "발신 가능한 팩스번호가 없습니다.";
                    strMessage1 = "서비스관리 - 번호별 권한설정메뉴에서";
                    strMessage2 = "팩스번호 권한을 설정해주세요.";
                    popUp.ShowNoticePopUp(this, strMessage, strMessage1, strMessage2);
                    return;
                }

                // Rejects the send when GetReceiverGridWithFaxNo returns true or when no row has a
                // fax number.
                if (GetReceiverGridWithFaxNo() || intReceiver == 0)
                {
                    strMessage = "팩스번호를 입력해주세요.";
                    popUp.ShowNoticePopUp(this, strMessage);
                    return;
                }

                // A file in row 1 whose name equals _strCoverName is the cover page and does not
                // count as a document. So a grid holding only the cover still fails the check
                // below. A matching name in any later row is counted.
                for (int intCnt = 1; intCnt < gd_File.Rows.Count; intCnt++)
                {
                    if (gd_File.Rows[intCnt]["FileName"] != null && !gd_File.Rows[intCnt]["FileName"].ToString().Equals(""))
                    {
                        if (intCnt == 1 && gd_File.Rows[intCnt]["FileName"].ToString().Equals(_strCoverName))
                            continue;
                        else
                            intFile++;
                    }
                }

                if (intFile <= 0)
                {
                    strMessage = "전송문서를 추가해주세요.";
                    popUp.ShowNoticePopUp(this, strMessage);
                    return;
                }

                // The array is recreated on every send, so receivers from an earlier click never
                // carry over. intReceiver is at least 1 here, because zero returned above.
                _FaxRecvInfo = new FaxRecvInfo[intReceiver];

                if (intReceiver > 0)
                {
                    for (int intCnt = 1; intCnt < gd_Receiver.Rows.Count; intCnt++)
                    {
                        if (gd_Receiver.Rows[intCnt]["FaxNo"] != null && !gd_Receiver.Rows[intCnt]["FaxNo"].ToString().Equals(""))
                        {
                            _FaxRecvInfo[intRow] = new FaxRecvInfo();

                            // Each receiver gets its own key: a new GUID shown as 32 uppercase hex
                            // digits with the dashes removed.
                            Guid FaxKey = System.Guid.NewGuid();
                            _FaxRecvInfo[intRow].strFaxKey = FaxKey.ToString().ToUpper().Replace("-", "");
                            _FaxRecvInfo[intRow].strFaxNo = gd_Receiver.Rows[intCnt]["FaxNo"].ToString();
                            strTempFaxNo = gd_Receiver.Rows[intCnt]["FaxNo"].ToString();

                            // Company and user name are optional. When the cell is empty the
                            // FaxRecvInfo field is not assigned and nothing is appended for that
                            // row.
                            if (gd_Receiver.Rows[intCnt]["ComName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["ComName"].ToString()))
                            {
                                _FaxRecvInfo[intRow].strComName = gd_Receiver.Rows[intCnt]["ComName"].ToString();
                                strTempComName = gd_Receiver.Rows[intCnt]["ComName"].ToString();
                            }

                            if (gd_Receiver.Rows[intCnt]["UserName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["UserName"].ToString()))
                            {
                                _FaxRecvInfo[intRow].strUserName = gd_Receiver.Rows[intCnt]["UserName"].ToString();
                                strTempUserName = gd_Receiver.Rows[intCnt]["UserName"].ToString();
                            }

                            // Rows other than the grid's last row append their value plus ';', and
                            // the last grid row appends without one. For example, with four grid
                            // rows holding fax numbers A, B and C in rows 1 to 3, the result is
                            // "A;B;C". The test compares against the last grid row, not the last
                            // filled row.
                            if (intCnt != gd_Receiver.Rows.Count - 1)
                            {
                                if (gd_Receiver.Rows[intCnt]["ComName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["ComName"].ToString()))
                                {
                                    strComName = strComName + strTempComName + ";";
                                }

                                if (gd_Receiver.Rows[intCnt]["UserName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["UserName"].ToString()))
                                {
                                    strUserName = strUserName + strTempUserName + ";";
                                }

                                if (gd_Receiver.Rows[intCnt]["FaxNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["FaxNo"].ToString()))
                                {
                                    strFaxNo = strFaxNo + strTempFaxNo + ";";
                                }
                            }
                            else
                            {
                                if (gd_Receiver.Rows[intCnt]["ComName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["ComName"].ToString()))
                                {
                                    strComName = strComName + strTempComName;
                                }

                                if (gd_Receiver.Rows[intCnt]["UserName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["UserName"].ToString()))
                                {
                                    strUserName = strUserName + strTempUserName;
                                }

                                if (gd_Receiver.Rows[intCnt]["FaxNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["FaxNo"].ToString()))
                                {
                                    strFaxNo = strFaxNo + strTempFaxNo;
                                }
                            }

                            // The list gets the same object just stored in the array, so both
                            // views share any later change.
                            FaxRecvInfoList.Add(_FaxRecvInfo[intRow]);

                            intRow++;
                        }
                    }
                }

                // Unlike intFile, the page sum includes the cover row. Every row with a file name
                // must hold a whole number in FilePages; otherwise Convert.ToInt32 throws, the
                // catch logs it and no window opens.
                if (intFile > 0)
                {
                    int intTotalPage = 0;

                    for (int intCnt = 1; intCnt < gd_File.Rows.Count; intCnt++)
                    {
                        if (gd_File.Rows[intCnt]["FileName"] != null && !gd_File.Rows[intCnt]["FileName"].ToString().Equals(""))
                        {
                            intTotalPage = intTotalPage + Convert.ToInt32(gd_File.Rows[intCnt]["FilePages"].ToString());
                        }
                    }

                    _FaxFileInfo.strPage = intTotalPage.ToString();
                    strTotalPage = intTotalPage.ToString();
                    // The point cost is pages times receivers. For example, a 1-page cover plus a
                    // 3-page document sent to 2 receivers gives strTotalPage "4" and strSendPoint
                    // "8".
                    strSendPoint = (intTotalPage * intReceiver).ToString();
                }

                // A subject equal to FaxConfig.strFaxSubject is sent as an empty subject rather
                // than as that text.
                if (txt_box_FaxSubject.text.Equals(FaxConfig.strFaxSubject))
                {
                    this._FaxInfo.strSubject = "";
                }
                else
                {
                    this._FaxInfo.strSubject = txt_box_FaxSubject.text;
                }

                // An immediate send is marked by the literal "NOW". If neither radio button is
                // checked, strTempTime stays empty and is passed on as is.
                if (rbtn_Send.Checked)
                {
                    strTempTime = "NOW";
                }
                else if (rbtn_ReservationSend.Checked)
                {
                    // The date parts are cut at fixed positions from DateTime.ToString(), which
                    // follows the current culture. The text must therefore put a four-digit year
                    // first, with month at characters 5 to 6 and day at 8 to 9. Hour and minute
                    // come from characters 3 to 4 and 6 to 7 of _strTime, and seconds are always
                    // "00".
                    strYear = this.dtPicker.Value.ToString().Substring(0, 4);
                    strMon = this.dtPicker.Value.ToString().Substring(5, 2);
                    strDay = this.dtPicker.Value.ToString().Substring(8, 2);
                    strHour = _strTime.Substring(3, 2);
                    strMinute = _strTime.Substring(6, 2);
                    strSecond = "00";

                    strTempTime = strYear + strMon + strDay + strHour + strMinute + strSecond;

                    // If the pieces do not form a valid yyyyMMddHHmmss value, ParseExact throws,
                    // and the catch only logs it. The compact string itself, not dt, is what gets
                    // stored as the send time.
                    DateTime dt = DateTime.ParseExact(strTempTime, "yyyyMMddHHmmss", null);

                    // A reservation time earlier than now is rejected. One equal to the current
                    // instant passes.
                    if (DateTime.Now.CompareTo(dt) > 0)
                    {
                        strMessage = "현재 시간 이후로 예약 가능합니다.";
                        popUp.ShowNoticePopUp(this, strMessage);
                        return;
                    }
                }

                // Unlock maps to "1" and lock to "0". With neither checked, the lock value stays
                // empty.
                if (rbtn_UnLock.Checked)
                {
                    strImageLock = "1";
                }
                else if (rbtn_Lock.Checked)
                {
                    strImageLock = "0";
                }

                // _strCoverUse is a form field, so this "1" or "0" persists after the click and is
                // also passed to the send window.
                if (chk_SetCover.Checked)
                {
                    _strCoverUse = "1";
                }
                else
                {
                    _strCoverUse = "0";
                }

                // The shared info objects are written only after every check has passed, so a
                // rejected click leaves them as they were.
                this._FaxInfo.strSendTime = strTempTime;
                this._FaxInfo.strFaxImageLock = strImageLock;
                this._FaxCoverInfo.strCoverKey = _strCoverKey;
                this._FaxCoverInfo.strCoverMemo = _strCoverMemo;

                // Sender details other than strFaxNo are cleared before the window opens. Only the
                // chosen sender number survives from earlier sends.
                _FaxSendInfo.strComName = "";
                _FaxSendInfo.strUserName = "";
                _FaxSendInfo.strTelNo = "";
                _FaxSendInfo.strMobileCallbackNo = "";
                _FaxSendInfo.strSendMsg = "";

                // An open send window is closed and replaced, so the receivers, pages and points
                // gathered here always reach the window.
                if (this._frmFaxSend != null && !_frmFaxSend.IsDisposed)
                {
                    _frmFaxSend.Close();
                }
                // The current _intExpPoint is copied into the window's arguments as text.
                strExpPoint = _intExpPoint.ToString();
                _frmFaxSend = new frmFaxSend(this, strComName, strUserName, strFaxNo, strTotalPage, strSendPoint, strExpPoint, _strCoverUse, FaxRecvInfoList);

                _frmFaxSend.StartPosition = FormStartPosition.Manual;

                // Centres the window on this form. For example, a 1000-pixel-wide form at x 100
                // and a 400-pixel window give x = (1000 - 400) / 2 + 100 = 400. The same sum with
                // heights and y gives the top.
                Point p = new Point((this.Size.Width - _frmFaxSend.Size.Width) / 2 + this.Location.X, (this.Size.Height - _frmFaxSend.Size.Height) / 2 + this.Location.Y);

                _frmFaxSend.Location = p;

                _frmFaxSend.Show();
                _frmFaxSend.BringToFront();
            }
            catch (Exception ex)
            {
                // Any exception in the steps above ends the click with only a log entry, and
                // ClsError is disposed by the using block.
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 팩스+SMS 전송 버튼 클릭 이벤트
        /// <summary>
        /// Follows the fax handler's steps but also collects mobile numbers for SMS and opens
        /// frmFaxSMSSend. That window also receives the SMS and LMS unit prices and the stored
        /// session values (_strWEBIP, _strAccessToken, _strUserID, _strCNO, _strDeviceToken,
        /// _strHashKey).
        /// </summary>
        private void btn_Send_FaxSms_Click(object sender, EventArgs e)
        {
            string strMessage = string.Empty;
            string strTempTime = string.Empty;
            string strYear = string.Empty;
            string strMon = string.Empty;
            string strDay = string.Empty;
            string strHour = string.Empty;
            string strMinute = string.Empty;
            string strSecond = string.Empty;
            string strImageLock = string.Empty;
            string strComName = string.Empty;
            string strUserName = string.Empty;
            string strFaxNo = string.Empty;
            string strMobileNo = string.Empty;
            string strTempComName = string.Empty;
            string strTempUserName = string.Empty;
            string strTempFaxNo = string.Empty;
            string strTempMobileNo = string.Empty;
            string strTotalPage = string.Empty;
            string strSendPoint = string.Empty;
            string strExpPoint = string.Empty;
            int intReceiver = 0;
            int intRow = 0;
            // Counts rows with a mobile number, independently of whether that row has a fax
            // number.
            int intMobileNo = 0;
            int intFile = 0;

            List<FaxRecvInfo> FaxRecvInfoList = new List<FaxRecvInfo>();
            FaxPopUp popUp = new FaxPopUp();

            try
            {
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                // Fax numbers and mobile numbers are counted on every row in the same pass. A row
                // can add to either count, to both, or to neither.
                for (int intCnt = 1; intCnt < gd_Receiver.Rows.Count; intCnt++)
                {
                    if (gd_Receiver.Rows[intCnt]["FaxNo"] != null && !gd_Receiver.Rows[intCnt]["FaxNo"].ToString().Equals(""))
                    {
                        intReceiver++;
                    }
                    if (gd_Receiver.Rows[intCnt]["MobileNo"] != null && !gd_Receiver.Rows[intCnt]["MobileNo"].ToString().Equals(""))
                    {
                        intMobileNo++;
                    }
                }

                if (_FaxSendInfo.strFaxNo.Equals(string.Empty))
                {
                    strMessage = "발신 가능한 팩스번호가 없습니다.";
                    popUp.ShowNoticePopUp(this, strMessage, "서비스관리 - 번호별 권한설정메뉴에서", "팩스번호 권한을 설정해주세요.");
                    return;
                }

                if (GetReceiverGridWithFaxNo() || intReceiver == 0)
                {
                    strMessage = "팩스번호를 입력해주세요.";
                    popUp.ShowNoticePopUp(this, strMessage);
                    return;
                }
                else if (intMobileNo == 0)
                {
                    strMessage = "휴대전화번호를 입력해주세요.";
                    popUp.ShowNoticePopUp(this, strMessage);
                    return;
                }

                for (int intCnt = 1; intCnt < gd_File.Rows.Count; intCnt++)
                {
                    if (gd_File.Rows[intCnt]["FileName"] != null && !gd_File.Rows[intCnt]["FileName"].ToString().Equals(""))
                    {
                        if (intCnt == 1 && gd_File.Rows[intCnt]["FileName"].ToString().Equals(_strCoverName))
                            continue;
                        else
                            intFile++;
                    }
                }

                if (intFile <= 0)
                {
                    strMessage = "전송문서를 추가해주세요.";
                    popUp.ShowNoticePopUp(this, strMessage);
                    return;
                }

                // Only rows with a fax number get a FaxRecvInfo. A mobile number on a row without
                // a fax number counts toward intMobileNo above but is neither stored nor joined.
                _FaxRecvInfo = new FaxRecvInfo[intReceiver];

                if (intReceiver > 0)
                {
                    for (int intCnt = 1; intCnt < gd_Receiver.Rows.Count; intCnt++)
                    {
                        if (gd_Receiver.Rows[intCnt]["FaxNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["FaxNo"].ToString()))
                        {
                            _FaxRecvInfo[intRow] = new FaxRecvInfo();

                            Guid FaxKey = System.Guid.NewGuid();
                            _FaxRecvInfo[intRow].strFaxKey = FaxKey.ToString().ToUpper().Replace("-", "");
                            _FaxRecvInfo[intRow].strFaxNo = gd_Receiver.Rows[intCnt]["FaxNo"].ToString();
                            strTempFaxNo = gd_Receiver.Rows[intCnt]["FaxNo"].ToString();

                            if (gd_Receiver.Rows[intCnt]["ComName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["ComName"].ToString()))
                            {
                                _FaxRecvInfo[intRow].strComName = gd_Receiver.Rows[intCnt]["ComName"].ToString();
                                strTempComName = gd_Receiver.Rows[intCnt]["ComName"].ToString();
                            }

                            if (gd_Receiver.Rows[intCnt]["UserName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["UserName"].ToString()))
                            {
                                _FaxRecvInfo[intRow].strUserName = gd_Receiver.Rows[intCnt]["UserName"].ToString();
                                strTempUserName = gd_Receiver.Rows[intCnt]["UserName"].ToString();
                            }

                            // A row with a mobile number gets its own SMS key, formatted like the
                            // fax key but generated separately. Rows without one leave strSMSKey
                            // and strMobileNo unassigned.
                            if (gd_Receiver.Rows[intCnt]["MobileNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["MobileNo"].ToString()))
                            {
                                Guid SMSKey = System.Guid.NewGuid();
                                _FaxRecvInfo[intRow].strSMSKey = SMSKey.ToString().ToUpper().Replace("-", "");
                                _FaxRecvInfo[intRow].strMobileNo = gd_Receiver.Rows[intCnt]["MobileNo"].ToString();
                                strTempMobileNo = gd_Receiver.Rows[intCnt]["MobileNo"].ToString();
                            }

                            // The same last-grid-row separator rule as for the fax send applies to
                            // the mobile numbers, which are joined into strMobileNo.
                            if (intCnt != gd_Receiver.Rows.Count - 1)
                            {
                                if (gd_Receiver.Rows[intCnt]["ComName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["ComName"].ToString()))
                                {
                                    strComName = strComName + strTempComName + ";";
                                }
                                if (gd_Receiver.Rows[intCnt]["UserName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["UserName"].ToString()))
                                {
                                    strUserName = strUserName + strTempUserName + ";";
                                }
                                if (gd_Receiver.Rows[intCnt]["FaxNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["FaxNo"].ToString()))
                                {
                                    strFaxNo = strFaxNo + strTempFaxNo + ";";
                                }
                                if (gd_Receiver.Rows[intCnt]["MobileNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["MobileNo"].ToString()))
                                {
                                    strMobileNo = strMobileNo + strTempMobileNo + ";";
                                }
                            }
                            else
                            {
                                if (gd_Receiver.Rows[intCnt]["ComName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["ComName"].ToString()))
                                {
                                    strComName = strComName + strTempComName;
                                }
                                if (gd_Receiver.Rows[intCnt]["UserName"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["UserName"].ToString()))
                                {
                                    strUserName = strUserName + strTempUserName;
                                }
                                if (gd_Receiver.Rows[intCnt]["FaxNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["FaxNo"].ToString()))
                                {
                                    strFaxNo = strFaxNo + strTempFaxNo;
                                }
                                if (gd_Receiver.Rows[intCnt]["MobileNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[intCnt]["MobileNo"].ToString()))
                                {
                                    strMobileNo = strMobileNo + strTempMobileNo;
                                }
                            }

                            FaxRecvInfoList.Add(_FaxRecvInfo[intRow]);

                            intRow++;
                        }
                    }
                }

                // Sums the same pages, cover included, and prices them at pages times fax
                // receivers. The number of mobile recipients does not enter strSendPoint.
                if (intFile > 0)
                {
                    int intTotalPage = 0;

                    for (int intCnt = 1; intCnt < gd_File.Rows.Count; intCnt++)
                    {
                        if (gd_File.Rows[intCnt]["FileName"] != null && !gd_File.Rows[intCnt]["FileName"].ToString().Equals(""))
                        {
                            intTotalPage = intTotalPage + Convert.ToInt32(gd_File.Rows[intCnt]["FilePages"].ToString());
                        }
                    }

                    _FaxFileInfo.strPage = intTotalPage.ToString();
                    strTotalPage = intTotalPage.ToString();
                    strSendPoint = (intTotalPage * intReceiver).ToString();
                }

                // This assignment is always replaced by the if/else that follows it.
                this._FaxInfo.strSubject = txt_box_FaxSubject.text;

                if (txt_box_FaxSubject.text.Equals(FaxConfig.strFaxSubject))
                {
                    this._FaxInfo.strSubject = "";
                }
                else
                {
                    this._FaxInfo.strSubject = txt_box_FaxSubject.text;
                }

                if (rbtn_Send.Checked)
                {
                    strTempTime = "NOW";
                }
                else if (rbtn_ReservationSend.Checked)
                {
                    strYear = this.dtPicker.Value.ToString().Substring(0, 4);
                    strMon = this.dtPicker.Value.ToString().Substring(5, 2);
                    strDay = this.dtPicker.Value.ToString().Substring(8, 2);
                    strHour = _strTime.Substring(3, 2);
                    strMinute = _strTime.Substring(6, 2);
                    strSecond = "00";

                    strTempTime = strYear + strMon + strDay + strHour + strMinute + strSecond;

                    DateTime dt = DateTime.ParseExact(strTempTime, "yyyyMMddHHmmss", null);

                    if (DateTime.Now.CompareTo(dt) > 0)
                    {
                        strMessage = "현재 시간 이후로 예약 가능합니다.";
                        popUp.ShowNoticePopUp(this, strMessage);
                        return;
                    }
                }

                if (rbtn_UnLock.Checked)
                {
                    strImageLock = "1";
                }
                else if (rbtn_Lock.Checked)
                {
                    strImageLock = "0";
                }

                if (chk_SetCover.Checked)
                {
                    _strCoverUse = "1";
                }
                else
                {
                    _strCoverUse = "0";
                }

                this._FaxInfo.strSendTime = strTempTime;
                this._FaxInfo.strFaxImageLock = strImageLock;
                this._FaxCoverInfo.strCoverKey = _strCoverKey;
                this._FaxCoverInfo.strCoverMemo = _strCoverMemo;

                _FaxSendInfo.strComName = "";
                _FaxSendInfo.strUserName = "";
                _FaxSendInfo.strTelNo = "";
                _FaxSendInfo.strMobileCallbackNo = "";
                _FaxSendInfo.strSendMsg = "";

                // An open window is closed and replaced, so the lists and prices gathered here
                // always reach the window.
                if (this._frmFaxSMSSend != null && !_frmFaxSMSSend.IsDisposed)
                {
                    _frmFaxSMSSend.Close();
                }
                strExpPoint = _intExpPoint.ToString();
                // The SMS window gets the joined mobile numbers in addition to the fax arguments.
                // The centring point is computed from its size before StartPosition is set to
                // Manual.
                _frmFaxSMSSend = new frmFaxSMSSend(this, strComName, strUserName, strFaxNo, strMobileNo, strTotalPage, strSendPoint, strExpPoint, _strCoverUse, _intSMSUnitPrice, _intLMSUnitPrice, _strWEBIP, _strAccessToken, _strUserID, _strCNO, _strDeviceToken, _strHashKey, FaxRecvInfoList);
                Point p = new Point((this.Size.Width - _frmFaxSMSSend.Size.Width) / 2 + this.Location.X, (this.Size.Height - _frmFaxSMSSend.Size.Height) / 2 + this.Location.Y);

                _frmFaxSMSSend.StartPosition = FormStartPosition.Manual;
                _frmFaxSMSSend.Location = p;

                _frmFaxSMSSend.Show();
                _frmFaxSMSSend.BringToFront();
            }
            catch (Exception ex)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 팩스번호 변경 이벤트
        /// <summary>
        /// Keeps _FaxSendInfo.strFaxNo in step with the selected sender number, which the send
        /// handlers check before anything else. It also saves the selected index in the account INI
        /// file.
        /// </summary>
        private void cb_FaxNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any open bookmark or subject list panel is hidden whenever the selection
                // changes.
                if (pn_BookMarkList.Visible == true)
                {
                    pn_BookMarkList.Visible = false;
                }
                if (pn_SubjectList.Visible == true)
                {
                    pn_SubjectList.Visible = false;
                }

                string strFaxNo = string.Empty;

                // 팩스번호 값 변수 담기
                strFaxNo = cb_FaxNo.SelectedValue.ToString();
                // If SelectedValue is null, the ToString call throws, the INI file is not written,
                // and the catch logs the error.
                _FaxSendInfo.strFaxNo = strFaxNo;

                // 팩스번호 콤보박스 선택 INDEX ini 파일에 저장하기
                string ipath = System.Windows.Forms.Application.StartupPath + "\\" + ClsUtil.ReadAppSetting("ACCOUNT");
                ClsINI init = new ClsINI(ipath);
                init.INIWriteValue("WEBFAX", "MDM_SEL", cb_FaxNo.SelectedIndex.ToString());
            }
            catch (Exception ex)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 예약전송, 바로전송 라디오버튼 CHECKEDCHANGED 이벤트
        /// <summary>
        /// 예약전송, 바로전송 라디오버튼 CHECKEDCHANGED 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtn_Send_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // SmartCompleteClose runs before the pickers are switched on every change of this
                // radio button.
                SmartCompleteClose();

                // The date and time pickers are usable only while immediate send is not checked,
                // which matches the send handlers reading them only for a reservation.
                if (rbtn_Send.Checked)
                {
                    cb_TimePicker.Enabled = false;
                    dtPicker.Enabled = false;
                }
                else
                {
                    cb_TimePicker.Enabled = true;
                    dtPicker.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 파일업로드 실패 보기 버튼 클릭 이벤트
        /// <summary>
        /// 파일업로드 실패 보기 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_FileUpload_Error_Click(object sender, EventArgs e)
        {
            FaxPopUp popUp = new FaxPopUp();

            try
            {
                // Like the send buttons, this is ignored while _frmTimeValid is set.
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                // The popup is shown with this form as its owner.
                popUp.ShowFileUploadErrorPopUp(this);
            }
            catch (Exception ex)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 스캔 버튼 클릭 이벤트
        /// <summary>
        /// 스캔 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Scan_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                // The scan program's path is the startup folder joined directly to the
                // SCANFILENAME setting with no separator added. The setting value must therefore
                // begin with its own path separator.
                ClsUtil.WinExecute(Application.StartupPath + ClsUtil.ReadAppSetting("SCANFILENAME"), "", true, false);
            }
            catch (Exception ex)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 미리보기 버튼 클릭 이벤트
        /// <summary>
        /// 미리보기 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_preview_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }
}
