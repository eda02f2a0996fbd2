/*
 * Manages the fax file list grid and the receiver's contact records on the main form. It puts a
 * cover entry into row 1 of gd_File or takes it out again, shifting the file rows below it. It
 * checks a fax number against the trade list and then the contacts list through the web API, and
 * can register new entries in either. It shuts the form down for logout or exit by closing child
 * popups and deleting the temp files listed in gd_File. It recomputes column widths for
 * gd_Receiver and gd_File from the client width. The cover methods share _strCoverUse,
 * _strCoverName and the page and point labels. WelladexClose must run while gd_File still holds
 * its rows, which is why Logout and Exit call it before closing.
 */
using System;
using C1.Win.C1FlexGrid;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Properties;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// When _strCoverUse is "1", makes the cover the first entry of gd_File by pushing every
        /// existing row down one place. It then re-runs OrderInit and the column layout in every
        /// case, even when no cover was inserted.
        /// </summary>
        public void AddCover()
        {
            // Width rate is the client width relative to the default, so a client 1.5 times the
            // default width gives 1.5. Only this rate affects the column widths computed in
            // FileGridResizing.
            float nFormSizeWidthRate = ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
            float nFormSizeHeightRate = (ClientSize.Height - FaxReSizingConfing.DEFAULT_HEIGHT) / (float)ClientSize.Height;
            string strCoverUse = string.Empty;
            string strCoverKey = string.Empty;
            int intFileCnt = 0;

            try
            {
                strCoverUse = _strCoverUse;
                strCoverKey = _strCoverKey;

                // Any value other than "1" skips the insert. A null _strCoverUse throws here and
                // ends up in the error log.
                if (strCoverUse.Equals("1"))
                {
                    // Row 1 already holding the cover name means it was inserted before, so
                    // returning keeps repeated calls from adding a second cover.
                    if (gd_File.Rows[1]["FileName"] != null && gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                    {
                        return;
                    }

                    // The count is taken before the grid changes. A zero result later selects
                    // which icons the new cover row gets.
                    intFileCnt = GetFileCnt();

                    // Grows the grid by one row so the bottom-up shift below has a free row to
                    // move the last entry into.
                    gd_File.Rows.Add(1);

                    // Copies from the bottom upward so that no row is overwritten before it has
                    // been copied. With rows 1 and 2 filled and four rows after the add, i=3 takes
                    // row 2 and i=2 takes row 1, leaving row 1 free for the cover.
                    for (int i = gd_File.Rows.Count - 1; i > 1; i--)
                    {
                        // A row that was empty and is about to receive a file gets its preview and
                        // delete icons here. Cell images stay with their cells and do not move
                        // with the copied values.
                        if (gd_File.Rows[i]["FileName"] == null && gd_File.Rows[i - 1]["FileName"] != null)
                        {
                            gd_File.SetCellImage(i, 3, global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Preview);
                            gd_File.SetCellImage(i, 5, global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Delete);
                        }
                        gd_File.Rows[i]["FileName"] = gd_File.Rows[i - 1]["FileName"];
                        gd_File.Rows[i]["FilePages"] = gd_File.Rows[i - 1]["FilePages"];
                    }

                    gd_File.SetCellImage(1, 1, global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Cover);

                    gd_File.Rows[1]["FileName"] = _strCoverName;
                    // The cover always counts as a single page in the page totals.
                    gd_File.Rows[1]["FilePages"] = 1;

                    // With no files before the insert, the cover row needs its own preview and
                    // delete icons. When files already existed, row 1 keeps the icons of the file
                    // that was there. Only its column 4 image is cleared, and SubCover puts btn_Up
                    // back into that cell.
                    if (gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName) && intFileCnt == 0)
                    {
                        int intRow = 1;
                        gd_File.SetCellImage(intRow, 3, global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Preview);
                        gd_File.SetCellImage(intRow, 5, global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Delete);
                    }
                    else if (gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                    {
                        gd_File.SetCellImage(1, 4, null);
                    }
                }

                OrderInit();
                FileGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// When _strCoverUse is "0" and row 1 holds the cover, takes the cover out of gd_File. It
        /// then recounts the pages and refreshes the page and point labels. It handles two cases:
        /// the cover as the only entry, and the cover followed by files.
        /// </summary>
        public void SubCover()
        {
            float nFormSizeWidthRate = ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
            float nFormSizeHeightRate = (ClientSize.Height - FaxReSizingConfing.DEFAULT_HEIGHT) / (float)ClientSize.Height;
            string strCoverUse = string.Empty;
            string strCoverKey = string.Empty;
            int intFileCnt = 0;
            int intFileTotalPage = 0;

            try
            {
                strCoverUse = _strCoverUse;
                strCoverKey = _strCoverKey;

                if (strCoverUse.Equals("0"))
                {
                    // Acts only when the cover sits in row 1, which is where AddCover places it.
                    if (gd_File.Rows[1]["FileName"] != null && gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                    {
                        // Counts every row with a non-empty name, the cover included, so a value
                        // of 1 means the cover is alone.
                        for (int i = 1; i < gd_File.Rows.Count; i++)
                        {
                            if (gd_File.Rows[i]["FileName"] != null && !gd_File.Rows[i]["FileName"].ToString().Equals(""))
                            {
                                intFileCnt++;
                            }
                        }

                        // Cover alone: it is removed from row 1. If the grid then has fewer than
                        // five rows, one blank row is added back.
                        if (intFileCnt == 1 && gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                        {
                            gd_File.Rows.Remove(intFileCnt);
                            if (gd_File.Rows.Count < 5)
                            {
                                gd_File.Rows.Add();
                            }

                            // Sums FilePages over rows that have a name. A missing or non-numeric
                            // page value throws, and the labels then keep their old text.
                            for (int i = 1; i < gd_File.Rows.Count; i++)
                            {
                                if (gd_File.Rows[i]["FileName"] != null)
                                {
                                    intFileTotalPage += Convert.ToInt32(gd_File.Rows[i]["FilePages"].ToString());
                                }
                            }

                            FileGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);

                            // Both labels show the same total: one as a bare number and one with a
                            // sheet-count suffix.
                            lbl_File3.Text = intFileTotalPage.ToString();
                            lbl_File2.Text = intFileTotalPage.ToString() + " 장";

                            // The point figure shown is derived from the total page count by
                            // CalExpPoint and is also kept in _intExpPoint.
                            _intExpPoint = CalExpPoint(intFileTotalPage);
                            lbl_Point2.Text = _intExpPoint.ToString() + " P";

                            // This early return skips the OrderInit call at the end, while the
                            // grid has already been resized above.
                            return;
                        }
                        else
                        {
                            // Clears the content of row 1, column 1, the cell where AddCover
                            // placed the cover image.
                            gd_File.Clear(ClearFlags.Content, 1, 1);
                            // Moves every value up one row, from the top down, overwriting the
                            // cover. Example: cover, A and B in rows 1–3 with an empty row 4 gives
                            // count 3. After the shift, rows 1–3 hold A, B and the empty copy, and
                            // removing row 3 leaves A and B.
                            for (int i = 1; i < gd_File.Rows.Count - 1; i++)
                            {
                                gd_File.Rows[i]["FileName"] = gd_File.Rows[i + 1]["FileName"];
                                gd_File.Rows[i]["FilePages"] = gd_File.Rows[i + 1]["FilePages"];
                            }
                            int intRow = intFileCnt;
                            gd_File.Rows.Remove(intRow);
                            // Adds a single blank row whenever the removal leaves fewer than five
                            // rows.
                            if (gd_File.Rows.Count < 5)
                            {
                                gd_File.Rows.Add();
                            }
                            // Row 1 now holds a real file, so it gets back the column 4 button
                            // that AddCover cleared.
                            gd_File.SetCellImage(1, 4, global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Up);

                            // Same page sum as above. This branch then falls through to OrderInit
                            // and the resize.
                            for (int i = 1; i < gd_File.Rows.Count; i++)
                            {
                                if (gd_File.Rows[i]["FileName"] != null)
                                {
                                    intFileTotalPage += Convert.ToInt32(gd_File.Rows[i]["FilePages"].ToString());
                                }
                            }

                            lbl_File3.Text = intFileTotalPage.ToString();
                            lbl_File2.Text = intFileTotalPage.ToString() + " 장";

                            _intExpPoint = CalExpPoint(intFileTotalPage);
                            lbl_Point2.Text = _intExpPoint.ToString() + " P";
                        }
                    }
                }

                OrderInit();
                FileGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// Returns 1 when the fax number is in the trade list, otherwise the result of
        /// SearchAddress (2 or 0). It returns 0 for any other HTTP status or result code, including
        /// 401 after the timeout popup. It returns -1 when an exception is caught.
        /// </summary>
        public int SearchTrade(string strFaxNo)
        {
            int intRet = 0;
            string strUrl = string.Empty;
            string strReqURL = string.Empty;
            string strRes = string.Empty;
            string strStatusCode = string.Empty;
            JObject joRes = null;

            try
            {
                strReqURL = "/accounts/trade";
                strUrl = _strWEBIP + strReqURL;

                joRes = new JObject();
                // Searches by fax number in the record type "C" with up to 1000 records. Hyphens
                // are removed from the search value only, so a number such as "000-0000-0000" is
                // sent as "00000000000".
                joRes.Add("trade_type", "C");
                joRes.Add("record", "1000");
                joRes.Add("search_condition", "fax_no");
                joRes.Add("search_value", strFaxNo.Replace("-", ""));

                // Success needs both the HTTP status and the resultCode in the body to be "200".
                strRes = _api.GetRequest(strUrl, strReqURL, joRes, out strStatusCode);

                if (strStatusCode.Equals("200"))
                {
                    JObject joResData = JObject.Parse(strRes);
                    string strResultCode = joResData["resultCode"].ToString();
                    if (strResultCode.Equals("200"))
                    {
                        // resultData is re-parsed from its string form. A missing resultData or
                        // companyTradeList throws and the method returns -1.
                        JObject joResultData = JObject.Parse((((JObject)joResData)["resultData"]).ToString());
                        JArray jaCompanyList = JArray.Parse(joResultData["companyTradeList"].ToString());

                        // Only an empty trade list leads to the contacts search, so a result of 2
                        // always comes from SearchAddress.
                        if (jaCompanyList.Count > 0)
                            intRet = 1;   //거래처
                        else
                            intRet = SearchAddress(strFaxNo);
                    }
                }
                else if (strStatusCode.Equals("401"))
                {
                    ShowTimeOutPopUp();
                }

                return intRet;
            }
            catch (Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
                intRet = -1;
                return intRet;
            }
        }

        /// <summary>
        /// Searches the whole contacts list for the hyphen-free fax number. It returns 2 when the
        /// body's resultCode is "201", 0 for any other code or status, and -1 when an exception is
        /// caught.
        /// </summary>
        public int SearchAddress(string strFaxNo)
        {
            int intRet = 0;
            string strUrl = string.Empty;
            string strReqURL = string.Empty;
            string strRes = string.Empty;
            string strStatusCode = string.Empty;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                strReqURL = "/contacts/list";
                strUrl = _strWEBIP + strReqURL;

                dic.Add("offsetNum", "0");
                dic.Add("limit_count", "all");
                dic.Add("groupIdx", "-1");
                dic.Add("sortIdx", "-1");
                dic.Add("isAscending", "T");
                dic.Add("searchType", "FAX");
                dic.Add("keyword_name", strFaxNo.Replace("-", ""));

                // Form fields go as a flat string dictionary, unlike the JSON object that
                // SearchTrade passes to GetRequest.
                strRes = _api.PostRequest(strUrl, strReqURL, dic, out strStatusCode);

                if (strStatusCode.Equals("200"))
                {
                    JObject joResData = JObject.Parse(strRes);
                    string strResultCode = joResData["resultCode"].ToString();
                    // Only the result code is checked here; the returned contacts themselves are
                    // not read.
                    if (strResultCode.Equals("201")) intRet = 2;   //주소록
                }
                else if (strStatusCode.Equals("401"))
                {
                    ShowTimeOutPopUp();
                }

                return intRet;
            }
            catch (Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
                intRet = -1;
                return intRet;
            }
        }

        /// <summary>
        /// Registers a trade entry built from the given names and numbers. It returns 1 when the
        /// body's resultCode is "201", 0 otherwise and -1 when an exception is caught.
        /// </summary>
        public int AddTrade(string strComName, string strUserName, string strFaxNo, string strMobileNo)
        {
            int intRet = 0;
            string strUrl = string.Empty;
            string strReqURL = string.Empty;
            string strReqData = string.Empty;
            string strRes = string.Empty;
            string strStatusCode = string.Empty;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            try
            {
                strReqURL = "/accounts/trade";
                strUrl = _strWEBIP + strReqURL;

                #region 담당자 정보
                JArray jaManagerList = new JArray();
                JObject joBizManagerData = new JObject();
                // The user name goes in as the one manager entry; every other manager field is
                // blank.
                joBizManagerData.Add("manager_name", strUserName);
                joBizManagerData.Add("manager_organization_name", "");
                joBizManagerData.Add("manager_contact", "");
                joBizManagerData.Add("manager_email", "");
                joBizManagerData.Add("manager_task", "");
                joBizManagerData.Add("is_primary_manager", "");

                jaManagerList.Add(joBizManagerData);
                #endregion
                #region 연락처 정보
                JArray jaContactList = new JArray();

                // Hyphens are stripped from the fax number only; the mobile number is sent exactly
                // as given.
                strFaxNo = strFaxNo.Replace("-", "");
                JObject joFaxData = new JObject();
                joFaxData.Add("contact", strFaxNo);
                joFaxData.Add("contact_label", "팩스번호");
                // The fax number is sent with contact type "006". The mobile number, when present,
                // is sent with "005".
                joFaxData.Add("contact_type", "006");
                jaContactList.Add(joFaxData);

                if (!string.IsNullOrEmpty(strMobileNo))
                {
                    JObject joPhoneData = new JObject();
                    joPhoneData.Add("contact", strMobileNo);
                    joPhoneData.Add("contact_label", "전화번호");
                    joPhoneData.Add("contact_type", "005");
                    jaContactList.Add(joPhoneData);
                }
                #endregion
                #region 주소 정보
                // A single address entry with every field blank is still sent.
                JArray jaAddressList = new JArray();
                JObject joEmailData = new JObject();
                joEmailData.Add("address_label", "");
                joEmailData.Add("address1", "");
                joEmailData.Add("address2", "");
                joEmailData.Add("zipcode", "");
                jaAddressList.Add(joEmailData);
                #endregion

                // Only the name, the CEO name (which repeats the user name) and company_type carry
                // values; all other trade fields are sent empty.
                dic["trade_type"] = "C";
                dic["trade_name"] = strComName;
                dic["trade_name_en"] = "";
                dic["homepage_url"] = "";
                dic["memo"] = "";
                dic["tag_name"] = "";
                dic["portal_member_no"] = "";
                dic["ceo_name_en"] = "";
                dic["trade_address_en"] = "";
                dic["company_reg_no"] = "";
                dic["company_sub_reg_no"] = "";
                dic["business_reg_no"] = "";
                dic["business_type_no"] = "";
                dic["business_type_code"] = "";
                dic["business_format"] = "";
                dic["business_type"] = "";
                dic["trade_tel"] = "";
                dic["trade_zipcode"] = "";
                dic["trade_address1"] = "";
                dic["trade_address2"] = "";
                dic["ceo_name"] = strUserName;
                dic["company_type"] = "0";
                // The nested lists travel as JSON text inside ordinary form fields, not as nested
                // form data.
                dic["tTradeManagerList"] = jaManagerList.ToString();
                dic["tContactList"] = jaContactList.ToString();
                dic["tAddressList"] = jaAddressList.ToString();

                strRes = _api.PostRequest(strUrl, strReqURL, dic, out strStatusCode);

                if (strStatusCode.Equals("200"))
                {
                    JObject joResData = JObject.Parse(strRes);
                    string strResultCode = joResData["resultCode"].ToString();
                    if (strResultCode.Equals("201")) intRet = 1;
                }
                else if (strStatusCode.Equals("401"))
                {
                    ShowTimeOutPopUp();
                }

                return intRet;
            }
            catch (Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
                intRet = -1;
                return intRet;
            }
        }

        /// <summary>
        /// Creates a personal ("P") contacts entry named after strUserName, holding the fax number
        /// and an optional mobile number. It returns 1 when the body's resultCode is "200", unlike
        /// AddTrade, which expects "201".
        /// </summary>
        public int AddAddress(string strComName, string strUserName, string strFaxNo, string strMobileNo)
        {
            int intRet = 0;
            string strUrl = string.Empty;
            string strReqURL = string.Empty;
            string strReqData = string.Empty;
            string strRes = string.Empty;
            string strStatusCode = string.Empty;

            try
            {
                strReqURL = "/contacts/address/addressinfo/insert";
                strUrl = _strWEBIP + strReqURL;

                // Hyphens are removed from the fax number before it is stored; the mobile number
                // is sent unchanged.
                strFaxNo = strFaxNo.Replace("-", "");

                Dictionary<string, object> dic = new Dictionary<string, object>();

                JObject joBaseInfo = new JObject();
                joBaseInfo.Add("address_type", "P");        //주소유형 개인: P, 업체: C
                joBaseInfo.Add("address_name", strUserName);        //이름(상호명)
                joBaseInfo.Add("last_name", "");        //성
                joBaseInfo.Add("first_name", "");       //이름
                joBaseInfo.Add("profile_image", "");        //이미지파일

                JArray jaCompanyInfoList = new JArray();
                JObject joCompanyInfo = new JObject();
                joCompanyInfo.Add("company_name", "");       //회사명
                joCompanyInfo.Add("company_organization", "");        //회사부서명
                joCompanyInfo.Add("position_rank_name", "");        //직급
                joCompanyInfo.Add("assigned_task:", "");        //담당업무
                jaCompanyInfoList.Add(joCompanyInfo);

                JArray jaPhoneInfoList = new JArray();
                JObject joFaxInfo = new JObject();
                // The fax number uses phone type "004" and the mobile number uses "001". These
                // differ from the contact type codes that AddTrade uses for the same numbers.
                joFaxInfo.Add("phone_type", "004");        //연락처 유형
                joFaxInfo.Add("phone_number", strFaxNo);        //연락처
                joFaxInfo.Add("user_type_name", "");        //사용자 정의 유형 명
                jaPhoneInfoList.Add(joFaxInfo);

                if (!string.IsNullOrEmpty(strMobileNo))
                {
                    JObject joFaxMobile = new JObject();
                    joFaxMobile.Add("phone_type", "001");        //연락처 유형
                    joFaxMobile.Add("phone_number", strMobileNo);        //연락처
                    joFaxMobile.Add("user_type_name", "");        //사용자 정의 유형 명
                    jaPhoneInfoList.Add(joFaxMobile);
                }

                // The address, email and group lists each carry one entry with blank values, apart
                // from the fixed email type.
                JArray jaZipInfoList = new JArray();
                JObject joZipInfo = new JObject();
                joZipInfo.Add("zip_type", "");        //주소 유형
                joZipInfo.Add("address1", "");        //주소 1
                joZipInfo.Add("address2", "");        //주소 2
                joZipInfo.Add("zipcode", "");       //우편번호
                joZipInfo.Add("user_type_name", "");        //사용자 정의 유형 명
                jaZipInfoList.Add(joZipInfo);

                JArray jaEmailInfoList = new JArray();
                JObject joEmailInfo = new JObject();
                joEmailInfo.Add("email_address", "");        //이메일 주소
                joEmailInfo.Add("email_type", "003");        //이메일 유형
                joEmailInfo.Add("user_type_name", "");        //사용자 정의 유형 명
                jaEmailInfoList.Add(joEmailInfo);

                JArray jaGroupList = new JArray();
                JObject joGroupInfo = new JObject();
                joGroupInfo.Add("address_group_no", "");        //주소록 그룹 식별번호
                joGroupInfo.Add("group_name", "");        //그룹 명
                jaGroupList.Add(joGroupInfo);

                dic.Add("baseInfo", joBaseInfo);     //기본정보
                dic.Add("companyInfoList", jaCompanyInfoList);       //회사정보
                dic.Add("phoneInfoList", jaPhoneInfoList);       //전화번호 정보
                dic.Add("zipInfoList", jaZipInfoList);       //주소 정보
                dic.Add("emailInfoList", jaEmailInfoList);      //이메일 정보
                dic.Add("groupList", jaGroupList);      //그룹 정보

                // The values are JSON objects and arrays, which _api sends as a multipart request.
                strRes = _api.PostRequestMultiPart(strUrl, strReqURL, dic, out strStatusCode);

                if (strStatusCode.Equals("200"))
                {
                    JObject joResData = JObject.Parse(strRes);
                    string strResultCode = joResData["resultCode"].ToString();
                    if (strResultCode.Equals("200"))
                    {
                        intRet = 1;
                    }
                }
                else if (strStatusCode.Equals("401"))
                {
                    ShowTimeOutPopUp();
                }

                return intRet;
            }
            catch (Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
                intRet = -1;
                return intRet;
            }
        }

        /// <summary>
        /// Adds a RecvInfo to _RecvInfoList only when SearchTrade returns 2, meaning the number is
        /// in the contacts list and not the trade list. Results 0, 1 and -1 add nothing.
        /// </summary>
        public void AddTradeAddressRecvInfoList(string strComName, string strUserName, string strFaxNo, string strMobileNo)
        {
            RecvInfo recvInfo = null;

            try
            {
                if (SearchTrade(strFaxNo) == 2)
                {
                    recvInfo = new RecvInfo();

                    // Company and user names are URL-decoded; a null or empty value becomes "".
                    // The fax number keeps its hyphens, because SearchTrade stripped only its own
                    // copy.
                    recvInfo.ComName = !string.IsNullOrEmpty(strComName) ? System.Web.HttpUtility.UrlDecode(strComName) : "";
                    recvInfo.UserName = !string.IsNullOrEmpty(strUserName) ? System.Web.HttpUtility.UrlDecode(strUserName) : "";
                    recvInfo.FaxNo = !string.IsNullOrEmpty(strFaxNo) ? strFaxNo : "";
                    recvInfo.MobileNo = !string.IsNullOrEmpty(strMobileNo) ? strMobileNo : "";

                    _RecvInfoList.Add(recvInfo);
                }
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// Records WELLADEX as the login type in the account INI file. It then closes child popups
        /// and deletes temp files while gd_File still has its rows. Finally it returns to the login
        /// form, hides IcoQuamevelFax and closes this form.
        /// </summary>
        public void Logout()
        {
            string strUrl = string.Empty;
            try
            {
                // The INI file name comes from the ACCOUNT app setting and is resolved under the
                // application's startup folder.
                ClsINI clsINI = new ClsINI(string.Format("{0}//{1}", System.Windows.Forms.Application.StartupPath, ClsUtil.ReadAppSetting("ACCOUNT")));
                clsINI.INIWriteValue("WEBFAX", "LOGINTYPE", "WELLADEX");

                PopupClose();
                WelladexClose();

                // The login form is shown before this form closes, so the application still has a
                // form open.
                _frmLogin.Show();
                _frmLogin.LoginPanelVisibleInit();

                IcoQuamevelFax.Visible = false;
                Close();
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// Runs the same cleanup as Logout, then ends the message loop and the process with exit
        /// code 0. Nothing after Environment.Exit runs.
        /// </summary>
        public void Exit()
        {
            try
            {
                IcoQuamevelFax.Visible = false;
                PopupClose();
                WelladexClose();
                System.Windows.Forms.Application.ExitThread();
                Environment.Exit(0);
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// Hides IcoQuamevelFax when it is visible; otherwise it does nothing.
        /// </summary>
        public void IcoQuamevelFaxClose()
        {
            try
            {
                if (IcoQuamevelFax.Visible)
                {
                    IcoQuamevelFax.Visible = false;
                }
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// Deletes from the temp folder each file named in gd_File that exists there. Each
        /// successful delete also removes that path from TIFMoniter's ignore list. Nothing is
        /// deleted when row 1 is empty, and the cover in row 1 is never deleted.
        /// </summary>
        public void WelladexClose()
        {
            string strFileDir = string.Empty;
            try
            {
                // The folder is the system drive followed by the TEMPDIR setting and a trailing
                // backslash. If those were "C:\" and "Fax", it would be "C:\Fax\", and file names
                // are appended to it directly.
                strFileDir = string.Format(@"{0}{1}\", ClsUtil.GetSystemDrive(), ClsUtil.ReadAppSetting("TEMPDIR"));
                if (gd_File.Rows[1]["FileName"] != null)
                {
                    // With the cover in row 1, the scan starts at row 2; otherwise it starts at
                    // row 1.
                    if (gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                    {
                        for (int i = 2; i < gd_File.Rows.Count; i++)
                        {
                            if (gd_File.Rows[i]["FileName"] != null && !gd_File.Rows[i]["FileName"].ToString().Equals(""))
                            {
                                string strFileName = gd_File.Rows[i]["FileName"].ToString();
                                if (File.Exists(strFileDir + strFileName))
                                {
                                    using (ClsIO ci = new ClsIO())
                                    {
                                        if (ci.DeleteFileEx(strFileDir, strFileName))
                                        {
                                            TIFMoniter.DeleteIgnoreList(strFileDir + strFileName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 1; i < gd_File.Rows.Count; i++)
                        {
                            if (gd_File.Rows[i]["FileName"] != null && !gd_File.Rows[i]["FileName"].ToString().Equals(""))
                            {
                                string strFileName = gd_File.Rows[i]["FileName"].ToString();
                                if (File.Exists(strFileDir + strFileName))
                                {
                                    using (ClsIO ci = new ClsIO())
                                    {
                                        if (ci.DeleteFileEx(strFileDir, strFileName))
                                        {
                                            TIFMoniter.DeleteIgnoreList(strFileDir + strFileName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// Closes each child popup that has been created. The callback number form owned by
        /// _frmFaxSMSSend is closed before its owner.
        /// </summary>
        public void PopupClose()
        {
            try
            {
                if (_frmReceiver != null)
                {
                    _frmReceiver.Close();
                }
                if (_frmCover != null)
                {
                    _frmCover.Close();
                }
                if (_frmFaxSend != null)
                {
                    _frmFaxSend.Close();
                }
                if (_frmFaxSMSSend != null)
                {
                    if (_frmFaxSMSSend._frmCallbackNo != null)
                    {
                        _frmFaxSMSSend._frmCallbackNo.Close();
                    }
                    _frmFaxSMSSend.Close();
                }
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// Spreads gd_Receiver's width over four columns. The base widths are scaled by the width
        /// rate, and the width left over is shared equally. The last column then takes up any
        /// remaining difference.
        /// </summary>
        public void ReceiverGridResizing(float nFormSizeWidthRate, float nFortSizeHeightRate)
        {
            int intDummy1ColWith = 0;
            int intDummy2ColWith = 0;
            int intDummy3ColWith = 0;
            int intDummy4ColWith = 0;
            int intWithGap = 0;
            int intTotal = 0;

            try
            {
                intDummy1ColWith = (int)(190 * nFormSizeWidthRate);
                intDummy2ColWith = (int)(193 * nFormSizeWidthRate);
                intDummy3ColWith = (int)(193 * nFormSizeWidthRate);
                intDummy4ColWith = (int)(193 * nFormSizeWidthRate);

                // The usable width is the client width minus the grid's left offset and a fixed
                // 44, and the gap leaves a further 35 out. Example: at rate 1.0 with a 1000-wide
                // client and X=20, the grid is 936 wide. The gap is 936−769−35=132, so each column
                // gets 33 extra.
                int intGridWith = ClientSize.Width - (gd_Receiver.Location.X + 44);
                intWithGap = intGridWith - (intDummy1ColWith + intDummy2ColWith + intDummy3ColWith + intDummy4ColWith) - 35;
                int[] intArrColWith = new int[]{
					intDummy1ColWith + intWithGap / 4,
					intDummy2ColWith + intWithGap / 4,
					intDummy3ColWith + intWithGap / 4,
					intDummy4ColWith + intWithGap / 4 + 3};

                // Integer division and the fixed margins mean the sum rarely equals the grid
                // width. In the example the widths are 223, 226, 226 and 229, a total of 904.
                for (int i = 0; i < intArrColWith.Length; i++)
                {
                    intTotal += intArrColWith[i];
                }

                if (intTotal != intGridWith)
                {
                    // True when the rows need more height than the grid has: 28 per row plus 26.
                    // In that case the last column gives up 48 in a normal window and 31 when
                    // maximized.
                    if (gd_Receiver.Height < ((gd_Receiver.Rows.Count - 1) * 28) + 26)
                    {
                        if (_strWinState.Equals("0"))     //최대화
                        {   
                            _strWinState = "0";
                            // _strWinState "0" marks the maximized state. Example:
                            // 193+33+(936−904)−31=227 for the last column.
                            intArrColWith[3] = intDummy4ColWith + (intWithGap / 4) + (intGridWith - intTotal) - 31;
                        }
                        else //일반
                        {
                            intArrColWith[3] = intDummy4ColWith + (intWithGap / 4) + (intGridWith - intTotal) - 48;
                        }
                    }
                    else
                    {
                        intArrColWith[3] = intDummy4ColWith + (intWithGap / 4) + (intGridWith - intTotal) - 31;
                    }
                }

                SetColumnWith(gd_Receiver, intArrColWith, intGridWith);
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }

        /// <summary>
        /// Same scheme as ReceiverGridResizing, but for the five gd_File columns, split with
        /// intDummyCount. The first column, the widest, takes up the difference instead of the
        /// last.
        /// </summary>
        public void FileGridResizing(float nFormSizeWidthRate, float nFormSizeHeightRate)
        {
            int intDummy1ColWith = 0;
            int intDummy2ColWith = 0;
            int intDummy3ColWith = 0;
            int intDummy4ColWith = 0;
            int intDummy5ColWith = 0;
            int intWithGap = 0;
            int intDummyCount = 5;
            int intTotal = 0;

            try
            {
                intDummy1ColWith = (int)(497 * nFormSizeWidthRate);
                intDummy2ColWith = (int)(71 * nFormSizeWidthRate);
                intDummy3ColWith = (int)(113 * nFormSizeWidthRate);
                intDummy4ColWith = (int)(50 * nFormSizeWidthRate);
                intDummy5ColWith = (int)(50 * nFormSizeWidthRate);

                int intGridWith = ClientSize.Width - (gd_File.Location.X + 44);
                // At rate 1.0 with a 1000-wide client and X=20, the gap is 936−781−35=120, so each
                // column gets 24 extra. The widths come to 521, 95, 137, 74 and 75, a total of
                // 902.
                intWithGap = intGridWith - (intDummy1ColWith + intDummy2ColWith + intDummy3ColWith + intDummy4ColWith + intDummy5ColWith) - 35;
                int[] intArrColWith = new int[]{
					intDummy1ColWith + intWithGap / intDummyCount,
					intDummy2ColWith + intWithGap / intDummyCount,
					intDummy3ColWith + intWithGap / intDummyCount,
					intDummy4ColWith + intWithGap / intDummyCount,
					intDummy5ColWith + intWithGap / intDummyCount + 1};

                for (int i = 0; i < intArrColWith.Length; i++)
                {
                    intTotal += intArrColWith[i];
                }

                // The correction subtracts a further 34 from the difference. In the example
                // 936−34−902=0, so the first column stays at 521. A normal window with overflowing
                // rows takes 17 more, giving 504.
                if (intTotal != intGridWith)
                {
                    if (gd_File.Height < ((gd_File.Rows.Count - 1) * 28) + 26)
                    {
                        if (_strWinState.Equals("0"))     //최대화
                        {  
                            intArrColWith[0] = intDummy1ColWith + (intWithGap / intDummyCount) + (intGridWith - 34 - intTotal);
                        }
                        else //일반
                        {
                            intArrColWith[0] = intDummy1ColWith + (intWithGap / intDummyCount) + (intGridWith - 34 - intTotal) - 17;
                        }
                    }
                    else
                    {
                        intArrColWith[0] = intDummy1ColWith + (intWithGap / intDummyCount) + (intGridWith - 34 - intTotal);
                    }
                }

                SetColumnWith(gd_File, intArrColWith, intGridWith);
            }
            catch (System.Exception excpt)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(excpt);
                }
            }
        }
    }
}
