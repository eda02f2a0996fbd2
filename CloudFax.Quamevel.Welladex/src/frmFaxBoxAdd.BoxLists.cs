/*
 * Loads data for the fax-folder form from the web service and turns it into controls and form
 * fields. It fills the fax-number sidebar, stores the employee number and the manager flag, and
 * builds the fax thumbnail grid for three kinds of list; it also writes a TIFF to a temp folder.
 * Each loader sends a JSON object to _strWEBIP plus a path through _api (a GET for the manager
 * flag, a POST otherwise) and parses the reply only when the transport status is "200" and the
 * body's resultCode is "200". A "401" shows the timeout pop-up, and any exception is logged
 * through ClsError and swallowed. LoadFaxNo resets _strMiniKey and _strListType to "0", and the
 * received and employee-box list loaders send those values. The three list loaders read the year
 * and month combos plus the paging and sort fields, then rebuild pn_FaxList and _FaxList from the
 * reply.
 */
using C1.Win.C1FlexGrid;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Class Name     : CloudFax.Quamevel.Welladex.frmFaxBoxAdd
    /// Class Summary  : 팩스 폴더 관리(추가/수정/그룹)
    /// </summary>

    public partial class frmFaxBoxAdd : Form
    {
        /// <summary>
        /// 팩스 번호 목록
        /// </summary>
        public void LoadFaxNo()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strStatusCode = string.Empty;
            string strErrorMsg = string.Empty;
            System.Drawing.Point ptFaxNo;
            Newtonsoft.Json.Linq.JObject oPostJO = null;
            CloudFax.Quamevel.Welladex.Component.faxnoitem faxno = null;

            try
            {
                #region 화면 세팅
                // The horizontal range is zeroed and the vertical bar hidden while AutoScroll is
                // off, then AutoScroll is switched back on; keep this order, because turning
                // AutoScroll on recalculates the panel's scroll bars from these settings.
                this.pn_FaxNoList.HorizontalScroll.Maximum = 0;
                this.pn_FaxNoList.AutoScroll = false;
                this.pn_FaxNoList.VerticalScroll.Visible = false;
                this.pn_FaxNoList.AutoScroll = true;
                #endregion

                #region 팩스 번호 조회 API
                strUrlPath = "/fax/Welladex/GetFaxNo";
                strURI = _strWEBIP + strUrlPath;
                // The request body is an empty object, so the returned list depends on nothing
                // this form sends.
                oPostJO = new Newtonsoft.Json.Linq.JObject();

                // strErrorMsg receives the transport status as text. Only "200" leads on to
                // parsing, "401" shows the timeout pop-up, and any other value returns with the
                // panel unchanged.
                strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);
                #endregion

                #region 팩스 번호 조회 결과
                if (strErrorMsg.Equals("200"))
                {
                    Newtonsoft.Json.Linq.JObject oResultJO = Newtonsoft.Json.Linq.JObject.Parse(strRetMsg);

                    // If resultCode is missing, the indexer returns null and ToString throws; the
                    // catch block logs that and the sidebar stays as it was.
                    if (oResultJO["resultCode"].ToString().Equals("200"))
                    {
                        // resultData arrives as a string holding a JSON array and is parsed a
                        // second time; each element must carry MiniKey, MiniName and FaxNo, or
                        // ToString on the missing key throws.
                        Newtonsoft.Json.Linq.JArray oResultData = Newtonsoft.Json.Linq.JArray.Parse(oResultJO["resultData"].ToString());

                        // Neither _FaxNoList nor pn_FaxNoList is cleared first, so each call
                        // appends its controls to whatever earlier calls added.
                        for (int i = 0; i < oResultData.Count; i++)
                        {
                            faxno = new CloudFax.Quamevel.Welladex.Component.faxnoitem();
                            FaxNoItem item = new FaxNoItem();
                            // Rows stack downward starting one row below the top: i=0 sits at
                            // y=DEFAULT_FAXNO_PANEL_HEIGHT and i=2 at
                            // y=3×DEFAULT_FAXNO_PANEL_HEIGHT, so the top slot of the panel is left
                            // free.
                            ptFaxNo = new Point(1, (i + 1) * DEFAULT_FAXNO_PANEL_HEIGHT);

                            item.MiniKey = oResultData[i]["MiniKey"].ToString();
                            item.MiniName = oResultData[i]["MiniName"].ToString();
                            item.FaxNo = oResultData[i]["FaxNo"].ToString();

                            faxno.MiniKey = oResultData[i]["MiniKey"].ToString();
                            faxno.MiniName = oResultData[i]["MiniName"].ToString();
                            faxno.FaxNo = oResultData[i]["FaxNo"].ToString();
                            faxno.Location = ptFaxNo;
                            faxno.Size = new System.Drawing.Size(DEFAULT_FAXNO_PANEL_WIDTH, DEFAULT_FAXNO_PANEL_HEIGHT);
                            // The control and both of its labels carry the same index string, so
                            // whichever of the three raises a click or hover, the handler can read
                            // one value that matches position i in _FaxNoList.
                            faxno.Tag = i.ToString();
                            faxno.lbl_FaxNo.Tag = i.ToString();
                            faxno.lbl_MiniName.Tag = i.ToString();

                            // The panel and its labels are wired separately because in WinForms a
                            // click on a child label does not raise the parent's Click; both
                            // labels share the lbl_FaxNo handlers.
                            faxno.Click += new System.EventHandler(pn_FaxNo_Click);
                            faxno.lbl_FaxNo.Click += new System.EventHandler(lbl_FaxNo_Click);
                            faxno.lbl_MiniName.Click += new System.EventHandler(lbl_FaxNo_Click);
                            faxno.MouseHover += new System.EventHandler(pn_FaxNo_MouseHover);
                            faxno.MouseLeave += new System.EventHandler(pn_FaxNo_MouseLeave);
                            faxno.lbl_FaxNo.MouseHover += new System.EventHandler(lbl_FaxNo_MouseHover);
                            faxno.lbl_MiniName.MouseHover += new System.EventHandler(lbl_FaxNo_MouseHover);
                            faxno.Cursor = Cursors.Hand;
                            faxno.BringToFront();

                            this._FaxNoList.Add(faxno);
                            this.pn_FaxNoList.Controls.Add(faxno);

                        }

                        //팩스 번호 패널 높이 조정
                        if ((oResultData.Count + 1) * 41 < 201)
                        {
                            this.pn_FaxNoList.Size = new System.Drawing.Size(pn_FaxNoList.Width, (oResultData.Count + 1) * DEFAULT_FAXNO_PANEL_HEIGHT);
                        }

                        // These are reset only after a successful load. LoadReceiveFaxList and
                        // LoadUserFaxBoxFaxList send them as MiniKey and ListType, so calling
                        // LoadFaxNo again returns those lists to the "0" selection.
                        this._strMiniKey = "0";
                        this._strListType = "0";
                    }
                }
                else
                {
                    if (strErrorMsg.Equals("401"))
                        _form.ShowTimeOutPopUp();
                }
                #endregion
            }
            catch (Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError err = new CloudFax.Quamevel.Framework.ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 사번 정보 불러오기
        /// </summary>
        public void LoadEmployeeNo()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strStatusCode = string.Empty;
            string strErrorMsg = string.Empty;

            Newtonsoft.Json.Linq.JObject oPostJO = null;

            try
            {
                #region 사번 정보 API
                strUrlPath = "/fax/Welladex/GetEmployeeNo";
                strURI = _strWEBIP + strUrlPath;

                oPostJO = new Newtonsoft.Json.Linq.JObject();

                strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);
                #endregion

                #region 사번 정보 API 결과
                // Only a transport status of "200" reaches parsing; on any other status
                // _strEmployeeNo keeps whatever value it held before.
                if (strErrorMsg.Equals("200"))
                {
                    Newtonsoft.Json.Linq.JObject oResultJO = Newtonsoft.Json.Linq.JObject.Parse(strRetMsg);

                    if (oResultJO["resultCode"].ToString().Equals("200"))
                    {
                        // Here resultData is a single object rather than an array, and only its
                        // Employee_no member is read; if that member is missing, ToString throws
                        // and the exception is logged.
                        Newtonsoft.Json.Linq.JObject oResultData = Newtonsoft.Json.Linq.JObject.Parse(oResultJO["resultData"].ToString());

                        _strEmployeeNo = oResultData["Employee_no"].ToString();
                    }
                }
                else
                {
                    if (strErrorMsg.Equals("401"))
                        _form.ShowTimeOutPopUp();
                }
                #endregion
            }
            catch (Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError err = new CloudFax.Quamevel.Framework.ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스 폴더 관리자 유무
        /// </summary>
        public void LoadIsManager()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strStatusCode = string.Empty;
            string strErrorMsg = string.Empty;
            string strRGKey = string.Empty;
            string strRGGroupList = string.Empty;

            Newtonsoft.Json.Linq.JObject oPostJO = null;

            try
            {
                #region 관리자 권한 여부 API
                strUrlPath = "/common/service/ismanager";
                strURI = _strWEBIP + strUrlPath;

                oPostJO = new Newtonsoft.Json.Linq.JObject();
                // service_code is the only parameter sent. This is the one loader in the file that
                // goes through GetRequest instead of PostRequest.
                oPostJO.Add("service_code", "fax");

                strRetMsg = _api.GetRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);
                #endregion

                #region 관리자 권한 여부 API 결과
                if (strErrorMsg.Equals("200"))
                {
                    Newtonsoft.Json.Linq.JObject oResultJO = Newtonsoft.Json.Linq.JObject.Parse(strRetMsg);

                    if (oResultJO["resultCode"].ToString().Equals("200"))
                    {
                        Newtonsoft.Json.Linq.JObject oResultData = Newtonsoft.Json.Linq.JObject.Parse(oResultJO["resultData"].ToString());

                        // Only the exact string "T" sets the flag; any other value, including "t"
                        // or an empty string, clears it. When the request does not return "200",
                        // _blnIsManager keeps its earlier value.
                        if(oResultData["isServiceManager"].ToString().Equals("T"))
                        {
                            _blnIsManager = true;
                        }
                        else
                        {
                            _blnIsManager = false;
                        }
                    }
                }
                else
                {
                    if (strErrorMsg.Equals("401"))
                        _form.ShowTimeOutPopUp();
                }
                #endregion
            }
            catch (Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError err = new CloudFax.Quamevel.Framework.ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스 파일 임시 폴더에 저장
        /// </summary>
        public int LoadFaxFileAdd(byte[] tifFile)
        {
            string sFileName = string.Empty;

            try
            {
                // The folder path is the system drive and the TEMPDIR setting joined with no
                // separator added, so the setting's own text decides whether the result is a valid
                // path.
                sFileName = CloudFax.Quamevel.Framework.ClsUtil.GetSystemDrive() + CloudFax.Quamevel.Framework.ClsUtil.ReadAppSetting("TEMPDIR");

                // The file name is fixed, so each call overwrites the previous NOADD.TIF. The
                // folder must already exist, since File.WriteAllBytes does not create it; a
                // missing folder or a null tifFile throws, and the catch block handles it.
                File.WriteAllBytes(string.Format("{0}\\NOADD.TIF", sFileName), tifFile);

                // Returns 1 on success and -1 after logging any exception, so callers test the
                // number rather than catch anything.
                return 1;
            }
            catch (Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError err = new CloudFax.Quamevel.Framework.ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }

                return -1;
            }
        }

        /// <summary>
        /// 받은 팩스 목록
        /// </summary>
        public void LoadReceiveFaxList()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strStatusCode = string.Empty;
            string strErrorMsg = string.Empty;
            string strYear;
            string strMonth;
            string strBeginDate;
            string strEndDate;
            string strLastDay;
            System.Drawing.Point ptFaxList;
            Newtonsoft.Json.Linq.JObject oPostJO = null;

            try
            {
                // Reset before the request. If the call does not return "200", the count stays 0
                // while pn_FaxList keeps the controls from the previous load.
                this._intFaxListCnt = 0;
                this.pb_Empty.Visible = false;

                #region 받은 팩스 리스트 API
                strUrlPath = "/fax/Welladex/GetReceiveFaxList";
                strURI = _strWEBIP + strUrlPath;

                // Each combo's text is expected to end in one suffix character, which is dropped;
                // the rest must be numeric, or the Convert.ToInt32 calls below throw and the load
                // is logged and abandoned.
                strYear = cb_Year.Text.Substring(0, cb_Year.Text.Length - 1);
                // The month is padded to two digits: "4" plus its suffix becomes "04", while "11"
                // stays "11".
                strMonth = cb_Month.Text.Substring(0, cb_Month.Text.Length - 1).Length > 1 ? cb_Month.Text.Substring(0, cb_Month.Text.Length - 1) : "0" + cb_Month.Text.Substring(0, cb_Month.Text.Length - 1);
                // DaysInMonth takes leap years into account, so month "02" in a leap year gives
                // "29" and in other years "28".
                strLastDay = System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString().Length > 1 ? System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString() : "0" + System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString();

                // The range covers the whole selected month: for month "04", BeginDate ends in
                // "0401" and EndDate ends in "0430".
                strBeginDate = strYear + strMonth + "01";
                strEndDate = strYear + strMonth + strLastDay;

                oPostJO = new Newtonsoft.Json.Linq.JObject();
                // Paging asks for _intListCount rows on page _intPageNo; the sort value and sort
                // type are passed through exactly as stored on the form.
                oPostJO.Add("ListCount", this._intListCount.ToString());
                oPostJO.Add("PageNumber", this._intPageNo.ToString());
                oPostJO.Add("BeginDate", strBeginDate); //시작일
                oPostJO.Add("EndDate", strEndDate); //마지막일
                oPostJO.Add("SortValue", this._strSortValue);
                oPostJO.Add("SortType", this._strSortType);
                oPostJO.Add("MiniKey", this._strMiniKey);
                oPostJO.Add("ListType", this._strListType);

                strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);
                #endregion

                #region 받은 팩스 리스트 결과
                if (strErrorMsg.Equals("200"))
                {
                    Newtonsoft.Json.Linq.JObject oResultJO = Newtonsoft.Json.Linq.JObject.Parse(strRetMsg);

                    string strResultCode = oResultJO["resultCode"].ToString();

                    // This clear runs only after a "200" transport status, and before resultCode
                    // is checked. pb_Empty is itself a child of pn_FaxList, so Clear removes it
                    // too; that is why every empty case adds it back. When resultCode is not
                    // "200", the panel is left blank with no placeholder.
                    this.pn_FaxList.Controls.Clear();
                    this._FaxList.Clear();

                    if (strResultCode.Equals("200"))
                    {
                        Newtonsoft.Json.Linq.JObject oResultData = Newtonsoft.Json.Linq.JObject.Parse(oResultJO["resultData"].ToString());

                        // AllRowCount is handled in three cases: absent means empty, non-empty
                        // text is parsed as the total, and an empty string means empty.
                        // Non-numeric text throws inside Convert.ToInt32.
                        if (oResultData["AllRowCount"] == null)
                        {
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                            this._intFaxListCnt = 0;
                        }
                        else if (!string.IsNullOrEmpty(oResultData["AllRowCount"].ToString()))
                        {
                            this._intFaxListCnt = Convert.ToInt32(oResultData["AllRowCount"].ToString());
                        }
                        else
                        {
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                            this._intFaxListCnt = 0;
                        }

                        // AllRowCount is the total across all pages, while ReceiveFaxList holds
                        // only this page's rows, so the array is sized from the list, not from the
                        // count.
                        if (this._intFaxListCnt > 0)
                        {
                            Newtonsoft.Json.Linq.JArray oResultData1 = Newtonsoft.Json.Linq.JArray.Parse(oResultData["ReceiveFaxList"].ToString());
                            faxitem[] faxFax = new faxitem[oResultData1.Count];

                            for (int i = 0; i < oResultData1.Count; i++)
                            {
                                faxFax[i] = new CloudFax.Quamevel.Welladex.Component.faxitem();

                                #region faxitem 속성 세팅
                                // The items form a three-column grid. i%3 picks x = 30, 217 or
                                // 400, and i/3 picks the row, with y = 10 + 334×row. For example,
                                // i=4 falls in column 1, row 1, at (217, 344).
                                if (i % 3 == 0)
                                {
                                    ptFaxList = new Point(30, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }
                                else if (i % 3 == 1)
                                {
                                    ptFaxList = new Point(217, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }
                                else if (i % 3 == 2)
                                {
                                    ptFaxList = new Point(400, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }

                                faxFax[i].FaxKey = oResultData1[i]["FaxKey"].ToString();
                                faxFax[i].BoxKey = oResultData1[i]["BoxKey"].ToString();
                                faxFax[i].BoxYear = oResultData1[i]["BoxYear"].ToString();
                                faxFax[i].FaxLockImage = oResultData1[i]["FaxImageLock"].ToString();
                                faxFax[i].FaxLockImageEmployeeNo = oResultData1[i]["FaxImageLockEmployee_no"].ToString();
                                faxFax[i].TiffFileName = oResultData1[i]["TiffFileName"].ToString();
                                faxFax[i].Subject = oResultData1[i]["Subject"].ToString();
                                faxFax[i].RSDate = ClsUtil.GetRSDate(oResultData1[i]["RSDate"].ToString());
                                faxFax[i].RSComName = oResultData1[i]["RSComName"].ToString();
                                faxFax[i].RSUserName = oResultData1[i]["RSUserName"].ToString();
                                faxFax[i].SendFaxNo = ClsUtil.AddDash(oResultData1[i]["SendFaxNumber"].ToString());
                                // IsOwner must be computed before the lock check below, because
                                // that check reads it.
                                faxFax[i].IsOwner = IsOwner(faxFax[i]);

                                // The lock icon appears only when FaxImageLock is "0" and IsOwner
                                // returned true; every other combination hides it.
                                if (faxFax[i].FaxLockImage.Equals("0") && faxFax[i].IsOwner)
                                {
                                    faxFax[i].pb_FaxLock.Visible = true;
                                }
                                else
                                {
                                    faxFax[i].pb_FaxLock.Visible = false;
                                }

                                // When the company name is empty, the fax-number label moves to
                                // (22, 267).
                                if (string.IsNullOrEmpty(faxFax[i].RSComName))
                                {
                                    faxFax[i].lbl_FaxNo.Location = new System.Drawing.Point(22, 267);
                                }
                                faxFax[i].Read = oResultData1[i]["IsRead"].ToString();
                                // Pages must be integer text. Otherwise Convert.ToInt32 throws
                                // partway through the loop.
                                faxFax[i].PagesCount = Convert.ToInt32(oResultData1[i]["Pages"].ToString());
                                faxFax[i].CheckedChange += new faxitem.UserCheckedChangeEventHandler(faxitem_CheckedChange);
                                faxFax[i].ImageClick += new faxitem.UserImageClickEventHandler(faxitem_ImageClick);
                                faxFax[i].ImagePaint += new faxitem.UserImagePaintEventHandler(faxitem_ImagePaint);
                                faxFax[i].BringToFront();
                                #endregion

                                // Items are added to _FaxList as each one is built, but they reach
                                // pn_FaxList only through the AddRange after the loop. An
                                // exception mid-loop therefore leaves _FaxList holding the earlier
                                // items while the panel shows none of them.
                                this._FaxList.Add(faxFax[i]);
                            }

                            this.pn_FaxList.Controls.AddRange(faxFax);
                        }
                        else if (this._intFaxListCnt == 0)
                        {
                            // A count of "0" lands here. The absent and empty-string cases set the
                            // count to 0 above, so they reach this branch too, after pb_Empty has
                            // already been added.
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                        }
                    }
                }
                else
                {
                    // Only "401" gets a response; any other status returns quietly, with the count
                    // at 0 and the old grid still displayed.
                    if (strErrorMsg.Equals("401"))
                        _form.ShowTimeOutPopUp();
                }
                #endregion
            }
            catch (Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError err = new CloudFax.Quamevel.Framework.ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 문서함 공유 팩스 목록
        /// </summary>
        public void LoadShareFaxList()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strStatusCode = string.Empty;
            string strErrorMsg = string.Empty;
            string strYear;
            string strMonth;
            string strBeginDate;
            string strEndDate;
            string strLastDay;
            System.Drawing.Point ptFaxList;
            Newtonsoft.Json.Linq.JObject oPostJO = null;

            try
            {
                // This follows the same steps as the received list, but the request is scoped by
                // _strBoxKey and sends no MiniKey or ListType.
                this._intFaxListCnt = 0;
                this.pb_Empty.Visible = false;

                #region 문서함 공유 팩스 리스트 API
                strUrlPath = "/fax/Welladex/GetShareFaxList";
                strURI = _strWEBIP + strUrlPath;

                strYear = cb_Year.Text.Substring(0, cb_Year.Text.Length - 1);
                strMonth = cb_Month.Text.Substring(0, cb_Month.Text.Length - 1).Length > 1 ? cb_Month.Text.Substring(0, cb_Month.Text.Length - 1) : "0" + cb_Month.Text.Substring(0, cb_Month.Text.Length - 1);
                strLastDay = System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString().Length > 1 ? System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString() : "0" + System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString();

                strBeginDate = strYear + strMonth + "01";
                strEndDate = strYear + strMonth + strLastDay;

                oPostJO = new Newtonsoft.Json.Linq.JObject();
                oPostJO.Add("ListCount", this._intListCount.ToString());
                oPostJO.Add("PageNumber", this._intPageNo.ToString());
                oPostJO.Add("BeginDate", strBeginDate); //시작일
                // BoxKey comes from _strBoxKey; the list shows whatever box that field held when
                // this method was called.
                oPostJO.Add("BoxKey", this._strBoxKey);
                oPostJO.Add("EndDate", strEndDate); //마지막일
                oPostJO.Add("SortValue", this._strSortValue);
                oPostJO.Add("SortType", this._strSortType);

                strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);
                #endregion

                #region 문서함 공유 팩스 리스트 결과
                if (strErrorMsg.Equals("200"))
                {
                    Newtonsoft.Json.Linq.JObject oResultJO = Newtonsoft.Json.Linq.JObject.Parse(strRetMsg);

                    string strResultCode = oResultJO["resultCode"].ToString();

                    this.pn_FaxList.Controls.Clear();
                    this._FaxList.Clear();

                    if (strResultCode.Equals("200"))
                    {
                        Newtonsoft.Json.Linq.JObject oResultData = Newtonsoft.Json.Linq.JObject.Parse(oResultJO["resultData"].ToString());

                        if (oResultData["AllRowCount"] == null)
                        {
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                            this._intFaxListCnt = 0;
                        }
                        else if (!string.IsNullOrEmpty(oResultData["AllRowCount"].ToString()))
                        {
                            this._intFaxListCnt = Convert.ToInt32(oResultData["AllRowCount"].ToString());
                        }
                        else
                        {
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                            this._intFaxListCnt = 0;
                        }

                        if (this._intFaxListCnt > 0)
                        {
                            // Rows are read from ShareFaxList; as with the received list, the
                            // array size comes from this list, while AllRowCount is only tested
                            // for being greater than zero.
                            Newtonsoft.Json.Linq.JArray oResultData1 = Newtonsoft.Json.Linq.JArray.Parse(oResultData["ShareFaxList"].ToString());
                            faxitem[] faxFax = new faxitem[oResultData1.Count];

                            for (int i = 0; i < oResultData1.Count; i++)
                            {
                                faxFax[i] = new CloudFax.Quamevel.Welladex.Component.faxitem();

                                #region faxitem 속성 세팅
                                if (i % 3 == 0)
                                {
                                    ptFaxList = new Point(30, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }
                                else if (i % 3 == 1)
                                {
                                    ptFaxList = new Point(217, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }
                                else if (i % 3 == 2)
                                {
                                    ptFaxList = new Point(400, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }

                                faxFax[i].FaxKey = oResultData1[i]["FaxKey"].ToString();
                                faxFax[i].BoxKey = oResultData1[i]["BoxKey"].ToString();
                                faxFax[i].BoxYear = oResultData1[i]["BoxYear"].ToString();
                                faxFax[i].FaxLockImage = oResultData1[i]["FaxImageLock"].ToString();
                                faxFax[i].FaxLockImageEmployeeNo = oResultData1[i]["FaxImageLockEmployee_no"].ToString();
                                faxFax[i].TiffFileName = oResultData1[i]["TiffFileName"].ToString();
                                // Unlike the received list, this loader sets no company, user or
                                // sender-number fields and never moves lbl_FaxNo.
                                faxFax[i].Subject = oResultData1[i]["Subject"].ToString();
                                faxFax[i].RSDate = ClsUtil.GetRSDate(oResultData1[i]["RSDate"].ToString());
                                faxFax[i].Read = oResultData1[i]["IsRead"].ToString();
                                faxFax[i].PagesCount = Convert.ToInt32(oResultData1[i]["Pages"].ToString());
                                // IsOwner is set before the lock test, which depends on it.
                                faxFax[i].IsOwner = IsOwner(faxFax[i]);

                                if (faxFax[i].FaxLockImage.Equals("0") && faxFax[i].IsOwner)
                                {
                                    faxFax[i].pb_FaxLock.Visible = true;
                                }
                                else
                                {
                                    faxFax[i].pb_FaxLock.Visible = false;
                                }

                                faxFax[i].CheckedChange += new faxitem.UserCheckedChangeEventHandler(faxitem_CheckedChange);
                                faxFax[i].ImageClick += new faxitem.UserImageClickEventHandler(faxitem_ImageClick);
                                faxFax[i].ImagePaint += new faxitem.UserImagePaintEventHandler(faxitem_ImagePaint);
                                faxFax[i].BringToFront();
                                #endregion

                                this._FaxList.Add(faxFax[i]);
                            }

                            // All items reach the panel together here, so an exception in the loop
                            // leaves the panel empty and _FaxList partly filled.
                            this.pn_FaxList.Controls.AddRange(faxFax);
                        }
                        else if (this._intFaxListCnt == 0)
                        {
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                        }
                    }
                }
                else
                {
                    // Any status other than "200" or "401" returns without touching the panel.
                    if (strErrorMsg.Equals("401"))
                        _form.ShowTimeOutPopUp();
                }
                #endregion
            }
            catch (Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError err = new CloudFax.Quamevel.Framework.ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 사원 문서함 목록
        /// </summary>
        public void LoadUserFaxBoxFaxList()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strStatusCode = string.Empty;
            string strErrorMsg = string.Empty;
            string strYear;
            string strMonth;
            string strBeginDate;
            string strEndDate;
            string strLastDay;
            System.Drawing.Point ptFaxList;
            Newtonsoft.Json.Linq.JObject oPostJO = null;

            try
            {
                // This combines the box scope (BoxKey) with the MiniKey and ListType values kept
                // by LoadFaxNo; rows come from UserBoxFaxList.
                this._intFaxListCnt = 0;
                this.pb_Empty.Visible = false;

                #region 사원 문서함 리스트 API
                strUrlPath = "/fax/Welladex/GetUserFaxBoxFaxList";
                strURI = _strWEBIP + strUrlPath;

                strYear = cb_Year.Text.Substring(0, cb_Year.Text.Length - 1);
                strMonth = cb_Month.Text.Substring(0, cb_Month.Text.Length - 1).Length > 1 ? cb_Month.Text.Substring(0, cb_Month.Text.Length - 1) : "0" + cb_Month.Text.Substring(0, cb_Month.Text.Length - 1);
                // The same month-range arithmetic as the other two loaders; strYear is also reused
                // below for each item's BoxYear.
                strLastDay = System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString().Length > 1 ? System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString() : "0" + System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString();

                strBeginDate = strYear + strMonth + "01";
                strEndDate = strYear + strMonth + strLastDay;

                oPostJO = new Newtonsoft.Json.Linq.JObject();
                oPostJO.Add("ListCount", this._intListCount.ToString());
                oPostJO.Add("PageNumber", this._intPageNo.ToString());
                oPostJO.Add("BeginDate", strBeginDate); //시작일
                oPostJO.Add("EndDate", strEndDate); //마지막일
                oPostJO.Add("BoxKey", this._strBoxKey);
                oPostJO.Add("SortValue", this._strSortValue);
                oPostJO.Add("SortType", this._strSortType);
                oPostJO.Add("MiniKey", this._strMiniKey);
                // The same MiniKey and ListType fields that LoadReceiveFaxList sends.
                oPostJO.Add("ListType", this._strListType);

                strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);
                #endregion

                #region 사원 문서함 리스트 결과
                if (strErrorMsg.Equals("200"))
                {
                    Newtonsoft.Json.Linq.JObject oResultJO = Newtonsoft.Json.Linq.JObject.Parse(strRetMsg);

                    string strResultCode = oResultJO["resultCode"].ToString();

                    this.pn_FaxList.Controls.Clear();
                    this._FaxList.Clear();

                    if (strResultCode.Equals("200"))
                    {
                        Newtonsoft.Json.Linq.JObject oResultData = Newtonsoft.Json.Linq.JObject.Parse(oResultJO["resultData"].ToString());

                        if (oResultData["AllRowCount"] == null)
                        {
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                            this._intFaxListCnt = 0;
                        }
                        else if (!string.IsNullOrEmpty(oResultData["AllRowCount"].ToString()))
                        {
                            this._intFaxListCnt = Convert.ToInt32(oResultData["AllRowCount"].ToString());
                        }
                        else
                        {
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                            this._intFaxListCnt = 0;
                        }

                        if (this._intFaxListCnt > 0)
                        {
                            // The array is sized from UserBoxFaxList, not from AllRowCount.
                            Newtonsoft.Json.Linq.JArray oResultData1 = Newtonsoft.Json.Linq.JArray.Parse(oResultData["UserBoxFaxList"].ToString());
                            faxitem[] faxFax = new faxitem[oResultData1.Count];

                            for (int i = 0; i < oResultData1.Count; i++)
                            {
                                faxFax[i] = new CloudFax.Quamevel.Welladex.Component.faxitem();

                                #region faxitem 속성 세팅
                                // The same three-column layout: for example, i=5 goes to x = 400,
                                // row 1, y = 344.
                                if (i % 3 == 0)
                                {
                                    ptFaxList = new Point(30, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }
                                else if (i % 3 == 1)
                                {
                                    ptFaxList = new Point(217, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }
                                else if (i % 3 == 2)
                                {
                                    ptFaxList = new Point(400, 10 + 334 * (i / 3));
                                    faxFax[i].Location = ptFaxList;
                                }

                                faxFax[i].FaxKey = oResultData1[i]["FaxKey"].ToString();
                                faxFax[i].BoxKey = oResultData1[i]["BoxKey"].ToString();
                                // BoxYear is the year of the selected month, not a value from the
                                // response.
                                faxFax[i].BoxYear = strYear;
                                faxFax[i].FaxLockImage = oResultData1[i]["FaxImageLock"].ToString();
                                faxFax[i].FaxLockImageEmployeeNo = oResultData1[i]["FaxImageLockEmployee_no"].ToString();
                                faxFax[i].TiffFileName = oResultData1[i]["TiffFileName"].ToString();
                                faxFax[i].Subject = oResultData1[i]["Subject"].ToString();
                                faxFax[i].RSDate = ClsUtil.GetRSDate(oResultData1[i]["RSDate"].ToString());
                                faxFax[i].RSUserName = oResultData1[i]["RSUserName"].ToString();
                                faxFax[i].RSComName = oResultData1[i]["RSComName"].ToString();
                                // IsOwner must be set before the lock test reads it.
                                faxFax[i].IsOwner = IsOwner(faxFax[i]);

                                if (faxFax[i].FaxLockImage.Equals("0") && faxFax[i].IsOwner)
                                {
                                    faxFax[i].pb_FaxLock.Visible = true;
                                }
                                else
                                {
                                    faxFax[i].pb_FaxLock.Visible = false;
                                }

                                // This list shows the receiving number (RecvFaxNumber) with dashes
                                // added by AddDash, where the received list shows the sender's
                                // number.
                                faxFax[i].RecvFaxNo = ClsUtil.AddDash(oResultData1[i]["RecvFaxNumber"].ToString());
                                // The label moves to (22, 267) when the company name is empty, as
                                // in the received list.
                                if (string.IsNullOrEmpty(faxFax[i].RSComName))
                                {
                                    faxFax[i].lbl_FaxNo.Location = new System.Drawing.Point(22, 267);
                                }
                                faxFax[i].Read = oResultData1[i]["IsRead"].ToString();
                                faxFax[i].PagesCount = Convert.ToInt32(oResultData1[i]["Pages"].ToString());
                                faxFax[i].CheckedChange += new faxitem.UserCheckedChangeEventHandler(faxitem_CheckedChange);
                                faxFax[i].ImageClick += new faxitem.UserImageClickEventHandler(faxitem_ImageClick);
                                faxFax[i].ImagePaint += new faxitem.UserImagePaintEventHandler(faxitem_ImagePaint);
                                faxFax[i].BringToFront();
                                #endregion

                                this._FaxList.Add(faxFax[i]);
                            }

                            // As in the other loaders, the items reach the panel only after every
                            // row has been built without an exception.
                            this.pn_FaxList.Controls.AddRange(faxFax);
                        }
                        else if (this._intFaxListCnt == 0)
                        {
                            this.pn_FaxList.Controls.Add(this.pb_Empty);
                            this.pb_Empty.Visible = true;
                        }
                    }
                }
                else
                {
                    // Only "401" has a visible effect; any other status returns silently.
                    if (strErrorMsg.Equals("401"))
                        _form.ShowTimeOutPopUp();
                }

                #endregion
            }
            catch (Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError err = new CloudFax.Quamevel.Framework.ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }
    }
}
