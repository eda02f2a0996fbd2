/*
 * Sends a fax, optionally with an SMS, by merging the attachments into NOSEND.TIF and posting it
 * together with the sender, cover and recipient data as one multipart request; afterwards it
 * refills the address grid from the recipients just sent. It also fills the bookmark list from
 * either the contacts API or the trade-partner API, and fills the recent-recipient list. Each
 * method reads shared MainForm state such as _strWEBIP, _api and the _Fax* info objects, which
 * must be set before FaxSMSSend runs. All three treat an HTTP status of "200" plus a body
 * resultCode of "200" as success, show the time-out popup on HTTP "401", and log exceptions
 * instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : Form
    {
        #region FaxSMSSend : 팩스(+SMS) 전송
        /// <summary>
        /// 붙임문서를 NOSEND.TIF로 합친 후 전송정보와 함께 전송한다.
        /// </summary>
        /// <param name="strMobileCallbackNo">회신번호 (팩스만 전송 시 "")</param>
        /// <param name="strSendMsg">SMS 메시지 (팩스만 전송 시 "")</param>
        /// <returns>1 : 전송 성공, 0 : 실패, -1 : 오류</returns>
        public int FaxSMSSend(string strMobileCallbackNo, string strSendMsg)
        {
            // Starts at 0, so every path that neither succeeds nor throws returns 0: a missing
            // TIF, a non-200 status or a non-200 resultCode.
            int intRet = 0;
            string strUrl = string.Empty;
            string strReqURL = string.Empty;
            string strRes = string.Empty;
            string strStatusCode = string.Empty;
            string strFilePath = string.Empty;

            try
            {
                // Shown before any work starts. The finally block hides it on every exit,
                // including the early return and exceptions.
                ShowFaxSendLoadingPopUp();

                // The parameters are stored in the shared info objects, which keep these values
                // after the call returns. Fax-only sends pass "", so the SMS fields go out empty.
                _FaxSendInfo.strMobileCallbackNo = strMobileCallbackNo;
                _FaxSendInfo.strSendMsg = strSendMsg;
                _FaxCoverInfo.strCoverUse = _strCoverUse;

                //붙임문서 합치기 (TEMPDIR\NOSEND.TIF)
                MergeTif();

                // Built the same way as the converter's NOADD.TIF path, from the system drive and
                // the TEMPDIR setting. It must point at the file MergeTif has just written.
                strFilePath = string.Format("{0}{1}\\NOSEND.TIF", ClsUtil.GetSystemDrive(), ClsUtil.ReadAppSetting("TEMPDIR"));

                // MergeTif has already told the user when a file was missing.
                if (!File.Exists(strFilePath))
                {
                    return intRet;
                }

                strReqURL = URLConfig.SetFaxSend;
                // The full URL is passed to the API together with the bare request path, which is
                // handed over separately.
                strUrl = _strWEBIP + strReqURL;

                //수신자 목록
                JArray jaRecvList = new JArray();
                for (int i = 0; i < _FaxRecvInfo.Length; i++)
                {
                    JObject joRecv = new JObject();
                    // Dashes are stripped from recipient numbers, e.g. "02-123-4567" becomes
                    // "021234567". A null number would throw here, and the method would return -1.
                    joRecv.Add("FaxNo", _FaxRecvInfo[i].strFaxNo.Replace("-", ""));
                    joRecv.Add("MobileNo", _FaxRecvInfo[i].strMobileNo.Replace("-", ""));
                    joRecv.Add("ComName", _FaxRecvInfo[i].strComName);
                    joRecv.Add("UserName", _FaxRecvInfo[i].strUserName);
                    jaRecvList.Add(joRecv);
                }

                //전송 정보
                JObject joFaxSendInfo = new JObject();
                // The sender fax number is sent as stored, without the dash removal applied to
                // recipients.
                joFaxSendInfo.Add("FaxNo", _FaxSendInfo.strFaxNo);                  //발신 팩스번호
                joFaxSendInfo.Add("Subject", _FaxInfo.strSubject);                  //팩스 제목
                joFaxSendInfo.Add("SendTime", _FaxInfo.strSendTime);                //NOW 또는 예약시간(yyyyMMddHHmmss)
                joFaxSendInfo.Add("FaxImageLock", _FaxInfo.strFaxImageLock);        //1 : 잠금 안함, 0 : 잠금
                joFaxSendInfo.Add("Pages", _FaxFileInfo.strPage);                   //전체 페이지 수
                joFaxSendInfo.Add("CoverKey", _FaxCoverInfo.strCoverKey);           //표지 키
                joFaxSendInfo.Add("CoverMemo", _FaxCoverInfo.strCoverMemo);         //표지 메모
                joFaxSendInfo.Add("CoverUse", _FaxCoverInfo.strCoverUse);           //표지 사용여부
                joFaxSendInfo.Add("CallbackNo", _FaxSendInfo.strMobileCallbackNo);  //회신번호
                joFaxSendInfo.Add("SendMsg", _FaxSendInfo.strSendMsg);              //SMS 메시지
                joFaxSendInfo.Add("RecvList", jaRecvList);                          //수신자 목록

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("FaxSendInfo", joFaxSendInfo);
                // The merged TIF is read fully into memory and attached as a file part named
                // FaxFile, with the file name NOSEND.TIF and the type image/tiff.
                dic.Add("FaxFile", new RequestAPI.FileParameter(File.ReadAllBytes(strFilePath), "NOSEND.TIF", "image/tiff"));

                // strStatusCode receives the HTTP status as a string. The JSON resultCode is
                // checked separately below, and both must be "200" for success.
                strRes = _api.PostRequestMultiPart(strUrl, strReqURL, dic, out strStatusCode);

                if (strStatusCode.Equals("200"))
                {
                    JObject joResData = JObject.Parse(strRes);

                    // A body without resultCode makes this line throw, so the method returns -1.
                    if (joResData["resultCode"].ToString().Equals("200"))
                    {
                        intRet = 1;

                        //주소록/거래처에 없는 수신자 -> 전송 후 저장 목록 (FaxSendSaveInit)
                        _RecvInfoList.Clear();
                        for (int i = 0; i < _FaxRecvInfo.Length; i++)
                        {
                            AddTradeAddressRecvInfoList(HttpUtility.UrlEncode(_FaxRecvInfo[i].strComName), HttpUtility.UrlEncode(_FaxRecvInfo[i].strUserName), _FaxRecvInfo[i].strFaxNo, _FaxRecvInfo[i].strMobileNo);
                        }

                        // The grid is sized from _RecvInfoList as it stands after the rebuild, not
                        // from _FaxRecvInfo.
                        _intAddressCnt = _RecvInfoList.Count;
                        // Setting Rows.Count to 1 keeps only row 0, which holds no recipient
                        // because data goes to rows i + 1. At least four rows are then added: 2
                        // recipients give rows 1 to 4 with rows 3 and 4 left blank, while 6
                        // recipients give six rows.
                        gd_Address.Rows.Count = 1;
                        gd_Address.Rows.Add(Math.Max(4, _intAddressCnt));
                        for (int i = 0; i < _intAddressCnt; i++)
                        {
                            gd_Address.Rows[i + 1]["FaxNo"] = _RecvInfoList[i].FaxNo;
                            gd_Address.Rows[i + 1]["ComName"] = _RecvInfoList[i].ComName;
                            gd_Address.Rows[i + 1]["UserName"] = _RecvInfoList[i].UserName;
                            gd_Address.Rows[i + 1]["MobileNo"] = _RecvInfoList[i].MobileNo;
                        }
                    }
                }
                else if (strStatusCode.Equals("401"))
                {
                    // A 401 leaves intRet at 0 after the time-out popup.
                    ShowTimeOutPopUp();
                }

                return intRet;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
                // Any exception, including a JSON parse failure or a missing field, is logged and
                // reported as -1.
                intRet = -1;
                return intRet;
            }
            finally
            {
                HideFaxSendLoadingPopUp();
            }
        }
        #endregion

        #region LoadAllBookMarkList : 즐겨찾기 리스트 (연동주소록 / 연동거래처)
        /// <summary>
        /// 즐겨찾기 리스트를 _BookMarkList에 추가합니다. (LoadBookMarkList에서 리스트를 비운 후 호출)
        /// </summary>
        /// <param name="intType">1 : 연동주소록, 2 : 연동거래처</param>
        public void LoadAllBookMarkList(int intType)
        {
            String strUrl = String.Empty;
            String strPath = String.Empty;
            String strResult = string.Empty;
            String strResultCode = String.Empty;
            String strManagerName = String.Empty;
            JObject joResult = null;
            // Form fields for the contacts request; only used when intType is 1.
            Dictionary<string, string> dbResult = new Dictionary<string, string>() { };

            RecvInfo ri = null;

            bool isExistFaxST = false;
            bool isExistMobileST = false;

            try
            {
                // Any intType other than 1 or 2 makes the method do nothing.
                if (intType == 1)
                {
                    //연동주소록
                    strPath = "/contacts/list";
                    strUrl = _strWEBIP + strPath;

                    // Only the first page is requested, with at most _intAddressRecordCnt
                    // contacts, so contacts beyond that count are not loaded.
                    dbResult.Add("offsetNum", "0");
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
                            // resultData is re-parsed from its string form before contactsList is
                            // read from it.
                            JObject joBookMarkList = JObject.Parse(((JToken)joList["resultData"]).ToString());
                            JArray jaContactsList = JArray.Parse(((JToken)joBookMarkList["contactsList"]).ToString());

                            ((JToken)joBookMarkList["totalCount"]).ToString();

                            for (int i = 0; i < jaContactsList.Count; i++)
                            {
                                JArray jaNumberList = JArray.Parse(((JToken)jaContactsList[i]["phoneinfolist"]).ToString());
                                // One entry is made per contact, and it is added even when no fax
                                // or mobile number matches.
                                ri = new RecvInfo();
                                ri.UserName = ((JToken)jaContactsList[i]["address_name"]).ToString();

                                for (int j = 0; j < jaNumberList.Count; j++)
                                {
                                    // First fax ("004") and first mobile ("001") of each contact.
                                    if (((JToken)jaNumberList[j]["phone_type"]).ToString().Equals("004"))
                                    {
                                        // The flags keep the first match of each type. For phone
                                        // types 004 A, 001 B, 004 C, the entry gets FaxNo A and
                                        // MobileNo B.
                                        if (!isExistFaxST)
                                        {
                                            ri.FaxNo = ((JToken)jaNumberList[j]["phone_number"]).ToString();
                                            isExistFaxST = true;
                                        }
                                    }
                                    else if (((JToken)jaNumberList[j]["phone_type"]).ToString().Equals("001"))
                                    {
                                        if (!isExistMobileST)
                                        {
                                            ri.MobileNo = ((JToken)jaNumberList[j]["phone_number"]).ToString();
                                            isExistMobileST = true;
                                        }
                                    }
                                }

                                // Reset for the next contact; without this, every later contact
                                // would get no numbers at all.
                                isExistFaxST = false;
                                isExistMobileST = false;

                                // The list is only appended to and clearing it is left to the
                                // caller. Calling this twice without clearing duplicates the
                                // entries.
                                _BookMarkList.Add(ri);
                            }
                        }
                    }
                    else if (strResultCode.Equals("401"))
                    {
                        ShowTimeOutPopUp();
                    }
                }
                else if (intType == 2)
                {
                    //연동거래처
                    strPath = "/accounts/trade";
                    strUrl = _strWEBIP + strPath;

                    // Query values for the trade request, sent through GetRequest rather than the
                    // POST used for contacts. Asking for page 1 with _intTradeRecordCnt records
                    // limits how many trades are read.
                    joResult = new JObject();
                    joResult.Add("trade_type", "C");
                    joResult.Add("record", _intTradeRecordCnt.ToString());
                    joResult.Add("column_kind", "updated_timestamp");
                    joResult.Add("sort_type", "DESC");
                    joResult.Add("trade_user_bookmark", "Y");
                    joResult.Add("search_condition", "fax_no");
                    joResult.Add("page", "1");

                    strResult = _api.GetRequest(strUrl, strPath, joResult, out strResultCode);

                    if (strResultCode.Equals("200"))
                    {
                        JObject joList = JObject.Parse(strResult);

                        if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                        {
                            JObject jaList = JObject.Parse(((JToken)joList["resultData"]).ToString());
                            JArray jaResult = JArray.Parse(((JToken)jaList["companyTradeList"]).ToString());

                            ((JToken)jaList["totalRecordCount"]).ToString();

                            for (int i = 0; i < jaResult.Count; i++)
                            {
                                JArray jaContactList = JArray.Parse(((JToken)jaResult[i]["contact_list"]).ToString());
                                JArray jaManagerList = JArray.Parse(((JToken)jaResult[i]["trade_manager_list"]).ToString());

                                //Manager 리스트 중에 primary 값이 true인 것 하나만 체크한다.
                                for (int j = 0; j < jaManagerList.Count; j++)
                                {
                                    // The loop does not stop at a match, so if several managers
                                    // are marked "T", the last one's name is used.
                                    if (((JToken)jaManagerList[j]["is_primary_manager"]).ToString().Equals("T"))
                                        strManagerName = ((JToken)jaManagerList[j]["manager_name"]).ToString();
                                }

                                for (int j = 0; j < jaContactList.Count; j++)
                                {
                                    // Each contact whose type is "006" or whose label is "팩스번호"
                                    // becomes its own entry with MobileNo left unset. A single
                                    // trade can therefore contribute several entries.
                                    if (((JToken)jaContactList[j]["contact_type"]).ToString().Equals("006") || ((JToken)jaContactList[j]["contact_label"]).ToString().Equals("팩스번호"))
                                    {
                                        ri = new RecvInfo();
                                        ri.FaxNo = ((JToken)jaContactList[j]["contact"]).ToString();
                                        ri.ComName = ((JToken)jaResult[i]["trade_name"]).ToString();
                                        ri.UserName = strManagerName;
                                        _BookMarkList.Add(ri);
                                    }
                                }

                                // 거래처 대표 팩스번호 (trade_tel을 휴대폰번호로)
                                if (!string.IsNullOrEmpty(((JToken)jaResult[i]["trade_fax"]).ToString()))
                                {
                                    // This entry is added in addition to those taken from
                                    // contact_list, so a number listed in both places appears
                                    // twice.
                                    ri = new RecvInfo();
                                    ri.FaxNo = ((JToken)jaResult[i]["trade_fax"]).ToString();
                                    ri.ComName = ((JToken)jaResult[i]["trade_name"]).ToString();
                                    ri.UserName = strManagerName;
                                    ri.MobileNo = ((JToken)jaResult[i]["trade_tel"]).ToString();
                                    _BookMarkList.Add(ri);
                                }
                            }
                        }
                    }
                    else if (strResultCode.Equals("401"))
                    {
                        ShowTimeOutPopUp();
                    }
                }
            }
            catch (Exception e)
            {
                // A missing key makes ToString throw on null. The exception is logged, processing
                // stops, and entries added before the failure stay in _BookMarkList.
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }
        #endregion

        #region LoadRecentList : 최근전송 리스트
        /// <summary>
        /// 최근전송 리스트를 _RecentList에 로드합니다.
        /// </summary>
        public void LoadRecentList()
        {
            String strUrl = String.Empty;
            String strPath = String.Empty;
            String strResult = string.Empty;
            String strResultCode = String.Empty;
            JObject joResult = null;

            RecvInfo ri = null;

            try
            {
                strPath = "/fax/Welladex/GetRecentList";
                strUrl = _strWEBIP + strPath;

                joResult = new JObject();
                // An empty JSON object is posted as the request body.
                strResult = _api.PostRequest(strUrl, strPath, joResult, out strResultCode);

                if (strResultCode.Equals("200"))
                {
                    JObject joList = JObject.Parse(strResult);

                    if (((JToken)joList["resultCode"]).ToString().Equals("200"))
                    {
                        // Here resultData is itself the array of recent recipients.
                        JArray jaResult = JArray.Parse(((JToken)joList["resultData"]).ToString());

                        // Cleared only after a successful response, so an HTTP error or a non-200
                        // resultCode leaves the previous list as it was.
                        _RecentList.Clear();

                        for (int i = 0; i < jaResult.Count; i++)
                        {
                            ri = new RecvInfo();
                            // Empty numbers stay ""; non-empty ones are passed through AddDash.
                            ri.FaxNo = !string.IsNullOrEmpty(jaResult[i]["faxno"].ToString()) ? jaResult[i]["faxno"].ToString().AddDash() : "";
                            ri.MobileNo = !string.IsNullOrEmpty(jaResult[i]["mobileno"].ToString()) ? jaResult[i]["mobileno"].ToString().AddDash() : "";
                            // Names arrive URL-encoded and are decoded here; UrlDecode also turns
                            // "+" into a space.
                            ri.UserName = !string.IsNullOrEmpty(jaResult[i]["username"].ToString()) ? HttpUtility.UrlDecode(jaResult[i]["username"].ToString()) : "";
                            ri.ComName = !string.IsNullOrEmpty(jaResult[i]["comname"].ToString()) ? HttpUtility.UrlDecode(jaResult[i]["comname"].ToString()) : "";

                            _RecentList.Add(ri);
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
                // The list has already been cleared at this point. An exception partway through,
                // such as a missing field, leaves _RecentList holding only the entries read before
                // it.
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(e);
                }
            }
        }
        #endregion
    }
}
