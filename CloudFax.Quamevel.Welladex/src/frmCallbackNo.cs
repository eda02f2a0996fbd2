/*
 * Shows the user's registered callback numbers as pages of rows fetched from a web API. It lets
 * the user search them by one of two types, edit each number's memo, keep exactly one row
 * selected, and on Confirm hand the chosen number to the fax/SMS send form. Load runs setup in a
 * fixed order, and PageInit has to come after the first list fetch because it reads the row total
 * that fetch stores. The page-number labels kept in _ctl and the fields _intCurPage,
 * _intStartPage, _intTotalPage and _intPageNo are shared by every navigation handler. Each handler
 * rebuilds or recolours the labels, copies the current page into _intPageNo and calls
 * LoadCurrentPage, which picks the search endpoint or the plain list endpoint from _blnSearching.
 */
using CloudFax.Quamevel.Welladex.Component;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using ClsUtil = CloudFax.Quamevel.Framework.ClsUtil;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudFax.Quamevel.Welladex
{
	/// <summary>
	/// Borderless dialog, so dragging and closing go through the MouseDown handler and the
	/// btn_Close picture box rather than a system title bar.
	/// </summary>
	public class frmCallbackNo : Form
	{
		/// <summary>
		/// ReleaseCapture plus SendMessage together let a borderless window be dragged: the mouse
		/// press is re-sent to the window as a non-client button-down on the caption.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		/// <summary>
		/// The MouseDown handler passes the literals 161 and 2 instead of these two constants, so a
		/// change here does not reach it.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 161;

		public const int HT_CAPTION = 2;

		/// <summary>
		/// One-based page number that is currently highlighted. The navigation handlers also
		/// recover it from the label drawn in the highlight colour.
		/// </summary>
		public int _intCurPage = 1;

		/// <summary>
		/// First page of the visible block of page labels. Next and Rear Next read it to decide
		/// whether another block exists.
		/// </summary>
		public int _intStartPage = 1;

		public int _intEndPage = 1;

		/// <summary>
		/// Page labels per block. Block starts are 1, 6, 11, ... because every block formula
		/// divides by this value.
		/// </summary>
		public int _intPageCount = 5;

		/// <summary>
		/// Rows per page, sent to the server as ListCount. PageInit divides the server's row total
		/// by it.
		/// </summary>
		public int _intListCount = 10;

		/// <summary>
		/// Total matching rows reported by the server as AllRowCount across all pages, not only the
		/// rows on the current page. It changes only when a response carries resultCode 200.
		/// </summary>
		public int _intCallbackNoCnt;

		/// <summary>
		/// Number of pages computed by PageInit. It is never below 1.
		/// </summary>
		public int _intTotalPage;

		/// <summary>
		/// Page number sent to the server as PageNumber. Every navigation handler copies
		/// _intCurPage into it right before loading.
		/// </summary>
		public int _intPageNo;

		/// <summary>
		/// Page-number labels now on the form. Every rebuild must remove these from Controls before
		/// clearing the list, or the old labels stay drawn under the new ones.
		/// </summary>
		public ArrayList _ctl = new ArrayList();

		/// <summary>
		/// These DEFAULT_ values match the designer positions of the four arrow buttons and the
		/// 254/616 anchor used for page labels. The layout code writes those numbers as literals
		/// rather than reading these constants.
		/// </summary>
		public const int DEFAULT_FRONT_PREV_LOCATION_X = 197;

		public const int DEFAULT_FRONT_LOCATION_X = 220;

		public const int DEFAULT_NEXT_LOCATION_X = 277;

		public const int DEFAULT_REAR_NEXT_LOCATION_X = 300;

		public const int DEFAULT_PAGE_ONE_LOCATION_X = 254;

		public const int DEFAULT_PAGE_ONE_LOCATION_Y = 616;

		/// <summary>
		/// Filled by LoadCallbackNoAuth. While it stays empty, the add button does nothing.
		/// </summary>
		public string _strAuthKey = string.Empty;

		public string _strAccessToken = string.Empty;

		public string _strWEBIP = string.Empty;

		public string _strUserID = string.Empty;

		public string _strCNO = string.Empty;

		public string _strDeviceToken = string.Empty;

		public string _strHashKey = string.Empty;

		/// <summary>
		/// "0" or "1", following the combo box selection. It is copied into _strSearchingType only
		/// when a search starts.
		/// </summary>
		public string _strSearchType = string.Empty;

		/// <summary>
		/// Set when a search runs and cleared by Refresh. While set, page changes re-query the
		/// search endpoint instead of the full list.
		/// </summary>
		private bool _blnSearching;

		/// <summary>
		/// Search text captured when the search started, so later edits to the box do not change
		/// the results of paging.
		/// </summary>
		private string _strSearchValue = string.Empty;

		private string _strSearchingType = string.Empty;

		private MainForm _form;

		private frmFaxSMSSend _fFaxSMSSend;

		/// <summary>
		/// Rows of the current page. Each row is in this list and in the panel's Controls, and both
		/// loaders remove rows through this list before adding new ones.
		/// </summary>
		private List<mobilenoitem> _MobileNoList = new List<mobilenoitem>();

		/// <summary>
		/// One request object shared by every call. SetAPIAuthInfo must run on it before the first
		/// PostRequest.
		/// </summary>
		private RequestAPI _api = new RequestAPI();

		private IContainer components = null;

		private PictureBox btn_Confirm;

		private PictureBox btn_Cancel;

		private PictureBox btn_CallbackNo_add;

		private PictureBox btn_Search;

		private PictureBox btn_Close;

		private Panel pn_CallbackNoList;

		private ComboBox cb_SearchType;

		private PictureBox btn_Next;

		private PictureBox btn_Rear_Next;

		private PictureBox btn_Prev;

		private PictureBox btn_Front_Prev;

		private textbox txt_box_CallbackNo;

		private PictureBox btn_Refresh;

		/// <summary>
		/// Builds only the controls. _form, _fFaxSMSSend and the connection strings keep their
		/// defaults, and _intPageNo stays 0.
		/// </summary>
		public frmCallbackNo()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the session values used to authenticate each request. _intPageNo starts at 1 so
		/// the first list request asks for page 1.
		/// </summary>
		public frmCallbackNo(MainForm form, frmFaxSMSSend fFaxSMSSend, string strWEBIP, string strAccessToken, string strUserID, string strCNO, string strDeviceToken, string strHashKey)
		{
			InitializeComponent();
			_form = form;
			_fFaxSMSSend = fFaxSMSSend;
			_strWEBIP = strWEBIP;
			_strAccessToken = strAccessToken;
			_strUserID = strUserID;
			_strCNO = strCNO;
			_strDeviceToken = strDeviceToken;
			_strHashKey = strHashKey;
			_intPageNo = 1;
		}

		/// <summary>
		/// The order matters: auth info must be set before any request, and PageInit must follow
		/// LoadCallbackNoList because it sizes the pager from the row total that call stores.
		/// </summary>
		private void frmCallbackNo_Load(object sender, EventArgs e)
		{
			try
			{
				cbSearchTypeInit();
				CallbackNoListPanelInit();
				SearchBoxInit();
				SetAPIAuthInfo();
				LoadCallbackNoAuth();
				LoadCallbackNoList();
				PageInit();
			}
			catch (Exception ex)
			{
				// A failure in any step skips the steps after it. The exception is only written to
				// the error log, and the form still opens.
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Pressing the left button within the top 28 pixels starts a window drag, standing in for
		/// the missing caption bar.
		/// </summary>
		private void frmCallbackNo_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Y <= 28 && e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(base.Handle, 161, 2, 0);
			}
		}

		/// <summary>
		/// Rebuilds the pager from scratch at page 1. Total pages come from a rounded-up division
		/// of _intCallbackNoCnt by _intListCount. Then labels for the first block are drawn and the
		/// arrows are moved to sit around them. Callers remove the old labels in _ctl first.
		/// </summary>
		public void PageInit()
		{
			int intStart = 1;
			int intEnd = 1;
			int intTotal = 1;
			_intCurPage = 1;
			try
			{
				// Starts from the base arrow images. The "2" variants are switched in below only
				// when there is a later page or block to reach.
				btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next;
				btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next;
				btn_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev;
				btn_Front_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev;
				// Rounded-up division. For 23 rows at 10 per page, 23 / 10 = 2 with remainder 3,
				// giving 3 pages.
				intTotal = _intCallbackNoCnt / _intListCount;
				intTotal = ((_intCallbackNoCnt % _intListCount > 0) ? (intTotal + 1) : intTotal);
				// With no rows there is still one page, so label "1" exists and lblPages[0] below
				// is valid.
				if (intTotal == 0)
				{
					intTotal = 1;
					btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next;
					btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next;
				}
				_intTotalPage = intTotal;
				// Start of the 5-page block that contains _intCurPage. Page 5 gives 5 % 5 = 0, so
				// (1 - 1) * 5 + 1 = 1; page 6 gives 6 % 5 = 1, so 1 * 5 + 1 = 6. Here _intCurPage
				// is 1, so the result is 1.
				intStart = ((_intCurPage % _intPageCount <= 0) ? (((_intCurPage / _intPageCount) - 1) * _intPageCount + 1) : (_intCurPage / _intPageCount * _intPageCount + 1));
				_intStartPage = intStart;
				// End of that block, capped at the last page. A start of 1 gives (0 + 1) * 5 = 5,
				// so with 3 total pages intEnd is 3.
				intEnd = ((_intTotalPage < (intStart / _intPageCount + 1) * _intPageCount) ? _intTotalPage : ((intStart / _intPageCount + 1) * _intPageCount));
				if (intTotal > 1)
				{
					btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next2;
				}
				// More than one block's worth of pages (5 matches _intPageCount) means the
				// block-jump arrow has somewhere to go.
				if (intTotal > 5)
				{
					btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next2;
				}
				// Because the block starts at page 1, index i carries page number i + 1.
				Label[] lblPages = new Label[intEnd];
				for (int i = 0; i < intEnd; i++)
				{
					lblPages[i] = new Label();
					lblPages[i].BringToFront();
					lblPages[i].Text = (i + 1).ToString();
					if (i == 0)
					{
						// Offsetting the first label by 8 pixels per label keeps the row about
						// centred: 3 labels land at x = 230, 246 and 262. The RGB(28,144,251)
						// colour marks the current page, and the Prev and Next handlers find the
						// current label by comparing ForeColor to this exact value.
						lblPages[i].Location = new Point(254 - intEnd * 8, 616);
						lblPages[i].ForeColor = Color.FromArgb(28, 144, 251);
					}
					else
					{
						lblPages[i].Location = new Point(lblPages[i - 1].Location.X + 16, lblPages[i - 1].Location.Y);
						lblPages[i].ForeColor = Color.Black;
					}
					lblPages[i].BackColor = Color.FromArgb(255, 255, 255);
					lblPages[i].Size = new Size(11, 12);
					lblPages[i].Cursor = Cursors.Hand;
					lblPages[i].Click += btn_Page_Click;
					// Tracked in _ctl so the next rebuild can remove it from the form.
					_ctl.Add(lblPages[i]);
					Controls.Add(lblPages[i]);
				}
				// Arrows are placed relative to the label row. For the 3-label example, Prev sits
				// at 196, Front Prev at 173, Next at 285 and Rear Next at 308.
				btn_Prev.Location = new Point(lblPages[0].Location.X - 34, btn_Front_Prev.Location.Y);
				btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
				btn_Next.Location = new Point(lblPages[lblPages.Length - 1].Location.X + 23, btn_Next.Location.Y);
				btn_Rear_Next.Location = new Point(btn_Next.Location.X + 23, btn_Rear_Next.Location.Y);
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Items are appended, not replaced, so this runs once per form instance. Index 0
		/// corresponds to search type "0".
		/// </summary>
		public void cbSearchTypeInit()
		{
			try
			{
				cb_SearchType.Items.Add("인증번호");
				cb_SearchType.Items.Add("별칭");
				// Setting SelectedIndex also fires the SelectedIndexChanged handler. The explicit
				// assignment below pins the type to "0" either way.
				cb_SearchType.SelectedIndex = 0;
				_strSearchType = "0";
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Puts the prompt text, in gray, into the inner text box and moves focus to the combo box.
		/// </summary>
		public void SearchBoxInit()
		{
			try
			{
				txt_box_CallbackNo.textBox1.Text = "검색어를 입력하세요.";
				txt_box_CallbackNo.textBox1.ForeColor = Color.Gray;
				ActiveControl = cb_SearchType;
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Moves focus to the clicked control so the search box loses it. When blnInit is true, the
		/// prompt text is restored as well. Page labels and the Front Prev, Next and Rear Next
		/// arrows pass true; Prev, row events and the add button pass false.
		/// </summary>
		public void SearchBoxLostFocus(Control sender, bool blnInit)
		{
			try
			{
				ActiveControl = sender;
				if (blnInit)
				{
					txt_box_CallbackNo.textBox1.Text = "검색어를 입력하세요.";
					txt_box_CallbackNo.textBox1.ForeColor = Color.Gray;
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Rows are stacked 41 pixels apart inside this panel, so scrolling covers any that pass
		/// its height.
		/// </summary>
		public void CallbackNoListPanelInit()
		{
			pn_CallbackNoList.AutoScroll = true;
		}

		/// <summary>
		/// Posts an empty body to fetch the key used by the add button. HTTP 200 with resultCode
		/// 200 stores AuthKey, HTTP 200 with any other resultCode shows a notice, and HTTP 401
		/// shows the main form's timeout popup. Any other status does nothing.
		/// </summary>
		public void LoadCallbackNoAuth()
		{
			string strFullUrl = string.Empty;
			string url = string.Empty;
			string strResult = string.Empty;
			string strStatusCD = string.Empty;
			try
			{
				url = "/fax/Welladex/GetCallbackNoAuth";
				strFullUrl = _strWEBIP + url;
				JObject jParam = new JObject();
				// The full URL and the relative path are both passed to the shared request object.
				// The status code comes back through the out parameter.
				strResult = _api.PostRequest(strFullUrl, url, jParam, out strStatusCD);
				if (strStatusCD.Equals("200"))
				{
					JObject jResult = JObject.Parse(strResult);
					if (jResult["resultCode"].ToString().Equals("200"))
					{
						JObject jData = JObject.Parse(jResult["resultData"].ToString());
						_strAuthKey = jData["AuthKey"].ToString();
						return;
					}
					FaxPopUp faxPopUp = new FaxPopUp();
					faxPopUp.ShowNoticePopUp(this, "인증정보를 조회할 수 없습니다.");
				}
				else if (strStatusCD.Equals("401"))
				{
					_form.ShowTimeOutPopUp();
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Fetches page _intPageNo of the unfiltered list and replaces the panel rows. On HTTP 200
		/// the old rows are removed before resultCode is checked, so a non-200 result leaves the
		/// panel empty and _intCallbackNoCnt unchanged. On 401 the rows are left as they were.
		/// </summary>
		public void LoadCallbackNoList()
		{
			JObject jParam = null;
			string strFullUrl = string.Empty;
			string url = string.Empty;
			string strResult = string.Empty;
			string resultCode = string.Empty;
			string strStatusCD = string.Empty;
			try
			{
				url = "/fax/Welladex/GetCallbackNoList";
				strFullUrl = _strWEBIP + url;
				jParam = new JObject();
				jParam.Add("ListCount", _intListCount.ToString());
				jParam.Add("PageNumber", _intPageNo.ToString());
				strResult = _api.PostRequest(strFullUrl, url, jParam, out strStatusCD);
				if (strStatusCD.Equals("200"))
				{
					JObject jResult = JObject.Parse(strResult);
					resultCode = jResult["resultCode"].ToString();
					// Removing through _MobileNoList keeps the panel and the list in step.
					// Clearing the list alone would leave orphaned rows on screen.
					for (int i = 0; i < _MobileNoList.Count; i++)
					{
						pn_CallbackNoList.Controls.Remove(_MobileNoList[i]);
					}
					_MobileNoList.Clear();
					if (!resultCode.Equals("200"))
					{
						return;
					}
					JObject jData = JObject.Parse(jResult["resultData"].ToString());
					JArray jList = JArray.Parse(jData["CallbackNoList"].ToString());
					// Stored before rows are built so a later PageInit can size the pager from it.
					_intCallbackNoCnt = Convert.ToInt32(jData["AllRowCount"].ToString());
					// With a zero total no rows are built, even if CallbackNoList holds entries.
					if (_intCallbackNoCnt > 0)
					{
						for (int j = 0; j < jList.Count; j++)
						{
							mobilenoitem item = new mobilenoitem();
							item.MobileNo = ClsUtil.AddDash(jList[j]["CallbackNo"].ToString());
							item.Memo = jList[j]["Memo"].ToString();
							// Rows stack by index: the fourth row (j = 3) sits at y = 123. Each
							// row's three events route back to this form's selection and memo-save
							// handlers.
							item.Location = new Point(0, 41 * j);
							item.CheckedChange += new mobilenoitem.UserCheckedChangeEventHandler(mobilenoitem_CheckedChange);
							item.UpdateClick += new mobilenoitem.UserClickEventHandler(btn_CallbackNo_Update_Click);
							item.KeyEnter += new mobilenoitem.UserKeyEnterEventHandler(btn_CallbackNo_KeyEnter);
							_MobileNoList.Add(item);
							pn_CallbackNoList.Controls.Add(item);
						}
					}
				}
				else if (strStatusCD.Equals("401"))
				{
					_form.ShowTimeOutPopUp();
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Same response handling as LoadCallbackNoList, but it posts to the memo search endpoint
		/// and adds Type and SearchValue from the values captured when the search started. Any
		/// change to how rows are built has to be made in both methods.
		/// </summary>
		public void SearchCallbackNo()
		{
			string strFullUrl = string.Empty;
			string url = string.Empty;
			string strResult = string.Empty;
			string resultCode = string.Empty;
			string strStatusCD = string.Empty;
			try
			{
				url = "/fax/Welladex/SearchCallbackNoMemo";
				strFullUrl = _strWEBIP + url;
				JObject jParam = new JObject();
				jParam.Add("Type", _strSearchingType);
				// The search text is URL-encoded before being placed in the JSON body.
				jParam.Add("SearchValue", HttpUtility.UrlEncode(_strSearchValue));
				jParam.Add("ListCount", _intListCount.ToString());
				jParam.Add("PageNumber", _intPageNo.ToString());
				strResult = _api.PostRequest(strFullUrl, url, jParam, out strStatusCD);
				if (strStatusCD.Equals("200"))
				{
					JObject jResult = JObject.Parse(strResult);
					resultCode = jResult["resultCode"].ToString();
					for (int i = 0; i < _MobileNoList.Count; i++)
					{
						pn_CallbackNoList.Controls.Remove(_MobileNoList[i]);
					}
					_MobileNoList.Clear();
					if (!resultCode.Equals("200"))
					{
						return;
					}
					JObject jData = JObject.Parse(jResult["resultData"].ToString());
					JArray jList = JArray.Parse(jData["CallbackNoList"].ToString());
					_intCallbackNoCnt = Convert.ToInt32(jData["AllRowCount"].ToString());
					if (_intCallbackNoCnt > 0)
					{
						for (int j = 0; j < jList.Count; j++)
						{
							mobilenoitem item = new mobilenoitem();
							item.MobileNo = ClsUtil.AddDash(jList[j]["CallbackNo"].ToString());
							item.Memo = jList[j]["Memo"].ToString();
							item.Location = new Point(0, 41 * j);
							item.CheckedChange += new mobilenoitem.UserCheckedChangeEventHandler(mobilenoitem_CheckedChange);
							item.UpdateClick += new mobilenoitem.UserClickEventHandler(btn_CallbackNo_Update_Click);
							item.KeyEnter += new mobilenoitem.UserKeyEnterEventHandler(btn_CallbackNo_KeyEnter);
							_MobileNoList.Add(item);
							pn_CallbackNoList.Controls.Add(item);
						}
					}
				}
				else if (strStatusCD.Equals("401"))
				{
					_form.ShowTimeOutPopUp();
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Keeps paging consistent with whatever the list currently shows: search results while a
		/// search is active, the full list otherwise.
		/// </summary>
		private void LoadCurrentPage()
		{
			if (_blnSearching)
			{
				SearchCallbackNo();
			}
			else
			{
				LoadCallbackNoList();
			}
		}

		/// <summary>
		/// Hands the session tokens to the shared request object. It has to run before
		/// LoadCallbackNoAuth or any other request.
		/// </summary>
		public void SetAPIAuthInfo()
		{
			try
			{
				_api.SetAuthInfo(_strAccessToken, _strDeviceToken, _strUserID, _strCNO, _strHashKey);
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Click handler for every page label. It makes the clicked label the only highlighted one,
		/// reads the page number from its text, updates the arrow images and loads that page. The
		/// visible block is not changed.
		/// </summary>
		public void btn_Page_Click(object sender, EventArgs e)
		{
			bool blnInit = false;
			try
			{
				blnInit = true;
				SearchBoxLostFocus((Control)sender, blnInit);
				Label lblPage = (Label)sender;
				for (int i = 0; i < _ctl.Count; i++)
				{
					((Label)_ctl[i]).ForeColor = Color.Black;
				}
				lblPage.ForeColor = Color.FromArgb(28, 144, 251);
				// The label text is the page number itself, so parsing it gives the page to
				// request.
				_intCurPage = Convert.ToInt32(lblPage.Text);
				_intPageNo = _intCurPage;
				if (_intCurPage == 1)
				{
					btn_Front_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev;
					btn_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev;
				}
				if (_intCurPage > 1)
				{
					btn_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev2;
				}
				// On the last page, both forward arrows go back to their base images. Otherwise
				// only Next gets its "2" image.
				if (_intCurPage == _intTotalPage)
				{
					btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next;
					btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next;
				}
				else
				{
					btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next2;
				}
				_intPageNo = _intCurPage;
				// Page changes reload the search results while a search is active, else the full list.
				LoadCurrentPage();
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Starts a new search on page 1 with the current type and text. SearchCallbackNo runs
		/// before PageInit because PageInit sizes the pager from the total that the search stores.
		/// </summary>
		private void btn_Search_Click(object sender, EventArgs e)
		{
			try
			{
				// Reads the textbox's own text property rather than the inner textBox1. An empty
				// value shows the search popup and skips the request.
				if (string.IsNullOrEmpty(txt_box_CallbackNo.text))
				{
					FaxPopUp faxPopUp = new FaxPopUp();
					faxPopUp.ShowSearchPopUp(this);
					return;
				}
				_intPageNo = 1;
				_strSearchValue = txt_box_CallbackNo.text;
				_strSearchingType = _strSearchType;
				_blnSearching = true;
				SearchCallbackNo();
				// Old page labels are removed before PageInit adds a new set, so the two sets
				// never overlap.
				for (int i = 0; i < _ctl.Count; i++)
				{
					Controls.Remove((Label)_ctl[i]);
				}
				_ctl.Clear();
				PageInit();
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Each row is a separate control with its own radio button. Selection is kept single here
		/// by setting Check to "0" on every other row and "1" on the sender.
		/// </summary>
		private void mobilenoitem_CheckedChange(object sender, EventArgs e)
		{
			bool blnInit = false;
			try
			{
				SearchBoxLostFocus((Control)sender, blnInit);
				for (int i = 0; i < _MobileNoList.Count; i++)
				{
					if (_MobileNoList[i] != (mobilenoitem)sender)
					{
						_MobileNoList[i].Check = "0";
					}
				}
				((mobilenoitem)sender).Check = "1";
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Saves the edited memo for one row. It posts the row's displayed number and the
		/// URL-encoded memo, and copies the text into Memo only when resultCode is "200". The HTTP
		/// status is not checked: a body without that field raises an exception, which is logged,
		/// and Memo stays unchanged.
		/// </summary>
		private void btn_CallbackNo_Update_Click(object sender, EventArgs e)
		{
			bool blnInit = false;
			string strFullUrl = string.Empty;
			string url = string.Empty;
			string strStatusCD = string.Empty;
			JObject jParam = null;
			try
			{
				SearchBoxLostFocus((Control)sender, blnInit);
				url = "/fax/Welladex/UpdateCallbackNoMemo";
				strFullUrl = _strWEBIP + url;
				jParam = new JObject();
				jParam.Add("CallbackNo", ((mobilenoitem)sender).rbtn_MobileNo.Text);
				jParam.Add("Memo", HttpUtility.UrlEncode(((mobilenoitem)sender).txt_Memo.Text));
				if (JObject.Parse(_api.PostRequest(strFullUrl, url, jParam, out strStatusCD))["resultCode"].ToString().Equals("200"))
				{
					((mobilenoitem)sender).Memo = ((mobilenoitem)sender).txt_Memo.Text;
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Sends the same request as btn_CallbackNo_Update_Click, but is raised by the row's
		/// KeyEnter event. Both handlers need to change together.
		/// </summary>
		private void btn_CallbackNo_KeyEnter(object sender, KeyEventArgs e)
		{
			bool blnInit = false;
			string strFullUrl = string.Empty;
			string url = string.Empty;
			string strStatusCD = string.Empty;
			JObject jParam = null;
			try
			{
				SearchBoxLostFocus((Control)sender, blnInit);
				url = "/fax/Welladex/UpdateCallbackNoMemo";
				strFullUrl = _strWEBIP + url;
				jParam = new JObject();
				jParam.Add("CallbackNo", ((mobilenoitem)sender).rbtn_MobileNo.Text);
				jParam.Add("Memo", HttpUtility.UrlEncode(((mobilenoitem)sender).txt_Memo.Text));
				if (JObject.Parse(_api.PostRequest(strFullUrl, url, jParam, out strStatusCD))["resultCode"].ToString().Equals("200"))
				{
					((mobilenoitem)sender).Memo = ((mobilenoitem)sender).txt_Memo.Text;
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Swallowing every key press stops typing into the combo box. Its text therefore stays one
		/// of the two items, which the exact text match in cb_SearchType_SelectedIndexChanged
		/// relies on.
		/// </summary>
		private void cb_SearchType_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				e.Handled = true;
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Jumps to the first page of the previous block. From page 8 the current block starts at
		/// 6, so the new block is 1 to 5 with page 1 highlighted. Inside the first block it returns
		/// without reloading.
		/// </summary>
		private void btn_Front_Prev_Click(object sender, EventArgs e)
		{
			int intStart = 0;
			int intEnd = 0;
			int intIndex = 0;
			bool blnInit = false;
			try
			{
				blnInit = true;
				SearchBoxLostFocus((Control)sender, blnInit);
				intStart = ((_intCurPage % _intPageCount <= 0) ? (((_intCurPage / _intPageCount) - 1) * _intPageCount + 1) : (_intCurPage / _intPageCount * _intPageCount + 1));
				if (_intCurPage == 1 || intStart == 1)
				{
					return;
				}
				intStart -= _intPageCount;
				_intStartPage = intStart;
				intEnd = (intStart / _intPageCount + 1) * _intPageCount;
				intEnd = ((intEnd > _intTotalPage) ? _intTotalPage : intEnd);
				_intCurPage = intStart;
				if (intStart == 1)
				{
					btn_Front_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev;
					btn_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev;
				}
				// Sized for the block's pages. Labels 6 to 10 make five entries, and a final short
				// block such as 11 to 12 makes two.
				Label[] lblPages = new Label[intEnd - intStart + 1];
				for (int i = 0; i < _ctl.Count; i++)
				{
					Controls.Remove((Label)_ctl[i]);
				}
				_ctl.Clear();
				for (int intPage = intStart; intPage <= intEnd; intPage++)
				{
					lblPages[intIndex] = new Label();
					lblPages[intIndex].Text = intPage.ToString();
					if (intPage == intStart)
					{
						// Unlike PageInit, spacing grows with digit count. Each label is 11 +
						// (digits - 1) * 6 pixels wide and the next starts 16 + (previous digits -
						// 1) * 6 further on, so label 11 sits 22 pixels after label 10, while 10
						// sits 16 after 9.
						lblPages[intIndex].Location = new Point(254 - lblPages.Length * 8, 616);
						lblPages[intIndex].ForeColor = Color.FromArgb(28, 144, 251);
					}
					else
					{
						lblPages[intIndex].Location = new Point(lblPages[intIndex - 1].Location.X + (16 + (lblPages[intIndex - 1].Text.Length - 1) * 6), lblPages[intIndex - 1].Location.Y);
						lblPages[intIndex].ForeColor = Color.Black;
					}
					lblPages[intIndex].BackColor = Color.FromArgb(243, 246, 248);
					if (intPage.ToString().Length >= 2)
					{
						lblPages[intIndex].Size = new Size(11 + (intPage.ToString().Length - 1) * 6, 12);
					}
					else
					{
						lblPages[intIndex].Size = new Size(11, 12);
					}
					lblPages[intIndex].Cursor = Cursors.Hand;
					lblPages[intIndex].Click += btn_Page_Click;
					_ctl.Add(lblPages[intIndex]);
					Controls.Add(lblPages[intIndex]);
					intIndex++;
				}
				btn_Prev.Location = new Point(lblPages[0].Location.X - 34, btn_Prev.Location.Y);
				btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
				btn_Next.Location = new Point(lblPages[lblPages.Length - 1].Location.X + (23 + (lblPages[lblPages.Length - 1].Text.Length - 1) * 6), btn_Next.Location.Y);
				btn_Rear_Next.Location = new Point(btn_Next.Location.X + 23, btn_Rear_Next.Location.Y);
				// If this block does not reach the last page, both forward arrows show their "2"
				// images.
				if (intEnd != _intTotalPage)
				{
					btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next2;
					btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next2;
				}
				_intPageNo = _intCurPage;
				LoadCurrentPage();
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Moves back one page. At the first page of a block (other than page 1) it rebuilds the
		/// previous block and highlights that block's last page. Otherwise it only moves the
		/// highlight one label left. On page 1 it returns without reloading.
		/// </summary>
		private void btn_Prev_Click(object sender, EventArgs e)
		{
			int intStart = 0;
			int intEnd = 0;
			int intIndex = 0;
			bool blnInit = false;
			try
			{
				SearchBoxLostFocus((Control)sender, blnInit);
				intStart = ((_intCurPage % _intPageCount <= 0) ? (((_intCurPage / _intPageCount) - 1) * _intPageCount + 1) : (_intCurPage / _intPageCount * _intPageCount + 1));
				if (_intCurPage == 1)
				{
					return;
				}
				// Example: on page 6 the block start is also 6, so the block becomes 1 to 5 and
				// _intCurPage becomes 5. The loop below draws page 5 in the highlight colour and
				// page 1 in black.
				if (_intCurPage == intStart)
				{
					intStart -= _intPageCount;
					_intStartPage = intStart;
					intEnd = (intStart / _intPageCount + 1) * _intPageCount;
					intEnd = ((intEnd > _intTotalPage) ? _intTotalPage : intEnd);
					_intCurPage = intEnd;
					if (intStart == 1)
					{
						btn_Front_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev;
					}
					Label[] lblPages = new Label[intEnd - intStart + 1];
					for (int i = 0; i < _ctl.Count; i++)
					{
						Controls.Remove((Label)_ctl[i]);
					}
					_ctl.Clear();
					for (int intPage = intStart; intPage <= intEnd; intPage++)
					{
						lblPages[intIndex] = new Label();
						lblPages[intIndex].Text = intPage.ToString();
						if (intPage == intStart)
						{
							lblPages[intIndex].Location = new Point(254 - lblPages.Length * 8, 616);
							lblPages[intIndex].ForeColor = Color.Black;
						}
						else if (intPage == _intCurPage)
						{
							lblPages[intIndex].Location = new Point(lblPages[intIndex - 1].Location.X + (16 + (lblPages[intIndex - 1].Text.Length - 1) * 6), lblPages[intIndex - 1].Location.Y);
							lblPages[intIndex].ForeColor = Color.FromArgb(28, 144, 251);
						}
						else
						{
							lblPages[intIndex].Location = new Point(lblPages[intIndex - 1].Location.X + (16 + (lblPages[intIndex - 1].Text.Length - 1) * 6), lblPages[intIndex - 1].Location.Y);
							lblPages[intIndex].ForeColor = Color.Black;
						}
						lblPages[intIndex].BackColor = Color.FromArgb(243, 246, 248);
						if (intPage.ToString().Length >= 2)
						{
							lblPages[intIndex].Size = new Size(11 + (intPage.ToString().Length - 1) * 6, 12);
						}
						else
						{
							lblPages[intIndex].Size = new Size(11, 12);
						}
						lblPages[intIndex].Cursor = Cursors.Hand;
						lblPages[intIndex].Click += btn_Page_Click;
						_ctl.Add(lblPages[intIndex]);
						Controls.Add(lblPages[intIndex]);
						intIndex++;
					}
					btn_Prev.Location = new Point(lblPages[0].Location.X - 34, btn_Prev.Location.Y);
					btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
					btn_Next.Location = new Point(lblPages[lblPages.Length - 1].Location.X + (23 + (lblPages[lblPages.Length - 1].Text.Length - 1) * 6), btn_Next.Location.Y);
					btn_Rear_Next.Location = new Point(btn_Next.Location.X + 23, btn_Rear_Next.Location.Y);
					if (intEnd != _intTotalPage)
					{
						btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next2;
						btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next2;
					}
				}
				else
				{
					// Scans forward for the highlighted label and colours the one before it. The
					// earlier label has already been visited and set to black, so it keeps the new
					// colour, and the old label is then set to black.
					for (int k = 0; k < _ctl.Count; k++)
					{
						if (((Label)_ctl[k]).ForeColor == Color.FromArgb(28, 144, 251) && k - 1 >= 0)
						{
							((Label)_ctl[k - 1]).ForeColor = Color.FromArgb(28, 144, 251);
							_intCurPage = Convert.ToInt32(((Label)_ctl[k - 1]).Text);
							// Once the new current page is page 1, both backward arrows go back to
							// their base images.
							if (((Label)_ctl[k - 1]).Text.Equals(((Label)_ctl[0]).Text) && Convert.ToInt32(((Label)_ctl[k - 1]).Text) == 1)
							{
								btn_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev;
								btn_Front_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev;
							}
						}
						((Label)_ctl[k]).ForeColor = Color.Black;
					}
					if (_intCurPage < _intTotalPage)
					{
						btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next2;
					}
				}
				_intPageNo = _intCurPage;
				LoadCurrentPage();
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Moves forward one page. On the last label of the block it builds the next block and
		/// highlights its first page, or returns if no further block exists. Otherwise it moves the
		/// highlight one label right within the current block.
		/// </summary>
		private void btn_Next_Click(object sender, EventArgs e)
		{
			int intStart = 0;
			int intEnd = 0;
			int intIndex = 0;
			bool blnInit = false;
			try
			{
				blnInit = true;
				SearchBoxLostFocus((Control)sender, blnInit);
				intStart = ((_intCurPage % _intPageCount <= 0) ? (((_intCurPage / _intPageCount) - 1) * _intPageCount + 1) : (_intCurPage / _intPageCount * _intPageCount + 1));
				intEnd = (intStart / _intPageCount + 1) * _intPageCount;
				intEnd = ((intEnd > _intTotalPage) ? _intTotalPage : intEnd);
				if (intEnd == _intCurPage)
				{
					// Example: 12 pages with the block starting at 1 gives a limit of (1 / 5 + 1)
					// * 5 = 5. Since 12 > 5, the block 6 to 10 is built with page 6 current. With
					// 10 pages and the block at 6 the limit is 10, so it returns.
					if (_intTotalPage <= (_intStartPage / _intPageCount + 1) * _intPageCount)
					{
						return;
					}
					intStart += _intPageCount;
					_intStartPage = intStart;
					_intCurPage = intStart;
					intEnd = (intStart / _intPageCount + 1) * _intPageCount;
					intEnd = ((intEnd > _intTotalPage) ? _intTotalPage : intEnd);
					Label[] lblPages = new Label[intEnd - intStart + 1];
					for (int i = 0; i < _ctl.Count; i++)
					{
						Controls.Remove((Label)_ctl[i]);
					}
					_ctl.Clear();
					for (int intPage = intStart; intPage <= intEnd; intPage++)
					{
						lblPages[intIndex] = new Label();
						lblPages[intIndex].Text = intPage.ToString();
						if (intPage == intStart)
						{
							lblPages[intIndex].Location = new Point(254 - lblPages.Length * 8, 616);
							lblPages[intIndex].ForeColor = Color.FromArgb(28, 144, 251);
						}
						else
						{
							lblPages[intIndex].Location = new Point(lblPages[intIndex - 1].Location.X + (16 + (lblPages[intIndex - 1].Text.Length - 1) * 6), lblPages[intIndex - 1].Location.Y);
							lblPages[intIndex].ForeColor = Color.Black;
						}
						lblPages[intIndex].BackColor = Color.FromArgb(243, 246, 248);
						if (intPage.ToString().Length >= 2)
						{
							lblPages[intIndex].Size = new Size(11 + (intPage.ToString().Length - 1) * 6, 12);
						}
						else
						{
							lblPages[intIndex].Size = new Size(11, 12);
						}
						lblPages[intIndex].Cursor = Cursors.Hand;
						lblPages[intIndex].Click += btn_Page_Click;
						_ctl.Add(lblPages[intIndex]);
						Controls.Add(lblPages[intIndex]);
						intIndex++;
					}
					btn_Prev.Location = new Point(lblPages[0].Location.X - 34, btn_Prev.Location.Y);
					btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
					btn_Next.Location = new Point(lblPages[lblPages.Length - 1].Location.X + (23 + (lblPages[lblPages.Length - 1].Text.Length - 1) * 6), btn_Next.Location.Y);
					btn_Rear_Next.Location = new Point(btn_Next.Location.X + 23, btn_Rear_Next.Location.Y);
					// Leaving the first block gives the block-back arrow its "2" image.
					btn_Front_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev2;
					if (intEnd == _intTotalPage)
					{
						if (intEnd == _intCurPage)
						{
							btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next;
						}
						btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next;
					}
				}
				else
				{
					// Scans backward so that the label coloured at k + 1 has already been visited
					// and is not reset to black. The old label at k is then cleared.
					for (int k = _ctl.Count - 1; k >= 0; k--)
					{
						if (((Label)_ctl[k]).ForeColor == Color.FromArgb(28, 144, 251) && k + 1 != _ctl.Count)
						{
							((Label)_ctl[k + 1]).ForeColor = Color.FromArgb(28, 144, 251);
							_intCurPage = Convert.ToInt32(((Label)_ctl[k + 1]).Text);
						}
						((Label)_ctl[k]).ForeColor = Color.Black;
					}
					if (_intCurPage > 1)
					{
						btn_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev2;
					}
					if (intEnd == _intTotalPage)
					{
						if (_intCurPage == _intTotalPage)
						{
							btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next;
						}
						btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next;
					}
				}
				_intPageNo = _intCurPage;
				LoadCurrentPage();
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Jumps to the first page of the next block from anywhere in the current one. It returns
		/// first when the block starting at _intStartPage already reaches the last page. Both
		/// backward arrows get their "2" images because a previous block now exists.
		/// </summary>
		private void btn_Rear_Next_Click(object sender, EventArgs e)
		{
			int intStart = 0;
			int intEnd = 0;
			int intIndex = 0;
			bool blnInit = false;
			try
			{
				blnInit = true;
				SearchBoxLostFocus((Control)sender, blnInit);
				if (_intTotalPage <= (_intStartPage / _intPageCount + 1) * _intPageCount)
				{
					return;
				}
				// Same block-start formula as elsewhere. From page 3, the start 1 becomes 6 after
				// adding _intPageCount, and the end is min(10, total).
				intStart = ((_intCurPage % _intPageCount <= 0) ? (((_intCurPage / _intPageCount) - 1) * _intPageCount + 1) : (_intCurPage / _intPageCount * _intPageCount + 1));
				intStart += _intPageCount;
				_intStartPage = intStart;
				_intCurPage = intStart;
				intEnd = (intStart / _intPageCount + 1) * _intPageCount;
				intEnd = ((intEnd > _intTotalPage) ? _intTotalPage : intEnd);
				Label[] lblPages = new Label[intEnd - intStart + 1];
				for (int i = 0; i < _ctl.Count; i++)
				{
					Controls.Remove((Label)_ctl[i]);
				}
				_ctl.Clear();
				for (int intPage = intStart; intPage <= intEnd; intPage++)
				{
					lblPages[intIndex] = new Label();
					lblPages[intIndex].Text = intPage.ToString();
					if (intPage == intStart)
					{
						lblPages[intIndex].Location = new Point(254 - lblPages.Length * 8, 616);
						lblPages[intIndex].ForeColor = Color.FromArgb(28, 144, 251);
					}
					else
					{
						lblPages[intIndex].Location = new Point(lblPages[intIndex - 1].Location.X + (16 + (lblPages[intIndex - 1].Text.Length - 1) * 6), lblPages[intIndex - 1].Location.Y);
						lblPages[intIndex].ForeColor = Color.Black;
					}
					lblPages[intIndex].BackColor = Color.FromArgb(243, 246, 248);
					if (intPage.ToString().Length >= 2)
					{
						lblPages[intIndex].Size = new Size(11 + (intPage.ToString().Length - 1) * 6, 12);
					}
					else
					{
						lblPages[intIndex].Size = new Size(11, 12);
					}
					lblPages[intIndex].Cursor = Cursors.Hand;
					lblPages[intIndex].Click += btn_Page_Click;
					_ctl.Add(lblPages[intIndex]);
					Controls.Add(lblPages[intIndex]);
					intIndex++;
				}
				btn_Prev.Location = new Point(lblPages[0].Location.X - 34, btn_Prev.Location.Y);
				btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
				btn_Next.Location = new Point(lblPages[lblPages.Length - 1].Location.X + (23 + (lblPages[lblPages.Length - 1].Text.Length - 1) * 6), btn_Next.Location.Y);
				btn_Rear_Next.Location = new Point(btn_Next.Location.X + 23, btn_Rear_Next.Location.Y);
				btn_Front_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev2;
				btn_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev2;
				if (intEnd == _intTotalPage)
				{
					if (_intCurPage == _intTotalPage)
					{
						btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next;
					}
					btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next;
				}
				_intPageNo = _intCurPage;
				LoadCurrentPage();
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Maps the two combo labels to types "0" and "1" by exact text. Any other text leaves
		/// _strSearchType unchanged, so the strings must match the items added in cbSearchTypeInit.
		/// </summary>
		private void cb_SearchType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cb_SearchType.Text.Equals("인증번호"))
				{
					_strSearchType = "0";
				}
				else if (cb_SearchType.Text.Equals("별칭"))
				{
					_strSearchType = "1";
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Closes without calling SetCallbackNo, so the send form's callback number is untouched.
		/// </summary>
		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Passes the text of the checked row to the send form. The loop does not stop early, so
		/// the last checked row wins, and an empty string is passed when no row is checked. The
		/// finally block closes the form even if the call throws.
		/// </summary>
		private void btn_Confirm_Click(object sender, EventArgs e)
		{
			string strCallbackNo = string.Empty;
			try
			{
				for (int i = 0; i < _MobileNoList.Count; i++)
				{
					if (_MobileNoList[i].rbtn_MobileNo.Checked)
					{
						strCallbackNo = _MobileNoList[i].rbtn_MobileNo.Text;
					}
				}
				_fFaxSMSSend.SetCallbackNo(strCallbackNo);
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
			finally
			{
				Close();
			}
		}

		private void btn_Close_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Opens the address built from the CALLBACKNOADD app setting plus the auth key through
		/// Process.Start. While the key is empty, nothing is opened.
		/// </summary>
		private void btn_CallbackNo_add_Click(object sender, EventArgs e)
		{
			bool blnInit = false;
			try
			{
				SearchBoxLostFocus((Control)sender, blnInit);
				if (!string.IsNullOrEmpty(_strAuthKey))
				{
					global::System.Diagnostics.Process.Start(ClsUtil.ReadAppSetting("CALLBACKNOADD") + _strAuthKey);
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Enter in the search box behaves like btn_Search_Click: an empty value shows the popup,
		/// otherwise a page-1 search runs and the pager is rebuilt from its total.
		/// </summary>
		private void txt_box_CallbackNo_KeyEnter(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Return)
				{
					if (string.IsNullOrEmpty(txt_box_CallbackNo.text))
					{
						FaxPopUp faxPopUp = new FaxPopUp();
						faxPopUp.ShowSearchPopUp(this);
						return;
					}
					_intPageNo = 1;
					_strSearchValue = txt_box_CallbackNo.text;
					_strSearchingType = _strSearchType;
					_blnSearching = true;
					SearchCallbackNo();
					for (int i = 0; i < _ctl.Count; i++)
					{
						Controls.Remove((Label)_ctl[i]);
					}
					_ctl.Clear();
					PageInit();
				}
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Returns to the unfiltered list. It restores the prompt, clears the search flag and
		/// requests page 1, then rebuilds the pager from the new total. The old search value stays
		/// stored but is not read while _blnSearching is false.
		/// </summary>
		private void btn_Refresh_Click(object sender, EventArgs e)
		{
			try
			{
				SearchBoxInit();
				_intPageNo = 1;
				_blnSearching = false;
				LoadCallbackNoList();
				for (int i = 0; i < _ctl.Count; i++)
				{
					Controls.Remove((Label)_ctl[i]);
				}
				_ctl.Clear();
				PageInit();
			}
			catch (Exception ex)
			{
				using (Framework.ClsError clsError = new Framework.ClsError())
				{
					clsError.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Disposes the designer component container when one was created, then lets the base form
		/// release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and positions the fixed controls and wires their events. The pager arrow
		/// positions set here are only starting points, because PageInit and the block handlers
		/// move the arrows around the label row. Page labels and list rows are added at run time,
		/// not here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmCallbackNo));
			btn_Confirm = new PictureBox();
			btn_Cancel = new PictureBox();
			btn_CallbackNo_add = new PictureBox();
			btn_Search = new PictureBox();
			btn_Close = new PictureBox();
			pn_CallbackNoList = new Panel();
			cb_SearchType = new ComboBox();
			btn_Next = new PictureBox();
			btn_Rear_Next = new PictureBox();
			btn_Prev = new PictureBox();
			btn_Front_Prev = new PictureBox();
			btn_Refresh = new PictureBox();
			txt_box_CallbackNo = new textbox();
			((ISupportInitialize)btn_Confirm).BeginInit();
			((ISupportInitialize)btn_Cancel).BeginInit();
			((ISupportInitialize)btn_CallbackNo_add).BeginInit();
			((ISupportInitialize)btn_Search).BeginInit();
			((ISupportInitialize)btn_Close).BeginInit();
			((ISupportInitialize)btn_Next).BeginInit();
			((ISupportInitialize)btn_Rear_Next).BeginInit();
			((ISupportInitialize)btn_Prev).BeginInit();
			((ISupportInitialize)btn_Front_Prev).BeginInit();
			((ISupportInitialize)btn_Refresh).BeginInit();
			SuspendLayout();
			btn_Confirm.Cursor = Cursors.Hand;
			btn_Confirm.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Confirm;
			btn_Confirm.Location = new Point(259, 659);
			btn_Confirm.Name = "btn_Confirm";
			btn_Confirm.Size = new Size(65, 21);
			btn_Confirm.TabIndex = 0;
			btn_Confirm.TabStop = false;
			btn_Confirm.Click += new EventHandler(btn_Confirm_Click);
			btn_Cancel.Cursor = Cursors.Hand;
			btn_Cancel.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Cancel;
			btn_Cancel.Location = new Point(193, 659);
			btn_Cancel.Name = "btn_Cancel";
			btn_Cancel.Size = new Size(65, 21);
			btn_Cancel.TabIndex = 1;
			btn_Cancel.TabStop = false;
			btn_Cancel.Click += new EventHandler(btn_Cancel_Click);
			btn_CallbackNo_add.Cursor = Cursors.Hand;
			btn_CallbackNo_add.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_CallbackNoAdd;
			btn_CallbackNo_add.Location = new Point(30, 85);
			btn_CallbackNo_add.Name = "btn_CallbackNo_add";
			btn_CallbackNo_add.Size = new Size(126, 27);
			btn_CallbackNo_add.TabIndex = 2;
			btn_CallbackNo_add.TabStop = false;
			btn_CallbackNo_add.Click += new EventHandler(btn_CallbackNo_add_Click);
			btn_Search.Cursor = Cursors.Hand;
			btn_Search.Image = CloudFax.Quamevel.Welladex.Properties.Resources.img_Search;
			btn_Search.Location = new Point(467, 90);
			btn_Search.Name = "btn_Search";
			btn_Search.Size = new Size(18, 18);
			btn_Search.TabIndex = 6;
			btn_Search.TabStop = false;
			btn_Search.Click += new EventHandler(btn_Search_Click);
			btn_Close.BackColor = Color.Transparent;
			btn_Close.Cursor = Cursors.Hand;
			btn_Close.Image = CloudFax.Quamevel.Welladex.Properties.Resources.img_Close;
			btn_Close.Location = new Point(497, 10);
			btn_Close.Name = "btn_Close";
			btn_Close.Size = new Size(10, 10);
			btn_Close.TabIndex = 13;
			btn_Close.TabStop = false;
			btn_Close.Click += new EventHandler(btn_Close_Click);
			pn_CallbackNoList.Location = new Point(30, 161);
			pn_CallbackNoList.Name = "pn_CallbackNoList";
			pn_CallbackNoList.Size = new Size(457, 429);
			pn_CallbackNoList.TabIndex = 20;
			cb_SearchType.Font = new Font("돋움", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)129);
			cb_SearchType.FormattingEnabled = true;
			cb_SearchType.Location = new Point(229, 87);
			cb_SearchType.Name = "cb_SearchType";
			cb_SearchType.Size = new Size(85, 23);
			cb_SearchType.TabIndex = 21;
			cb_SearchType.SelectedIndexChanged += new EventHandler(cb_SearchType_SelectedIndexChanged);
			cb_SearchType.KeyPress += new KeyPressEventHandler(cb_SearchType_KeyPress);
			btn_Next.Cursor = Cursors.Hand;
			btn_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next;
			btn_Next.Location = new Point(277, 612);
			btn_Next.Name = "btn_Next";
			btn_Next.Size = new Size(21, 21);
			btn_Next.TabIndex = 25;
			btn_Next.TabStop = false;
			btn_Next.Click += new EventHandler(btn_Next_Click);
			btn_Rear_Next.Cursor = Cursors.Hand;
			btn_Rear_Next.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next;
			btn_Rear_Next.Location = new Point(300, 612);
			btn_Rear_Next.Name = "btn_Rear_Next";
			btn_Rear_Next.Size = new Size(21, 21);
			btn_Rear_Next.TabIndex = 24;
			btn_Rear_Next.TabStop = false;
			btn_Rear_Next.Click += new EventHandler(btn_Rear_Next_Click);
			btn_Prev.Cursor = Cursors.Hand;
			btn_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev;
			btn_Prev.Location = new Point(220, 612);
			btn_Prev.Name = "btn_Prev";
			btn_Prev.Size = new Size(21, 21);
			btn_Prev.TabIndex = 23;
			btn_Prev.TabStop = false;
			btn_Prev.Click += new EventHandler(btn_Prev_Click);
			btn_Front_Prev.Cursor = Cursors.Hand;
			btn_Front_Prev.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev;
			btn_Front_Prev.Location = new Point(197, 612);
			btn_Front_Prev.Name = "btn_Front_Prev";
			btn_Front_Prev.Size = new Size(21, 21);
			btn_Front_Prev.TabIndex = 22;
			btn_Front_Prev.TabStop = false;
			btn_Front_Prev.Click += new EventHandler(btn_Front_Prev_Click);
			btn_Refresh.Cursor = Cursors.Hand;
			btn_Refresh.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Refresh;
			btn_Refresh.Location = new Point(158, 85);
			btn_Refresh.Name = "btn_Refresh";
			btn_Refresh.Size = new Size(27, 27);
			btn_Refresh.TabIndex = 27;
			btn_Refresh.TabStop = false;
			btn_Refresh.Click += new EventHandler(btn_Refresh_Click);
			txt_box_CallbackNo.BorderStyle = BorderStyle.Fixed3D;
			txt_box_CallbackNo.ForeColor = SystemColors.Window;
			txt_box_CallbackNo.Location = new Point(317, 85);
			txt_box_CallbackNo.Name = "txt_box_CallbackNo";
			txt_box_CallbackNo.Size = new Size(170, 28);
			txt_box_CallbackNo.Subject = null;
			txt_box_CallbackNo.TabIndex = 26;
			txt_box_CallbackNo.text = "검색어를 입력하세요.";
			txt_box_CallbackNo.KeyEnter += new textbox.UserKeyDownEventHandler(txt_box_CallbackNo_KeyEnter);
			AutoScaleDimensions = new SizeF(7f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			BackgroundImage = CloudFax.Quamevel.Welladex.Properties.Resources.bg_CallbackNo2;
			ClientSize = new Size(517, 698);
			Controls.Add(btn_Refresh);
			Controls.Add(btn_Search);
			Controls.Add(txt_box_CallbackNo);
			Controls.Add(btn_Next);
			Controls.Add(btn_Rear_Next);
			Controls.Add(btn_Prev);
			Controls.Add(btn_Front_Prev);
			Controls.Add(cb_SearchType);
			Controls.Add(pn_CallbackNoList);
			Controls.Add(btn_Close);
			Controls.Add(btn_CallbackNo_add);
			Controls.Add(btn_Cancel);
			Controls.Add(btn_Confirm);
			FormBorderStyle = FormBorderStyle.None;
			Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			Name = "frmCallbackNo";
			Text = "발신번호 등록관리";
			Load += new EventHandler(frmCallbackNo_Load);
			MouseDown += new MouseEventHandler(frmCallbackNo_MouseDown);
			((ISupportInitialize)btn_Confirm).EndInit();
			((ISupportInitialize)btn_Cancel).EndInit();
			((ISupportInitialize)btn_CallbackNo_add).EndInit();
			((ISupportInitialize)btn_Search).EndInit();
			((ISupportInitialize)btn_Close).EndInit();
			((ISupportInitialize)btn_Next).EndInit();
			((ISupportInitialize)btn_Rear_Next).EndInit();
			((ISupportInitialize)btn_Prev).EndInit();
			((ISupportInitialize)btn_Front_Prev).EndInit();
			((ISupportInitialize)btn_Refresh).EndInit();
			ResumeLayout(false);
		}
	}
}
