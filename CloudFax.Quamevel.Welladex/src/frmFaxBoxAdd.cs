/*
 * A WinForms window that lists faxes by box, with year and month pickers, a quick and a detailed
 * search, a fax number drop list, send-status filters for send results, and numbered paging. The
 * parameterized constructor stores the session values and the starting view: receive box, page 1,
 * sorted by RSDate. frmFaxBoxAdd_Load then runs the control init helpers, loads the fax numbers,
 * starts two background tasks, and loads the user boxes and the receive list before requesting
 * thumbnails. _strBoxKey records which box is on screen: btnFaxBoxInit and FaxBoxInit set it to
 * the receive box, ShowSendBox sets it to the send box, and LoadFaxList reads it to pick a loader.
 * Page labels are kept in _ctl, so PageClear has to run before PageInit redraws them, and PageMove
 * works on that same list; most methods catch exceptions and write them to the error log through
 * ClsError instead of rethrowing.
 */
using CloudFax.Quamevel.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using CloudFax.Quamevel.Welladex.Component;
using CloudFax.Quamevel.Welladex.Properties;
using System.Runtime.InteropServices;

namespace CloudFax.Quamevel.Welladex
{
    public partial class frmFaxBoxAdd : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 SendMessage from user32, declared with plain int arguments. Together with
        /// ReleaseCapture and the two constants below, it is the usual way to make Windows treat a
        /// mouse press as a press on the title bar, which starts a window move.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// 0xA1 is the Win32 WM_NCLBUTTONDOWN message, a left-button press in a window's non-client
        /// area.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;

        /// <summary>
        /// 2 is the Win32 HTCAPTION hit-test code; sent as wParam with WM_NCLBUTTONDOWN, it reports
        /// the press as being on the caption bar.
        /// </summary>
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// The parameterized constructor fills every one of these except _strAuthKey and
        /// _strEmployeeNo; the parameterless constructor leaves them all as empty strings.
        /// </summary>
        public string _strWEBIP = string.Empty;
        public string _strAuthKey = string.Empty;
        public string _strAccessToken = string.Empty;
        public string _strUserID = string.Empty;
        public string _strEmployeeNo = string.Empty;
        public string _strCNO = string.Empty;
        public string _strDeviceToken = string.Empty;
        public string _strHashKey = string.Empty;

        public bool _blnIsManager = false;
        private RequestAPI _api = new RequestAPI();

        /// <summary>
        /// Anchor for the numbered page labels. PageInit puts the first label at X 505 minus 8 per
        /// label and every label at Y 520, so the row stays roughly centred on 505 as the number of
        /// labels changes.
        /// </summary>
        public const int DEFAULT_PAGE_ONE_LOCATION_X = 505;
        public const int DEFAULT_PAGE_ONE_LOCATION_Y = 520;
        public const int DEFAULT_BOX_PANEL_WIDTH = 153;
        public const int DEFAULT_BOX_PANEL_HEIGHT = 35;
        /// <summary>
        /// ShowSendBox uses this X, with its own Y of 178, to place the send-result panel.
        /// </summary>
        public const int DEFAULT_BOX_PANEL_LOCATION_X = 37;
        public const int DEFAULT_BOX_PANEL_LOCATION_Y = 249;
        public const int DEFAULT_FAXNO_PANEL_WIDTH = 262;
        /// <summary>
        /// Height ShowFaxNoList gives pn_AllFaxNoList while the fax number list is open; when the
        /// list is closed the height is 50.
        /// </summary>
        public const int DEFAULT_FAXNO_PANEL_HEIGHT = 40;

        public string _strMiniKey = string.Empty;
        public string _strListType = string.Empty;
        public string _strSortValue = string.Empty;
        public string _strSortType = string.Empty;
        /// <summary>
        /// Key of the box on screen; LoadFaxList compares it with the FaxConfig box keys to decide
        /// which list to load.
        /// </summary>
        public string _strBoxKey = string.Empty;
        public string _strSendStatusType = string.Empty;
        public string _strFaxSendType = string.Empty;
        public string _strSearchBoxKey = string.Empty;
        public string _strSearchKeyword = string.Empty;
        public string _strSearchType = string.Empty;
        public string _strSecurityKey = string.Empty;
        public string _strServiceCode = string.Empty;

        /// <summary>
        /// FaxBoxInit resets this to -1 whenever it clears the box highlights.
        /// </summary>
        int blnPnBox = -1;

        private object lockobj = new object();

