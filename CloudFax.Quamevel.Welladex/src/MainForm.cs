/*
 * Drives the fax-sending window, which has a painted caption bar. It holds the login values, send
 * state, cover settings and recipient lists that the rest of the partial class works on. A
 * constructor receives the login values from frmLogin, and one overload also counts the pages of a
 * printer-driver file and adds it as a file row. MainForm_Load sets up styles, default send and
 * cover state, the tray icon, grids and the folder monitor. It then copies the login values into
 * the shared RequestAPI instance, runs the fax number, point and payment loads in turn, and starts
 * three list loads on background tasks. WndProc lets the window be dragged by its top band and
 * resized from the grip square that OnPaint draws, and on WM_COPYDATA it restores the window and,
 * for kind 2, hands an image path to the TIF monitor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : Form
    {
        #region 전역 변수 
        #region API 관련 정보
        /// <summary>
        /// Single RequestAPI instance used by the form; SetAPIAuthInfo copies the token, device
        /// token, user ID, CNO and hash key into it when MainForm_Load runs.
        /// </summary>
        private RequestAPI _api = new RequestAPI();     // Request API 변수
        /// <summary>
        /// Message number WndProc compares against to read a COPYDATASTRUCT from another window;
        /// its dwData selects the action, and only 1 and 2 are handled.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;
        #endregion 

        #region 전송 정보 변수
        private FaxSendInfo _FaxSendInfo;               // 팩스 전송 정보 - FaxSendInfo.cs
        private FaxInfo _FaxInfo;                       // 전송 정보 - FaxSendInfo.cs
        private FaxRecvInfo[] _FaxRecvInfo;             // 수신자 정보 - FaxSendInfo.cs
        private FaxFileInfo _FaxFileInfo;               // 파일 정보 - FaxSendInfo.cs
        private FaxCoverInfo _FaxCoverInfo;             // 표지 정보 - FaxSendInfo.cs
        public frmLogin _frmLogin;                      // Restart frmLogin(_frmLogin.Show()) 시 필요 - 로그인 폼
        private frmReceiver _frmReceiver;               // 주소록 팝업 폼
        private frmCover _frmCover;                     // 표지 정보 팝업 폼
        private frmFaxSMSSend _frmFaxSMSSend;           // 전송수단 팝업 폼
        private frmFaxSend _frmFaxSend;                 // 전송현황 팝업 폼
        private frmTimeValid _frmTimeValid;             // 예약날짜, 에약시간 팝업 폼
        private frmToolTip _frmToolTip;

        private string[] _FaxSubjectList;   //제목 정보
        private int _intSmartCompleteRow;   //스마트 자동완성 선택 row
        private int _intAddressCnt = 0;     //수신자 카운트
        private int _intFaxUnitPrice;       //팩스 단가
        private int _intFaxUnitPrice2;      //이카 수신자 단가
        private int _intSMSUnitPrice;       //SMS 단가
        private int _intLMSUnitPrice;       //LMS 단가
        private int _intExpPoint;           //수신자 수*단가=예상 총 수량
        private int _intAddressRecordCnt = 100;
        private int _intTradeRecordCnt = 100;
        #endregion

        #region 변경정보 변수
        /// <summary>
        /// Holds the current-time text built by cbTimePickerInit; it is built from the exact
        /// minute, so it need not match any half-hour item in the list.
        /// </summary>
        private string _strTime = string.Empty;
        #endregion

        #region 표지 관리 정보 변수
        /// <summary>
        /// MainForm_Load resets these on every load: use and delete to "0", key to empty and name
        /// to the placeholder label.
        /// </summary>
        public string _strCoverUse = string.Empty;
        public string _strCoverKey = string.Empty;
        public string _strCoverMemo = string.Empty;
        public string _strCoverDelete = string.Empty;
        public string _strCoverName = string.Empty;
        public string _strCoverMode = string.Empty;
        #endregion

        #region 로그인 정보 변수
        /// <summary>
        /// Filled by the constructors; SetAPIAuthInfo forwards the token, device token, user ID,
        /// CNO and hash key to _api, while the other values stay on the form.
        /// </summary>
        public string _strUserID = string.Empty;
        public string _strAccessToken = string.Empty;
        public string _strCNO = string.Empty;
        public string _strWEBIP = string.Empty;
        public string _strSecurityKey = string.Empty;
        public string _strServiceCode = string.Empty;
        public string _strPrnDrvFilePath = string.Empty;
        public string _strFileName = string.Empty; //묶음 프린터 드라이버를 이용한 팩스버튼
        public string _strDeviceToken = string.Empty;
        public string _strHashKey = string.Empty;
        private string _strMDMSEL = string.Empty;
        #endregion

        #region 즐겨찾기 정보 데이터
        private string _strBookMarkType = string.Empty; //선택한 그룹
        private List<RecvInfo> _BookMarkList = new List<RecvInfo>(); // 즐겨찾기 그룹 리스트
        private List<RecvInfo> _RecentList = new List<RecvInfo>(); //최근기록 리스트
        private List<FaxNoItem> _FaxNoList = new List<FaxNoItem>(); //내 번호 리스트
        #endregion

        #region Moniter Manager 정보
        /// <summary>
        /// Watches the folder set in TIFMoniterInit; its thread field stays null until Start runs,
        /// and TIFMoniterInit uses that to start it only once. WndProc also adds paths to it
        /// directly.
        /// </summary>
        private TIFMoniter _tifMoniter = new TIFMoniter();
        #endregion

        #region 폼 WinState 정보
        /// <summary>
        /// WndProc sets this to "0" each time it restores a minimized window, just before calling
        /// FaxSendInit(false).
        /// </summary>
        private string _strWinState = string.Empty; //팩스보내기창 상태 최초 실행(0), png 크기 최대 실행(1)
        #endregion

        #region  툴팁
        private Point ToolTipUpdatePosition = Point.Empty;
        private bool _blnToolTipUpdatePosition = false;
        private int _intToolTipType = 0;
        #endregion

        private List<RecvInfo> _RecvInfoList = new List<RecvInfo>();    // 팩스 수신자 정보 리스트

        #endregion

        #region 컨트롤
        private PictureBox pb_Text1;
        private PictureBox pb_FaxNo;
        private ToolTip ttReceiver;
        private ToolTip ttFaxFile;
        private ComboBox cb_FaxNo;
        private PictureBox pb_Circle2;
        private PictureBox pb_Circle1;
        private PictureBox btn_Charge_Point;
        private PictureBox btn_Refresh_Point;
        private Label lbl_RemainPoint;
        private Label lbl_FaxNo;
        private ToolTip ttFaxLock;
        private PictureBox pb_Text2;
        private PictureBox pb_Text3;
        private PictureBox pb_Text4;
        private PictureBox pb_Text5;
        private onelinebox one_Box3;
        private onelinebox one_Box4;
        private PictureBox pb_Circle3;
        private PictureBox pb_Receiver;
        private PictureBox pb_FaxFile;
        private Label lbl_FaxSubject;
        private Label lbl_Receiver4;
        private Label lbl_File4;
        private PictureBox btn_Get_Receiver;
        private PictureBox btn_Delete_Receiver;
        private PictureBox btn_FaxBox;
        private PictureBox btn_Scan;
        private PictureBox btn_Preview_all;
        private PictureBox btn_Delete_File;
        private PictureBox btn_Add_Doc;
        private textbox txt_box_FaxSubject;
        private Label lbl_Required2;
        private Label lbl_FileUpload_Error;
        public CheckBox chk_SetCover;
        private Label lbl_Receiver3;
        private Label lbl_File3;
        private PictureBox btn_Clear;
        private PictureBox btn_Send_Fax;
        private PictureBox btn_Send_FaxSms;
        private Panel pn_bgroup;
        private onelinebox one_Box2;
        private Label lbl_Receiver2;
        private Label lbl_File2;
        private Label lbl_FaxUnit2;
        private Label lbl_Point2;
        private PictureBox pb_Circle6;
        private PictureBox pb_Circle7;
        private PictureBox pb_Circle8;
        private PictureBox pb_Circle9;
        private Label lbl_Receiver1;
        private Label lbl_File1;
        private Label lbl_FaxUnit1;
        private Label lbl_Point1;
        private twolinebox two_Box1;
        private RadioButton rbtn_Send;
        private RadioButton rbtn_ReservationSend;
        private Panel pn_rbtn_Send;
        private DateTimePicker dtPicker;
        private RadioButton rbtn_UnLock;
        private RadioButton rbtn_Lock;
        private Panel pn_rbtn_FaxLock;
        private PictureBox pb_Circle5;
        private Label lbl_FaxLock;
        private PictureBox pb_FaxLock;
        private Label lbl_RSDate;
        private PictureBox pb_Circle4;
        private PictureBox btn_FileUpload_Error;
        private C1.Win.C1FlexGrid.C1FlexGrid gd_Receiver;
        private C1.Win.C1FlexGrid.C1FlexGrid gd_File;
        private Panel panel3;
        private PictureBox pb_save;
        private Label label21;
        private Label label20;
        private PictureBox btn_FaxSend_Save;
        private PictureBox btn_FaxSend_Close;
        private C1.Win.C1FlexGrid.C1FlexGrid gd_Address;
        private PictureBox pb_Close;
        private Label label22;
        private PictureBox pb_Bottom;
        private PictureBox pb_Title;
        private Label lbl_RemainPoint3;
        private Label lbl_RemainPoint2;
        private PictureBox btn_FaxSave_Trans;
        private PictureBox btn_SendBox;
        private subjectlist pn_SubjectList;
        private PictureBox pb_Logout;
        private NotifyIcon IcoQuamevelFax;
        private ContextMenuStrip cMSMenu;
        private ToolStripMenuItem menu_01;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem menu_02;
        private ToolStripMenuItem menu_03;
        private bookmarklist pn_BookMarkList;
        private Label lbl_Required1;
        private combobox cb_TimePicker;
        private onelinebox one_Box1;
        private PictureBox pb_Minimum;
        private Panel pn_FileUpLoading;
        public Label lbl_Page;
        private Label lbl_Info;
        private PictureBox pb_FileUploding_Close;
        private Panel pn_FaxSendLoading;
        #endregion

        #region MainForm 버튼 Resize 제외 
        /// <summary>
        /// Shared by OnPaint, which draws the grip and caption, and by WndProc, which hit-tests the
        /// same areas, so changing one value changes both the look and the drag and resize zones.
        /// </summary>
        private const int cGrip = 16;      // Grip size
        private const int cCaption = 32;   // Caption bar height;

        /// <summary>
        /// Paired with the SendMessage and ReleaseCapture imports below.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        #region [DllImport]
        /// <summary>
        /// Native image helpers from CxModule.dll; the two entries use different calling
        /// conventions (Cdecl, and StdCall with ANSI strings), which must match the library's
        /// exports for the stack to stay balanced.
        /// </summary>
        [DllImport("CxModule.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SelectTifMerge(String TiffPath1, String TiffPath2, String MergeTifPath);

        [DllImport("CxModule.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int MakeExpandedFineDoc(String strSrcTifFilePath, String strDestTifFilePath, int nImageFlag);

        /// <summary>
        /// Win32 imports that, with WM_NCLBUTTONDOWN and HT_CAPTION, follow the usual pattern of
        /// releasing mouse capture and sending a caption click to move a window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        #endregion

        #region MainForm 생성 및 소멸자
        /// <summary>
        /// MainForm 생성
        /// </summary>
        /// <param name="frmLogin"></param>
        public MainForm(frmLogin frmLogin)
        {
            // Minimal overload: only the login form is stored, so every login string stays empty.
            InitializeComponent();

            _frmLogin = frmLogin;

            //크기 조정 시 다시 그리기
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// MainForm 생성
        /// </summary>
        /// <param name="frmLogin">frmLogin</param>
        /// <param name="strWEBIP">웹서버 주소</param>
        /// <param name="strAccessToken">AccessToken</param>
        /// <param name="strUserID">등록된 사용자 ID</param>
        /// <param name="strCNO">CNO</param>
        public MainForm(frmLogin frmLogin, string strWEBIP, string strAccessToken, string strUserID, string strCNO, string strDeviceToken, string strHashKey, string strMDMSEL)
        {
            // Stores the login values that SetAPIAuthInfo later forwards to _api; the driver file
            // name stays empty.
            InitializeComponent();

            _frmLogin = frmLogin;
            _strWEBIP = strWEBIP;
            _strAccessToken = strAccessToken;
            _strUserID = strUserID;
            _strCNO = strCNO;
            _strDeviceToken = strDeviceToken;
            _strHashKey = strHashKey;
            _strMDMSEL = strMDMSEL;

            //크기 조정 시 다시 그리기
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// MainForm 생성
        /// </summary>
        /// <param name="frmLogin">frmLogin</param>
        /// <param name="strWEBIP">웹서버 주소</param>
        /// <param name="strAccessToken">AccessToken</param>
        /// <param name="strUserID">등록된 사용자 ID</param>
        /// <param name="strCNO">CNO</param>
        /// <param name="strFileName">로컬프린터 드라이브 pdf to tif 파일명</param>
        public MainForm(frmLogin frmLogin, string strWEBIP, string strAccessToken, string strUserID, string strCNO, string strDeviceToken, string strHashKey, string strFileName, string strMDMSEL)
        {
            // Also receives a printer-driver output file and adds it to the file grid right after
            // InitializeComponent, before MainForm_Load styles that grid.
            InitializeComponent();
            int intPageCount = 0;
            int intFileCnt = 0;

            _frmLogin = frmLogin;
            _strWEBIP = strWEBIP;
            _strAccessToken = strAccessToken;
            _strUserID = strUserID;
            _strCNO = strCNO;
            _strDeviceToken = strDeviceToken;
            _strHashKey = strHashKey;
            _strFileName = strFileName;     //드라이브로 생성된 원본파일명
            _strMDMSEL = strMDMSEL;

            try
            {
                // Counts the TIFF pages; the count is passed to the grid row as text.
                intPageCount = new ClsTIF().TIFPageCount(_strFileName);
                // Next file number: if GetFileCnt returns 0, the new file becomes number 1.
                intFileCnt = GetFileCnt() + 1;

                SetFileGrid(strFileName, intPageCount.ToString(), intFileCnt);
            }
            catch (Exception err)
            {
                // Any exception here is logged and swallowed, so the form still opens.
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(err);
                }
            }

            //크기 조정 시 다시 그리기
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #endregion

        /// <summary>
        /// 최소화 이후 최대화 시 활성화
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The point in LParam is in screen coordinates and is converted to client coordinates.
            // The top band answers as caption so the window can be dragged, and the grip square
            // answers 17 for resizing. Every other point falls through to base.WndProc.
            if (m.Msg == 0x84)//0x84 : do form resize with mouth
            {
                // The 64-bit value is cut to int unchecked so the packed pair never throws;
                // Point(int) takes x from the low 16 bits and y from the high 16 bits.
                Point pos = new Point(unchecked((int)m.LParam.ToInt64()));
                pos = this.PointToClient(pos);
                // With cCaption 32, a point at client y = 10 is caption; at y = 40 the grip test
                // runs next.
                if (pos.Y < cCaption)
                {
                    m.Result = (IntPtr)HT_CAPTION;
                    return;
                }
                // With a 400x300 client area, points with x >= 384 and y >= 284 are inside the
                // grip.
                if (pos.X >= this.ClientSize.Width - cGrip && pos.Y >= this.ClientSize.Height - cGrip)
                {
                    m.Result = (IntPtr)17;
                    return;
                }
            }
            else if (m.Msg == WM_COPYDATA)
            {
                //윈도우 실행중인 폼
                COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));

                //실행중인 윈도우로 두 번째 인자값을 실행시켰을 시(Handel - 실행파일이름, lpData - 실행인자)
                //전송현황창이 열려 있으면 열려있는곳으로 내려옴
                if (cds.dwData == (IntPtr)1)
                {
                    // dwData 1 brings the window forward and back into the taskbar; only a
                    // minimized window is also reset to Normal and reinitialised.
                    this.Show();
                    this.Activate();
                    this.ShowInTaskbar = true;

                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        _strWinState = "0";
                        this.WindowState = FormWindowState.Normal;

                        FaxSendInit(false);
                    }
                }

                //전송현황창이 최소화 또는 닫기(전송중)일 경우 내려옴
                if (cds.dwData == (IntPtr)2)
                {
                    // dwData 2 carries '|'-separated text whose second field is an image path; any
                    // upload overlay is hidden first.
                    this.HideFileUploadLoadingPopup();

                    string[] strArgs = new string[] { };
                    // The text is split only when present; strArgs[1] is read unconditionally, so
                    // the sender must supply at least two fields.
                    if (string.IsNullOrEmpty(cds.lpData) == false && cds.dwData != IntPtr.Zero)
                    {
                        strArgs = cds.lpData.Split(new char[] { '|' });
                    }

                    string strTIFPath = strArgs[1];
                    // Both case forms of the extension become .TIF, e.g. "job|C:\Temp\a.GRP" gives
                    // C:\Temp\a.TIF; Replace changes every match in the path, not only the ending.
                    strTIFPath = strTIFPath.Replace(".grp", ".TIF");
                    strTIFPath = strTIFPath.Replace(".GRP", ".TIF");

                    // The path is added only if the monitor does not already track it, so repeated
                    // messages for one file do not add it twice; AdjustTIF runs before AddTIF.
                    if (_tifMoniter.IsExist(strTIFPath) == false)
                    {
                        _tifMoniter.AdjustTIF(strTIFPath);
                        _tifMoniter.AddTIF(this, strTIFPath);
                    }

                    this.Show();
                    this.Activate();
                    this.ShowInTaskbar = true;

                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        _strWinState = "0";
                        this.WindowState = FormWindowState.Normal;

                        FaxSendInit(false);
                    }
                }
            }

            // Reached for every message except hit-tests that returned early, so WM_COPYDATA still
            // gets default handling after the work above.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Paints the grip and caption areas that WndProc hit-tests, then a 5-pixel border around
        /// the form.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //  Paint grip
            Rectangle rc = new Rectangle(this.ClientSize.Width - cGrip, this.ClientSize.Height - cGrip, cGrip, cGrip);
            ControlPaint.DrawSizeGrip(e.Graphics, this.BackColor, rc);
            //  Paint caption bar
            rc = new Rectangle(0, 0, this.ClientSize.Width, cCaption);
            // The caption band is always cCaption pixels high across the full client width.
            SolidBrush sb = new SolidBrush(Color.FromArgb(104, 118, 149));
            e.Graphics.FillRectangle(sb, rc);
            // The border uses the outer form size minus one so its right and bottom edges land on
            // the last pixel; the 5-pixel pen is centred on that line.
            int width = this.Width - 1;
            int heght = this.Height - 1;

            Pen pen = new Pen(Color.FromArgb(79, 93, 120), 5);
            e.Graphics.DrawRectangle(pen, 0, 0, width, heght);


        }

        #region MainForm Init - MainForm_Load()
        /// <summary>
        /// Setup runs in a fixed order: styles, default send and cover state, tray icon, popup list
        /// placement, centering, grid and monitor init, API auth, then fax number, point and
        /// payment loads one after another, and finally three background list loads.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            //MainForm Title 명 설정 - 서비스명으로 나오게 설정
            Text = ClsUtil.ReadAppSetting("SERVICENAME");

            #region 스타일 설정
            pn_rbtn_Send.BackColor = Color.FromArgb(246, 248, 251);
            pn_rbtn_FaxLock.BackColor = Color.FromArgb(246, 248, 251);

            lbl_FaxNo.BackColor = Color.FromArgb(246, 248, 251);
            lbl_RemainPoint.BackColor = Color.FromArgb(246, 248, 251);
            lbl_RSDate.BackColor = Color.FromArgb(246, 248, 251);
            lbl_FaxLock.BackColor = Color.FromArgb(246, 248, 251);

            lbl_Receiver1.BackColor = Color.FromArgb(246, 248, 251);
            lbl_File1.BackColor = Color.FromArgb(246, 248, 251);
            lbl_FaxUnit1.BackColor = Color.FromArgb(246, 248, 251);
            lbl_Point1.BackColor = Color.FromArgb(246, 248, 251);

            lbl_Receiver4.BackColor = Color.FromArgb(246, 248, 251);
            lbl_File4.BackColor = Color.FromArgb(246, 248, 251);

            lbl_Receiver2.BackColor = Color.FromArgb(246, 248, 251);
            lbl_File2.BackColor = Color.FromArgb(246, 248, 251);
            lbl_FaxUnit2.BackColor = Color.FromArgb(246, 248, 251);
            lbl_Point2.BackColor = Color.FromArgb(246, 248, 251);

            lbl_Receiver3.BackColor = Color.FromArgb(246, 248, 251);
            lbl_File3.BackColor = Color.FromArgb(246, 248, 251);

            lbl_RemainPoint2.BackColor = Color.FromArgb(246, 248, 251);

            lbl_RemainPoint3.BackColor = Color.FromArgb(246, 248, 251);

            // The reservation controls start disabled, and dtPicker starts at the current date and
            // time.
            cb_TimePicker.Enabled = false;
            dtPicker.Enabled = false;
            dtPicker.Value = System.DateTime.Now;
            #endregion

            #region 변수 초기화
            // 전송정보 변수 초기화
            _FaxSendInfo = new FaxSendInfo();
            // Fresh send objects are created on each load, replacing any earlier ones.
            _FaxInfo = new FaxInfo();
            _FaxFileInfo = new FaxFileInfo();
            _FaxCoverInfo = new FaxCoverInfo();

            // 표지정보 변수 초기화 - 기본 표지는 표지없음
            _strCoverUse = "0";
            _strCoverKey = "";
            _strCoverDelete = "0";
            _strCoverName = "[팩스표지]";

            //트레이 아이콘 설정
            this.IcoQuamevelFax.ContextMenuStrip = this.cMSMenu;

            //트레이 생성
            if (IcoQuamevelFax.Visible == false)
            {
                // The icon is shown only if hidden; the version is then appended to the tray text
                // after a line break.
                IcoQuamevelFax.Visible = true;
            }

            //트레이에 버전정보 설명 글 추가
            IcoQuamevelFax.Text += "\r\n" + ClsUtil.GetVersion();

            //즐겨찾기, 최근기록 컨트롤 위치 초기화
            this.pn_BookMarkList.Location = new Point(201, 187);
            // BringToFront keeps the bookmark and recent list above sibling controls at its fixed
            // position.
            this.pn_BookMarkList.BringToFront();

            //제목 컨트롤 위치 초기화
            this.pn_SubjectList.Location = new Point(254, 108);
            this.pn_SubjectList.BringToFront();
            #endregion

            // Centres on the primary screen: an 800x600 form on a 1920x1080 screen goes to (560,
            // 240).
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width / 2) - (this.Size.Width / 2), (Screen.PrimaryScreen.Bounds.Height / 2) - (this.Size.Height / 2));

            #region MainForm Grid 설정
            //초기화
            cbTimePickerInit();
            ReceiverGridInit();
            FileGridInit();
            // Starts the folder watcher that WndProc's dwData 2 branch also feeds.
            TIFMoniterInit();
            #endregion

            #region Function 설정
            //Auth 정보 설정
            SetAPIAuthInfo();

            //시큐리티정보 설정
            LoadSecurityKey();

            //팩스번호 설정
            LoadFaxNo();

            //잔여포인트 계산
            LoadPoint();

            //결제미수금, 미수결제 계산
            LoadPayment();
            #endregion

            #region Async
            //즐겨찾기 리스트
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // The three loads run on thread-pool threads in no fixed order; their
                // continuations are scheduled on the UI context but do nothing.
                LoadBookMarkList();
            }).ContinueWith(task =>
            {
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext()); //UI Thread 실행 시 인수, 끝난 일.(인수 ui 나타냄, 끝난일 내부오류)

            //최근기록
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                LoadRecentList();
            }).ContinueWith(task =>
            {
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());

            //제목관리
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                LoadManamgementFaxSubject();
            }).ContinueWith(task =>
            {
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            #endregion
        }

    

        #endregion

        #region 단순 초기화
        /// <summary>
        /// cb_TimePicker 시간 초기화
        /// </summary>
        private void cbTimePickerInit()
        {
            // Fills the time list and preselects text built from the current time.
            string strHour = string.Empty;
            string strMin = string.Empty;
            string strNoon = string.Empty;
            StringBuilder stb = new StringBuilder();

            // 48 half-hour entries; afternoon entries keep 24-hour digits, for example "오후 13:00".
            string[] strItems = new string[] { "오전 00:00", "오전 00:30", "오전 01:00", "오전 01:30", "오전 02:00", "오전 02:30", "오전 03:00", "오전 03:30", "오전 04:00", "오전 04:30", "오전 05:00", "오전 05:30",
                                                "오전 06:00", "오전 06:30", "오전 07:00", "오전 07:30", "오전 08:00", "오전 08:30", "오전 09:00", "오전 09:30", "오전 10:00", "오전 10:30", "오전 11:00", "오전 11:30",
                                                "오후 12:00", "오후 12:30", "오후 13:00", "오후 13:30", "오후 14:00", "오후 14:30", "오후 15:00", "오후 15:30", "오후 16:00", "오후 16:30", "오후 17:00", "오후 17:30",
                                                "오후 18:00", "오후 18:30", "오후 19:00", "오후 19:30", "오후 20:00", "오후 20:30", "오후 21:00", "오후 21:30", "오후 22:00", "오후 22:30", "오후 23:00", "오후 23:30"};

            this.cb_TimePicker.AddRange(strItems);

            strHour = System.DateTime.Now.ToString("HH");
            strMin = System.DateTime.Now.ToString("mm");

            // Hours 12–23 get the afternoon prefix and 00–11 the morning one; at 14:07 the text is
            // "오후 14:07", at 09:45 it is "오전 09:45".
            if (Convert.ToInt32(strHour) >= 12)
            {
                strNoon = "오후";
            }
            else
            {
                strNoon = "오전";
            }

            stb.Append(strNoon);
            stb.Append(" ");
            stb.Append(strHour);
            stb.Append(":");
            stb.Append(strMin);

            //결과물이 무지성 출력되어서 랜덤하게 나열되는 문제를 수정
            this.cb_TimePicker.SelectedText = stb.ToString();
            // The same text is stored in _strTime, and SelectedText is written both before and
            // after.
            _strTime = stb.ToString();
            this.cb_TimePicker.SelectedText = stb.ToString();
        }

        /// <summary>
        /// 수신자 Grid 초기화
        /// </summary>
        public void ReceiverGridInit()
        {
            //수신자 Grid
            gd_Receiver.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
            // Same look as the other grids: an unchecked box in fixed cell (0,0), a shared header
            // colour, a light blue highlight, 28-pixel rows and a 26-pixel header.
            gd_Receiver.Styles.Fixed.BackColor = Color.FromArgb(220, 227, 232); // 130, 145, 170

            // Clear() drops the built-in highlight settings so only the back colour set below
            // applies.
            C1.Win.C1FlexGrid.CellStyle cs = this.gd_Receiver.Styles.Highlight;
            cs.Clear();
            cs.BackColor = Color.FromArgb(242, 248, 255);

            this.gd_Receiver.Rows.DefaultSize = 28; //row 컨트롤 높이 28로 설정
            this.gd_Receiver.Rows[0].Height = 26;   //헤더 컨트롤 높이 26으로 설정
        }

        /// <summary>
        /// 파일 Grid 초기화
        /// </summary>
        public void FileGridInit()
        {
            //파일 Grid
            gd_File.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
            gd_File.Styles.Fixed.BackColor = Color.FromArgb(220, 227, 232); // 130, 145, 170

            C1.Win.C1FlexGrid.CellStyle cs = gd_File.Styles.Highlight;
            cs.Clear();
            cs.BackColor = Color.FromArgb(242, 248, 255);

            gd_File.Rows.DefaultSize = 28; //row 컨트롤 높이 28로 설정
            gd_File.Rows[0].Height = 26;   //헤더 컨트롤 높이 26으로 설정

            // Registers gd_File with the drag-drop manager; the handler is added with +=, so it is
            // attached once per FileGridInit call.
            DragAndDropEventArg();
        }

        /// <summary>
        /// 주소록 Grid 초기화
        /// </summary>
        public void AddressGridInit()
        {
            //주소록 Grid
            gd_Address.SetCellCheck(0, 0, C1.Win.C1FlexGrid.CheckEnum.Unchecked);
            gd_Address.Styles.Fixed.BackColor = Color.FromArgb(220, 227, 232); // 130, 145, 170

            C1.Win.C1FlexGrid.CellStyle cs = gd_Address.Styles.Highlight;
            cs.Clear();
            cs.BackColor = Color.FromArgb(242, 248, 255);

            C1.Win.C1FlexGrid.CellStyle cs1 = this.gd_Address.Styles.Add("FileName");
            cs1.BackColor = Color.White;

            // Column 5 offers two fixed choices; C1FlexGrid splits ComboList on '|'.
            this.gd_Address.Cols[5].ComboList = "거래처|연락처"; //level 열 대분류 comboList

            this.gd_Address.Rows.DefaultSize = 28; //row 컨트롤 높이 28로 설정
            this.gd_Address.Rows[0].Height = 26;   //헤더 컨트롤 높이 26으로 설정
        }

        /// <summary>
        /// TIFMoniter 초기화  # 폴더 감시하여 나타나는 프로세스 관련 클래스 # MainForm.TIFMoniter
        /// </summary>
        public void TIFMoniterInit()
        {
            try
            {
                // A non-null thread means the monitor is already running, so it is started only
                // once.
                if (_tifMoniter.thread == null)
                {
                    // The path is plain concatenation, so the TEMPDIR setting must carry its own
                    // separator: a drive part "C:" and a setting "\Fax" give "C:\Fax".
                    _tifMoniter.SetDirectory(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"));
                    _tifMoniter.Start(this);
                }
            }
            catch (Exception err)
            {
                // Errors are logged and not rethrown, so Load continues without a running monitor.
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(err);
                }
            }
        }
        #endregion

        #region Function - API, Drag and Drop 초기화 / 파일 계산
        /// <summary>
        /// Rest API 초기화
        /// </summary>
        public void SetAPIAuthInfo()
        {
            // Copies five login values into _api; an exception is logged and the form keeps
            // loading.
            try
            {
                _api.SetAuthorization(_strAccessToken);
                _api.SetDeviceToken(_strDeviceToken);
                _api.SetSoftwareUserId(_strUserID);
                _api.SetCNO(_strCNO);
                _api.SetHashKey(_strHashKey);
            }
            catch (Exception e)
            {
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(e);
                }
            }
        }

        /// <summary>
        /// FaxDragDropManager.cs
        /// </summary>
        public void DragAndDropEventArg()
        {
            try
            {
                // Drops are routed through FaxDragDropManager by the grid's window handle; reading
                // Handle creates it if it does not exist yet.
                FaxDragDropManager.Instance.EnableDragDrop(this.gd_File.Handle);

                FaxDragDropManager.Instance.ElevatedDragDrop += new EventHandler<ElevatedDragDropArgs>(gd_File_DragDrop);
            }
            catch (Exception e)
            {
                using (ClsError err = new ClsError())
                {
                    err.ErrorLogFileSave(e);
                }
            }
        }

        #endregion
    }
}
