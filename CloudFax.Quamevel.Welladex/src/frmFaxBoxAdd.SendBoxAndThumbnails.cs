/*
 * Loads the monthly sent-fax list into the add-to-box dialog and fills its thumbnails, then adds
 * the user's checked faxes as local TIFF files. LoadSendFaxList posts the month and filters,
 * rebuilds _FaxList and the pn_FaxList cards, and sets the per-status counters.
 * AsyncGetThumnailImage then starts GetThumnailImage on a worker task, which asks for thumbnails
 * by the ';'-joined TiffFileName list and matches each returned entry to _FaxList by position.
 * FaxAdd uses the same positional matching against _CheckedFaxList, which GetCheckTiffFileName
 * rebuilds just before the request. Each method logs its own exceptions through ClsError and
 * treats HTTP 401 by showing the owner form's timeout popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;
using CloudFax.Quamevel.Welladex.Properties;
using Newtonsoft.Json.Linq;

namespace CloudFax.Quamevel.Welladex {
    public partial class frmFaxBoxAdd : Form {
        /// <summary>
        /// Rebuilds the card grid from the server: it clears pn_FaxList and _FaxList only after an
        /// HTTP 200 reply, so a failed call leaves the previous cards in place. Any exception,
        /// including a non-numeric count, is logged and ends the load.
        /// </summary>
        public void LoadSendFaxList() {
            string strURL = string.Empty;
            string strAPiURI = string.Empty;
            string strResultData = string.Empty;
            string strBeginYear = string.Empty;
            string strBeginMonth = string.Empty;
            string strDays = string.Empty;
            string strBeginDate = string.Empty;
            string strEndDate = string.Empty;
            string strStatusCode = string.Empty;
            int intAll = 0;
            int intSend = 0;
            int intFail = 0;
            int intWait = 0;
            int intSending = 0;
            int intBulkSend = 0;
            Point ptLocation;
            JObject jPostPayLoad = null;
            try {
                // Hidden first; it is shown again below only when the selected status count is
                // zero.
                pb_Empty.Visible = false;

                strAPiURI = "/fax/Welladex/GetSendFaxList";
                strURL = _strWEBIP + strAPiURI;

                // Drops the last character of each combo text before parsing, so only the leading
                // digits reach Convert.ToInt32.
                strBeginYear = cb_Year.Text.Substring(0, cb_Year.Text.Length - 1);
                // Pads a one-digit month with a leading zero, e.g. month text "3" plus one
                // trailing character becomes "03".
                strBeginMonth = cb_Month.Text.Substring(0, cb_Month.Text.Length - 1).Length > 1 ? cb_Month.Text.Substring(0, cb_Month.Text.Length - 1) : "0" + cb_Month.Text.Substring(0, cb_Month.Text.Length - 1);
                // DaysInMonth gives the last day, e.g. year 2024 and month "02" give 29, and
                // 2024/"03" gives 31.
                strDays = DateTime.DaysInMonth(Convert.ToInt32(strBeginYear), Convert.ToInt32(strBeginMonth)).ToString().Length > 1 ? DateTime.DaysInMonth(Convert.ToInt32(strBeginYear), Convert.ToInt32(strBeginMonth)).ToString() : "0" + DateTime.DaysInMonth(Convert.ToInt32(strBeginYear), Convert.ToInt32(strBeginMonth)).ToString();
                // Builds yyyyMMdd bounds covering the whole month, e.g. "20240301" to "20240331".
                strBeginDate = strBeginYear + strBeginMonth + "01";
                strEndDate = strBeginYear + strBeginMonth + strDays;

                // _intListCount and _intPageNo page the query; the remaining fields carry the
                // current box, status, send type, sort and list filters.
                jPostPayLoad = new JObject();
                jPostPayLoad.Add("ListCount", _intListCount.ToString());
                jPostPayLoad.Add("PageNumber", _intPageNo.ToString());
                jPostPayLoad.Add("BeginDate", strBeginDate);
                jPostPayLoad.Add("EndDate", strEndDate);
                jPostPayLoad.Add("BoxKey", _strBoxKey);
                jPostPayLoad.Add("SendStatusType", _strSendStatusType);
                jPostPayLoad.Add("FaxSendType", _strFaxSendType);
                jPostPayLoad.Add("SortValue", _strSortValue);
                jPostPayLoad.Add("SortType", _strSortType);
                jPostPayLoad.Add("MiniKey", _strMiniKey);
                jPostPayLoad.Add("ListType", _strListType);

                // strStatusCode receives the HTTP status; strResultData is parsed only when it is
                // "200".
                strResultData = _api.PostRequest(strURL, strAPiURI, jPostPayLoad, out strStatusCode);

                if (strStatusCode.Equals("200")) {
                    JObject jRoot = JObject.Parse(strResultData);
                    string strResultCode = jRoot["resultCode"].ToString();

                    pn_FaxList.Controls.Clear();
                    _FaxList.Clear();

                    // The body carries its own resultCode; counters and cards are set only when it
                    // is also "200", otherwise the panel stays cleared.
                    if (strResultCode.Equals("200")) {
                        JObject joResult = JObject.Parse(jRoot["resultData"].ToString());

                        // A missing AllRowCount zeroes all six counters; when present, each count
                        // is read separately and an empty value becomes 0.
                        if (joResult["AllRowCount"] == null) {
                            intAll = 0;
                            intSend = 0;
                            intWait = 0;
                            intSending = 0;
                            intFail = 0;
                            intBulkSend = 0;
                        } else {
                            if (!string.IsNullOrEmpty(joResult["AllRowCount"].ToString())) {
                                intAll = Convert.ToInt32(joResult["AllRowCount"].ToString());
                            } else {
                                intAll = 0;
                            }
                            if (!string.IsNullOrEmpty(joResult["SuccessRowCount"].ToString())) {
                                intSend = Convert.ToInt32(joResult["SuccessRowCount"].ToString());
                            } else {
                                intSend = 0;
                            }

                            if (!string.IsNullOrEmpty(joResult["FailRowCount"].ToString())) {
                                intFail = Convert.ToInt32(joResult["FailRowCount"].ToString());
                            } else {
                                intFail = 0;
                            }
                            if (!string.IsNullOrEmpty(joResult["WaitRowCount"].ToString())) {
                                intWait = Convert.ToInt32(joResult["WaitRowCount"].ToString());
                            } else {
                                intWait = 0;
                            }
                            if (!string.IsNullOrEmpty(joResult["SendingRowCount"].ToString())) {
                                intSending = Convert.ToInt32(joResult["SendingRowCount"].ToString());
                            } else {
                                intSending = 0;
                            }
                            if (!string.IsNullOrEmpty(joResult["BulkRowCount"].ToString())) {
                                intBulkSend = Convert.ToInt32(joResult["BulkRowCount"].ToString());
                            } else {
                                intBulkSend = 0;
                            }
                        }

                        // Picks the counter matching the selected status tab; if
                        // _strSendStatusType matches none of the six, _intFaxListCnt keeps its
                        // previous value.
                        if (_strSendStatusType.Equals(FaxConfig.strAll)) {
                            _intFaxListCnt = intAll;
                        } else if (_strSendStatusType.Equals(FaxConfig.strSend)) {
                            _intFaxListCnt = intSend;
                        } else if (_strSendStatusType.Equals(FaxConfig.strFail)) {
                            _intFaxListCnt = intFail;
                        } else if (_strSendStatusType.Equals(FaxConfig.strWait)) {
                            _intFaxListCnt = intWait;
                        } else if (_strSendStatusType.Equals(FaxConfig.strSending)) {
                            _intFaxListCnt = intSending;
                        } else if (_strSendStatusType.Equals(FaxConfig.strBulkSend)) {
                            _intFaxListCnt = intBulkSend;
                        }

                        // An empty result shows pb_Empty inside the list panel instead of cards.
                        if (_intFaxListCnt == 0) {
                            pn_FaxList.Controls.Add(pb_Empty);
                            pb_Empty.Visible = true;
                        }

                        this.lbl_All.Text = intAll.ToString();
                        this.lbl_Send.Text = intSend.ToString();
                        this.lbl_Wait.Text = intWait.ToString();
                        this.lbl_Sending.Text = intSending.ToString();
                        this.lbl_Fail.Text = intFail.ToString();
                        this.lbl_BulkSend.Text = intBulkSend.ToString();


                        // Shifts each counter label left as its digit count grows: 6 pixels per
                        // extra digit plus 3 more per three extra digits. For intAll = 12345 that
                        // is 85 - 4*6 - 1*3 = 58.
                        this.lbl_All.Location = new Point(85 - (intAll.ToString().Length - 1) * 6 - ((intAll.ToString().Length - 1) / 3) * 3, this.lbl_All.Location.Y);
                        this.lbl_Send.Location = new Point(181 - (intSend.ToString().Length - 1) * 6 - ((intSend.ToString().Length - 1) / 3) * 3, this.lbl_Send.Location.Y);
                        this.lbl_Fail.Location = new Point(277 - (intFail.ToString().Length - 1) * 6 - ((intFail.ToString().Length - 1) / 3) * 3, this.lbl_Fail.Location.Y);
                        this.lbl_Wait.Location = new Point(373 - (intWait.ToString().Length - 1) * 6 - ((intWait.ToString().Length - 1) / 3) * 3, this.lbl_Wait.Location.Y);
                        this.lbl_Sending.Location = new Point(469 - (intSending.ToString().Length - 1) * 6 - ((intSending.ToString().Length - 1) / 3) * 3, this.lbl_Sending.Location.Y);
                        this.lbl_BulkSend.Location = new Point(565 - (intBulkSend.ToString().Length - 1) * 6 - ((intBulkSend.ToString().Length - 1) / 3) * 3, this.lbl_BulkSend.Location.Y);

                        // Cards are created only when the selected status has rows; the
                        // SendFaxList array length, not _intFaxListCnt, bounds the loop.
                        if (_intFaxListCnt > 0) {
                            JArray joJson = JArray.Parse(joResult["SendFaxList"].ToString());
                            var arrFaxItem = new faxitem[joJson.Count];

                            // Lays cards out three per row at x 30, 217 and 400, each row 334
                            // pixels lower; index 4 lands at (217, 383).
                            for (int intIdx = 0; intIdx < joJson.Count; intIdx++) {
                                arrFaxItem[intIdx] = new faxitem();

                                if (intIdx % 3 == 0) {
                                    ptLocation = new Point(30, 49 + ((intIdx / 3) * 334));
                                    arrFaxItem[intIdx].Location = ptLocation;
                                } else if (intIdx % 3 == 1) {
                                    ptLocation = new Point(217, 49 + ((intIdx / 3) * 334));
                                    arrFaxItem[intIdx].Location = ptLocation;
                                } else if (intIdx % 3 == 2) {
                                    ptLocation = new Point(400, 49 + ((intIdx / 3) * 334));
                                    arrFaxItem[intIdx].Location = ptLocation;
                                }
                                arrFaxItem[intIdx].FaxKey = joJson[intIdx]["FaxKey"].ToString();
                                arrFaxItem[intIdx].BoxKey = joJson[intIdx]["BoxKey"].ToString();
                                arrFaxItem[intIdx].BoxYear = joJson[intIdx]["BoxYear"].ToString();
                                arrFaxItem[intIdx].FaxLockImage = joJson[intIdx]["FaxImageLock"].ToString();
                                arrFaxItem[intIdx].FaxLockImageEmployeeNo = joJson[intIdx]["FaxImageLockEmployee_no"].ToString();
                                arrFaxItem[intIdx].TiffFileName = joJson[intIdx]["TiffFileName"].ToString();
                                arrFaxItem[intIdx].Subject = joJson[intIdx]["Subject"].ToString();
                                // ClsUtil.GetRSDate reformats the raw RSDate string for the card.
                                arrFaxItem[intIdx].RSDate = ClsUtil.GetRSDate(joJson[intIdx]["RSDate"].ToString());
                                arrFaxItem[intIdx].RSUserName = joJson[intIdx]["RSUserName"].ToString();
                                arrFaxItem[intIdx].RSComName = joJson[intIdx]["RSComName"].ToString();
                                arrFaxItem[intIdx].SendFaxNo = joJson[intIdx]["SendFaxNumber"].ToString();
                                arrFaxItem[intIdx].FaxType = joJson[intIdx]["FaxType"].ToString();
                                arrFaxItem[intIdx].FaxStatus = joJson[intIdx]["FaxStatus"].ToString();
                                // Overwrites the plain number set above, so the card keeps the
                                // dashed form from ClsUtil.AddDash.
                                arrFaxItem[intIdx].SendFaxNo = ClsUtil.AddDash(joJson[intIdx]["SendFaxNumber"].ToString());
                                // IsOwner reads FaxLockImage and FaxLockImageEmployeeNo, so it
                                // must run after those two fields are set.
                                arrFaxItem[intIdx].IsOwner = IsOwner(arrFaxItem[intIdx]);

                                // The lock icon shows only on faxes locked with "0" that the
                                // current user may still open; other users see no icon here and
                                // get the lock thumbnail later instead.
                                if (arrFaxItem[intIdx].FaxLockImage.Equals("0")) {
                                    if (arrFaxItem[intIdx].IsOwner) {
                                        arrFaxItem[intIdx].pb_FaxLock.Visible = true;
                                    } else {
                                        arrFaxItem[intIdx].pb_FaxLock.Visible = false;
                                    }
                                } else {
                                    arrFaxItem[intIdx].pb_FaxLock.Visible = false;
                                }

                                // Without a company name the fax number label is moved to (22,
                                // 267).
                                if (string.IsNullOrEmpty(arrFaxItem[intIdx].RSComName)) {
                                    arrFaxItem[intIdx].lbl_FaxNo.Location = new Point(22, 267);
                                }

                                // Cards from the listed box keys are marked read, which later
                                // hides their new badge in GetThumnailImage.
                                if (IsSendBoxRead(joJson[intIdx]["BoxKey"].ToString())) {
                                    arrFaxItem[intIdx].Read = "1";
                                }

                                // These counts use Convert.ToInt32; a non-numeric value throws
                                // before AddRange, so no card from this reply reaches the panel,
                                // though earlier cards stay in _FaxList.
                                arrFaxItem[intIdx].FaxCount = Convert.ToInt32(joJson[intIdx]["FaxCount"].ToString());
                                arrFaxItem[intIdx].FaxSuccessCount = Convert.ToInt32(joJson[intIdx]["FaxSuccessCount"].ToString());
                                arrFaxItem[intIdx].FaxFailCount = Convert.ToInt32(joJson[intIdx]["FaxFailCount"].ToString());
                                arrFaxItem[intIdx].PagesCount = Convert.ToInt32(joJson[intIdx]["Pages"].ToString());

                                // Check, click and paint events of every card are routed to this
                                // form's handlers.
                                arrFaxItem[intIdx].CheckedChange += new faxitem.UserCheckedChangeEventHandler(faxitem_CheckedChange);
                                arrFaxItem[intIdx].ImageClick += new faxitem.UserImageClickEventHandler(faxitem_ImageClick);
                                arrFaxItem[intIdx].ImagePaint += new faxitem.UserImagePaintEventHandler(faxitem_ImagePaint);

                                arrFaxItem[intIdx].BringToFront();

                                // _FaxList order equals the JSON order, which GetTiffFileName and
                                // GetThumnailImage rely on to pair thumbnails with cards.
                                _FaxList.Add(arrFaxItem[intIdx]);
                            }

                            // All cards are added to the panel in one AddRange after the loop
                            // completes.
                            this.pn_FaxList.Controls.AddRange(arrFaxItem);
                        } else if (_intFaxListCnt == 0) {
                            pn_FaxList.Controls.Add(pb_Empty);
                            pb_Empty.Visible = true;
                        }
                    }
                } else if (strStatusCode.Equals("401")) {
                    // A 401 leaves counters and cards unchanged and shows the owner form's timeout
                    // popup.
                    _form.ShowTimeOutPopUp();
                }
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// Fetches thumbnails for every card in _FaxList with one request; runs on a worker task
        /// started by AsyncGetThumnailImage.
        /// </summary>
        public void GetThumnailImage() {
            string strURL = string.Empty;
            string strAPiURI = string.Empty;
            string strTiffFileName = string.Empty;
            string strResultData = string.Empty;
            string strStatusCode = string.Empty;
            string[] strResultIMGDatas = null;
            byte[] arrThumnailImage = null;
            JObject jPostPayLoad = null;
            try {
                strAPiURI = "/fax/Welladex/GetFaxThumnailImage";
                strURL = _strWEBIP + strAPiURI;

                // The ';'-joined name list sent here is also the key for the reload check inside
                // the Invoke block.
                strTiffFileName = GetTiffFileName();
                jPostPayLoad = new JObject();
                // ListCount is the number of cards, matching the number of names in TiffFileName.
                jPostPayLoad.Add("ListCount", _FaxList.Count.ToString());
                jPostPayLoad.Add("TiffFileName", strTiffFileName);

                strResultData = _api.PostRequest(strURL, strAPiURI, jPostPayLoad, out strStatusCode);

                // The response is read as a JSON array of quoted base64 strings by trimming the
                // brackets and splitting on commas. Entry N belongs to the Nth item of _FaxList
                // because GetTiffFileName built the request in that same order.
                strResultIMGDatas = strResultData.Trim('[').Trim(']').Split(',');

                // This method runs on a worker thread, so the cards' controls are set on the UI thread.
                this.Invoke(new Action(delegate() {
                    // A list reloaded since the request keeps its cards for its own thumbnail load.
                    if (!GetTiffFileName().Equals(strTiffFileName)) {
                        // Returning here still runs the finally block, so the loading image is
                        // hidden either way.
                        return;
                    }

                    // Loops over the returned entries and indexes _FaxList by the same position;
                    // an empty _FaxList skips every entry.
                    for (int intIdx = 0; intIdx < strResultIMGDatas.Length; intIdx++) {
                        if (_FaxList.Count > 0) {
                            // Read "0" shows the new badge; any other value clears and hides it,
                            // including cards marked "1" by IsSendBoxRead.
                            if (((faxitem)_FaxList[intIdx]).Read.Equals("0")) {
                                ((faxitem)_FaxList[intIdx]).pb_FaxNew.Image = Resources.img_New;
                            } else {
                                ((faxitem)_FaxList[intIdx]).pb_FaxNew.Image = null;
                                ((faxitem)_FaxList[intIdx]).pb_FaxNew.Visible = false;
                            }

                            // Only owners see the real page: the entry's quotes are removed, it is
                            // base64-decoded, and the decoded image is scaled to 131 by 203
                            // pixels.
                            if (((faxitem)_FaxList[intIdx]).IsOwner) {
                                strResultIMGDatas[intIdx] = strResultIMGDatas[intIdx].Trim('\"');
                                arrThumnailImage = Convert.FromBase64String(strResultIMGDatas[intIdx]);

                                // The raw decoded bytes are stored in Image, while faximage gets
                                // the scaled bitmap.
                                Bitmap resizeImage = new Bitmap((Bitmap)TypeDescriptor.GetConverter(typeof(Bitmap)).ConvertFrom(arrThumnailImage), 131, 203);

                                ((faxitem)_FaxList[intIdx]).Image = arrThumnailImage;
                                ((faxitem)_FaxList[intIdx]).faximage.Image = resizeImage;
                            } else {
                                // Cards the user may not open get the lock resource at the same
                                // 131 by 203 size, and their returned entry is not decoded.
                                Bitmap resizeImage = new Bitmap(Resources.img_FaxLock, 131, 203);
                                ((faxitem)_FaxList[intIdx]).faximage.Image = resizeImage;
                            }
                        }
                    }
                }));
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }
            } finally {
                // HideLoading marshals itself to the UI thread, so it is safe to call from this
                // worker task.
                HideLoading();
            }
        }

        /// <summary>
        /// blnPage resets paging through PageInit and a false blnSendBox calls
        /// BoxUnReadRowCountInit, both before the loading image appears.
        /// </summary>
        public void AsyncGetThumnailImage(bool blnSendBox, bool blnPage) {
            try {
                var tasks = new List<Task>();

                if (blnPage) {
                    PageInit();
                }

                if (!blnSendBox) {
                    BoxUnReadRowCountInit();
                }

                // ShowLoading runs on the calling thread before the task starts; GetThumnailImage
                // hides it when it finishes.
                ShowLoading();

                // The task is not awaited, so this method returns before thumbnails arrive.
                tasks.Add(Task.Factory.StartNew(() => {
                    GetThumnailImage();
                }));
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// Joins the TiffFileName of every card in _FaxList order with ';', e.g.
        /// "a.tif;b.tif;c.tif"; an empty list gives "" and an exception is logged and also gives
        /// "".
        /// </summary>
        public string GetTiffFileName() {
            string strTiffFileName = string.Empty;

            try {
                for (int intIdx = 0; intIdx < _FaxList.Count; intIdx++) {
                    if (intIdx != 0) {
                        strTiffFileName = strTiffFileName + ";" + ((faxitem)_FaxList[intIdx]).TiffFileName;
                    } else {
                        strTiffFileName = ((faxitem)_FaxList[intIdx]).TiffFileName;
                    }
                }

                return strTiffFileName;
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds _CheckedFaxList from the checked cards in _FaxList order and returns their
        /// TiffFileName values joined with ';'; nothing checked gives "".
        /// </summary>
        public string GetCheckTiffFileName() {
            string strTiffFileName = string.Empty;

            try {
                // Cleared first so repeated calls never accumulate stale selections.
                _CheckedFaxList.Clear();

                for (int intIdx = 0; intIdx < _FaxList.Count; intIdx++) {
                    if (((faxitem)_FaxList[intIdx]).chk_Check.Checked) {
                        _CheckedFaxList.Add((faxitem)_FaxList[intIdx]);
                    }
                }

                for (int intII = 0; intII < _CheckedFaxList.Count; intII++) {
                    if (intII != 0) {
                        strTiffFileName = strTiffFileName + ";" + ((faxitem)_CheckedFaxList[intII]).TiffFileName;
                    } else {
                        strTiffFileName = ((faxitem)_CheckedFaxList[intII]).TiffFileName;
                    }
                }

                return strTiffFileName;
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }
            }

            return strTiffFileName;
        }

        /// <summary>
        /// Downloads the checked faxes and stores each one under the TEMPDIR setting, recording the
        /// new paths in _SavedFaxList.
        /// </summary>
        public void FaxAdd() {
            string strURL = string.Empty;
            string strAPiURI = string.Empty;
            string strFileLocation = string.Empty;
            string strResultData = string.Empty;
            string strTiffFileName = string.Empty;
            string strStatusCode = string.Empty;
            string strBoxName = string.Empty;
            string strSavedFileName = string.Empty;
            string[] strResultDatas = null;
            byte[] arrTiffFile = null;
            JObject jPostPayLoad = null;
            try {
                strAPiURI = "/fax/Welladex/GetFaxFileAdd";
                strURL = _strWEBIP + strAPiURI;

                // Also refreshes _CheckedFaxList, which the loop below indexes by the same
                // position as the returned entries.
                strTiffFileName = GetCheckTiffFileName();

                // With nothing checked no request is sent and the method returns normally.
                if (!string.IsNullOrEmpty(strTiffFileName)) {
                    jPostPayLoad = new JObject();
                    jPostPayLoad.Add("TiffFileName", strTiffFileName);

                    strResultData = _api.PostRequest(strURL, strAPiURI, jPostPayLoad, out strStatusCode);

                    if (strStatusCode.Equals("200")) {
                        // The reply is treated as a bracketed list of quoted base64 strings, one
                        // per checked fax, in request order.
                        strResultData = strResultData.Trim('[');
                        strResultData = strResultData.Trim(']');
                        strResultDatas = strResultData.Split(',');

                        // Fixed working file NOADD.TIF under the system drive plus the TEMPDIR
                        // setting; it is renamed after each successful load.
                        strFileLocation = string.Format(@"{0}\NOADD.TIF", ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"));

                        for (int intIdx = 0; intIdx < strResultDatas.Length; intIdx++) {
                            if (_CheckedFaxList.Count > 0) {
                                strResultDatas[intIdx] = strResultDatas[intIdx].Trim('\"');
                                arrTiffFile = Convert.FromBase64String(strResultDatas[intIdx]);
                                // A return of 1 is the success case; any other value raises an
                                // IOException naming the working file.
                                if (LoadFaxFileAdd(arrTiffFile) == 1) {
                                    // GetFaxBoxName covers the fixed boxes; for any other key it
                                    // gives "" and the user's own box list is searched, the last
                                    // matching entry winning.
                                    strBoxName = GetFaxBoxName(((faxitem)_CheckedFaxList[intIdx]).BoxKey);

                                    if (strBoxName.Equals("")) {
                                        for (int intII = 0; intII < _UserFaxBoxList.Count; intII++) {
                                            if (((faxitem)_CheckedFaxList[intIdx]).BoxKey.Equals(_UserFaxBoxList[intII].BoxKey)) {
                                                strBoxName = _UserFaxBoxList[intII].BoxName;
                                            }
                                        }
                                    }

                                    // Fallback name is the box name, an underscore and
                                    // ClsUtil.NowDate; it is used only when the fax has no
                                    // subject.
                                    strSavedFileName = string.Format(@"{0}_{1}", strBoxName, ClsUtil.NowDate.ToString());

                                    String strDirectory = ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR");
                                    // ClsUtil.GetTIFFileName builds the target path in the temp
                                    // directory from the subject or the fallback name.
                                    String strRenameFileName = ClsUtil.GetTIFFileName(strDirectory, !String.IsNullOrEmpty(((faxitem)_CheckedFaxList[intIdx]).Subject) ? ((faxitem)_CheckedFaxList[intIdx]).Subject : strSavedFileName);

                                    File.Move(strFileLocation, strRenameFileName);

                                    File.Delete(strFileLocation);

                                    // _SavedFaxList keeps each stored path in the order the faxes
                                    // were processed.
                                    _SavedFaxList.Add(strRenameFileName);
                                } else {
                                    // LoadFaxFileAdd has logged why NOADD.TIF was not written.
                                    throw new IOException(strFileLocation);
                                }
                            }
                        }
                    } else if (strStatusCode.Equals("401")) {
                        // A 401 stores nothing and shows the owner form's timeout popup without
                        // throwing.
                        _form.ShowTimeOutPopUp();
                    }
                }
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }

                // btn_FaxAdd_Click sets OK only when this returns normally.
                throw;
            }
        }

        /// <summary>
        /// Managers always count as owners. Otherwise a fax whose FaxImageLock is "0" belongs only
        /// to the employee number in FaxLockImageEmployeeNo, and any other lock value counts as
        /// owned. An exception, such as a null field, yields false.
        /// </summary>
        public bool IsOwner(faxitem fItem) {
            bool blnIsOwner = true;

            try {
                if (_blnIsManager) {
                    blnIsOwner = true;
                } else {
                    if (fItem.FaxLockImage.Equals("0")) {
                        if (!fItem.FaxLockImageEmployeeNo.Equals(_strEmployeeNo)) {
                            blnIsOwner = false;
                        } else {
                            blnIsOwner = true;
                        }
                    } else {
                        blnIsOwner = true;
                    }
                }

                return blnIsOwner;
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }

                return false;
            }
        }

        /// <summary>
        /// Looks up one employee and returns "user_name(portal_id)" from the first result row; a
        /// non-200 reply or an empty array returns "".
        /// </summary>
        public string GetUserInfo(string strEmployeeNo) {
            string strURL = string.Empty;
            string strAPiURI = string.Empty;
            string strAPIMethod = string.Empty;
            string strResultData = string.Empty;
            string strStatusCode = string.Empty;
            string strUserInfo = string.Empty;
            JObject jPostPayLoad = null;
            try {
                strAPIMethod = "POST";
                strAPiURI = "/common/service/user/userinfo/list";
                strURL = _strWEBIP + strAPiURI;

                jPostPayLoad = new JObject();
                jPostPayLoad.Add("company_no", _strCNO);
                jPostPayLoad.Add("employee_no", strEmployeeNo);
                jPostPayLoad.Add("service_code", _strServiceCode);
                jPostPayLoad.Add("security_key", _strSecurityKey);

                // Uses the overload that takes an explicit HTTP method, passed here as "POST".
                strResultData = _api.PostRequest(strURL, strAPiURI, jPostPayLoad, strAPIMethod, out strStatusCode);
                if (strStatusCode.Equals("200")) {
                    JObject jRoot = JObject.Parse(strResultData);

                    string strResultCode = jRoot["resultCode"].ToString();

                    if (strResultCode.Equals("200")) {
                        JArray joJson = JArray.Parse(jRoot["resultData"].ToString());
                        if (joJson.Count > 0) {
                            strUserInfo = joJson[0]["user_name"] + "(" + joJson[0]["portal_id"] + ")";
                        }
                    }
                } else if (strStatusCode.Equals("401")) {
                    _form.ShowTimeOutPopUp();
                }

                return strUserInfo;
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }

                return strUserInfo;
            }
        }

        /// <summary>
        /// Maps a box key to a display name: the receive and share keys get their own names, and
        /// the send, bulk, reg, reservation and sending keys all map to the send box name. Unknown
        /// keys give "" and a null key throws inside the try, so null is returned.
        /// </summary>
        public string GetFaxBoxName(string strFaxBoxKey) {
            string strFaxBoxName = string.Empty;

            try {
                if (strFaxBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey)) {
                    strFaxBoxName = FaxConfig.strReceiveFaxBoxName;
                } else if (strFaxBoxKey.Equals(FaxConfig.strShareFaxBoxKey)) {
                    strFaxBoxName = FaxConfig.strShareFaxBoxName;
                } else if (strFaxBoxKey.Equals(FaxConfig.strSendFaxBoxKey)) {
                    strFaxBoxName = FaxConfig.strSendFaxBoxName;
                } else if (strFaxBoxKey.Equals(FaxConfig.strBulkFaxBoxKey)) {
                    strFaxBoxName = FaxConfig.strSendFaxBoxName;
                } else if (strFaxBoxKey.Equals(FaxConfig.strRegFaxBoxKey)) {
                    strFaxBoxName = FaxConfig.strSendFaxBoxName;
                } else if (strFaxBoxKey.Equals(FaxConfig.strReservationFaxBoxKey)) {
                    strFaxBoxName = FaxConfig.strSendFaxBoxName;
                } else if (strFaxBoxKey.Equals(FaxConfig.strSendingFaxBoxKey)) {
                    strFaxBoxName = FaxConfig.strSendFaxBoxName;
                } else {
                    strFaxBoxName = "";
                }

                return strFaxBoxName;
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }

                return null;
            }
        }

        /// <summary>
        /// Hands the stored access token, device token, user ID, company number and hash key to the
        /// shared _api client used by every request in this form.
        /// </summary>
        public void SetAPIAuthInfo() {
            try {
                _api.SetAuthInfo(_strAccessToken, _strDeviceToken, _strUserID, _strCNO, _strHashKey);
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// Disables the whole form and runs ShowLoading on a background thread named "Loading"; as
        /// a background thread it does not keep the process alive on exit.
        /// </summary>
        private void ShowLoadingPopup() {
            try {
                this.Enabled = false;

                _loadingThread = new Thread(() => {
                    ShowLoading();
                });

                _loadingThread.IsBackground = true;
                _loadingThread.Name = "Loading";
                _loadingThread.Start();
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// Centres the loading image in the form, e.g. a 600 by 400 form and a 100 by 100 image
        /// place it at (250, 150).
        /// </summary>
        private void ShowLoading() {
            try {
                Point pLocation = new Point((this.Size.Width - pbFaxBoxAddLoading.Size.Width) / 2, (this.Size.Height - pbFaxBoxAddLoading.Size.Height) / 2);
                this.pbFaxBoxAddLoading.Location = pLocation;
                this.pbFaxBoxAddLoading.Visible = true;
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// When called from another thread it re-invokes itself on the UI thread, where the loading
        /// image is then hidden.
        /// </summary>
        public void HideLoading() {
            try {
                if (this.InvokeRequired) {
                    this.Invoke(new Action(HideLoading));
                } else {
                    this.pbFaxBoxAddLoading.Visible = false;
                }
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// Returns true only for the five box keys listed below; every other key, including an
        /// empty one, gives false.
        /// </summary>
        public bool IsSendBoxRead(string strBoxKey) {
            bool blnRead = false;

            try {
                if (strBoxKey == "F0000000000000000000000000000002" ||
                     strBoxKey == "F0000000000000000000000000000003" ||
                     strBoxKey == "F0000000000000000000000000000007" ||
                     strBoxKey == "F0000000000000000000000000000008" ||
                     strBoxKey == "F0000000000000000000000000000010") {
                    blnRead = true;
                }

                return blnRead;
            } catch (Exception e) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(e);
                }

                return false;
            }
        }

        /// <summary>
        /// Dragging in the top 27 pixels with the left button moves the window: after releasing
        /// mouse capture, it sends WM_NCLBUTTONDOWN with hit-test value 2 (HTCAPTION), so Windows
        /// handles the move as on a title bar.
        /// </summary>
        private void frmFaxBoxAdd_MouseDown(object sender, MouseEventArgs e) {
            try {
                if (e.Y <= 27) {
                    if (e.Button == MouseButtons.Left) {
                        ReleaseCapture();
                        SendMessage(Handle, WM_NCLBUTTONDOWN, 2, 0);
                    }
                }
            } catch (Exception ex) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Closes the dialog and then asks the owner form to restart its thread.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e) {
            try {
                blnInit = false;
                this.Close();
                _form.ThreadReStart();
            } catch (Exception ex) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// FaxAdd rethrows its errors, so DialogResult becomes OK only on success; the finally
        /// block closes the dialog in both cases.
        /// </summary>
        private void btn_FaxAdd_Click(object sender, EventArgs e) {
            try {
                blnInit = false;
                FaxAdd();
                this.DialogResult = DialogResult.OK;
            } catch (Exception ex) {
                using (var CFError = new ClsError()) {
                    CFError.ErrorLogFileSave(ex);
                }
            } finally {
                this.Close();
            }
        }
    }
}