        /// <summary>
        /// Total fax count that PageInit divides by _intListCount to get the page count.
        /// </summary>
        public int _intFaxListCnt = 0;

        /// <summary>
        /// Set by PageInit and never below 1, even when there are no faxes.
        /// </summary>
        public int _intTotalPage = 0;

        /// <summary>
        /// Set to 1 by the parameterized constructor and by PageClear(true).
        /// </summary>
        public int _intPageNo = 0;

        /// <summary>
        /// Page whose label is highlighted; PageInit and PageClear(true) reset it to 1, and
        /// PageMove advances it.
        /// </summary>
        public int _intCurPage = 1;

        /// <summary>
        /// First page number of the current label group, computed by PageInit from _intCurPage.
        /// </summary>
        public int _intStartPage = 1;

        public int _intEndPage = 1;
        /// <summary>
        /// _intPageCount is the number of page labels in one group and _intListCount the number of
        /// faxes per page; PageInit uses both.
        /// </summary>
        public int _intPageCount = 5;
        public int _intListCount = 10;

        /// <summary>
        /// Page labels PageInit added to the form. PageClear takes each one off Controls and
        /// empties the list, and PageMove walks the list to move the highlight.
        /// </summary>
        public List<Label> _ctl = new List<Label>();


        /// <summary>
        /// User fax box controls; btnFaxBoxInit, FaxBoxInit and ShowSendBox recolour, show or hide
        /// every entry in this list.
        /// </summary>
        public List<boxitem> _UserFaxBoxList = new List<boxitem>();

        public ArrayList _FaxNoList = new ArrayList();
        public ArrayList _FaxList = new ArrayList();
        public ArrayList _CheckedFaxList = new ArrayList();
        public ArrayList _PageList = new ArrayList();
        private frmFaxImageLockValid _frmFaxImageLockValid = null;
        private frmFaxImageLockValid2 _frmFaxImageLockValid2 = null;
        private MainForm _form;

        /// <summary>
        /// 썸네일 로딩중 처리 스레드
        /// </summary>
        private System.Threading.Thread _loadingThread;
        private Image _img_btn_All = null;
        private Image _img_btn_Send = null;
        private Image _img_btn_Sending = null;
        private Image _img_btn_Wait = null;
        private Image _img_btn_Fail = null;
        private Image _img_btn_BulkSend = null;

        /// <summary>
        /// 전송결과 전송상태 구분 색상 변수
        /// </summary>
        public int _color_btn_All_a = 0;
        /// <summary>
        /// ShowSendBox copies lbl_All's A, G and B components into these three _color_btn_All
        /// fields right after giving the label its highlight colour.
        /// </summary>
        public int _color_btn_All_g = 0;
        public int _color_btn_All_b = 0;

        public int _color_btn_Send_a = 0;
        public int _color_btn_Send_g = 0;
        public int _color_btn_Send_b = 0;

        public int _color_btn_Wait_a = 0;
        public int _color_btn_Wait_g = 0;
        public int _color_btn_Wait_b = 0;

        public int _color_btn_Fail_a = 0;
        public int _color_btn_Fail_g = 0;
        public int _color_btn_Fail_b = 0;

        public int _color_btn_Sending_a = 0;
        public int _color_btn_Sending_g = 0;
        public int _color_btn_Sending_b = 0;

        public int _color_btn_BulkSend_a = 0;
        public int _color_btn_BulkSend_g = 0;
        public int _color_btn_BulkSend_b = 0;
        /// <summary>
        /// 전송결과 상태 버튼 클릭 판단 변수(전체)
        /// </summary>
        private bool blnAll = false;
        /// <summary>
        /// 전송결과 상태 버튼 클릭 판단 변수(전송)
        /// </summary>
        private bool blnSend = false;
        /// <summary>
        /// 전송결과 상태 버튼 클릭 판단 변수(전송중)
        /// </summary>
        private bool blnSending = false;
        /// <summary>
        /// 전송결과 상태 버튼 클릭 판단 변수(대기)
        /// </summary>
        private bool blnWait = false;
        /// <summary>
        /// 전송결과 상태 버튼 클릭 판단 변수(전송실패)
        /// </summary>
        private bool blnFail = false;
        /// <summary>
        /// 전송결과 상태 버튼 클릭 판단 변수(일괄전송)
        /// </summary>
        private bool blnBulkSend = false;

