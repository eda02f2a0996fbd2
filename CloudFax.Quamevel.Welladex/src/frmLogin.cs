/*
 * Runs a borderless login window that signs a user in, either by ID and password or by a QR code
 * confirmed from a phone, and then opens MainForm. The button handler and both Enter-key handlers
 * post credentials to the login endpoint under the NONWEBIP setting, with a signature fetched per
 * request by GetSignature, and branch on the server's viewType: open MainForm, switch to the QR
 * panel, or show a notice. In QR mode, QRTimer polls the checkscan endpoint once a second until a
 * phone confirms or the 180-second countdown in _intAuthTime runs out, and then finishes the login
 * with the returned mobile ID. A successful login writes the ID-save flag, the encrypted ID and
 * the login type to the INI account file, refreshes the device token through SetAPIAuthInfo, hides
 * this form and hands the tokens to MainForm. When the INI login type is SMARTACS, Load skips the
 * prompt and uses the tokens that the args constructor pushed into the shared RequestAPI instance
 * _api.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CloudFax.Quamevel.Welladex.Properties;
using CloudFax.Quamevel.Welladex.Component;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using CloudFax.Quamevel.Framework;
using System.Web;
using ThoughtWorks.QRCode.Codec;

namespace CloudFax.Quamevel.Welladex
{
    public partial class frmLogin : Form
    {
        /// <summary>
        /// 비클라이언트 영역 마우스 왼쪽 버튼 누름 메시지
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xa1;
        /// <summary>
        /// 타이틀 바 영역 (드래그로 폼 이동)
        /// </summary>
        public const int HT_CAPTION = 0x2;
        /// <summary>
        /// 창을 원래 크기로 표시하고 활성화
        /// </summary>
        public const int SW_SHOWNORMAL = 1;

        /// <summary>
        /// With a null class name, FindWindow matches a top-level window by its exact title only;
        /// Load uses it with the login caption.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Load calls this after ShowWindow, so a matched window is first restored and then brought
        /// to the front.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);        
        
        /// <summary>
        /// Load passes SW_SHOWNORMAL, which restores a minimized or maximized window to its normal
        /// size and activates it.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// frmLogin_MouseDown sends WM_NCLBUTTONDOWN with HT_CAPTION, so Windows handles the click
        /// as a press on a title bar and starts a move loop; this is how the borderless form
        /// (FormBorderStyle.None) can be dragged.
        /// </summary>
        [DllImport("user32.dll")]
        public extern static int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// This is called right before SendMessage to release the mouse capture that the form took
        /// on MouseDown, so the system move loop can take over the drag.
        /// </summary>
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        
        /// <summary>
        /// QR코드 인증 시간 초과 안내 폼
        /// </summary>
        private frmTimeOut _frmTimeOut;
        /// <summary>
        /// RequestAPI 객체 선언
        /// </summary>
        private RequestAPI _api = new RequestAPI();
        /// <summary>
        /// AES 키
        /// </summary>
        static string _strAESKey = "AES_KEY_16_CHARS";
        /// <summary>
        /// 아이디 저장
        /// </summary>
        private string _strAutoIDSave = string.Empty;
        /// <summary>
        /// 자동 로그인
        /// </summary>
        private string _strAutoLogin = string.Empty;
        /// <summary>
        /// 디바이스 토큰
        /// </summary>
        private string _strDeviceToken = string.Empty;
        /// <summary>
        /// 웹 아이디
        /// </summary>
        private string _strUserID = string.Empty;
        /// <summary>
        /// 웹 비밀번호
        /// </summary>
        private string _strUserPW = string.Empty;
        /// <summary>
        /// MDM 사용여부
        /// </summary>
        private string _strMDMSEL = string.Empty;
        /// <summary>
        /// 웹 주소
        /// </summary>
        private string _strWEBIP = string.Empty;
        /// <summary>
        /// 인증 토큰
        /// </summary>
        private string _strAccessToken = string.Empty;
        /// <summary>
        /// 회사 번호
        /// </summary>
        private string _strCNO = string.Empty;
        /// <summary>
        /// 해쉬키
        /// </summary>
        private string _strHashKey = string.Empty;
        /// <summary>
        /// 팩스파일명(연동 시 전달받음)
        /// </summary>
        private string _strFileName = string.Empty;
        /// <summary>
        /// 랜덤키
        /// </summary>
        private string _strRandomKey = string.Empty;
        /// <summary>
        /// 로그인형식이 QR코드일 경우 멤버넘버
        /// </summary>
        private string _strPortalMemberNo = string.Empty;
        /// <summary>
        /// QR코드 인증 시 모바일 인증 아이디(암호화된 인증)
        /// </summary>
        private string _strMobileAuthID = string.Empty;
        /// <summary>
        /// QR코드 유효시간 체크
        /// </summary>
        private int _intAuthTime = 180;
        private string _strSmartAUse = string.Empty;
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public frmLogin()
        {
            // With this constructor, every string field keeps its initial empty value, so Load's
            // check of _strAutoIDSave against "1" fails and the ID box is left as the designer set
            // it.
            InitializeComponent();
        }
        
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="strAutoIDSave">아이디저장</param>
        /// <param name="strUserID">아이디</param>
        /// <param name="strMDMSEL">MDM사용여부</param>
        public frmLogin(string strAutoIDSave, string strUserID, string strMDMSEL,string strWEBIP )
        {
            // InitializeComponent runs first so that the controls exist before any later code
            // touches them; the values below are only stored here and are read in Load and in the
            // login handlers.
            InitializeComponent();
            // When _strAutoIDSave is "1", Load passes _strUserID to ClsAES.Decrypt, so it is
            // expected in the encrypted form that the login handlers write to USER_ID.
            _strAutoIDSave = strAutoIDSave;
            _strUserID = strUserID;
            _strMDMSEL = strMDMSEL;
            // _strWEBIP is the base address for the authenticated endpoints (settingUserDeviceInfo
            // and SmartACSAuth) and is passed on to MainForm, while the login and QR endpoints use
            // the NONWEBIP app setting instead.
            _strWEBIP = strWEBIP;                       
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="strAutoIDSave">아이디저장</param>
        /// <param name="strUserID">아이디</param>
        /// <param name="strMDMSEL">MDM사용여부</param>
        /// <param name="strFileName">연동 팩스파일명</param>
        public frmLogin(string strAutoIDSave, string strUserID, string strMDMSEL, string strWEBIP, string strFileName)
        {
            InitializeComponent();
            _strAutoIDSave = strAutoIDSave;
            _strUserID = strUserID;
            _strMDMSEL = strMDMSEL;
            _strWEBIP = strWEBIP;
            // A non-empty _strFileName makes each successful login choose the MainForm constructor
            // overload that takes the file name.
            _strFileName = strFileName;
        }
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="strAutoIDSave">아이디저장</param>
        /// <param name="strMDMSEL">MDM사용여부</param>
        /// <param name="args">연동 인증 정보</param>
        public frmLogin(string strAutoIDSave, string strMDMSEL, string strWEBIP, string[] args)
        {
            InitializeComponent();
            // Set before the handle exists: changed in Load, it recreates the handle, and Mono then runs Load again.
            this.ShowInTaskbar = false;
            //스마트매니저로부터 연동
            _strAutoIDSave = strAutoIDSave;            
            // _strUserID is not set from a parameter here; it comes from args below, or stays
            // empty if args has neither of the lengths handled.
            _strMDMSEL = strMDMSEL;           
            _strWEBIP = strWEBIP;
            
            // With 5 arguments, positions 0 to 4 hold the access token, device token, company
            // number, user ID and hash key in that order. With 10 arguments, the same five values
            // are read from positions 5 to 9 and the first five are ignored; for example, args[5]
            // becomes the access token. Any other length leaves all five fields empty.
            if (args.Length == 5)
            {
                _strAccessToken = args[0];
                _strDeviceToken = args[1];
                _strCNO = args[2];
                _strUserID = args[3];
                _strHashKey = args[4];
            }
            else if (args.Length == 10)
            {
                _strAccessToken = args[5];
                _strDeviceToken = args[6];
                _strCNO = args[7];
                _strUserID = args[8];
                _strHashKey = args[9];
            }
            // The values go into _api before Load runs, so the SMARTACS branch of Load can call
            // authenticated endpoints without a login request. If args had an unexpected length,
            // _api is still set up, just with empty values.
            _api.SetAuthorization(_strAccessToken);
            _api.SetDeviceToken(_strDeviceToken);
            _api.SetCNO(_strCNO);
            _api.SetSoftwareUserId(_strUserID);
            // The hash key set here is replaced by the one from the login response whenever the
            // user later signs in through this form.
            _api.SetHashKey(_strHashKey);
        }

        #region 사용자 정의 메서드
        /// <summary>
        /// QR코드 UI 초기화
        /// </summary>
        public void QRCodePanelVisibleInit()
        {
            // This method shows exactly the set of controls that LoginPanelVisibleInit hides, and
            // hides the set it shows. When a control is added to either layout, both methods have
            // to change together.
            try
            {
                txt_box_id.Visible = false;
                txt_box_pw.Visible = false;
                btn_Login.Visible = false;
                chk_IDSave.Visible = false;
                btn_find_id.Visible = false;
                btn_find_pw.Visible = false;
                label2.Visible = false;
                // pb_QRCode sits on top of pn_QRCode because it was added to Controls earlier. The
                // panel starts at (278,282) with size 228x289, and the picture starts at (288,292)
                // with size 209x238, so the panel shows a 10-pixel frame around the code. The
                // lbl_Remain and lbl_Time labels at y=539 lie inside that frame and use the same
                // background color.
                pb_QRCode.Visible = true;
                lbl_Remain.Visible = true;
                lbl_Time.Visible = true;
                lbl_QRAuthCancel.Visible = true;
                pn_QRCode.Visible = true;
                // The background image changes together with the controls, so the two layouts each
                // have their own artwork behind them.
                this.BackgroundImage = Resources.bg_QRCode;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 로그인 UI 초기화
        /// </summary>
        public void LoginPanelVisibleInit()
        {
            // This runs when QR authentication is cancelled and after a QR login succeeds, so the
            // form is in login layout if it is shown again.
            try
            {
                txt_box_id.Visible = true;
                txt_box_pw.Visible = true;
                btn_Login.Visible = true;
                chk_IDSave.Visible = true;
                btn_find_id.Visible = true;
                btn_find_pw.Visible = true;
                label2.Visible = true;
                pb_QRCode.Visible = false;
                lbl_Remain.Visible = false;
                lbl_Time.Visible = false;
                lbl_QRAuthCancel.Visible = false;
                pn_QRCode.Visible = false;
                this.BackgroundImage = Resources.bg_Login;
                // The password is cleared every time the login layout returns. The QR login still
                // has the password, because the handlers copy it into _strUserPW before switching
                // panels.
                txt_box_pw.text = "";
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 시그니쳐
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GetSignature(string url)
        {
            // The signature is built in two steps: a token request to get_token, then a local
            // computation by _api.CreateSignature from the path, the server date and the token.
            string strTokenUrl = string.Empty;
            string strResponse = string.Empty;
            string strCode = string.Empty;
            string strCurDate = string.Empty;
            string strToken = string.Empty;
            string strHashed = string.Empty;
            string strSignature = string.Empty;

            try
            {
                // Callers pass only the method path (for example "/auth/login"), which goes into
                // the url query unencoded. The request itself goes to the NONWEBIP base, not to
                // _strWEBIP.
                strTokenUrl = ClsUtil.ReadAppSetting("NONWEBIP") + "/get_token/?url=" + url;
                strResponse = "";
                // This unauthenticated request comes before every signed call, so each login,
                // random-key fetch or QR poll makes one extra round trip.
                JObject objResponse = JObject.Parse(_api.GetRequest(strTokenUrl, strResponse, out strCode));

                // A missing cur_date or token key gives a null indexer result, and ToString on it
                // throws; the catch block below handles that.
                strCurDate = objResponse["cur_date"].ToString();
                strToken = objResponse["token"].ToString();
                // The server date and token from this response are used right away, so each
                // signature is tied to the token fetched just before it.
                strSignature = _api.CreateSignature(url, strCurDate, strToken);

                return strSignature;
            }
            catch (Exception ex)
            {
                // Network, parse and missing-key failures all end here. They are logged and not
                // rethrown, so the caller cannot tell a failed signature apart from a good one.
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }

                // strSignature is only assigned after every step above succeeds, so on failure
                // this returns its initial empty value and callers send that in their request.
                return strSignature;
            }
        }

        /// <summary>
        /// QR코드 인증 남은시간 체크
        /// </summary>
        public void AuthTime()
        {
            // The label is formatted as mm:ss from _intAuthTime. QRTimer_Tick calls this once per
            // tick, before it decrements the counter.
            try
            {
                var intSec = 0;
                var intMin = 0;
                // Values below 60, including negative ones, fill only the seconds; for example, 45
                // gives "00:45".
                if (_intAuthTime < 60)
                {
                    intSec = _intAuthTime;
                }
                else if (_intAuthTime < 3600)
                {
                    // For example, 179 gives 2 minutes and 59 seconds, shown as "02:59". Values of
                    // 3600 or more match neither branch and show "00:00".
                    intMin = _intAuthTime / 60;
                    intSec = _intAuthTime % 60;
                }
                // The "00" format pads each part to two digits, which matches the designer's
                // starting text "03:00".
                lbl_Time.Text = intMin.ToString("00") + ":" + intSec.ToString("00");
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// QR코드 인증을 위한 QR코드 인증 화면
        /// </summary>
        /// <param name="strQRCodeString">QR코드를 인식하기 위한 문자열</param>
        public void QRCodeGenerator(string strQRCodeString)
        {
            try
            {
                // A null string throws here on Length, and the exception is caught and logged.
                // With an empty string, the picture box keeps its current image.
                if (strQRCodeString.Length > 0)
                {
                    var qrEncoder = new QRCodeEncoder();
                    if (qrEncoder != null && !string.IsNullOrEmpty(strQRCodeString))
                    {
                        // The encoded image is placed straight into the picture box that
                        // QRCodePanelVisibleInit has just made visible; the handlers call
                        // QRCodeGenerator right after that method.
                        pb_QRCode.Image = qrEncoder.Encoder(strQRCodeString);
                    }
                }
            }
            catch (Exception ex)
            {
                using(ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 로그인 시 유저디바이스정보 갱신 & 디바이스토큰 정보 받아오기
        /// </summary>
        public bool SetAPIAuthInfo()
        {
            // This sends the machine's device ID to the server and stores the returned device
            // token in _strDeviceToken. It must run after _strAccessToken holds a valid token,
            // because that token is its authorization.
            string strUrl = string.Empty;
            string strParamData = string.Empty;
            string strMethod = string.Empty;
            string strMacAddress = string.Empty;
            string strRT = string.Empty;
            string strRTCode = string.Empty;

            try
            {
                // This is the only device-info call, and it uses _strWEBIP, unlike the login
                // endpoints, which use NONWEBIP.
                strUrl = _strWEBIP + "/auth/fromsoftware/settingUserDeviceInfo";               
                // The device ID sent to the server is the MAC address returned by
                // ClsUtil.GetMacAddress.
                strMacAddress = ClsUtil.GetMacAddress();                
                // The software key and name come from app settings, so each installation
                // identifies itself by its configuration.
                strParamData = "device_id=" + strMacAddress + "&software_key=" + ClsUtil.ReadAppSetting("SOFTWAREKEY") + "&software_name=" + ClsUtil.ReadAppSetting("SOFTWARENAME");                
                // Authorization is set again here because a login may have replaced
                // _strAccessToken after the constructor first set it.
                _api.SetAuthorization(_strAccessToken);
                // The method path is passed separately, next to the full URL, and the fourth
                // argument is true; RequestAPI decides how these are used.
                JObject objResponse = JObject.Parse(_api.PostRequest(strUrl, strParamData, "/auth/fromsoftware/settingUserDeviceInfo", true, out strRTCode));

                // resultCode is compared as a string, so "200" must match exactly; any other code
                // returns false and leaves _strDeviceToken unchanged.
                if (objResponse["resultCode"].ToString().Equals("200"))
                {
                    // resultData is turned into text and parsed again, so this works whether it
                    // arrives as a nested object or as a JSON string.
                    strRT = JObject.Parse(objResponse["resultData"].ToString())["thirdparty_a_token"].ToString();
                    _strDeviceToken = strRT;
                    return true;
                }
                else
                {
                    // btn_Login_Click checks this result and stops when it is false. The Enter-key
                    // handlers, the QR timer and Load ignore it, so they continue with the
                    // previous _strDeviceToken.
                    return false;
                }
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }

                // Exceptions also return false, so callers that check the result treat a thrown
                // error the same as a refused request.
                return false;
            }
        }

        /// <summary>
        /// 랜덤키를 받아옴
        /// </summary>
        public void GetRandomKey()
        {
            string strUrl = string.Empty;
            string strParamData = string.Empty;
            string strMethod = string.Empty;
            string strRT = string.Empty;
            string strRTCode = string.Empty;

            try
            {
                // The random key identifies one QR session. It is embedded in the QR payload and
                // sent back with every checkscan poll.
                strMethod = "/auth/qrcode/randomkey";
                strUrl = ClsUtil.ReadAppSetting("NONWEBIP") + strMethod;
                // This endpoint is unauthenticated and signed like the login call, with a
                // signature for the method path.
                JObject objResponse = JObject.Parse(_api.NonAuthGetRequest(strUrl, strParamData, GetSignature(strMethod), out strRTCode));
                // _strRandomKey changes only on resultCode 200. On any other code or on an
                // exception it keeps its previous value, which is empty until the first success.
                if (objResponse["resultCode"].ToString().Equals("200"))
                {
                    JObject objResultData = JObject.Parse(objResponse["resultData"].ToString());
                    _strRandomKey = objResultData["random_key"].ToString();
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

        #region 사용자 정의 이벤트
        /// <summary>
        /// 로그인 버튼 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            // This handler and the two KeyEnter handlers below repeat the same login sequence, so
            // a change to the flow has to be made in all three.
            string strID = string.Empty;
            string strPW = string.Empty;
            string strUrl = string.Empty;
            string strParamData = string.Empty;
            string strMethod = string.Empty;
            string strRTCode = string.Empty;
            string strRT = string.Empty;
            string strIDSave = string.Empty;
            string strAutoLogin = string.Empty;
            string strMDMUse = string.Empty;
            string strViewType = string.Empty;
            string strERR = string.Empty;
            string strERRMSG = string.Empty;
            string strCNO = string.Empty;
            FaxPopUp objPop = new FaxPopUp();

            try
            {
                // The values are read through the components' lowercase text property, not through
                // the inner TextBox.
                strID = txt_box_id.text;
                strPW = txt_box_pw.text;
                _strUserPW = strPW;
                // "1" or "0" is the exact value written to AUTO_IDSAVE. Load later compares the
                // stored flag against "1".
                if (chk_IDSave.Checked)
                {
                    strIDSave = "1";
                }
                else
                {
                    strIDSave = "0";
                }

                // Empty fields are rejected before any network call. The return skips the request,
                // and the popup is the only feedback.
                if (string.IsNullOrEmpty(strID))
                {
                    strERR = "아이디를 입력해주세요.";
                    objPop.ShowNoticePopUp(this, strERR);
                    return;
                }
                if (string.IsNullOrEmpty(strPW))
                {
                    strERR = "비밀번호를 입력해주세요.";
                    objPop.ShowNoticePopUp(this, strERR);
                    return;
                }
                
                strMethod = "/auth/login";
                strUrl = ClsUtil.ReadAppSetting("NONWEBIP") + strMethod;
                // Only the password is URL-encoded; the ID goes into the form body as typed.
                strParamData = "portal_id=" + strID + "&portal_password=" + HttpUtility.UrlEncode(strPW);

                if (!string.IsNullOrEmpty(_strMDMSEL))
                {
                    strMDMUse = _strMDMSEL;
                }
                // GetSignature is evaluated before the login post is sent, so the get_token
                // request always comes first.
                JObject objResponse = JObject.Parse(_api.NonAuthLoginPostRequest(strUrl, strParamData, GetSignature(strMethod), out strRTCode));
                // This is the resultCode from the JSON body, not the HTTP status that is returned
                // through strRTCode.
                strRT = objResponse["resultCode"].ToString();
                if (strRT.Equals("200"))
                {
                    JObject objResultData = JObject.Parse(objResponse["resultData"].ToString());
                    strViewType = objResultData["viewType"].ToString();
                    // The server's viewType decides the next step: "main" opens MainForm, "qrcode"
                    // starts phone confirmation, "initialization" reports a company that has not
                    // been set up, and any other value is shown to the user.
                    if (strViewType.Equals("main"))
                    {
                        string strAuthToken = objResultData["AUTH_A_TOKEN"].ToString();
                        string strCompanyNo = objResultData["last_access_company_no"].ToString();
                        // The hash key and access token are stored before SetAPIAuthInfo, because
                        // that call authorizes itself with _strAccessToken.
                        _strHashKey = objResultData["HASH_KEY"].ToString();
                        _strAccessToken = strAuthToken;
                        _strCNO = strCompanyNo;
                        _api.SetHashKey(_strHashKey);

                        // The INI path is the startup folder plus the ACCOUNT app setting. Load
                        // reads LOGINTYPE from the same file.
                        ClsINI objIni = new ClsINI(System.Windows.Forms.Application.StartupPath + @"\" + ClsUtil.ReadAppSetting("ACCOUNT"));
                        objIni.INIWriteValue("WEBFAX", "AUTO_IDSAVE", strIDSave);
                        // Writing LOGINTYPE as WELLADEX sends the next Load through the normal
                        // prompt branch, even if the file said SMARTACS before.
                        objIni.INIWriteValue("WEBFAX", "LOGINTYPE", "WELLADEX");

                        // The ID is encrypted with _strAESKey, and Load decrypts it with the same
                        // key, so a change to the key leaves IDs that were saved earlier
                        // unreadable.
                        if (strIDSave.Equals("1"))
                        {
                            objIni.INIWriteValue("WEBFAX", "USER_ID", ClsAES.Encrypt(strID, _strAESKey));
                        }
                        if (strAutoLogin.Equals("1"))
                        {
                            objIni.INIWriteValue("WEBFAX", "USER_ID", ClsAES.Encrypt(strID, _strAESKey));
                        }                        

                        // The INI has already been written when this check runs. If it fails, the
                        // form stays visible and the user sees no message.
                        if (!SetAPIAuthInfo()) return;   //API 인증 정보

                        // The form is hidden, not closed, because MainForm receives this instance
                        // and the form must stay alive.
                        this.Hide();
                        MainForm objMainForm = null;
                        // Both overloads get the ID as typed and the token and company number from
                        // this login response.
                        if (string.IsNullOrEmpty(_strFileName))
                        {
                            objMainForm = new MainForm(this, _strWEBIP, strAuthToken, strID, strCompanyNo, _strDeviceToken, _strHashKey, _strMDMSEL);
                        }
                        else
                        {
                            objMainForm = new MainForm(this, _strWEBIP, strAuthToken, strID, strCompanyNo, _strDeviceToken, _strHashKey, _strFileName, _strMDMSEL);
                        }
                        objMainForm.Show();
                    }
                    else if (strViewType.Equals("qrcode"))
                    {
                        // GetRandomKey must finish before the QR string is built, because the
                        // string embeds _strRandomKey.
                        GetRandomKey();
                        _strPortalMemberNo = objResultData["portal_member_no"].ToString();
                        // The payload has the form NONWEBIP + "/auth/qrcode/scanmobile/@@" +
                        // random key + "@@" + member number. For example, key abc and member 42
                        // give ".../scanmobile/@@abc@@42".
                        string strQRCodeString = ClsUtil.ReadAppSetting("NONWEBIP") + "/auth/qrcode/scanmobile/@@" + _strRandomKey + "@@" + _strPortalMemberNo;
                        QRCodePanelVisibleInit();
                        // Resetting the counter to 180 before starting the timer gives a second QR
                        // attempt the full time again; the cancel handler does not reset it.
                        _intAuthTime = 180;
                        QRCodeGenerator(strQRCodeString);
                        // The first tick comes one second later. The timer stays on the UI thread,
                        // so the polling runs there too.
                        QRTimer.Start();
                    }
                    else if (strViewType.Equals("initialization"))
                    {
                        // This case shows a two-line notice and does not change the layout, so the
                        // user can try again once the company has been set up.
                        strERR = "초기 설정되지 않은 회사가 있습니다.";
                        strERRMSG = "홈페이지에서 회사 초기 설정 완료 후 재 로그인 바랍니다.";
                        objPop.ShowNoticePopUp(this, strERR, strERRMSG);
                    }
                    else
                    {
                        // Unknown viewType values are shown to the user verbatim, which makes new
                        // server modes visible without a crash.
                        objPop.ShowNoticePopUp(this, "알 수 없는 방식입니다.", "(viewType: " + strViewType + ")");
                    }
                }
                else if (strRT.Equals("401"))
                {
                    // 401 means the credentials were rejected. The password box is left as it is.
                    strERR = "아이디 혹은 비밀번호가 틀렸습니다.";
                    objPop.ShowNoticePopUp(this, strERR);                    
                }
                else if (strRT.Equals("403"))
                {
                    // On 403 the user is told to log in on the website instead.
                    strERR = "5회이상 실패하여 홈페이지에서";
                    strERRMSG = "로그인하시기 바랍니다.";
                    objPop.ShowNoticePopUp(this, strERR, strERRMSG);                    
                }
                else
                {
                    // Other codes show the numeric result code in the popup.
                    strERR = "오류코드 : " + strRT;
                    strERRMSG = "내용 : " + objResponse["resultMsg"].ToString();
                    objPop.ShowNoticePopUp(this, strERR);
                }
            }
            catch (Exception ex)
            {
                // Failures from the network, JSON parsing or missing keys are only logged, so the
                // user sees no message when one happens.
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion
        private void btn_find_id_Click(object sender, EventArgs e)
        {
            // The address comes from an app setting and opens with the shell's default handler for
            // it.
            Process.Start(ClsUtil.ReadAppSetting("WEHAGOFINDID"));
        }

        private void btn_find_pw_Click(object sender, EventArgs e)
        {
            try
            {
                // Same approach as the ID link, using a separate app setting.
                Process.Start(ClsUtil.ReadAppSetting("WEHAGOFINDPW"));
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                // ExitThread ends this thread's message loop.
                Application.ExitThread();
                // Environment.Exit then ends the whole process, which also ends a MainForm that is
                // still open and any other threads.
                System.Environment.Exit(0);
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_find_id_MouseHover(object sender, EventArgs e)
        {
            // Hover underlines the label by giving it a new Font with the same name and size.
            // MouseLeave below builds a Regular font the same way to undo it.
            Font font = new Font(btn_find_id.Font.Name, btn_find_id.Font.SizeInPoints, FontStyle.Underline);
            btn_find_id.Font = font;
        }

        private void btn_find_id_MouseLeave(object sender, EventArgs e)
        {
            // Restores the Regular style that the designer set on this label.
            Font font = new Font(btn_find_id.Font.Name, btn_find_id.Font.SizeInPoints, FontStyle.Regular);
            btn_find_id.Font = font;
        }

        private void btn_find_pw_MouseHover(object sender, EventArgs e)
        {
            Font font = new Font(btn_find_pw.Font.Name, btn_find_pw.Font.SizeInPoints, FontStyle.Underline);
            btn_find_pw.Font = font;
        }

        private void btn_find_pw_MouseLeave(object sender, EventArgs e)
        {
            Font font = new Font(btn_find_pw.Font.Name, btn_find_pw.Font.SizeInPoints, FontStyle.Regular);
            btn_find_pw.Font = font;
        }

        /// <summary>
        /// 마우스 드래그 시 폼 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmLogin_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left press in the top 27 client pixels starts a drag, so that strip acts
                // as the title bar of the borderless form. Presses lower on the form are ignored.
                if (e.Y <= 27 && e.Button == MouseButtons.Left)
                {
                    // The order matters: the capture has to be released before the message is
                    // sent, or the move loop does not start.
                    ReleaseCapture();
                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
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

        private void frmLogin_Load(object sender, EventArgs e)
        {
            string strID = string.Empty;
            string strUrl = string.Empty;
            string strParamData = string.Empty;
            string strMethod = string.Empty;
            string strRT = string.Empty;
            string strLoginType = string.Empty;
            string strERR = string.Empty;
            string strERRMSG = string.Empty;
            string strSmartAAToken = string.Empty;
            string strSmartALastNo = string.Empty;

            JObject objID = null;

            try
            {
                // This looks up a top-level window by the exact caption given here, then restores
                // it and brings it to the front.
                IntPtr ptr = FindWindow(null, "로그인");
                ShowWindow(ptr, SW_SHOWNORMAL);
                SetForegroundWindow(ptr);

                // The location is computed by hand from the primary screen. For example, with a
                // 1920x1080 screen and a 786x700 form, it becomes (960-393, 540-350) = (567, 190).
                Location = new Point(Screen.PrimaryScreen.Bounds.Width / 2 - Size.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2 - Size.Height / 2);
                // This is the same INI file that the login handlers write to.
                ClsINI objIni = new ClsINI(string.Format(@"{0}\{1}", Application.StartupPath, ClsUtil.ReadAppSetting("ACCOUNT")));
                // A missing or empty LOGINTYPE counts as WELLADEX. Any other value that is not
                // SMARTACS matches neither branch, and the form shows the prompt unchanged.
                strLoginType = string.IsNullOrEmpty(objIni.INIReadValue("WEBFAX", "LOGINTYPE")) ? "WELLADEX" : objIni.INIReadValue("WEBFAX", "LOGINTYPE");

                if (strLoginType.Equals("WELLADEX")) //기본 로그인
                {
                    // The ID-save flag comes from the constructor argument, not from this INI
                    // read.
                    if (_strAutoIDSave.Equals("1"))
                    {
                        chk_IDSave.Checked = true;
                        // The stored value is decrypted with the same key that the login handlers
                        // use to encrypt it. A decrypt failure is caught below and leaves the form
                        // as it is.
                        strID = ClsAES.Decrypt(_strUserID, _strAESKey);
                        // The decrypted ID is written straight to the inner textBox1 in black
                        // text, not through the component's text property.
                        txt_box_id.textBox1.ForeColor = Color.Black;
                        txt_box_id.textBox1.Text = strID;

                    }
                    else
                    {
                        // The checkbox is cleared for any flag other than "1", including the empty
                        // flag that the default constructor leaves.
                        chk_IDSave.Checked = false;
                    }
                }
                else if (strLoginType.Equals("SMARTACS")) //스마트매니저 연동
                {
                    // This branch depends on the args constructor: SetAPIAuthInfo authorizes
                    // itself with the access token taken from args. Its result is ignored here.
                    SetAPIAuthInfo();   //API 디바이스 토큰정보 받기
                    // The device token from SetAPIAuthInfo replaces the one that came in args.
                    _api.SetDeviceToken(_strDeviceToken);

                    strMethod = "/fax/Welladex/SmartACSAuth";
                    strUrl = _strWEBIP + strMethod;

                    objID = new JObject();
                    // An empty JSON object is sent as the body. strERR receives the HTTP status as
                    // text, and that status decides the outer branch.
                    strRT = _api.PostRequest(strUrl, strMethod, objID, out strERR);

                    // Only HTTP 200 continues. Any other status shows an authentication-failure
                    // notice and leaves the login prompt in place.
                    if (strERR.Equals("200"))
                    {
                        JObject objResponse = JObject.Parse(strRT);
                        // With HTTP 200 but a resultCode other than "200", nothing happens, and
                        // the login prompt stays in place with no message.
                        if (objResponse["resultCode"].ToString().Equals("200"))
                        {
                            // ShowInTaskbar is cleared before hiding, so the hidden login form has
                            // no taskbar entry while MainForm runs. The form is hidden once Load is
                            // over: Mono shows a form after its Load, whatever Load did.
                            this.ShowInTaskbar = false;
                            this.BeginInvoke(new Action(this.Hide));
                            // This MainForm gets the values from args as they are. No INI value is
                            // written on this path, and it always uses the overload without a file
                            // name.
                            MainForm objMainForm = new MainForm(this, _strWEBIP, _strAccessToken, _strUserID, _strCNO, _strDeviceToken, _strHashKey, _strMDMSEL);
                            objMainForm.Show();
                        }
                    }
                    else
                    {
                        // The notice is shown over this form, which stays visible so the user can
                        // log in by hand.
                        strERRMSG = "사용자 인증이 실패했습니다.";
                        FaxPopUp objPop = new FaxPopUp();
                        objPop.ShowNoticePopUp(this, strERRMSG);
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

        /// <summary>
        /// QR코드 체크 타이머
        /// 1초에 한번씩 호출하며 폰을 인식했는지 체크하기 위한 타이머
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QRTimer_Tick(object sender, EventArgs e)
        {
            string strUrl = string.Empty;
            string strMethod = string.Empty;
            string strParamData = string.Empty;
            string strRTCode = string.Empty;
            string strRT = string.Empty;
            string strIsDeletedMobile = string.Empty;
            string strAuthToken = string.Empty;
            string strPortalID = string.Empty;
            string strCompanyNo = string.Empty;
            string strIDSave = string.Empty;
            string strMDMUse = string.Empty;
            string strERR = string.Empty;

            try
            {
                // While the counter is above zero, each tick polls the server once; the tick that
                // finds zero shows the timeout instead. Starting at 180, ticks poll for values 180
                // down to 1, and the timeout comes on the tick about 181 seconds after the timer
                // starts.
                if (_intAuthTime > 0)
                {
                    // The random key and member number were stored when the login response asked
                    // for a QR code, and they tie this poll to that QR session.
                    strParamData = "random_key=" + _strRandomKey + "&portal_member_no=" + _strPortalMemberNo + "&type=QR_LOGIN";
                    strMethod = "/auth/qrcode/checkscan";
                    strUrl = ClsUtil.ReadAppSetting("NONWEBIP") + strMethod;

                    // Every poll fetches its own signature first, so each tick makes two requests.
                    JObject objResponse = JObject.Parse(_api.NonAuthLoginPostRequest(strUrl, strParamData, GetSignature(strMethod), out strRTCode));
                    // An empty resultData means no phone has confirmed yet. This response, and any
                    // code other than 200, simply lets the countdown go on.
                    if (objResponse["resultCode"].ToString().Equals("200") && !objResponse["resultData"].ToString().Equals(""))
                    {
                        JObject objResultData = JObject.Parse(objResponse["resultData"].ToString());
                        // decryptUID from the scan result is the value sent as mobile_auth_id in
                        // the QR login below.
                        _strMobileAuthID = objResultData["decryptUID"].ToString();
                        // The timer stops as soon as a scan is seen, whatever the result. If the
                        // QR login below then fails, the QR panel stays on screen with no message
                        // until the user cancels.
                        QRTimer.Stop();

                        strMethod = "/auth/login/qrcode";
                        strUrl = ClsUtil.ReadAppSetting("NONWEBIP") + strMethod;
                        // The password comes from _strUserPW, captured when the user submitted the
                        // login form, because the password box is hidden in QR mode.
                        strParamData = "portal_member_no=" + _strPortalMemberNo + "&portal_password=" + HttpUtility.UrlEncode(_strUserPW) + "&mobile_auth_id=" + _strMobileAuthID;
                        objResponse = JObject.Parse(_api.NonAuthLoginPostRequest(strUrl, strParamData, GetSignature(strMethod), out strRTCode));
                        // Only resultCode 200 completes the login. Other codes leave the stopped
                        // timer and the QR panel as they are.
                        if (objResponse["resultCode"].ToString().Equals("200"))
                        {
                            objResultData = JObject.Parse(objResponse["resultData"].ToString());
                            strAuthToken = objResultData["AUTH_A_TOKEN"].ToString();
                            strCompanyNo = objResultData["last_access_company_no"].ToString();
                            // The ID that is saved and passed to MainForm is the portal_id
                            // returned by the server, not the text in the ID box.
                            strPortalID = objResultData["portal_id"].ToString();
                            _strHashKey = objResultData["HASH_KEY"].ToString();
                            _api.SetHashKey(_strHashKey);
                            _strAccessToken = strAuthToken;
                            _strCNO = strCompanyNo;

                            if (!string.IsNullOrEmpty(_strMDMSEL))
                            {
                                strMDMUse = _strMDMSEL;
                            }

                            // The hidden checkbox still holds the choice the user made before
                            // switching to QR mode.
                            if (chk_IDSave.Checked)
                            {
                                strIDSave = "1";
                            }
                            else
                            {
                                strIDSave = "0";
                            }

                            // The INI writes match those of the password login, so the next start
                            // behaves the same whichever way the user signed in.
                            ClsINI objIni = new ClsINI(System.Windows.Forms.Application.StartupPath + @"\" + ClsUtil.ReadAppSetting("ACCOUNT"));
                            objIni.INIWriteValue("WEBFAX", "AUTO_IDSAVE", strIDSave);
                            if (strIDSave.Equals("1"))
                            {
                                objIni.INIWriteValue("WEBFAX", "USER_ID", ClsAES.Encrypt(strPortalID, _strAESKey));
                            }
                            // LOGINTYPE is WELLADEX here too, so a QR login also sends the next
                            // Load through the normal prompt branch.
                            objIni.INIWriteValue("WEBFAX", "LOGINTYPE", "WELLADEX");

                            // The result is ignored here, and MainForm gets whatever
                            // _strDeviceToken holds afterwards.
                            SetAPIAuthInfo();   //API 인증 정보
                            // The login layout comes back before the form hides, so if the form is
                            // shown again later it shows the prompt with the password cleared.
                            LoginPanelVisibleInit();

                            // The form is hidden, not closed, for the same reason as in
                            // btn_Login_Click: MainForm holds this instance.
                            this.Hide();
                            MainForm objMainForm = null;
                            if (string.IsNullOrEmpty(_strFileName))
                            {
                                objMainForm = new MainForm(this, _strWEBIP, strAuthToken, strPortalID, strCompanyNo, _strDeviceToken, _strHashKey, _strMDMSEL);
                            }
                            else
                            {
                                objMainForm = new MainForm(this, _strWEBIP, strAuthToken, strPortalID, strCompanyNo, _strDeviceToken, _strHashKey, _strFileName, _strMDMSEL);
                            }
                            objMainForm.Show();
                        }
                    }
                }
                else
                {
                    // This is reached on the tick when _intAuthTime is 0. Stopping the timer here
                    // keeps a second timeout dialog from being raised.
                    QRTimer.Stop();
                    // One dialog instance is reused, and a new one is created only when there is
                    // none yet or the old one has been disposed.
                    if (_frmTimeOut == null || _frmTimeOut.IsDisposed)
                    {
                        _frmTimeOut = new frmTimeOut(this);
                    }
                    // The dialog is centered over this form. For example, with the form at
                    // (567,190) and 786x700 in size, a 400x200 dialog goes to ((786-400)/2+567,
                    // (700-200)/2+190) = (760, 440).
                    Point p = new Point(((this.Size.Width - _frmTimeOut.Size.Width) / 2) + this.Location.X, ((this.Size.Height - _frmTimeOut.Size.Height) / 2) + this.Location.Y);
                    _frmTimeOut.StartPosition = FormStartPosition.Manual;
                    _frmTimeOut.Location = p;
                    // Show does not block, so this tick goes on to AuthTime and the decrement
                    // below.
                    _frmTimeOut.Show();
                }

                // The label is updated before the decrement, so the first tick shows "03:00" and
                // the timeout tick shows "00:00". The counter then ends at -1 with the timer
                // stopped.
                AuthTime();
                // The counter goes down once per tick, even on ticks where a request failed and
                // was logged, so failed polls still use up time.
                _intAuthTime--;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Pressing Enter in the ID box runs the same sequence as btn_Login_Click, except that a
        /// failed SetAPIAuthInfo does not stop it and LOGINTYPE is written after the ID.
        /// </summary>
        private void txt_box_id_KeyEnter(object sender, KeyEventArgs e)
        {
            string strID = string.Empty;
            string strPW = string.Empty;
            string strUrl = string.Empty;
            string strParamData = string.Empty;
            string strMethod = string.Empty;
            string strRTCode = string.Empty;
            string strRT = string.Empty;
            string strIDSave = string.Empty;
            string strAutoLogin = string.Empty;
            string strMDMUse = string.Empty;
            string strViewType = string.Empty;
            string strERR = string.Empty;
            string strERRMSG = string.Empty;
            string strCNO = string.Empty;
            FaxPopUp objPop = new FaxPopUp();
            try
            {
                // Only the Return key starts a login; every other key passes through without
                // effect.
                if (e.KeyCode == Keys.Return)
                {
                    strID = txt_box_id.text;
                    strPW = txt_box_pw.text;
                    _strUserPW = strPW;
                    if (chk_IDSave.Checked)
                    {
                        strIDSave = "1";
                    }
                    else
                    {
                        strIDSave = "0";
                    }

                    if (string.IsNullOrEmpty(strID))
                    {
                        strERR = "아이디를 입력해주세요.";
                        objPop.ShowNoticePopUp(this, strERR);
                        return;
                    }
                    if (string.IsNullOrEmpty(strPW))
                    {
                        strERR = "비밀번호를 입력해주세요.";
                        objPop.ShowNoticePopUp(this, strERR);
                        return;
                    }

                    strMethod = "/auth/login";
                    strUrl = ClsUtil.ReadAppSetting("NONWEBIP") + strMethod;
                    strParamData = "portal_id=" + strID + "&portal_password=" + HttpUtility.UrlEncode(strPW);

                    if (!string.IsNullOrEmpty(_strMDMSEL))
                    {
                        strMDMUse = _strMDMSEL;
                    }
                    // As in the button handler, the get_token request for the signature comes
                    // before the login post.
                    JObject objResponse = JObject.Parse(_api.NonAuthLoginPostRequest(strUrl, strParamData, GetSignature(strMethod), out strRTCode));
                    strRT = objResponse["resultCode"].ToString();
                    if (strRT.Equals("200"))
                    {
                        JObject objResultData = JObject.Parse(objResponse["resultData"].ToString());
                        strViewType = objResultData["viewType"].ToString();

                        if (strViewType.Equals("main"))
                        {
                            string strAuthToken = objResultData["AUTH_A_TOKEN"].ToString();
                            string strCompanyNo = objResultData["last_access_company_no"].ToString();
                            _strHashKey = objResultData["HASH_KEY"].ToString();
                            _strAccessToken = strAuthToken;
                            _strCNO = strCompanyNo;
                            _api.SetHashKey(_strHashKey);

                            ClsINI objIni = new ClsINI(System.Windows.Forms.Application.StartupPath + @"\" + ClsUtil.ReadAppSetting("ACCOUNT"));
                            objIni.INIWriteValue("WEBFAX", "AUTO_IDSAVE", strIDSave);
                            if (strIDSave.Equals("1"))
                            {
                                objIni.INIWriteValue("WEBFAX", "USER_ID", ClsAES.Encrypt(strID, _strAESKey));
                            }
                            if (strAutoLogin.Equals("1"))
                            {
                                objIni.INIWriteValue("WEBFAX", "USER_ID", ClsAES.Encrypt(strID, _strAESKey));
                            }
                            objIni.INIWriteValue("WEBFAX", "LOGINTYPE", "WELLADEX");

                            // The result is not checked here, so MainForm opens even when the
                            // device-token refresh failed and _strDeviceToken keeps its older
                            // value.
                            SetAPIAuthInfo();   //API 인증 정보

                            // The form is hidden before MainForm is created, which matches the
                            // button handler.
                            this.Hide();
                            MainForm objMainForm = null;
                            if (string.IsNullOrEmpty(_strFileName))
                            {
                                objMainForm = new MainForm(this, _strWEBIP, strAuthToken, strID, strCompanyNo, _strDeviceToken, _strHashKey, _strMDMSEL);
                            }
                            else
                            {
                                objMainForm = new MainForm(this, _strWEBIP, strAuthToken, strID, strCompanyNo, _strDeviceToken, _strHashKey, _strFileName, _strMDMSEL);
                            }
                            objMainForm.Show();
                        }
                        else if (strViewType.Equals("qrcode"))
                        {
                            GetRandomKey();
                            _strPortalMemberNo = objResultData["portal_member_no"].ToString();
                            string strQRCodeString = ClsUtil.ReadAppSetting("NONWEBIP") + "/auth/qrcode/scanmobile/@@" + _strRandomKey + "@@" + _strPortalMemberNo;
                            QRCodePanelVisibleInit();
                            _intAuthTime = 180;
                            QRCodeGenerator(strQRCodeString);
                            QRTimer.Start();
                        }
                        else if (strViewType.Equals("initialization"))
                        {
                            strERR = "초기 설정되지 않은 회사가 있습니다.";
                            strERRMSG = "홈페이지에서 회사 초기 설정 완료 후 재 로그인 바랍니다.";
                            objPop.ShowNoticePopUp(this, strERR, strERRMSG);
                        }
                        else
                        {
                            objPop.ShowNoticePopUp(this, "알 수 없는 방식입니다.", "(viewType: " + strViewType + ")");
                        }
                    }
                    else if (strRT.Equals("401"))
                    {
                        strERR = "아이디 혹은 비밀번호가 틀렸습니다.";
                        objPop.ShowNoticePopUp(this, strERR);
                    }
                    else if (strRT.Equals("403"))
                    {
                        strERR = "5회이상 실패하여 홈페이지에서";
                        strERRMSG = "로그인하시기 바랍니다.";
                        objPop.ShowNoticePopUp(this, strERR, strERRMSG);
                    }
                    else
                    {
                        strERR = "오류코드 : " + strRT;
                        strERRMSG = "내용 : " + objResponse["resultMsg"].ToString();
                        objPop.ShowNoticePopUp(this, strERR);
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

        /// <summary>
        /// Pressing Enter in the password box runs the same sequence as the ID-box handler, so the
        /// user can submit from either field.
        /// </summary>
        private void txt_box_pw_KeyEnter(object sender, KeyEventArgs e)
        {
            string strID = string.Empty;
            string strPW = string.Empty;
            string strUrl = string.Empty;
            string strParamData = string.Empty;
            string strMethod = string.Empty;
            string strRTCode = string.Empty;
            string strRT = string.Empty;
            string strIDSave = string.Empty;
            string strAutoLogin = string.Empty;
            string strMDMUse = string.Empty;
            string strViewType = string.Empty;
            string strERR = string.Empty;
            string strERRMSG = string.Empty;
            string strCNO = string.Empty;
            FaxPopUp objPop = new FaxPopUp();

            try
            {
                // As in the ID-box handler, only the Return key continues.
                if (e.KeyCode == Keys.Return)
                {
                    strID = txt_box_id.text;
                    strPW = txt_box_pw.text;
                    _strUserPW = strPW;
                    if (chk_IDSave.Checked)
                      {
                        strIDSave = "1";
                    }
                    else
                      {
                        strIDSave = "0";
                    }

                    if (string.IsNullOrEmpty(strID))
                    {
                        strERR = "아이디를 입력해주세요.";
                        objPop.ShowNoticePopUp(this, strERR);
                        return;
                    }
                    if (string.IsNullOrEmpty(strPW))
                    {
                        strERR = "비밀번호를 입력해주세요.";
                        objPop.ShowNoticePopUp(this, strERR);
                        return;
                    }

                    strMethod = "/auth/login";
                    strUrl = ClsUtil.ReadAppSetting("NONWEBIP") + strMethod;
                    strParamData = "portal_id=" + strID + "&portal_password=" + HttpUtility.UrlEncode(strPW);

                    if (!string.IsNullOrEmpty(_strMDMSEL))
                      {
                        strMDMUse = _strMDMSEL;
                    }
                    JObject objResponse = JObject.Parse(_api.NonAuthLoginPostRequest(strUrl, strParamData, GetSignature(strMethod), out strRTCode));
                    strRT = objResponse["resultCode"].ToString();
                    if (strRT.Equals("200"))
                    {
                        JObject objResultData = JObject.Parse(objResponse["resultData"].ToString());
                        strViewType = objResultData["viewType"].ToString();

                        if (strViewType.Equals("main"))
                        {
                            string strAuthToken = objResultData["AUTH_A_TOKEN"].ToString();
                            string strCompanyNo = objResultData["last_access_company_no"].ToString();
                            _strHashKey = objResultData["HASH_KEY"].ToString();
                            _strAccessToken = strAuthToken;
                            _strCNO = strCompanyNo;
                            _api.SetHashKey(_strHashKey);

                            ClsINI objIni = new ClsINI(System.Windows.Forms.Application.StartupPath + @"\" + ClsUtil.ReadAppSetting("ACCOUNT"));
                            objIni.INIWriteValue("WEBFAX", "AUTO_IDSAVE", strIDSave);
                            if (strIDSave.Equals("1"))
                            {
                                objIni.INIWriteValue("WEBFAX", "USER_ID", ClsAES.Encrypt(strID, _strAESKey));
                            }
                            if (strAutoLogin.Equals("1"))
                            {
                                objIni.INIWriteValue("WEBFAX", "USER_ID", ClsAES.Encrypt(strID, _strAESKey));
                            }
                            objIni.INIWriteValue("WEBFAX", "LOGINTYPE", "WELLADEX");

                            // Here too the result is not checked before MainForm opens.
                            SetAPIAuthInfo();   //API 인증 정보

                            this.Hide();
                            MainForm objMainForm = null;
                            if (string.IsNullOrEmpty(_strFileName))
                            {
                                objMainForm = new MainForm(this, _strWEBIP, strAuthToken, strID, strCompanyNo, _strDeviceToken, _strHashKey, _strMDMSEL);
                            }
                            else
                            {
                                objMainForm = new MainForm(this, _strWEBIP, strAuthToken, strID, strCompanyNo, _strDeviceToken, _strHashKey, _strFileName, _strMDMSEL);
                            }
                            objMainForm.Show();
                        }
                        else if (strViewType.Equals("qrcode"))
                        {
                            GetRandomKey();
                            _strPortalMemberNo = objResultData["portal_member_no"].ToString();
                            string strQRCodeString = ClsUtil.ReadAppSetting("NONWEBIP") + "/auth/qrcode/scanmobile/@@" + _strRandomKey + "@@" + _strPortalMemberNo;
                            QRCodePanelVisibleInit();
                            _intAuthTime = 180;
                            QRCodeGenerator(strQRCodeString);
                            QRTimer.Start();
                        }
                        else if (strViewType.Equals("initialization"))
                        {
                            strERR = "초기 설정되지 않은 회사가 있습니다.";
                            strERRMSG = "홈페이지에서 회사 초기 설정 완료 후 재 로그인 바랍니다.";
                            objPop.ShowNoticePopUp(this, strERR, strERRMSG);
                        }
                        else
                        {
                            objPop.ShowNoticePopUp(this, "알 수 없는 방식입니다.", "(viewType: " + strViewType + ")");
                        }
                    }
                    else if (strRT.Equals("401"))
                    {
                        strERR = "아이디 혹은 비밀번호가 틀렸습니다.";
                        objPop.ShowNoticePopUp(this, strERR);
                    }
                    else if (strRT.Equals("403"))
                    {
                        strERR = "5회이상 실패하여 홈페이지에서";
                        strERRMSG = "로그인하시기 바랍니다.";
                        objPop.ShowNoticePopUp(this, strERR, strERRMSG);
                    }
                    else
                    {
                        strERR = "오류코드 : " + strRT;
                        strERRMSG = "내용 : " + objResponse["resultMsg"].ToString();
                        objPop.ShowNoticePopUp(this, strERR);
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

        /// <summary>
        /// Cancelling QR authentication returns to the login layout without contacting the server.
        /// _intAuthTime and _strRandomKey keep their values until the next QR login resets them.
        /// </summary>
        private void lbl_QRAuthCancel_Click(object sender, EventArgs e)
        {
            // 3 minutes and 0 seconds match the 180-second budget that each QR login starts with.
            var intSec = 0;
            var intMin = 3;
            try
            {
                // LoginPanelVisibleInit already clears the password, so the assignment below only
                // repeats it.
                LoginPanelVisibleInit();
                QRTimer.Stop();

                // The label goes back to its starting text, so the next QR attempt does not
                // briefly show the time left from this one.
                lbl_Time.Text = intMin.ToString("00") + ":" + intSec.ToString("00");
                txt_box_pw.text = "";
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Minimum_Click(object sender, EventArgs e)
        {
            try
            {
                // The borderless form has no system minimize button, so this picture box is the
                // only way to minimize it.
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
            }
        }
    }
}
