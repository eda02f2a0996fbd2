using System;
using System.Drawing;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;
using Newtonsoft.Json.Linq;

namespace CloudFax.Quamevel.Welladex
{
    public partial class frmFaxBoxAdd : Form
    {
        /// <summary>
        /// 사용자 팩스함 목록
        /// </summary>
        public void LoadUserFaxBoxList()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strErrorMsg = string.Empty;
            Point ptFaxBox;
            JObject oPostJO = null;
            boxitem faxBox = null;

            try
            {
                #region 사용자 팩스함 목록 API
                strUrlPath = "/fax/Welladex/GetUserFaxBoxList";
                strURI = _strWEBIP + strUrlPath;
                oPostJO = new JObject();

                strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);
                #endregion

                #region 사용자 팩스함 목록 결과
                if (strErrorMsg.Equals("200"))
                {
                    JObject oResultJO = JObject.Parse(strRetMsg);

                    if (oResultJO["resultCode"].ToString().Equals("200"))
                    {
                        JArray oResultData = JArray.Parse(oResultJO["resultData"].ToString());

                        for (int i = 0; i < oResultData.Count; i++)
                        {
                            faxBox = new boxitem();
                            // Boxes stack one panel height apart inside pn_FaxBoxList.
                            ptFaxBox = new Point(0, i * DEFAULT_BOX_PANEL_HEIGHT);

                            faxBox.BoxKey = oResultData[i]["BoxKey"].ToString();
                            faxBox.BoxName = oResultData[i]["BoxName"].ToString();
                            faxBox.FaxCount = Convert.ToInt32(oResultData[i]["FaxCount"].ToString());
                            faxBox.Location = ptFaxBox;
                            faxBox.Size = new Size(DEFAULT_BOX_PANEL_WIDTH, DEFAULT_BOX_PANEL_HEIGHT);
                            faxBox.BackColor = Color.FromArgb(51, 57, 71);
                            faxBox.lblBackColor = Color.FromArgb(51, 57, 71);
                            // Tag is the index into _UserFaxBoxList (-1 / -2 are the receive and share boxes).
                            faxBox.Tag = i.ToString();
                            faxBox.Cursor = Cursors.Hand;

                            // The handlers find the box item through the child's Parent.
                            faxBox.Click += new EventHandler(pn_FaxBox_Click);
                            faxBox.MouseHover += new EventHandler(pn_FaxBox_MouseHover);
                            faxBox.MouseLeave += new EventHandler(pn_FaxBox_MouseLeave);
                            faxBox.lbl_BoxName.Click += new EventHandler(lbl_BoxName_Click);
                            faxBox.lbl_BoxName.MouseHover += new EventHandler(lbl_BoxName_MouseHover);
                            faxBox.lbl_BoxName.MouseLeave += new EventHandler(lbl_BoxName_MouseLeave);
                            faxBox.pb_BoxImage.Click += new EventHandler(pb_BoxImage_Click);
                            faxBox.pb_BoxImage.MouseHover += new EventHandler(pb_BoxImage_MouseHover);
                            faxBox.pb_BoxImage.MouseLeave += new EventHandler(pb_BoxImage_MouseLeave);
                            faxBox.lbl_BoxUnReadCount.Click += new EventHandler(lbl_BoxUnReadCount_Click);
                            faxBox.lbl_BoxUnReadCount.MouseHover += new EventHandler(lbl_BoxUnReadCount_MouseHover);
                            faxBox.lbl_BoxUnReadCount.MouseLeave += new EventHandler(lbl_BoxUnReadCount_MouseLeave);

                            this._UserFaxBoxList.Add(faxBox);
                            this.pn_FaxBoxList.Controls.Add(faxBox);

                            //상세검색 팩스함 콤보박스 ("전체", "받은팩스함", "공유팩스함" 다음)
                            this.cb_FaxBox.Items.Add(faxBox.BoxName);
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
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스함별 미확인 팩스 건수
        /// </summary>
        public void BoxUnReadRowCountInit()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strErrorMsg = string.Empty;
            string strYear;
            string strMonth;
            string strBeginDate;
            string strEndDate;
            string strLastDay;
            string strBoxKey;
            JObject oPostJO = null;

            try
            {
                #region 미확인 팩스 건수 API
                strUrlPath = "/fax/Welladex/BoxUnReadRowCount";
                strURI = _strWEBIP + strUrlPath;

                // The month shown in cb_Year / cb_Month, as in the list loads.
                strYear = cb_Year.Text.Substring(0, cb_Year.Text.Length - 1);
                strMonth = cb_Month.Text.Substring(0, cb_Month.Text.Length - 1).Length > 1 ? cb_Month.Text.Substring(0, cb_Month.Text.Length - 1) : "0" + cb_Month.Text.Substring(0, cb_Month.Text.Length - 1);
                strLastDay = System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString().Length > 1 ? System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString() : "0" + System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString();

                strBeginDate = strYear + strMonth + "01";
                strEndDate = strYear + strMonth + strLastDay;

                oPostJO = new JObject();
                oPostJO.Add("BeginDate", strBeginDate); //시작일
                oPostJO.Add("EndDate", strEndDate); //마지막일

                strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, true, out strErrorMsg);
                #endregion

                #region 미확인 팩스 건수 결과
                if (strErrorMsg.Equals("200"))
                {
                    JObject oResultJO = JObject.Parse(strRetMsg);

                    if (oResultJO["resultCode"].ToString().Equals("200"))
                    {
                        JArray oResultData = JArray.Parse(oResultJO["resultData"].ToString());

                        for (int i = 0; i < oResultData.Count; i++)
                        {
                            strBoxKey = oResultData[i]["BoxKey"].ToString();

                            if (strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                            {
                                this.lbl_RecvBoxCount.Text = oResultData[i]["UnReadRowCount"].ToString();
                            }
                            else
                            {
                                // The shared box has no count label; user boxes show theirs.
                                for (int j = 0; j < _UserFaxBoxList.Count; j++)
                                {
                                    if (_UserFaxBoxList[j].BoxKey.Equals(strBoxKey))
                                    {
                                        _UserFaxBoxList[j].FaxCount = Convert.ToInt32(oResultData[i]["UnReadRowCount"].ToString());
                                    }
                                }
                            }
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
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스 읽음 처리
        /// </summary>
        /// <returns>1 : 성공, 0 : 실패, -1 : 오류</returns>
        public int FaxRead(string strFaxKey, string strBoxKey, string strBoxYear)
        {
            int intRet = 0;
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strRetMsg = string.Empty;
            string strErrorMsg = string.Empty;
            JObject oPostJO = null;

            try
            {
                strUrlPath = "/fax/Welladex/FaxRead";
                strURI = _strWEBIP + strUrlPath;

                oPostJO = new JObject();
                oPostJO.Add("FaxKey", strFaxKey);
                oPostJO.Add("BoxKey", strBoxKey);
                oPostJO.Add("BoxYear", strBoxYear);

                strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);

                if (strErrorMsg.Equals("200"))
                {
                    JObject oResultJO = JObject.Parse(strRetMsg);

                    if (oResultJO["resultCode"].ToString().Equals("200"))
                    {
                        intRet = 1;
                    }
                }
                else
                {
                    if (strErrorMsg.Equals("401"))
                        _form.ShowTimeOutPopUp();
                }

                return intRet;
            }
            catch (Exception ex)
            {
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }

                intRet = -1;
                return intRet;
            }
        }

        /// <summary>
        /// 검색어로 팩스 검색 (받은팩스함, 공유팩스함, 사용자 팩스함)
        /// </summary>
        public void FaxSearch()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            string strYear;
            string strMonth;
            string strBeginDate;
            string strEndDate;
            string strLastDay;
            JObject oPostJO = null;

            try
            {
                // Paging and the list reload come back here through the search box key.
                this._strBoxKey = FaxConfig.strSearchFaxBoxKey;
                this._strSearchType = "0";

                this._intFaxListCnt = 0;
                this.pb_Empty.Visible = false;

                #region 팩스 검색 API
                strUrlPath = "/fax/Welladex/FaxDetailSearch";
                strURI = _strWEBIP + strUrlPath;

                strYear = cb_Year.Text.Substring(0, cb_Year.Text.Length - 1);
                strMonth = cb_Month.Text.Substring(0, cb_Month.Text.Length - 1).Length > 1 ? cb_Month.Text.Substring(0, cb_Month.Text.Length - 1) : "0" + cb_Month.Text.Substring(0, cb_Month.Text.Length - 1);
                strLastDay = System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString().Length > 1 ? System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString() : "0" + System.DateTime.DaysInMonth(Convert.ToInt32(strYear), Convert.ToInt32(strMonth)).ToString();

                strBeginDate = strYear + strMonth + "01";
                strEndDate = strYear + strMonth + strLastDay;

                oPostJO = new JObject();
                oPostJO.Add("ListCount", this._intListCount.ToString());
                oPostJO.Add("PageNumber", this._intPageNo.ToString());
                oPostJO.Add("BeginDate", strBeginDate); //시작일
                oPostJO.Add("EndDate", strEndDate); //마지막일
                oPostJO.Add("SortValue", this._strSortValue);
                oPostJO.Add("SortType", this._strSortType);
                oPostJO.Add("SearchType", this._strSearchType);
                oPostJO.Add("Keyword", this._strSearchKeyword);

                #endregion

                FaxSearchResult(strURI, strUrlPath, oPostJO);
            }
            catch (Exception ex)
            {
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 상세검색 조건으로 팩스 검색
        /// </summary>
        public void FaxSearchDetail()
        {
            string strURI = string.Empty;
            string strUrlPath = string.Empty;
            JObject oPostJO = null;

            try
            {
                this._strBoxKey = FaxConfig.strSearchFaxBoxKey;
                this._strSearchType = "1";

                this._intFaxListCnt = 0;
                this.pb_Empty.Visible = false;

                #region 팩스 상세검색 API
                strUrlPath = "/fax/Welladex/FaxDetailSearch";
                strURI = _strWEBIP + strUrlPath;

                // The detail panel's period pickers give the date range.
                oPostJO = new JObject();
                oPostJO.Add("ListCount", this._intListCount.ToString());
                oPostJO.Add("PageNumber", this._intPageNo.ToString());
                oPostJO.Add("BeginDate", this.dt_BeginDate.Value.ToString("yyyyMMdd")); //시작일
                oPostJO.Add("EndDate", this.dt_EndDate.Value.ToString("yyyyMMdd")); //마지막일
                oPostJO.Add("SortValue", this._strSortValue);
                oPostJO.Add("SortType", this._strSortType);
                oPostJO.Add("SearchType", this._strSearchType);
                oPostJO.Add("SearchBoxKey", this._strSearchBoxKey);            //A : 전체
                oPostJO.Add("Subject", this.txt_box_Subject.Text);
                oPostJO.Add("UserName", this.txt_box_UserName.Text);
                oPostJO.Add("ComName", this.txt_box_ComName.Text);
                oPostJO.Add("FaxNo", this.txt_box_FaxNo.Text.Replace("-", ""));
                oPostJO.Add("TrashYN", this.chk_IsDelete.Checked ? "Y" : "N");  //휴지통 포함

                #endregion

                FaxSearchResult(strURI, strUrlPath, oPostJO);
            }
            catch (Exception ex)
            {
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 검색 요청을 보내고 결과를 팩스 목록에 표시 (FaxSearch, FaxSearchDetail)
        /// </summary>
        private void FaxSearchResult(string strURI, string strUrlPath, JObject oPostJO)
        {
            string strErrorMsg = string.Empty;
            Point ptFaxList;
            string strRetMsg = _api.PostRequest(strURI, strUrlPath, oPostJO, out strErrorMsg);

            #region 팩스 검색 결과
            if (strErrorMsg.Equals("200"))
            {
                JObject oResultJO = JObject.Parse(strRetMsg);

                string strResultCode = oResultJO["resultCode"].ToString();

                this.pn_FaxList.Controls.Clear();
                this._FaxList.Clear();

                if (strResultCode.Equals("200"))
                {
                    JObject oResultData = JObject.Parse(oResultJO["resultData"].ToString());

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
                        JArray oResultData1 = JArray.Parse(oResultData["SearchFaxList"].ToString());
                        faxitem[] faxFax = new faxitem[oResultData1.Count];

                        for (int i = 0; i < oResultData1.Count; i++)
                        {
                            faxFax[i] = new faxitem();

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
                            faxFax[i].Subject = oResultData1[i]["Subject"].ToString();
                            faxFax[i].RSDate = ClsUtil.GetRSDate(oResultData1[i]["RSDate"].ToString());
                            faxFax[i].RSComName = oResultData1[i]["RSComName"].ToString();
                            faxFax[i].RSUserName = oResultData1[i]["RSUserName"].ToString();
                            faxFax[i].SendFaxNo = ClsUtil.AddDash(oResultData1[i]["SendFaxNumber"].ToString());
                            faxFax[i].IsOwner = IsOwner(faxFax[i]);

                            if (faxFax[i].FaxLockImage.Equals("0") && faxFax[i].IsOwner)
                            {
                                faxFax[i].pb_FaxLock.Visible = true;
                            }
                            else
                            {
                                faxFax[i].pb_FaxLock.Visible = false;
                            }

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
                if (strErrorMsg.Equals("401"))
                    _form.ShowTimeOutPopUp();
            }
            #endregion
        }
    }
}