        private System.ComponentModel.IContainer components;
        private PictureBox btn_Cancel;
        private PictureBox btn_FaxAdd;
        private PictureBox pb_FaxBox;
        private PictureBox pb_SendBox;
        private Label lbl_FaxBoxName;
        private ComboBox cb_Month;
        private PictureBox btn_Load;
        private PictureBox btn_Refresh;
        private CheckBox chk_AllCheck;
        private PictureBox btn_Front_Prev;
        private PictureBox btn_Prev;
        private PictureBox btn_Rear_Next;
        private PictureBox btn_Next;
        private PictureBox btn_Search;
        private PictureBox btn_Detail_Search;
        private PictureBox btn_Close;
        private Label lbl_PrimaryFaxNo;
        private PictureBox btn_FaxNoList;
        private Panel pn_ReceiveBox;
        private Label lbl_RecvBoxCount;
        private Label lbl_RecvBoxName;
        private Panel pn_ShareBox;
        private Label lbl_ShareBoxName;
        private Panel pn_Detail_Search;
        private CheckBox chk_IsDelete;
        private PictureBox btn_Reset;
        private PictureBox btn_Search_Detail;
        private TextBox txt_box_ComName;
        private TextBox txt_box_Subject;
        private ComboBox cb_ComName;
        private Label lbl_RSDate;
        private Label lbl_ComName;
        private Label lbl_Subject;
        private TextBox txt_box_FaxNo;
        private TextBox txt_box_UserName;
        private ComboBox cb_FaxNo;
        private ComboBox cb_UserName;
        private ComboBox cb_FaxBox;
        private Label lbl_FaxNo;
        private Label lbl_UserName;
        private Label lbl_FaxBox;
        private DateTimePicker dt_EndDate;
        private DateTimePicker dt_BeginDate;
        private Label label3;
        private Panel pn_FaxList;
        private Panel pn_FaxNoList;
        private Panel pn_FaxNo;
        private Label lbl_MiniName;
        private Label lbl_PrimaryMiniName;
        private Panel pn_FaxStatus;
        private PictureBox btn_All;
        private PictureBox btn_BulkSend;
        private PictureBox btn_Sending;
        private PictureBox btn_Wait;
        private PictureBox btn_Send;
        private PictureBox btn_Fail;
        private Panel pn_SendBox;
        private Label lbl_SendBoxName;
        private Label lbl_All;
        private Label lbl_BulkSend;
        private Label lbl_Sending;
        private Label lbl_Wait;
        private Label lbl_Fail;
        private Label lbl_Send;
        private textbox txt_box_Search;
        private PictureBox pictureBox1;
        private ToolTip ttBoxName;
        private PictureBox pb_Empty;
        private Panel pn_FaxBoxList;
        private Label lbl_SortValue;
        private Label lbl_SortType;
        private Panel pn_SortValue;
        private Panel pn_SortFaxNo;
        private Label lbl_SortFaxNo;
        private Panel pn_SortComName;
        private Label lbl_SortComName;
        private Panel pn_SortSubject;
        private Label lbl_SortSubject;
        private Panel pn_SortRSDate;
        private Label lbl_SortRSDate;
        private PictureBox pictureBox2;
        private Panel pn_Sort;
        private Label label2;
        private Label label8;
        private Panel pn_AllFaxNoList;
        private ComboBox cb_Year;
        private PictureBox pbFaxBoxAddLoading;

        #region 기초세팅 Form_Load(), 팩스함 콤보 박스, 폼 동적 처리, 동기화 처리

        /// <summary>
        /// 팩스함;
        /// </summary>
        private bool blnReceiveBox = false;

        /// <summary>
        /// btnFaxBoxInit sets blnReceiveBox true and this flag false whenever the receive box
        /// becomes the selected box.
        /// </summary>
        private bool blnShareBox = false;

        /// <summary>
        /// Becomes true only at the end of frmFaxBoxAdd_Load, after every earlier step there
        /// finished without an exception; a failure anywhere before it leaves the flag false.
        /// </summary>
        private bool blnInit = false;

        //챗봇에서 팩스함 확인 버튼 클릭시 해당 팩스 정보를 가져오기 위해 저장하는 리스트
        public List<string> _SavedFaxList = new List<string>();

        /// <summary>
        /// Designer-only setup. Session fields stay empty and _strBoxKey stays empty until Load
        /// runs btnFaxBoxInit and FaxBoxInit, which both set it to the receive box key.
        /// </summary>
        public frmFaxBoxAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the session values and the starting view: receive box, all send statuses and fax
        /// types, page 1, list type "0", and sorting by RSDate with sort type "1".
        /// </summary>
        public frmFaxBoxAdd(MainForm form, string strWEBIP, string strAccessToken, string strUserID, string strCNO, string strDeviceToken, string strSecurityKey, string strServiceCode, string strHashKey)
        {
            InitializeComponent();

            _form = form;
            _strAccessToken = strAccessToken;
            _strWEBIP = strWEBIP;
            _strUserID = strUserID;
            _strCNO = strCNO;
            _strDeviceToken = strDeviceToken;
            _strBoxKey = FaxConfig.strReceiveFaxBoxKey;
            _strSendStatusType = FaxConfig.strAll;
            _strFaxSendType = FaxConfig.strFaxTypeAll;
            _strSecurityKey = strSecurityKey;
            _strServiceCode = strServiceCode;
            _strHashKey = strHashKey;

            _intPageNo = 1;
            _strListType = "0";
            _strSortValue = "RSDate";
            _strSortType = "1";


            // With UserPaint, AllPaintingInWmPaint and DoubleBuffer, WinForms draws the form in
            // one pass from an off-screen buffer, which cuts flicker. UpdateStyles applies the
            // changed flags.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        }

        /// <summary>
        /// 폼 load 초기 세팅
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmFaxBoxAdd_Load(object sender, EventArgs e)
        {

            try
            {
                bool blnSendBox = false;
                bool blnPage = false;

                cbYearInit();
                cbMonthInit();
                cbFaxBoxInit();
                btnFaxBoxInit();
                cbComNameInit();
                cbUserNameInit();
                cbFaxNoInit();
                dtDateInit();
                SearchBoxInit();
                FaxPanelInit();
                // btnFaxBoxInit has already selected the receive box. FaxBoxPanelInit then calls
                // FaxBoxInit, which clears every highlight and resets _strBoxKey, and it colours
                // pn_ReceiveBox again afterwards, so the receive box stays highlighted.
                FaxBoxPanelInit();
                FaxNoListInit();
                SortValueInit();
                SetAPIAuthInfo();

                LoadFaxNo();

                // LoadEmployeeNo and LoadIsManager each run on a thread-pool task whose
                // continuation, scheduled back on the UI thread, is empty. Load does not wait for
                // either task, so the loads below can run while they are still in progress, and
                // exceptions thrown inside them are outside this try block.
                Task.Factory.StartNew(() =>
                {
                    LoadEmployeeNo();
                }).ContinueWith((task) =>
                { }, System.Threading.CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

                Task.Factory.StartNew(() =>
                {
                    LoadIsManager();
                }).ContinueWith((task) =>
                { }, System.Threading.CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

                LoadUserFaxBoxList();
                LoadReceiveFaxList();
                blnPage = true;
                // Called with blnSendBox false and blnPage true, matching the receive box
                // that btnFaxBoxInit selects as the default.
                AsyncGetThumnailImage(blnSendBox, blnPage);
                blnInit = true;

            }
            catch (Exception ex)
            {
                // A failure in any step above is logged here and the form stays open with whatever
                // had loaded up to that point.
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }

            finally
            {

            }
        }

        /// <summary>
        /// 폼 load시 년도가 순차적으로 콤보박스에 들어갈 수 있게 처리
        /// </summary>
        public void cbYearInit()
        {
            try
            {
                cb_Year.Items.Clear();
                int nYear = DateTime.Now.Year;
                // Adds five entries, each suffixed with 년: the current year first, then each
                // earlier year down to four years back. Index 0, the current year, is selected.
                while (nYear > DateTime.Now.Year - 5)
                {
                    cb_Year.Items.Add(nYear.ToString() + "년");
                    nYear = nYear - 1;
                }
                cb_Year.SelectedIndex = 0;
                cb_Year.BackColor = Color.White;
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 폼 load시 조회 월에 데이터 처음에 입력
        /// </summary>
        public void cbMonthInit()
        {
            try
            {
                cb_Month.Items.Clear();
                int nMonth = 1;
                // Only months up to the current month are offered, and the last one, the current
                // month, is selected. Choosing another year rebuilds the list with all twelve
                // months (cb_Year_SelectedIndexChanged).
                while (nMonth <= DateTime.Now.Month)
                {

                    // Each entry is the month number followed by 월, so index i holds month i + 1.
                    cb_Month.Items.Add(nMonth + "월");
                    nMonth = nMonth + 1;
                }
                // When the current month is the first, the list has a single item and index 0 is
                // selected.
                cb_Month.SelectedIndex = cb_Month.Items.Count - 1;
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 폼 load시 상세조회 구분 콤보박스 처음에 입력
        /// </summary>
        public void cbComNameInit()
        {
            // Items are appended without clearing, so a second call would list every option twice.
            // Index 0, 전체, is the default, and the three other detail-search combo inits follow
            // the same pattern.
            cb_ComName.Items.Add("전체");
            cb_ComName.Items.Add("받는사람");
            cb_ComName.Items.Add("보낸사람");
            cb_ComName.SelectedIndex = 0;
        }

        /// <summary>
        /// 폼 load시 상세조회 구분 콤보박스 처음에 입력
        /// </summary>
        public void cbUserNameInit()
        {
            cb_UserName.Items.Add("전체");
            cb_UserName.Items.Add("받는회사");
            cb_UserName.Items.Add("보낸회사");
            cb_UserName.SelectedIndex = 0;
        }

        /// <summary>
        /// 폼 load시 팩스함 이미지, 팩스함 폼 초기 설정
        /// </summary>
        public void btnFaxBoxInit()
        {
            try
            {
                // Puts back the receive-box view that ShowSendBox replaces: both box images are
                // swapped back, the receive and share panels are shown, and the send panel and
                // status buttons are hidden.
                chk_AllCheck.Checked = false;
                pb_FaxBox.Image = Resources.btn_FaxBox2;
                pb_SendBox.Image = Resources.btn_SendBox1;
                lbl_FaxBoxName.Text = "받은팩스함";
                pn_SendBox.Visible = false;
                pn_ReceiveBox.Visible = true;
                pn_ShareBox.Visible = true;
                pn_FaxStatus.Visible = false;
                // ShowSendBox hides every user fax box, so each one is shown again here and given
                // the unselected background.
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].Visible = true;
                    _UserFaxBoxList[i].BackColor = Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = Color.FromArgb(51, 57, 71);
                }
                _strBoxKey = FaxConfig.strReceiveFaxBoxKey;
                // Only pn_ReceiveBox gets the lighter colour (71, 77, 90), which marks the
                // selected box; the other boxes use (51, 57, 71).
                pn_ReceiveBox.BackColor = Color.FromArgb(71, 77, 90);
                pn_ShareBox.BackColor = Color.FromArgb(51, 57, 71);
                cb_Year.Enabled = true;
                cb_Month.Enabled = true;

                blnReceiveBox = true;
                blnShareBox = false;
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 폼 load시 팩스함 콤보박스 처리
        /// </summary>
        public void cbFaxBoxInit()
        {
            cb_FaxBox.Items.Add("전체");
            cb_FaxBox.Items.Add("받은팩스함");
            cb_FaxBox.Items.Add("공유팩스함");
            cb_FaxBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 폼 load시 팩스번호 콤보박스 초기 세팅
        /// </summary>
        public void cbFaxNoInit()
        {
            cb_FaxNo.Items.Add("전체");
            cb_FaxNo.Items.Add("받는팩스번호");
            cb_FaxNo.Items.Add("보낸팩스번호");
            cb_FaxNo.SelectedIndex = 0;
        }

        /// <summary>
        /// 폼 load시 검색시 시작 날짜, 끝나는 날짜 시스템의 오늘 날짜로 초기화
        /// </summary>
        public void dtDateInit()
        {

            try
            {
                dt_BeginDate.Value = DateTime.Now;
                dt_EndDate.Value = DateTime.Now;
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 폼 load시 검색어 처음에 안내 텍스트 넣기
        /// </summary>
        public void SearchBoxInit()
        {
            try
            {
                // The placeholder is real text in the inner textBox1, drawn in gray. Focus goes to
                // cb_Year so the search box does not start out focused with the placeholder text
                // in it.
                txt_box_Search.textBox1.Text = "검색어를 입력하세요.";
                txt_box_Search.textBox1.ForeColor = Color.Gray;
                ActiveControl = cb_Year;
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 검색 버튼, Image 클릭시 검색창에 커서가 잡혀 있고 값이 없으면 다른 탭으로 이동하였을때 검색어에 기존에 입력하던 글이 입력되어 있을 수 있는데 해당 이벤트 발생시 검색창을 검색어를 입력하세요로 초기화 처리
        /// </summary>
        /// <param name="sender"></param>
        public void SearchBoxLostFocus(Control sender)
        {
            try
            {
                // Focus moves to sender first, then the placeholder overwrites whatever was typed,
                // so any unfinished search text is discarded.
                ActiveControl = sender;
                txt_box_Search.textBox1.Text = "검색어를 입력하세요.";
                txt_box_Search.textBox1.ForeColor = Color.Gray;


            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 폼 load시 패스리스트 스크롤 기능 처리
        /// </summary>
        public void FaxPanelInit()
        {
            pn_FaxList.AutoScroll = true;
        }

        /// <summary>
        /// 폼 load시 패스함 스크롤 기능 처리, 팩스함 초기화
        /// </summary>
        public void FaxBoxPanelInit()
        {
            pn_FaxBoxList.AutoScroll = true;
            FaxBoxInit();

            blnReceiveBox = true;
            pn_ReceiveBox.BackColor = Color.FromArgb(71, 77, 90);
        }

        /// <summary>
        /// 폼 load시 팩스번호 리스트 초기화
        /// </summary>
        public void FaxNoListInit()
        {
            try
            {
                Point pFaxNoList = new Point(36, 140);
                pn_FaxNoList.Location = pFaxNoList;
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 폼 load시 정렬순 초기화
        /// </summary>
        public void SortValueInit()
        {
            try
            {
                Point pSortValue = new Point(614, 152);
                pn_SortValue.Location = pSortValue;
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        #endregion 기초세팅 Form_Load(), 팩스함 콤보 박스, 폼 동적 처리, 동기화 처리

        #region Form Controll 처리(버튼, Label, Textbox, ComboBox, 페이징)


        /// <summary>
        /// 팩스번호 리스트 표시/숨김 처리
        /// </summary>
        public void ShowFaxNoList(Control sender)
        {
            try
            {
                SearchBoxLostFocus(sender);
                // Each toggle moves the panel to Y 163, away from the Y of 140 that FaxNoListInit
                // set.
                pn_FaxNoList.Location = new Point(36, 163);


                // Toggles on the panel's visibility. Opening hides the primary short name, shows
                // the up arrow and sets the outer panel to 40 pixels; closing reverses this with a
                // 50-pixel outer panel.
                if (pn_FaxNoList.Visible == false)
                {
                    pn_FaxNoList.Visible = true;
                    lbl_PrimaryMiniName.Visible = false;
                    btn_FaxNoList.Image = Resources.btn_Up;
                    pn_AllFaxNoList.Size = new Size(pn_AllFaxNoList.Width, DEFAULT_FAXNO_PANEL_HEIGHT);
                }
                else
                {
                    pn_FaxNoList.Visible = false;
                    lbl_PrimaryMiniName.Visible = true;
                    btn_FaxNoList.Image = Resources.btn_Down;
                    pn_AllFaxNoList.Size = new Size(pn_AllFaxNoList.Width, 50);
                }
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 전송 결과함 보여주고 각종 변수, 폼 처리
        /// </summary>
        /// <param name="sender"></param>
        public void ShowSendBox(Control sender)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnPageInit = false;

            try
            {
                SearchBoxLostFocus(sender);
                chk_AllCheck.Checked = false;
                pb_FaxBox.Image = Resources.btn_FaxBox1;
                pb_SendBox.Image = Resources.btn_SendBox2;
                // The send panel takes the box-panel X and sits at Y 178.
                pn_SendBox.Location = new Point(DEFAULT_BOX_PANEL_LOCATION_X, 178);
                pn_SendBox.Visible = true;
                pn_ReceiveBox.Visible = false;
                pn_ShareBox.Visible = false;
                pn_FaxStatus.Visible = true;

                // The status filter resets to 전체: lbl_All is highlighted, and every other status
                // label and image goes back to its plain look.
                lbl_All.BackColor = Color.FromArgb(227, 242, 255);

                _color_btn_All_a = lbl_All.BackColor.A;
                _color_btn_All_g = lbl_All.BackColor.G;
                _color_btn_All_b = lbl_All.BackColor.B;

                lbl_Send.BackColor = Color.White;
                lbl_Fail.BackColor = Color.White;
                lbl_Wait.BackColor = Color.White;
                lbl_Sending.BackColor = Color.White;
                lbl_BulkSend.BackColor = Color.White;

                btn_All.Image = Resources.btn_All3;
                btn_Send.Image = Resources.btn_Send;
                btn_Fail.Image = Resources.btn_Fail;
                btn_Wait.Image = Resources.btn_Wait;
                btn_Sending.Image = Resources.btn_Sending;
                btn_BulkSend.Image = Resources.btn_BulkSend;

                // After a switch to the send box, blnAll is the only status flag that is true.
                blnAll = true;
                blnSend = false;
                blnSending = false;
                blnWait = false;
                blnFail = false;
                blnBulkSend = false;

                // User boxes are hidden here and only come back when btnFaxBoxInit runs.
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].Visible = false;
                }

                lbl_FaxBoxName.Text = "전송결과";
                cb_Year.Enabled = true;
                cb_Month.Enabled = true;
                _strBoxKey = FaxConfig.strSendFaxBoxKey;

                // PageClear(true) removes the old page labels and sets _intCurPage and _intPageNo
                // back to 1 before LoadSendFaxList runs, so the send list is loaded with page-1
                // state.
                blnPageInit = true;
                PageClear(blnPageInit);

                LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;

                // Both flags are true here: the send box, with its page labels rebuilt.
                AsyncGetThumnailImage(blnSendBox, blnPage);

            }
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 하단 페이징 처리
        /// </summary>
        public void PageInit()
        {
            int intStartNo = 1;
            int intEndNo = 1;
            int intPageCount = 1;
            _intCurPage = 1;

            try
            {
                btn_Next.Image = Resources.btn_Next;
                btn_Rear_Next.Image = Resources.btn_Rear_Next;

                btn_Prev.Image = Resources.btn_Prev;
                btn_Front_Prev.Image = Resources.btn_Front_Prev;

                // Page count is a ceiling division. 23 faxes at 10 per page give 23 / 10 = 2 with
                // remainder 3, so 3 pages; 20 give exactly 2; 0 gives 0, which is raised to 1 so
                // one page label is still drawn.
                intPageCount = _intFaxListCnt / _intListCount;
                intPageCount = (_intFaxListCnt % _intListCount) > 0 ? intPageCount + 1 : intPageCount;
                if (intPageCount == 0)
                {
                    intPageCount = 1;
                    btn_Next.Image = Resources.btn_Next;
                    btn_Rear_Next.Image = Resources.btn_Rear_Next;
                }
                this._intTotalPage = intPageCount;

                // _intCurPage was forced to 1 above, and 1 % 5 is 1, so the start is 1 / 5 * 5 + 1
                // = 1. The other branch covers a current page that is a multiple of 5: page 5
                // gives (1 - 1) * 5 + 1 = 1.
                intStartNo = _intCurPage % _intPageCount > 0 ? _intCurPage / _intPageCount * _intPageCount + 1 : (_intCurPage / _intPageCount - 1) * _intPageCount + 1;
                _intStartPage = intStartNo;

                // End page is the group end capped by the total. From start 1 the group end is (1
                // / 5 + 1) * 5 = 5, so 3 total pages give 3 labels, while 57 faxes, which make 6
                // pages, give 5.
                intEndNo = _intTotalPage < ((intStartNo / _intPageCount + 1) * _intPageCount) ? _intTotalPage : ((intStartNo / _intPageCount + 1) * _intPageCount);

                // Next becomes active with more than one page, and rear-next with more than five,
                // the number of labels in a group.
                if (intPageCount > 1)
                {
                    btn_Next.Image = Resources.btn_Next2;
                }
                if (intPageCount > 5)
                {
                    btn_Rear_Next.Image = Resources.btn_Rear_Next2;
                }

                // One label per page, numbered from 1 rather than from intStartNo; with
                // _intCurPage reset to 1 above, the two are the same.
                Label[] lblPage = new Label[intEndNo];

                for (int i = 0; i < intEndNo; i++)
                {
                    lblPage[i] = new Label();
                    lblPage[i].BringToFront();
                    lblPage[i].Text = (i + 1).ToString();
                    if (i == 0)
                    {
                        // The first label is the highlighted current page. With 3 labels it sits
                        // at X 505 - 24 = 481, and the next ones follow 16 pixels apart at 497 and
                        // 513.
                        lblPage[i].Location = new Point(DEFAULT_PAGE_ONE_LOCATION_X - (intEndNo * 8), DEFAULT_PAGE_ONE_LOCATION_Y);
                        lblPage[i].ForeColor = Color.FromArgb(28, 144, 251);
                    }
                    else
                    {
                        lblPage[i].Location = new Point(lblPage[i - 1].Location.X + 16, DEFAULT_PAGE_ONE_LOCATION_Y);
                        lblPage[i].ForeColor = Color.Black;
                    }

                    lblPage[i].BackColor = Color.FromArgb(243, 246, 248);
                    lblPage[i].Size = new Size(11, 12);
                    lblPage[i].Cursor = Cursors.Hand;
                    // Each label routes clicks to btn_Page_Click and is tracked in _ctl. Earlier
                    // labels are not removed here, so PageClear has to run before PageInit or the
                    // old row stays on the form.
                    lblPage[i].Click += new EventHandler(btn_Page_Click);


                    _ctl.Add(lblPage[i]);

                    this.Controls.Add(lblPage[i]);

                }

                // The arrows are laid out from the label row. With the first label at 481, prev
                // goes to 447 and front-prev 23 further left at 424; with the last label at 513,
                // next goes to 536 and rear-next to 559.
                btn_Prev.Location = new Point(lblPage[0].Location.X - 34, btn_Front_Prev.Location.Y);
                btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);

                btn_Next.Location = new Point(lblPage[lblPage.Length - 1].Location.X + 23, btn_Next.Location.Y);
                btn_Rear_Next.Location = new Point(btn_Next.Location.X + 23, btn_Rear_Next.Location.Y);
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 페이징 처리
        /// </summary>
        public void PageClear(bool blnPageInit)
        {
            try
            {
                // Every tracked page label comes off the form and the list is emptied, whatever
                // blnPageInit is.
                for (int i = 0; i < _ctl.Count; i++)
                {
                    this.Controls.Remove(_ctl[i]);
                }

                _ctl.Clear();

                // Only with blnPageInit true are the current page and page number put back to 1.
                if (blnPageInit)
                {
                    _intCurPage = 1;
                    _intPageNo = 1;
                }
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 선택된 페이지 레이블의 다음 페이지 레이블을 선택 상태로 바꾸고 현재 페이지 갱신
        /// </summary>
        public void PageMove()
        {
            try
            {
                // The walk runs from last to first so that the label just recoloured blue has
                // already been visited and is not moved again. Example with labels 1, 2, 3 and 1
                // highlighted: labels 3 and 2 turn black, then label 1 passes its highlight to
                // label 2, sets _intCurPage to 2, and turns black itself.
                for (int i = _ctl.Count - 1; i >= 0; i--)
                {
                    // If the highlighted label is the last one, no label turns blue and
                    // _intCurPage keeps its value, yet every label still ends up black.
                    if (_ctl[i].ForeColor == Color.FromArgb(28, 144, 251) && i + 1 != _ctl.Count)
                    {
                        _ctl[i + 1].ForeColor = Color.FromArgb(28, 144, 251);
                        _intCurPage = Convert.ToInt32(_ctl[i + 1].Text);
                    }
                    _ctl[i].ForeColor = Color.Black;
                }
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        #endregion Form Controll 처리(버튼, Label, Textbox, ComboBox, 페이징)

        #region 팩스 전송 조건 처리(기타 함수)

        /// <summary>
        /// 사용자 팩스함 패널의 라벨과 백 컬러, 받은 팩스함과 공유 팩스함의 백 컬러 초기화
        /// </summary>
        public void FaxBoxInit()
        {
            try
            {
                // Clears the highlight from every user box and from both fixed panels, and points
                // _strBoxKey back at the receive box. Callers that want the receive box
                // highlighted, such as FaxBoxPanelInit, colour pn_ReceiveBox again afterwards.
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = Color.FromArgb(51, 57, 71);
                }
                _strBoxKey = FaxConfig.strReceiveFaxBoxKey;
                blnPnBox = -1;

                pn_ShareBox.BackColor = Color.FromArgb(51, 57, 71);
                pn_ReceiveBox.BackColor = Color.FromArgb(51, 57, 71);
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        /// <summary>
        /// 팩스리스트 체크시 팩스함에 따라 팩스리스트, 팩스 썸네일을 불러옴
        /// </summary>
        /// <param name="blnPage"></param>
        public void LoadFaxList(bool blnPage)
        {
            // blnPage is handed unchanged to AsyncGetThumnailImage in every branch that loads a
            // list.
            bool blnSendBox = false;

            try
            {
                // _strBoxKey selects which loader runs. Only the send box passes blnSendBox true. A
                // search key whose _strSearchType is neither "0" nor "1" loads nothing.
                if (this._strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();
                    blnSendBox = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (this._strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();
                    blnSendBox = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (this._strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();
                    blnSendBox = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (this._strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    if (this._strSearchType.Equals("0"))
                    {
                        FaxSearch();
                        blnSendBox = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (this._strSearchType.Equals("1"))
                    {
                        FaxSearchDetail();
                        blnSendBox = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                }
                else
                {
                    // Any box key that matches none of the four FaxConfig keys falls through to
                    // here and is loaded as a user fax box.
                    LoadUserFaxBoxFaxList();
                    blnSendBox = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (Exception e)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(e);
                }
            }
            finally
            {

            }
        }

        #endregion 팩스 전송 조건 처리(기타 함수)

    }
}
