/*
 * Builds a fax recipient list from four server sources and hands it to the main window. The
 * constructor stores the auth values, Load sets up the grids and passes those values to the single
 * RequestAPI instance, and the first favourites load waits for the first idle moment. Every
 * request reply counts only when both the HTTP status and the JSON resultCode are "200"; on most
 * paths a "401" status opens the main form's time-out popup instead. The tab buttons set _intMode
 * and _intType, which decide which grid btn_Add_Click reads and which list the search box filters,
 * and they clear the partner selection held in _CheckedTradeList. Every load blocks the UI thread
 * until it is done; only the two favourite requests run on worker tasks, in parallel, adding to
 * _BookMarkList under a lock.
 */
namespace CloudFax.Quamevel.Welladex
{
    using C1.Win.C1FlexGrid;
    using CloudFax.Quamevel.Framework;
    using CloudFax.Quamevel.Welladex.Component;
    using CloudFax.Quamevel.Welladex.Properties;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;
    using System.Web;
    using System.Windows.Forms;

    /// <summary>
    /// Recipient picker window. Four sources fill gd_BookMark or gd_Trade. btn_Add copies ticked
    /// rows into gd_Receiver, and btn_Confirm hands gd_Receiver back to MainForm. In gd_BookMark,
    /// gd_Receiver and gd_Trade, row 0 is the header and column 0 holds the check box, so data
    /// loops start at row 1.
    /// </summary>
    public class frmReceiver : Form
    {
        /// <summary>
        /// One request object shared by every load in this form. SetAPIAuthInfo gives it the auth
        /// values during Load, and each call returns the response body, passing the HTTP status
        /// back through an out string that callers compare with "200" and "401".
        /// </summary>
        private RequestAPI _api = new RequestAPI();
        /// <summary>
        /// Review dialog that btn_Confirm_Click opens when some chosen numbers are already on the
        /// main form. It stays null until the first confirm that finds a repeat, and it is built
        /// with this form and both receiver lists.
        /// </summary>
        private frmAddressValid _frmAddressValid;
        /// <summary>
        /// Auth values from the constructor, together with the four public strings below. They are
        /// read only by SetAPIAuthInfo, apart from the CNO, which is also sent as cno in the
        /// partner list request.
        /// </summary>
        public string _strAccessToken = string.Empty;
        /// <summary>
        /// All contacts from the last full contacts load. The search box filters this list, not the
        /// grid.
        /// </summary>
        private List<RecvInfo> _AddressList = new List<RecvInfo>();
        /// <summary>
        /// Sent as limit_count for the contacts half of the favourites.
        /// </summary>
        private int _intAddressRecordCnt = 100;
        /// <summary>
        /// Number of rows BookMarkListInsert wrote after the contacts favourites arrived.
        /// </summary>
        private int _intBookMarkStart;
        /// <summary>
        /// Favourites from both requests in LoadBookMarkList, cleared before each load.
        /// </summary>
        private List<RecvInfo> _BookMarkList = new List<RecvInfo>();
        /// <summary>
        /// Companies ticked in gd_Trade, matched by CompanyKey. Every tab button clears it.
        /// </summary>
        private List<RecvInfo> _CheckedTradeList = new List<RecvInfo>();
        public string _strCNO = string.Empty;
        public string _strDeviceToken = string.Empty;
        public string _strHashKey = string.Empty;
        public string _strUserID = string.Empty;
        /// <summary>
        /// Base address that every request URL starts with. Each load appends its own path to it,
        /// for example "/contacts/list" or "/accounts/trade/detail", and passes the same path to
        /// the request call as a separate argument.
        /// </summary>
        public string _strWEBIP = string.Empty;
        /// <summary>
        /// Sort column sent with the partner list request. The sort menu sets it to
        /// updated_timestamp, insert_timestamp or trade_name.
        /// </summary>
        private string _strColumnKind = "updated_timestamp";
        /// <summary>
        /// 0x1f3 is 499. CheckedTrade refuses a new company only once the list already holds more
        /// than this, so up to 500 companies can be checked, the figure its popup shows.
        /// </summary>
        private int _intTradeLimitCnt = 0x1f3;
        /// <summary>
        /// Record count for the favourite-partner request in LoadAllBookMarkList.
        /// </summary>
        private int _intTradeRecordCnt = 100;
        /// <summary>
        /// Search target set by the tab buttons: 1 for contacts, 2 for business partners. At 0 the
        /// search handlers do nothing.
        /// </summary>
        private int _intType = 0;
        /// <summary>
        /// Partner companies from the last successful partner list load.
        /// </summary>
        private List<RecvInfo> _TradeList = new List<RecvInfo>();
        /// <summary>
        /// Win32 message and hit-test code sent by frmReceiver_MouseDown, so the borderless window
        /// can be dragged by its top strip.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 161;
        public const int HT_CAPTION = 2;
        /// <summary>
        /// Main window. It takes the final list through AddReceiverGrid, is restarted through
        /// ThreadReStart on every close path, shows the time-out popup on a 401, and sets the
        /// column widths for all three resize methods through SetColumnWith.
        /// </summary>
        private MainForm _form;
        /// <summary>
        /// Active tab: 0 favourites, 1 recent, 2 contacts, 3 business partners. btn_Add_Click
        /// treats 0 to 2 alike, as gd_BookMark rows, and 3 as companies.
        /// </summary>
        private int _intMode = 0;
        /// <summary>
        /// Sort direction sent with the partner list request; pb_SortValue_Click switches it
        /// between ASC and DESC.
        /// </summary>
        private string _strSortValue = "DESC";
        /// <summary>
        /// Dropdown of contact suggestions that txt_box_Search_TextChange fills while the user
        /// types. The designer places it off to the right, and SmartCompleteInit moves it under the
        /// search box; a click on the form background hides it.
        /// </summary>
        private Component.addresslist pn_AddressList;
        /// <summary>
        /// The three items of the sort menu: pn_Update for updated_timestamp, pn_Book for
        /// insert_timestamp and pn_Trade for trade_name. Each wraps a label, and the panel and the
        /// label both handle the click and the hover highlight.
        /// </summary>
        private Panel pn_Book;
        /// <summary>
        /// Sort menu holding the three item panels. lbl_ColumnKind_Click opens and closes it, each
        /// item click closes it, and its Paint handler draws the grey border.
        /// </summary>
        private Panel pn_ColumnKind;
        /// <summary>
        /// Detail panel for one partner company. It shows fax-number rows and manager rows, each
        /// with a chkFaxNo box, plus chkAll and the key and gd_Trade row of the company it shows.
        /// btn_Add_Click reads the ticked rows from it.
        /// </summary>
        private Component.trademiniInfolist pn_Trade_Detail;
        /// <summary>
        /// Strip over gd_Trade's header row, visible only on the partner tab. It holds the uncheck
        /// button, the label naming the current sort column and the arrow that switches the
        /// direction.
        /// </summary>
        private Panel pn_Trade_Header;
        private Panel pn_Trade;
        private Panel pn_Update;
        /// <summary>
        /// Dropdown of partner suggestions, the partner counterpart of pn_AddressList. It is filled
        /// by txt_box_Search_TextChange, and picking an item runs the exact-name search.
        /// </summary>
        private Component.tradelist pn_TradeList;
        /// <summary>
        /// Fax numbers already on the main form, keyed without dashes. The constructor stores the
        /// caller's dictionary object itself, so this form reads the main form's entries, not a
        /// copy.
        /// </summary>
        public Dictionary<string, int> _ReceiverList = new Dictionary<string, int>();
        /// <summary>
        /// Container for components that need disposing, here the tooltip. Dispose releases it
        /// before the base form.
        /// </summary>
        private IContainer components = null;
        private PictureBox btn_Cancel;
        private PictureBox btn_Confirm;
        private PictureBox btn_BookMark;
        private PictureBox btn_Recent;
        private PictureBox btn_Address;
        private PictureBox btn_Trade;
        private Label label1;
        /// <summary>
        /// Grid where chosen recipients collect. Row 0 is the header with the select-all check; the
        /// cells are read by the names ComName, UserName, FaxNo and MobileNo. btn_Add_Click appends
        /// to it, btn_Remove_Click removes from it and btn_Confirm_Click reads it.
        /// </summary>
        private C1FlexGrid gd_Receiver;
        private PictureBox btn_Remove;
        private PictureBox btn_Add;
        /// <summary>
        /// Source grid shared by the favourites, recent and contacts tabs. Each of these tab
        /// buttons resets it through BookMarkGridInit before its load, so rows from the previous
        /// tab never mix with new ones.
        /// </summary>
        private C1FlexGrid gd_BookMark;
        /// <summary>
        /// Receiver count shown as a number followed by "명", e.g. "5 명". btn_Add_Click and
        /// btn_Remove_Click rewrite it, counting only rows that have some content.
        /// </summary>
        private Label lbl_ReceiverCnt;
        private PictureBox btn_Close;
        private PictureBox btn_Orgaze;
        /// <summary>
        /// Two backgrounds behind the search row. pb_Address shows on the favourites and recent
        /// tabs, which have no search box; pb_Address2, a plain grey strip, shows on the contacts
        /// and partner tabs behind the box.
        /// </summary>
        private PictureBox pb_Address;
        /// <summary>
        /// Custom search box. AddressTradeSearch reads its text property, while the suggestion
        /// handlers read and write textBox1.Text on the inner box directly. KeyDown and KeyEnter
        /// both lead to txt_box_Search_KeyDown.
        /// </summary>
        private textbox txt_box_Search;
        private PictureBox pb_Address2;
        /// <summary>
        /// Tooltip used by both MouseEnterCell handlers. It shows the full text of the cell under
        /// the pointer, which helps when a column is too narrow for it.
        /// </summary>
        private ToolTip ttAddress;
        /// <summary>
        /// Partner grid: column 0 holds the check value, column 2 the status image, and the cells
        /// are read by the names ComName and CompanyKey. It shows only on the partner tab,
        /// replacing gd_BookMark.
        /// </summary>
        private C1FlexGrid gd_Trade;
        private PictureBox btn_UnCheck;
        /// <summary>
        /// Hidden staging grid. LoadTradeDetailList fills it with every number of the checked
        /// companies, and btn_Add_Click copies those rows into gd_Receiver and then cuts it back to
        /// its header.
        /// </summary>
        private C1FlexGrid gd_FaxNoList;
        /// <summary>
        /// Shows the name of the current sort column; a click opens or closes the sort menu.
        /// ConditionInit and the menu item clicks set its text.
        /// </summary>
        private Label lbl_ColumnKind;
        /// <summary>
        /// Arrow for the sort direction: img_Down for DESC and img_Up for ASC. A click switches the
        /// direction and reloads the partner list.
        /// </summary>
        private PictureBox pb_SortValue;
        private Label lbl_Update;
        private Label lbl_Trade;
        private Label lbl_Book;
        /// <summary>
        /// 400 × 300 loading image, centred by ShowLoadAddressLoading while a load is running and
        /// hidden again when that load ends.
        /// </summary>
        private PictureBox pbReceiverLoading;

        /// <summary>
        /// Parameterless form for the designer. _form stays null and the auth strings stay empty.
        /// </summary>
        public frmReceiver()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the main form, the service base address and the auth values. SetAPIAuthInfo
        /// passes them to _api on Load, before the first request.
        /// </summary>
        public frmReceiver(MainForm form, string strWEBIP, string strAccessToken, string strUserID, string strCNO, string strDeviceToken, string strHashKey, Dictionary<string, int> ReceiverList)
        {
            InitializeComponent();
            this._form = form;
            this._strWEBIP = strWEBIP;
            this._strAccessToken = strAccessToken;
            this._strUserID = strUserID;
            this._strCNO = strCNO;
            this._strDeviceToken = strDeviceToken;
            this._strHashKey = strHashKey;
            this._ReceiverList = ReceiverList;
        }

        /// <summary>
        /// Writes _AddressList into gd_BookMark from row 1 and returns the number of rows written,
        /// or -1 after a logged exception. Contacts with no fax number, or whose AddDash form has
        /// no dash, are skipped. The grid grows one row ahead while writing and is cut back at the
        /// end, so an empty list leaves only the header.
        /// </summary>
        public int AddressListInsert()
        {
            try
            {
                RecvInfo info = null;
                // nRow counts the contacts written so far, and grid row nRow + 1 is the next one
                // to fill, so row 0, the header, is never written.
                int nRow = 0;
                string faxNo = string.Empty;
                // Walks the contacts in list order. A skipped contact does not advance nRow, so
                // the next listed contact takes the same grid row and no blank rows are left
                // between entries.
                for (int i = 0; i < this._AddressList.Count; i++)
                {
                    // When the next row to write is past the last row, one is added. With only the
                    // header and nRow 0, this adds row 1.
                    if ((nRow + 1) == this.gd_BookMark.Rows.Count)
                    {
                        this.gd_BookMark.Rows.Add(1);
                    }
                    info = this._AddressList[i];
                    // Both the raw number and its AddDash form must be non-empty before the dash
                    // test below. A contact with no fax-type phone has a null FaxNo and is dropped
                    // here.
                    if ((!string.IsNullOrEmpty(info.FaxNo)) && (!string.IsNullOrEmpty(info.FaxNo.AddDash())))
                    {
                        // Inside this branch FaxNo is known to be non-empty, so faxNo always ends
                        // up as info.FaxNo.AddDash(), the same value written to the FaxNo cell
                        // below.
                        faxNo = !string.IsNullOrEmpty(info.FaxNo) ? info.FaxNo.AddDash() : "";
                        // A fax number whose dashed form holds no '-' is not listed.
                        if (faxNo.Contains("-"))
                        {
                            // A missing name or mobile number is written as an empty string, not
                            // null, so the later null-or-empty checks in btn_Add_Click treat the
                            // cell as blank.
                            this.gd_BookMark.Rows[nRow + 1]["UserName"] = !string.IsNullOrEmpty(info.UserName) ? info.UserName : "";
                            this.gd_BookMark.Rows[nRow + 1]["FaxNo"] = !string.IsNullOrEmpty(info.FaxNo) ? info.FaxNo.AddDash() : "";
                            this.gd_BookMark.Rows[nRow + 1]["MobileNo"] = !string.IsNullOrEmpty(info.MobileNo) ? info.MobileNo.AddDash() : "";
                            nRow++;
                        }
                    }
                }
                // Drops the spare row added ahead, e.g. 3 written contacts leave 4 rows.
                this.gd_BookMark.Rows.Count = nRow + 1;
                return nRow;
            }
            catch (Exception exception)
            {
                // The exception goes to ClsError for the error log and is not rethrown; most
                // methods in this form end their try blocks with this same pattern.
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
                // -1 tells a caller the fill stopped part way. The rows written before the error
                // stay in the grid, and the spare row is not trimmed.
                return -1;
            }
        }
        /// <summary>
        /// Matches the whole user name exactly and case-sensitively; empty search text matches
        /// nothing. Writes from row 1 and returns one past the last written row, which is the row
        /// count the grid needs: 1 when nothing matched, 3 for two matches. Returns -1 after a
        /// logged exception.
        /// </summary>
        public int AddressListInsertBySearch(string strSearchText)
        {
            int nResult;
            try
            {
                RecvInfo info = null;
                string userName = string.Empty;
                // Starts at the first data row, unlike the other fills, so the return value
                // already includes the header.
                int nRow = 1;
                // Every contact is compared, so several contacts with the same name each get their
                // own row, in the order they appear in _AddressList.
                for (int i = 0; i < this._AddressList.Count; i++)
                {
                    info = this._AddressList[i];
                    userName = !string.IsNullOrEmpty(info.UserName) ? info.UserName : "";
                    // Equals is ordinal and compares whole strings, so the search text "abc" does
                    // not match the name "abcd" or "ABC", and no spaces are trimmed.
                    if (!strSearchText.Equals("") && strSearchText.Equals(userName))
                    {
                        // Keeps one row spare beyond the one about to be written.
                        if ((nRow + 1) == this.gd_BookMark.Rows.Count)
                        {
                            this.gd_BookMark.Rows.Add(1);
                        }
                        // Writes at row nRow itself, since nRow already counts the header; the
                        // first match goes to row 1.
                        this.gd_BookMark.Rows[nRow]["UserName"] = !string.IsNullOrEmpty(info.UserName) ? info.UserName : "";
                        this.gd_BookMark.Rows[nRow]["FaxNo"] = !string.IsNullOrEmpty(info.FaxNo) ? info.FaxNo.AddDash() : "";
                        this.gd_BookMark.Rows[nRow]["MobileNo"] = !string.IsNullOrEmpty(info.MobileNo) ? info.MobileNo.AddDash() : "";
                        nRow++;
                    }
                }
                nResult = nRow;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
                // On an exception the caller gets -1, and AddressTradeSearch then leaves the row
                // count as it was.
                nResult = -1;
            }
            return nResult;
        }
        /// <summary>
        /// Sends the chosen receivers to the main form and restarts its thread. The window closes
        /// in finally, even when the hand-over throws.
        /// </summary>
        public void AddReceiver(List<RecvInfo> addReceiverList)
        {
            try
            {
                // MainForm adds these receivers to its own grid. The list can be empty, when
                // btn_Confirm_Click found no row with a fax number at all.
                this._form.AddReceiverGrid(addReceiverList);
                // Reached only if AddReceiverGrid returned normally; the close in finally runs
                // either way.
                this._form.ThreadReStart();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
            finally
            {
                this.CloseReceiver();
            }
        }
        /// <summary>
        /// Puts the panels back to the favourites layout, then closes.
        /// </summary>
        public void CloseReceiver()
        {
            try
            {
                // Hides the partner-tab controls and shows gd_BookMark, so the layout matches the
                // favourites tab that ButtonInit selects when the form loads.
                this.pn_Trade_Detail.Visible = false;
                this.pn_Trade_Header.Visible = false;
                this.gd_Trade.Visible = false;
                this.gd_BookMark.Visible = true;
                base.Close();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Writes _BookMarkList into gd_BookMark from row 1, including the company name. Returns
        /// the count written, or -1 after a logged exception. Entries without a fax number are
        /// skipped. The grid is not trimmed here, so callers set the row count first. Starting from
        /// 2 rows, the grid ends with the header plus one row per entry written, or the header plus
        /// one blank row when nothing is written.
        /// </summary>
        public int BookMarkListInsert()
        {
            int nResult;
            try
            {
                // nRow counts written entries, and grid row nRow + 1 is the target, the same
                // scheme as AddressListInsert.
                int nRow = 0;
                for (int i = 0; i < this._BookMarkList.Count; i++)
                {
                    // A row is added only when the target would be past the last row. Callers
                    // start from 2 rows, so the first entry fills the existing blank row 1 without
                    // adding one.
                    if ((nRow + 1) == this.gd_BookMark.Rows.Count)
                    {
                        this.gd_BookMark.Rows.Add(1);
                    }
                    RecvInfo info = this._BookMarkList[i];
                    // Entries with an empty number, or an empty AddDash form, are skipped without
                    // using a row. There is no dash test here, unlike AddressListInsert, so every
                    // number with a non-empty dashed form is listed.
                    if ((!string.IsNullOrEmpty(info.FaxNo)) && (!string.IsNullOrEmpty(info.FaxNo.AddDash())))
                    {
                        // ComName is filled here because partner favourites carry a company name;
                        // contact favourites have none and get an empty cell.
                        this.gd_BookMark.Rows[nRow + 1]["ComName"] = !string.IsNullOrEmpty(info.ComName) ? info.ComName : "";
                        this.gd_BookMark.Rows[nRow + 1]["UserName"] = !string.IsNullOrEmpty(info.UserName) ? info.UserName : "";
                        this.gd_BookMark.Rows[nRow + 1]["FaxNo"] = !string.IsNullOrEmpty(info.FaxNo) ? info.FaxNo.AddDash() : "";
                        this.gd_BookMark.Rows[nRow + 1]["MobileNo"] = !string.IsNullOrEmpty(info.MobileNo) ? info.MobileNo.AddDash() : "";
                        nRow++;
                    }
                }
                nResult = nRow;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
                // -1 after an exception. The value only reaches a caller through the BeginInvoke
                // in LoadAllBookMarkList, which stores it in _intBookMarkStart.
                nResult = -1;
            }
            return nResult;
        }
        /// <summary>
        /// Shared setup for gd_BookMark, repeated on each tab switch. Setting the row count to 1
        /// and then 2 drops all data rows, leaves one empty row, and clears the header check box.
        /// The header row is 26 pixels and data rows are 28; BookMarkGridResizing uses these same
        /// heights to tell whether a scrollbar is showing.
        /// </summary>
        public void BookMarkGridInit()
        {
            try
            {
                // The width rate is the form width over 1020 pixels, e.g. 0.5 for a 510-pixel
                // form, and the height rate is (Height - 738) / Height.
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                // Grey background (246, 246, 246) for the fixed header row, the same colour the
                // three grid init methods use.
                this.gd_BookMark.Styles.Fixed.BackColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
                // Styles.Highlight is the grid's style for selected cells. It is cleared, so only
                // the pale blue back colour set next applies.
                CellStyle highlight = this.gd_BookMark.Styles.Highlight;
                highlight.Clear();
                highlight.BackColor = Color.FromArgb(0xf2, 0xf8, 0xff);
                // The header check is cleared before the rows are dropped, so a select-all ticked
                // on the previous tab does not appear ticked over the new data.
                this.gd_BookMark.SetCellCheck(0, 0, CheckEnum.Unchecked);
                this.gd_BookMark.Rows.Count = 1;
                this.gd_BookMark.Rows.Count = 2;
                // Rows.DefaultSize applies to data rows only; the header height is set on the next
                // line.
                this.gd_BookMark.Rows.DefaultSize = 0x1c;
                this.gd_BookMark.Rows[0].Height = 0x1a;
                // Column widths are recomputed for the new row count. With 2 rows, 1 × 28 + 26 =
                // 54 pixels fits well within the grid, so no scrollbar width is taken off.
                this.BookMarkGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Sets the four column widths of gd_BookMark. The base widths 116, 61, 116 and 116 are
        /// scaled by the width rate. Whatever is left of the grid width after them and 35 more
        /// pixels is split into four equal integer parts, one per column.
        /// </summary>
        public void BookMarkGridResizing(float nFormSizeWidthRate, float nFormSizeHeightRate)
        {
            int fax_width = 0;
            int com_width = 0;
            int user_width = 0;
            int mobile_width = 0;
            int var_width = 0;
            // Number of columns the spare width is shared among, not a pixel width.
            int gd_width = 4;
            int gridwidth = 0;
            try
            {
                // Each base width is scaled and then truncated to int. At rate 0.5, 116 becomes 58
                // and 61 × 0.5 = 30.5 becomes 30.
                fax_width = (int)(116f * nFormSizeWidthRate);
                com_width = (int)(61f * nFormSizeWidthRate);
                user_width = (int)(116f * nFormSizeWidthRate);
                mobile_width = (int)(116f * nFormSizeWidthRate);
                // Width of the grid control itself, not of the form, so the columns fill whatever
                // width the grid has.
                int width = this.gd_BookMark.Width;
                // 0x23 is 35 pixels held back from the spare width. var_width is negative when the
                // scaled bases plus 35 exceed the grid width, and each column then shrinks by its
                // share.
                var_width = (width - (((com_width + fax_width) + user_width) + mobile_width)) - 0x23;
                // Columns are in the order fax, company, user, mobile, and SetColumnWith receives
                // them in that order. Integer division can leave pixels over: a spare of 10 gives
                // 2 per column, and the adjustment below hands the last column 3 more (the 2 left
                // over plus 1 of the reserve).
                int[] columns = new int[] { fax_width + (var_width / gd_width), com_width + (var_width / gd_width), user_width + (var_width / gd_width), mobile_width + (var_width / gd_width) };
                for (int i = 0; i < columns.Length; i++)
                {
                    gridwidth += columns[i];
                }
                // The last column takes up the rounding gap so the columns add up to the grid
                // width less 34. Example at rate 1.0 on the 444-pixel grid: the base widths sum to
                // 409, the spare 444 - 409 - 35 is 0, and the columns sum to 409. The last column
                // becomes 116 + (410 - 409) = 117.
                if (gridwidth != width)
                {
                    // Rows overflow the grid height, so the vertical scrollbar is showing, and 17
                    // more pixels come off the last column. With the designer height of 508 this
                    // starts at 18 data rows: 17 × 28 + 26 = 502 fits, but 18 × 28 + 26 = 530 does
                    // not.
                    if (this.gd_BookMark.Height < (((this.gd_BookMark.Rows.Count - 1) * 0x1c) + 0x1a))
                    {
                        // The last column takes its own width plus the gap between width - 34 and
                        // the current sum, so the four columns then add up to width - 34.
                        columns[3] = (mobile_width + (var_width / gd_width)) + ((width - 0x22) - gridwidth);
                        // With the scrollbar, the 117-pixel example column becomes 100.
                        columns[3] -= 0x11;
                    }
                    else
                    {
                        columns[3] = (mobile_width + (var_width / gd_width)) + ((width - 0x22) - gridwidth);
                    }
                }
                // MainForm applies the widths to the grid; the grid width is passed along with the
                // array.
                this._form.SetColumnWith(this.gd_BookMark, columns, width);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Starts on the favourites tab with no receivers counted. The selected tab shows its "2"
        /// image and the others their "1" image.
        /// </summary>
        public void ButtonInit()
        {
            try
            {
                // Mode 0 makes btn_Add_Click read gd_BookMark. _intType is not touched and is 0 on
                // first load, so the search handlers do nothing until a search tab is chosen.
                this._intMode = 0;
                // The count starts at zero to match the empty gd_Receiver that ReceiverGridInit
                // sets up next in Load.
                this.lbl_ReceiverCnt.Text = "0 명";
                // Tab images come in pairs: "2" for the selected tab and "1" for the rest. Every
                // tab button sets all four in the same way.
                this.btn_BookMark.Image = Resources.btn_BookMark2;
                this.btn_Recent.Image = Resources.btn_Recent1;
                this.btn_Address.Image = Resources.btn_Address1;
                this.btn_Trade.Image = Resources.btn_Trade1;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Keeps _CheckedTradeList in step with the check cell of gd_Trade row r, which the caller
        /// has already set. Ticking adds the company once. Once the list already holds more than
        /// _intTradeLimitCnt entries, the tick is undone with a notice. With exactly one company
        /// checked, its details are shown; with none or several, the detail panel is cleared. A
        /// null check cell is ignored.
        /// </summary>
        public void CheckedTrade(int r)
        {
            try
            {
                // A row whose check cell was never written holds null and is ignored, so only rows
                // filled by TradeListInsert, which writes false, or rows ticked by code take part.
                if (this.gd_Trade.Rows[r][0] != null)
                {
                    // The cell holds a bool, so its text is "True" or "False".
                    if (this.gd_Trade.Rows[r][0].ToString().Equals("True"))
                    {
                        int nCnt = 0;
                        string strMessage = string.Empty;
                        for (int i = 0; i < this._CheckedTradeList.Count; i++)
                        {
                            // Counts entries already holding this company, so a second tick does
                            // not add it twice.
                            if (this._CheckedTradeList[i].CompanyKey.Equals(this.gd_Trade.Rows[r]["CompanyKey"].ToString()))
                            {
                                nCnt++;
                            }
                        }
                        // The limit is tested before adding, so the list can reach
                        // _intTradeLimitCnt + 1 entries: 499 + 1 = 500.
                        if (this._CheckedTradeList.Count > this._intTradeLimitCnt)
                        {
                            strMessage = "최대 " + (this._intTradeLimitCnt + 1) + "건까지 선택할 수 있습니다.";
                            new FaxPopUp().ShowNoticePopUp(this, strMessage);
                            // Writing false undoes the tick the user just made. The company is not
                            // added, and the detail panel is left as it was.
                            this.gd_Trade.Rows[r][0] = false;
                        }
                        else
                        {
                            // nCnt is 0 only for a company not yet in the list, so a second tick
                            // of the same company adds nothing and only refreshes the panel below.
                            if (nCnt == 0)
                            {
                                RecvInfo info = new RecvInfo();
                                info.CompanyKey = this.gd_Trade.Rows[r]["CompanyKey"].ToString();
                                info.ComName = this.gd_Trade.Rows[r]["ComName"].ToString();
                                this._CheckedTradeList.Add(info);
                                // Before any detail load, chkAll follows whether the panel lists
                                // any numbers at all; when this is the only checked company, the
                                // branch below loads its details and sets chkAll again.
                                if ((this.pn_Trade_Detail._lstTradeFaxNoList.Count <= 0) && (this.pn_Trade_Detail._lstTradeManagerList.Count <= 0))
                                {
                                    this.pn_Trade_Detail.chkAll.Checked = false;
                                }
                                else
                                {
                                    this.pn_Trade_Detail.chkAll.Checked = true;
                                }
                            }
                            // Exactly one company checked: its details are fetched again, so the
                            // panel shows it even if another company was shown before.
                            if (this._CheckedTradeList.Count == 1)
                            {
                                int detailRow = 0;
                                // Finds the gd_Trade row of the single checked company. If several
                                // rows share the key, the last one wins; if none matches,
                                // detailRow stays 0.
                                for (int i = 0; i < this.gd_Trade.Rows.Count; i++)
                                {
                                    // The cell value is passed as object, so string.Equals matches
                                    // only a string cell holding the same text.
                                    if (this._CheckedTradeList[0].CompanyKey.Equals(this.gd_Trade.Rows[i]["CompanyKey"]))
                                    {
                                        detailRow = i;
                                    }
                                }
                                // LoadTradeDetail ticks chkAll itself for a ticked row; the lines
                                // after then set chkAll again from whether the panel has any
                                // numbers.
                                this.LoadTradeDetail(detailRow);
                                if ((this.pn_Trade_Detail._lstTradeFaxNoList.Count > 0) || (this.pn_Trade_Detail._lstTradeManagerList.Count > 0))
                                {
                                    this.pn_Trade_Detail.chkAll.Checked = true;
                                }
                                else
                                {
                                    this.pn_Trade_Detail.chkAll.Checked = false;
                                }
                            }
                            else
                            {
                                // Two or more companies: the panel is emptied, since it shows one
                                // company at a time. btn_Add_Click gets all of their numbers
                                // through LoadTradeDetailList instead.
                                this.pn_Trade_Detail.Clear();
                            }
                        }
                    }
                    else
                    {
                        // Unticking removes this company's entries by key.
                        for (int i = 0; i < this._CheckedTradeList.Count; i++)
                        {
                            RecvInfo checkedInfo = this._CheckedTradeList[i];
                            if (checkedInfo.CompanyKey.Equals(this.gd_Trade.Rows[r]["CompanyKey"]))
                            {
                                this._CheckedTradeList.Remove(checkedInfo);
                            }
                        }
                        // Same one-or-other rule as ticking. Here the detail panel's check-all box
                        // is also cleared when no single company remains.
                        if (this._CheckedTradeList.Count == 1)
                        {
                            int detailRow = 0;
                            for (int i = 0; i < this.gd_Trade.Rows.Count; i++)
                            {
                                if (this._CheckedTradeList[0].CompanyKey.Equals(this.gd_Trade.Rows[i]["CompanyKey"]))
                                {
                                    detailRow = i;
                                }
                            }
                            // Untick left one company: its details are loaded so the panel shows
                            // the company that is still checked.
                            this.LoadTradeDetail(detailRow);
                            if ((this.pn_Trade_Detail._lstTradeFaxNoList.Count > 0) || (this.pn_Trade_Detail._lstTradeManagerList.Count > 0))
                            {
                                this.pn_Trade_Detail.chkAll.Checked = true;
                            }
                            else
                            {
                                this.pn_Trade_Detail.chkAll.Checked = false;
                            }
                        }
                        else
                        {
                            this.pn_Trade_Detail.Clear();
                            this.pn_Trade_Detail.chkAll.Checked = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Number of fax-number and manager check boxes ticked in the detail panel, or -1 after a
        /// logged exception.
        /// </summary>
        public int CheckedTradeDetailCnt()
        {
            int nTradeDetailCnt = 0;
            try
            {
                // Fax-number rows first, then manager rows. Both kinds of row use a check box
                // named chkFaxNo.
                for (int i = 0; i < this.pn_Trade_Detail._lstTradeFaxNoList.Count; i++)
                {
                    if (this.pn_Trade_Detail._lstTradeFaxNoList[i].chkFaxNo.Checked)
                    {
                        nTradeDetailCnt++;
                    }
                }
                // Manager rows count the same as fax rows, e.g. 2 ticked numbers and 1 ticked
                // manager give 3.
                for (int i = 0; i < this.pn_Trade_Detail._lstTradeManagerList.Count; i++)
                {
                    if (this.pn_Trade_Detail._lstTradeManagerList[i].chkFaxNo.Checked)
                    {
                        nTradeDetailCnt++;
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
                nTradeDetailCnt = -1;
            }
            return nTradeDetailCnt;
        }
        /// <summary>
        /// CompanyKey values of the checked companies joined by commas with no trailing comma, e.g.
        /// "A,B,C"; empty when none is checked. Sent as trade_connect_key by LoadTradeDetailList.
        /// </summary>
        public string GetCompanyKey()
        {
            string tradeKeys = string.Empty;
            StringBuilder builder = new StringBuilder();
            try
            {
                for (int i = 0; i < this._CheckedTradeList.Count; i++)
                {
                    // The last key is appended without a comma, so one key gives just that key and
                    // three give "A,B,C".
                    if (i == (this._CheckedTradeList.Count - 1))
                    {
                        builder.Append(this._CheckedTradeList[i].CompanyKey);
                    }
                    else
                    {
                        builder.Append(this._CheckedTradeList[i].CompanyKey);
                        builder.Append(",");
                    }
                }
                tradeKeys = builder.ToString();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
            // If an exception stops the loop, tradeKeys is still empty, so the caller gets an
            // empty string rather than a partial list.
            return tradeKeys;
        }
        /// <summary>
        /// Default partner sort is last update, newest first, matching the label text and down
        /// arrow set here.
        /// </summary>
        public void ConditionInit()
        {
            try
            {
                // The same column and direction that LoadAllBookMarkList always sends for partner
                // favourites. Only Load calls this, so tab switches keep whatever sort the user
                // last chose.
                this._strColumnKind = "updated_timestamp";
                this._strSortValue = "DESC";
                // Label text and arrow are set with the values, so the header shows the sort that
                // the next partner load will use.
                this.lbl_ColumnKind.Text = "업데이트 날짜 순";
                this.pb_SortValue.Image = Resources.img_Down;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Runs the search for the active tab. Text equal to the placeholder string counts as empty
        /// and shows the search notice instead. Contacts: gd_BookMark is reset to the header plus
        /// 10 spare rows, filled with exact name matches, then cut to the returned count. Partners:
        /// gd_Trade is reset to the header and filled with exact company-name matches.
        /// </summary>
        public void AddressTradeSearch()
        {
            string strSearchText = string.Empty;
            try
            {
                // Rates are computed first for the BookMarkGridResizing call at the end. The
                // resize methods use only the width rate; the height rate is passed along.
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                int nRow = 1;
                // _intType 0 (favourites and recent) matches neither branch, so on those tabs only
                // the resize runs.
                if (this._intType == 1)
                {
                    // The placeholder stays in the box until the user types, so it must not be
                    // searched for as a name.
                    if (!this.txt_box_Search.text.Equals("연락처를 입력해주세요."))
                    {
                        strSearchText = this.txt_box_Search.text;
                    }
                    else
                    {
                        strSearchText = "";
                    }
                    if (strSearchText.Equals(""))
                    {
                        // Empty text shows the search popup and returns before either grid is
                        // touched, so the current rows stay on screen.
                        new FaxPopUp().ShowSearchPopUp(this);
                        return;
                    }
                    // All data rows are dropped and 10 blank ones added. The search fills rows 1
                    // to 9 before it needs to add a row, so a tenth match is what first grows the
                    // grid.
                    this.gd_BookMark.Rows.Count = 1;
                    this.gd_BookMark.Rows.Add(10);
                    nRow = this.AddressListInsertBySearch(strSearchText);
                    // AddressListInsertBySearch returns 1 when nothing matched, which leaves just
                    // the header. A -1 after an error leaves the grid as it was filled so far.
                    if (nRow > 0)
                    {
                        this.gd_BookMark.Rows.Count = nRow;
                    }
                }
                else if (this._intType == 2)
                {
                    // Same placeholder rule for the partner tab, with the partner placeholder
                    // text.
                    if (!this.txt_box_Search.text.Equals("거래처를 입력해주세요."))
                    {
                        strSearchText = this.txt_box_Search.text;
                    }
                    else
                    {
                        strSearchText = "";
                    }
                    if (strSearchText.Equals(""))
                    {
                        new FaxPopUp().ShowSearchPopUp(this);
                        return;
                    }
                    // gd_Trade keeps only its header; TradeListInsertBySearch adds one row before
                    // each match, so the grid ends with the header plus the matches.
                    this.gd_Trade.Rows.Count = 1;
                    // The returned count is not needed, because the grid already holds exactly the
                    // header plus the matches. This call also loads row 1's details into the
                    // panel.
                    this.TradeListInsertBySearch(strSearchText);
                }
                this.BookMarkGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Loads every contact synchronously on the UI thread. AsyncLoadAddressList's finally block
        /// hides the loading image.
        /// </summary>
        public void LoadAddressList()
        {
            try
            {
                List<Task> addrTasks = new List<Task>();
                this.ShowLoadAddressLoading();
                // Runs on the calling thread: the request, the list rebuild and the grid fill are
                // all finished when it returns.
                this.AsyncLoadAddressList();
                Task.WaitAll(addrTasks.ToArray());
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Fetches all contacts (limit_count "all") into _AddressList and gd_BookMark. Both the
        /// HTTP status and the body's resultCode must be "200". Status "401" shows the main form's
        /// time-out popup; any other result leaves the list and grid unchanged.
        /// </summary>
        public void AsyncLoadAddressList()
        {
            RecvInfo info = null;
            string url = string.Empty;
            string param = string.Empty;
            string responseData = string.Empty;
            string faxNo = string.Empty;
            // The two flags mark that the first fax and the first mobile number of the current
            // contact have been taken; they are reset after each contact.
            bool blnFaxNo = false;
            bool blnMobileNo = false;
            Dictionary<string, string> dicParam = new Dictionary<string, string>();
            try
            {
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                // param is both appended to the base address and passed to PostRequest on its own.
                param = "/contacts/list";
                url = this._strWEBIP + param;
                // Offset 0 with limit "all" asks for every contact from the start. The -1 group
                // and sort indexes differ from the -2 that LoadAllBookMarkList sends for contact
                // favourites.
                dicParam.Add("offsetNum", "0");
                dicParam.Add("limit_count", "all");
                dicParam.Add("groupIdx", "-1");
                dicParam.Add("sortIdx", "-1");
                dicParam.Add("isAscending", "T");
                dicParam.Add("searchType", "FAX");
                dicParam.Add("keyword_name", "");
                // faxNo receives the HTTP status code from PostRequest here, not a number.
                responseData = this._api.PostRequest(url, param, dicParam, out faxNo);
                if (faxNo.Equals("200"))
                {
                    // The body is parsed only after a 200 status. A body that is not JSON throws
                    // into the catch before anything is cleared, so the list and grid stay as they
                    // were.
                    JObject jObj = JObject.Parse(responseData);
                    if (jObj["resultCode"].ToString().Equals("200"))
                    {
                        // Only the header is kept here; AddressListInsert grows the grid again,
                        // one row per listed contact.
                        this.gd_BookMark.Rows.Count = 1;
                        this._AddressList.Clear();
                        // resultData and contactsList are parsed again from their JSON text. A
                        // missing key makes ToString throw, and since the list and grid were just
                        // cleared, they then stay empty after the catch.
                        JObject resultData = JObject.Parse(jObj["resultData"].ToString());
                        JArray contactsList = JArray.Parse(resultData["contactsList"].ToString());
                        string strTotalCnt = resultData["totalCount"].ToString();
                        for (int i = 0; i < contactsList.Count; i++)
                        {
                            // Each contact's phone numbers come from its own phoneinfolist array,
                            // each item with a phone_type and a phone_number.
                            JArray phoneInfoList = JArray.Parse(contactsList[i]["phoneinfolist"].ToString());
                            info = new RecvInfo();
                            // address_name becomes the displayed name as sent, with no decoding;
                            // the recent list is the only source here that URL-decodes names.
                            info.UserName = contactsList[i]["address_name"].ToString();
                            // Only the first phone of type "004" is kept as FaxNo and the first of
                            // type "001" as MobileNo. Later phones of the same type are ignored.
                            for (int j = 0; j < phoneInfoList.Count; j++)
                            {
                                if (phoneInfoList[j]["phone_type"].ToString().Equals("004"))
                                {
                                    if (!blnFaxNo)
                                    {
                                        info.FaxNo = phoneInfoList[j]["phone_number"].ToString();
                                        blnFaxNo = true;
                                    }
                                    continue;
                                }
                                if (phoneInfoList[j]["phone_type"].ToString().Equals("001") && !blnMobileNo)
                                {
                                    info.MobileNo = phoneInfoList[j]["phone_number"].ToString();
                                    blnMobileNo = true;
                                }
                            }
                            // Reset per contact, so the first-only rule applies to each contact on
                            // its own.
                            blnFaxNo = false;
                            blnMobileNo = false;
                            // Contacts with no fax number are still stored, so the search
                            // suggestions can find them by name; AddressListInsert leaves them out
                            // of the grid.
                            this._AddressList.Add(info);
                        }
                        // Fills gd_BookMark from the freshly built list, then the widths are
                        // recomputed for the new row count, which may now need room for the
                        // scrollbar.
                        this.AddressListInsert();
                        this.BookMarkGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
                    }
                }
                else if (faxNo.Equals("401"))
                {
                    // A 401 leaves the previous list and grid in place and lets the main form show
                    // its time-out popup; the finally block still hides the loading image.
                    this._form.ShowTimeOutPopUp();
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
            finally
            {
                this.HideLoadAddressLoading();
            }
        }
        /// <summary>
        /// Loads one half of the favourites into _BookMarkList, appending without clearing. intType
        /// 1 reads contacts with group and sort index -2, capped at _intAddressRecordCnt. intType 2
        /// reads bookmarked partners: the first page of _intTradeRecordCnt, newest update first.
        /// Runs on a worker task started by LoadBookMarkList.
        /// </summary>
        public void LoadAllBookMarkList(int intType)
        {
            string url = string.Empty;
            string param = string.Empty;
            string responseData = string.Empty;
            string statusCode = string.Empty;
            string faxNo = string.Empty;
            string mobileNo = string.Empty;
            string userName = string.Empty;
            string comName = string.Empty;
            string tradeUserName = string.Empty;
            RecvInfo info = null;
            StringBuilder breakChk = new StringBuilder();
            StringBuilder chkFaxNo = new StringBuilder();
            Dictionary<string, string> requestParams = new Dictionary<string, string>();
            JObject jPostJson = new JObject();
            bool blnFaxNo = false;
            bool blnMobileNo = false;
            JArray resultList;
            try
            {
                // When started by LoadBookMarkList each call runs on its own worker task, so the
                // two halves can finish in either order; only the shared _BookMarkList is locked.
                if (intType == 1)
                {
                    param = "/contacts/list";
                    url = this._strWEBIP + param;
                    requestParams.Add("offsetNum", "0");
                    // _intAddressRecordCnt (100) caps the contact half at 100 entries per load.
                    requestParams.Add("limit_count", this._intAddressRecordCnt.ToString());
                    // -2 group and sort indexes, unlike the -1 used by AsyncLoadAddressList for
                    // the full contact list.
                    requestParams.Add("groupIdx", "-2");
                    requestParams.Add("sortIdx", "-2");
                    requestParams.Add("isAscending", "T");
                    requestParams.Add("searchType", "FAX");
                    requestParams.Add("keyword_name", "");
                    // This blocks the worker task, not the UI thread, which is meanwhile waiting
                    // in LoadBookMarkList.
                    responseData = this._api.PostRequest(url, param, requestParams, out statusCode);
                    if (statusCode.Equals("200"))
                    {
                        JObject jObj = JObject.Parse(responseData);
                        if (jObj["resultCode"].ToString().Equals("200"))
                        {
                            JObject resultData = JObject.Parse(jObj["resultData"].ToString());
                            resultList = JArray.Parse(resultData["contactsList"].ToString());
                            string strTotalCnt = resultData["totalCount"].ToString();
                            for (int i = 0; i < resultList.Count; i++)
                            {
                                JArray phoneInfoList = JArray.Parse(resultList[i]["phoneinfolist"].ToString());
                                info = new RecvInfo();
                                info.UserName = resultList[i]["address_name"].ToString();
                                // Same first-fax, first-mobile rule as AsyncLoadAddressList. The
                                // flags are locals of this call, so the two tasks never share
                                // them.
                                for (int j = 0; j < phoneInfoList.Count; j++)
                                {
                                    if (phoneInfoList[j]["phone_type"].ToString().Equals("004"))
                                    {
                                        if (!blnFaxNo)
                                        {
                                            info.FaxNo = phoneInfoList[j]["phone_number"].ToString();
                                            blnFaxNo = true;
                                        }
                                        continue;
                                    }
                                    if (phoneInfoList[j]["phone_type"].ToString().Equals("001") && !blnMobileNo)
                                    {
                                        info.MobileNo = phoneInfoList[j]["phone_number"].ToString();
                                        blnMobileNo = true;
                                    }
                                }
                                blnFaxNo = false;
                                blnMobileNo = false;
                                // The lock is needed because the partner half may add to the same
                                // list at the same moment from the other task.
                                lock (this._BookMarkList)
                                {
                                    this._BookMarkList.Add(info);
                                }
                            }
                            // This runs on a worker task while LoadBookMarkList waits on the UI
                            // thread, so the grid is written there once that wait is over.
                            this.BeginInvoke(new Action(() => this._intBookMarkStart = this.BookMarkListInsert()));
                        }
                    }
                    else if (statusCode.Equals("401"))
                    {
                        this._form.ShowTimeOutPopUp();
                    }
                }
                else if (intType == 2)
                {
                    // Partner favourites go through GetRequest with a JObject of values, while the
                    // contact half used PostRequest with a string dictionary.
                    param = "/accounts/trade";
                    url = this._strWEBIP + param;
                    jPostJson.Add("trade_type", "C");
                    // record and page are sent as strings: page "1" of _intTradeRecordCnt (100)
                    // partners, sorted by updated_timestamp, newest first.
                    jPostJson.Add("record", this._intTradeRecordCnt.ToString());
                    jPostJson.Add("column_kind", "updated_timestamp");
                    jPostJson.Add("sort_type", "DESC");
                    jPostJson.Add("trade_user_bookmark", "Y");
                    jPostJson.Add("search_condition", "fax_no");
                    jPostJson.Add("page", "1");
                    responseData = this._api.GetRequest(url, param, jPostJson, out statusCode);
                    if (statusCode.Equals("200"))
                    {
                        JObject jObj = JObject.Parse(responseData);
                        if (jObj["resultCode"].ToString().Equals("200"))
                        {
                            JObject resultData = JObject.Parse(jObj["resultData"].ToString());
                            resultList = JArray.Parse(resultData["companyTradeList"].ToString());
                            string strTotalCnt = resultData["totalRecordCount"].ToString();
                            for (int i = 0; i < resultList.Count; i++)
                            {
                                // contact_list and trade_manager_list are read for each company.
                                // If either is missing, ToString throws, this half ends in the
                                // catch, and the entries already added stay in _BookMarkList.
                                JArray contactList = JArray.Parse(resultList[i]["contact_list"].ToString());
                                JArray managerList = JArray.Parse(resultList[i]["trade_manager_list"].ToString());
                                // Reset for each company, so a company with no primary manager
                                // gets an empty name rather than the previous company's.
                                tradeUserName = string.Empty;
                                // The manager flagged "T" in is_primary_manager gives the name for
                                // this company's entries. If several are flagged, the last wins.
                                for (int k = 0; k < managerList.Count; k++)
                                {
                                    if (managerList[k]["is_primary_manager"].ToString().Equals("T"))
                                    {
                                        tradeUserName = managerList[k]["manager_name"].ToString();
                                    }
                                }
                                // Each contact with type "006" or label 팩스번호 becomes its own
                                // entry.
                                for (int j = 0; j < contactList.Count; j++)
                                {
                                    if (contactList[j]["contact_type"].ToString().Equals("006") || contactList[j]["contact_label"].ToString().Equals("팩스번호"))
                                    {
                                        // One company can give several entries, all with the same
                                        // company and manager name but different numbers. MobileNo
                                        // stays unset for these.
                                        info = new RecvInfo();
                                        info.FaxNo = contactList[j]["contact"].ToString();
                                        info.ComName = resultList[i]["trade_name"].ToString();
                                        info.UserName = tradeUserName;
                                        lock (this._BookMarkList)
                                        {
                                            this._BookMarkList.Add(info);
                                        }
                                    }
                                }
                                // The company's trade_fax is added as a further entry, with
                                // trade_tel as its mobile number, even if the same number came
                                // from the contact list.
                                if (!string.IsNullOrEmpty(resultList[i]["trade_fax"].ToString()))
                                {
                                    info = new RecvInfo();
                                    info.FaxNo = resultList[i]["trade_fax"].ToString();
                                    info.ComName = resultList[i]["trade_name"].ToString();
                                    info.UserName = tradeUserName;
                                    // trade_tel fills the mobile column only for the trade_fax
                                    // entry.
                                    info.MobileNo = resultList[i]["trade_tel"].ToString();
                                    lock (this._BookMarkList)
                                    {
                                        this._BookMarkList.Add(info);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Loads favourites. Both halves run as parallel tasks, and the UI thread blocks until the
        /// continuation has run. The grid is filled only if the favourites tab (mode 0) is still
        /// active.
        /// </summary>
        public void LoadBookMarkList()
        {
            try
            {
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                // Cleared once here because each LoadAllBookMarkList call only appends.
                this._BookMarkList.Clear();
                List<Task> tasks = new List<Task>();
                this.ShowLoadAddressLoading();
                // Both requests start at once on pool threads. The lambdas capture this form, so
                // both add to the same _BookMarkList.
                tasks.Add(Task.Factory.StartNew(() => this.LoadAllBookMarkList(1)));
                tasks.Add(Task.Factory.StartNew(() => this.LoadAllBookMarkList(2)));
                // Wait() is on the continuation, so it returns after CompleteLoadBookMarkList has
                // decided whether to hide the loading image.
                Task.Factory.ContinueWhenAll(tasks.ToArray(), new Action<Task[]>(this.CompleteLoadBookMarkList)).Wait();
                // _intMode is 0 on both call paths shown, Load's idle handler and
                // btn_BookMark_Click, so the grid is filled after each favourites load they start.
                if (this._intMode == 0)
                {
                    // Header plus one blank row; BookMarkListInsert then grows the grid one row
                    // per entry.
                    this.gd_BookMark.Rows.Count = 2;
                    this.BookMarkListInsert();
                }
                // Runs whatever the mode; with many favourites this is where the scrollbar width
                // comes off the last column.
                this.BookMarkGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Hides the loading image only if every task ran to completion; a faulted or cancelled
        /// task leaves it showing. LoadAllBookMarkList catches its own exceptions, so its tasks end
        /// as completed.
        /// </summary>
        private void CompleteLoadBookMarkList(Task[] tasks)
        {
            int runTasks = 0;
            try
            {
                // Counts the tasks that ended normally; tasks is the two-task array handed to
                // ContinueWhenAll.
                foreach (Task task in tasks)
                {
                    if (task.Status == TaskStatus.RanToCompletion)
                    {
                        runTasks++;
                    }
                }
                // Two of two completed: the loading image is hidden. Any other count leaves it
                // visible.
                if (runTasks == tasks.Length)
                {
                    this.HideLoadAddressLoading();
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Loads recent sends synchronously. AsyncLoadRecentList's finally block hides the loading
        /// image.
        /// </summary>
        public void LoadRecentList()
        {
            try
            {
                List<Task> tasks = new List<Task>();
                this.ShowLoadAddressLoading();
                // Runs on the calling thread; the request and the grid fill are both finished when
                // it returns.
                this.AsyncLoadRecentList();
                Task.WaitAll(tasks.ToArray());
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Fetches recent sends with an empty JSON body and writes them straight into gd_BookMark,
        /// one row per entry with no filtering. Names and company names are URL-decoded, and
        /// numbers get dashes. An empty result leaves the header plus one blank row.
        /// </summary>
        public void AsyncLoadRecentList()
        {
            string url = string.Empty;
            string param = string.Empty;
            string responseData = string.Empty;
            string errorCode = string.Empty;
            JObject jPostJson = null;
            try
            {
                // The grid is reset to the header plus one blank row before the request, so a
                // failed load shows an empty grid rather than the previous tab's rows.
                this.gd_BookMark.Rows.Count = 2;
                param = "/fax/Welladex/GetRecentList";
                url = this._strWEBIP + param;
                // The request body is an empty JSON object; this list takes no paging, sort or
                // filter values.
                jPostJson = new JObject();
                responseData = this._api.PostRequest(url, param, jPostJson, out errorCode);
                if (errorCode.Equals("200"))
                {
                    JObject jObj = JObject.Parse(responseData);
                    if (jObj["resultCode"].ToString().Equals("200"))
                    {
                        // Here resultData is the array itself, not an object wrapping a list as in
                        // the other replies.
                        JArray recentList = JArray.Parse(jObj["resultData"].ToString());
                        for (int i = 0; i < recentList.Count; i++)
                        {
                            // Grows one row at a time, so n entries end with n + 1 rows: 3 entries
                            // give 4.
                            if ((i + 1) == this.gd_BookMark.Rows.Count)
                            {
                                this.gd_BookMark.Rows.Add(1);
                            }
                            // Each entry gets a row whatever its contents. A missing key throws at
                            // ToString and ends the fill, leaving the rows written so far.
                            this.gd_BookMark.Rows[i + 1]["FaxNo"] = !string.IsNullOrEmpty(recentList[i]["faxno"].ToString()) ? recentList[i]["faxno"].ToString().AddDash() : "";
                            this.gd_BookMark.Rows[i + 1]["MobileNo"] = !string.IsNullOrEmpty(recentList[i]["mobileno"].ToString()) ? recentList[i]["mobileno"].ToString().AddDash() : "";
                            // HttpUtility.UrlDecode turns %xx sequences back into characters and
                            // '+' into a space, so a plus sign stored in a name shows as a space.
                            this.gd_BookMark.Rows[i + 1]["UserName"] = !string.IsNullOrEmpty(recentList[i]["username"].ToString()) ? HttpUtility.UrlDecode(recentList[i]["username"].ToString()) : "";
                            this.gd_BookMark.Rows[i + 1]["ComName"] = !string.IsNullOrEmpty(recentList[i]["comname"].ToString()) ? HttpUtility.UrlDecode(recentList[i]["comname"].ToString()) : "";
                        }
                    }
                }
                else if (errorCode.Equals("401"))
                {
                    this._form.ShowTimeOutPopUp();
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
            finally
            {
                this.HideLoadAddressLoading();
            }
        }
        /// <summary>
        /// Shows the fax numbers of the company in gd_Trade row r in the detail panel. The panel is
        /// cleared first, so a row with an empty CompanyKey or a failed request leaves it empty.
        /// Callers pass 1 for the first data row.
        /// </summary>
        public void LoadTradeDetail(int r)
        {
            string url = string.Empty;
            string param = string.Empty;
            string responseData = string.Empty;
            string statusCode = string.Empty;
            string strCompanyKey = string.Empty;
            bool blnDefaultFaxNo = false;
            RecvInfo info = null;
            JObject jPostJson = null;
            List<RecvInfo> faxNolst = new List<RecvInfo>();
            List<RecvInfo> managerLst = new List<RecvInfo>();
            try
            {
                // The panel records which gd_Trade row it is showing, whether or not the request
                // below succeeds.
                this.pn_Trade_Detail._currentIndex = r;
                this.pn_Trade_Detail.Clear();
                param = "/accounts/trade/detail";
                url = this._strWEBIP + param;
                // A null CompanyKey cell leaves strCompanyKey empty, which skips the request and
                // leaves the panel cleared.
                if (this.gd_Trade.Rows[r]["CompanyKey"] != null)
                {
                    strCompanyKey = this.gd_Trade.Rows[r]["CompanyKey"].ToString();
                }
                if (!string.IsNullOrEmpty(strCompanyKey))
                {
                    // pn_Trade_Detail_CheckedAll and btn_Add_Click compare gd_Trade keys with this
                    // value to find the company the panel shows.
                    this.pn_Trade_Detail._CompanyKey = strCompanyKey;
                    jPostJson = new JObject();
                    // The detail request carries only the company key.
                    jPostJson.Add("trade_connect_key", strCompanyKey);
                    responseData = this._api.GetRequest(url, param, jPostJson, out statusCode);
                    if (statusCode.Equals("200"))
                    {
                        JObject jObj = JObject.Parse(responseData);
                        if (jObj["resultCode"].ToString().Equals("200"))
                        {
                            JObject resultData = JObject.Parse(jObj["resultData"].ToString());
                            JObject tradeDetail = JObject.Parse(resultData["tradeDetail"].ToString());
                            JArray contactList = JArray.Parse(tradeDetail["contact_list"].ToString());
                            JArray managerList = JArray.Parse(tradeDetail["trade_manager_list"].ToString());
                            string defaultFaxNo = tradeDetail["trade_fax"].ToString();
                            // Fax-type contacts are listed if their dashed form contains a dash.
                            // The default-number check runs on every contact, fax type or not.
                            for (int i = 0; i < contactList.Count; i++)
                            {
                                if (contactList[i]["contact_type"].ToString().Equals("006") || contactList[i]["contact_label"].ToString().Equals("팩스번호"))
                                {
                                    // A contact is listed only if its dashed form is non-empty and
                                    // contains a dash.
                                    if (!string.IsNullOrEmpty(contactList[i]["contact"].ToString().AddDash()))
                                    {
                                        info = new RecvInfo();
                                        info.FaxNo = contactList[i]["contact"].ToString().AddDash();
                                        if (info.FaxNo.Contains("-"))
                                        {
                                            faxNolst.Add(info);
                                        }
                                    }
                                }
                                // Compared as raw strings before AddDash, so the same number
                                // written with and without dashes counts as different.
                                if (contactList[i]["contact"].ToString().Equals(defaultFaxNo))
                                {
                                    blnDefaultFaxNo = true;
                                }
                            }
                            for (int i = 0; i < managerList.Count; i++)
                            {
                                // Managers with no fax number are skipped entirely, including the
                                // default-number check below.
                                if (!string.IsNullOrEmpty(managerList[i]["manager_fax"].ToString()))
                                {
                                    if (!string.IsNullOrEmpty(managerList[i]["manager_fax"].ToString().AddDash()))
                                    {
                                        info = new RecvInfo();
                                        info.UserName = managerList[i]["manager_name"].ToString();
                                        info.FaxNo = managerList[i]["manager_fax"].ToString().AddDash();
                                        // The manager's phone is dashed when present and empty
                                        // otherwise.
                                        info.MobileNo = string.IsNullOrEmpty(managerList[i]["manager_phone"].ToString().AddDash()) ? "" : managerList[i]["manager_phone"].ToString().AddDash();
                                        if (info.FaxNo.Contains("-"))
                                        {
                                            managerLst.Add(info);
                                        }
                                    }
                                    // The default-number match uses the raw manager fax, like the
                                    // contact check above.
                                    if (managerList[i]["manager_fax"].ToString().Equals(defaultFaxNo))
                                    {
                                        blnDefaultFaxNo = true;
                                    }
                                }
                            }
                            // trade_fax is listed only when no contact or manager already has that
                            // exact string.
                            if ((!blnDefaultFaxNo) && (!string.IsNullOrEmpty(defaultFaxNo.AddDash())))
                            {
                                info = new RecvInfo();
                                info.FaxNo = defaultFaxNo.AddDash();
                                if (info.FaxNo.Contains("-"))
                                {
                                    faxNolst.Add(info);
                                }
                            }
                            // Both lists go to the panel together, fax numbers first. An exception
                            // before this line leaves the panel as Clear left it.
                            this.pn_Trade_Detail.FaxNoList = faxNolst;
                            this.pn_Trade_Detail.ManagerList = managerLst;
                            // A ticked row opens with every number in the panel checked.
                            if ((this.gd_Trade.Rows[r][0] != null) && this.gd_Trade.Rows[r][0].ToString().Equals("True"))
                            {
                                this.pn_Trade_Detail.chkAll.Checked = true;
                            }
                        }
                    }
                    else if (statusCode.Equals("401"))
                    {
                        this._form.ShowTimeOutPopUp();
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Fetches all checked companies in one POST and writes their fax numbers into the hidden
        /// gd_FaxNoList. btn_Add_Click reads that grid and then resets it to the header. For each
        /// company the order is fax-type contacts, then managers with a fax, then trade_fax unless
        /// one of those already equals it. record is the number of checked companies.
        /// </summary>
        public void LoadTradeDetailList()
        {
            string url = string.Empty;
            string param = string.Empty;
            string responseData = string.Empty;
            string statusCode = string.Empty;
            string tradeKeys = string.Empty;
            string strCompanyName = string.Empty;
            string userName = string.Empty;
            string faxNo = string.Empty;
            string mobileNo = string.Empty;
            string type = string.Empty;
            string strDefaultNo = string.Empty;
            bool blnDefaultFaxNo = false;
            // nRow counts rows written to gd_FaxNoList across all companies, so each company's
            // numbers continue below the previous company's.
            int nRow = 0;
            JObject jPostJson = null;
            List<RecvInfo> faxNolst = new List<RecvInfo>();
            List<RecvInfo> managerLst = new List<RecvInfo>();
            try
            {
                param = "/accounts/trade/list/key";
                url = this._strWEBIP + param;
                // Keys of every checked company in one comma-separated string, e.g. "A,B,C".
                tradeKeys = this.GetCompanyKey();
                jPostJson = new JObject();
                jPostJson.Add("trade_type", "C");
                // record equals the number of keys sent, e.g. "3" for three checked companies.
                jPostJson.Add("record", this._CheckedTradeList.Count.ToString());
                jPostJson.Add("trade_connect_key", tradeKeys);
                type = "POST";
                // The extra "POST" argument selects a different PostRequest overload from the one
                // the contact loads use.
                responseData = this._api.PostRequest(url, param, jPostJson, type, out statusCode);
                if (statusCode.Equals("200"))
                {
                    JObject jObj = JObject.Parse(responseData);
                    if (jObj["resultCode"].ToString().Equals("200"))
                    {
                        JObject resultData = JObject.Parse(jObj["resultData"].ToString());
                        JArray tradeList = JArray.Parse(resultData["companyTradeList"].ToString());
                        for (int i = 0; i < tradeList.Count; i++)
                        {
                            JArray contactList = JArray.Parse(tradeList[i]["contact_list"].ToString());
                            JArray managerList = JArray.Parse(tradeList[i]["trade_manager_list"].ToString());
                            // Company name and trade_fax are read once per company; userName and
                            // mobileNo are reset, so contact rows carry no person name or phone.
                            strCompanyName = tradeList[i]["trade_name"].ToString();
                            strDefaultNo = tradeList[i]["trade_fax"].ToString();
                            userName = string.Empty;
                            mobileNo = string.Empty;
                            // First pass: this company's fax-type contacts, the same type or label
                            // test as LoadTradeDetail.
                            for (int j = 0; j < contactList.Count; j++)
                            {
                                if (contactList[j]["contact_type"].ToString().Equals("006") || contactList[j]["contact_label"].ToString().Equals("팩스번호"))
                                {
                                    if (!string.IsNullOrEmpty(contactList[j]["contact"].ToString().AddDash()))
                                    {
                                        // The row is added before the dash test, so a skipped
                                        // number can leave a spare row. The final row count below
                                        // removes it.
                                        if ((nRow + 1) == this.gd_FaxNoList.Rows.Count)
                                        {
                                            this.gd_FaxNoList.Rows.Add(1);
                                        }
                                        faxNo = contactList[j]["contact"].ToString().AddDash();
                                        if (faxNo.Contains("-"))
                                        {
                                            this.gd_FaxNoList.Rows[nRow + 1]["ComName"] = strCompanyName;
                                            this.gd_FaxNoList.Rows[nRow + 1]["UserName"] = userName;
                                            this.gd_FaxNoList.Rows[nRow + 1]["FaxNo"] = faxNo;
                                            this.gd_FaxNoList.Rows[nRow + 1]["MobileNo"] = mobileNo;
                                            // Only listed contacts count towards the
                                            // default-number match here, whereas LoadTradeDetail
                                            // compares every contact.
                                            if (contactList[j]["contact"].ToString().Equals(strDefaultNo))
                                            {
                                                blnDefaultFaxNo = true;
                                            }
                                            nRow++;
                                        }
                                    }
                                }
                            }
                            // Second pass: managers with a fax. userName and mobileNo now take the
                            // manager's values and are not reset afterwards.
                            for (int j = 0; j < managerList.Count; j++)
                            {
                                if ((!string.IsNullOrEmpty(managerList[j]["manager_fax"].ToString())) && (!string.IsNullOrEmpty(managerList[j]["manager_fax"].ToString().AddDash())))
                                {
                                    if ((nRow + 1) == this.gd_FaxNoList.Rows.Count)
                                    {
                                        this.gd_FaxNoList.Rows.Add(1);
                                    }
                                    userName = managerList[j]["manager_name"].ToString();
                                    mobileNo = string.IsNullOrEmpty(managerList[j]["manager_phone"].ToString().AddDash()) ? "" : managerList[j]["manager_phone"].ToString().AddDash();
                                    faxNo = managerList[j]["manager_fax"].ToString().AddDash();
                                    if (faxNo.Contains("-"))
                                    {
                                        this.gd_FaxNoList.Rows[nRow + 1]["ComName"] = strCompanyName;
                                        this.gd_FaxNoList.Rows[nRow + 1]["UserName"] = userName;
                                        this.gd_FaxNoList.Rows[nRow + 1]["FaxNo"] = faxNo;
                                        this.gd_FaxNoList.Rows[nRow + 1]["MobileNo"] = mobileNo;
                                        if (managerList[j]["manager_fax"].ToString().Equals(strDefaultNo))
                                        {
                                            blnDefaultFaxNo = true;
                                        }
                                        nRow++;
                                    }
                                }
                            }
                            // Third: the company's own fax, unless a row written above had exactly
                            // that string.
                            if ((!blnDefaultFaxNo) && (!string.IsNullOrEmpty(strDefaultNo.AddDash())))
                            {
                                if ((nRow + 1) == this.gd_FaxNoList.Rows.Count)
                                {
                                    this.gd_FaxNoList.Rows.Add(1);
                                }
                                faxNo = strDefaultNo.AddDash();
                                if (faxNo.Contains("-"))
                                {
                                    this.gd_FaxNoList.Rows[nRow + 1]["ComName"] = strCompanyName;
                                    // The trade_fax row takes userName and mobileNo as the last
                                    // manager with a fax left them, or empty when the company has
                                    // none.
                                    this.gd_FaxNoList.Rows[nRow + 1]["UserName"] = userName;
                                    this.gd_FaxNoList.Rows[nRow + 1]["FaxNo"] = faxNo;
                                    this.gd_FaxNoList.Rows[nRow + 1]["MobileNo"] = mobileNo;
                                    nRow++;
                                }
                            }
                            // Reset per company, so each company's trade_fax is checked on its
                            // own.
                            blnDefaultFaxNo = false;
                        }
                        // Cuts the grid to the header plus written rows. If nothing was written
                        // only the header remains, which btn_Add_Click reads as no numbers.
                        this.gd_FaxNoList.Rows.Count = nRow + 1;
                    }
                }
                else if (statusCode.Equals("401"))
                {
                    this._form.ShowTimeOutPopUp();
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Writes _TradeList into gd_Trade from row 1 with the check cell cleared, and returns the
        /// count written or -1 after a logged exception. Companies without a name are skipped, and
        /// the grid is not trimmed. With blnAsync false the first row's details are loaded too.
        /// AsyncLoadTradeList passes true because LoadTradeList loads the details itself after the
        /// fill.
        /// </summary>
        public int TradeListInsert(bool blnAsync)
        {
            RecvInfo info = null;
            int nRow = 0;
            try
            {
                // Rebuilding the grid writes false into every check cell, so the checked list is
                // emptied to match.
                this._CheckedTradeList.Clear();
                for (int i = 0; i < this._TradeList.Count; i++)
                {
                    // Grows one row ahead of the target like the other fills; TradeGridInit leaves
                    // 2 rows, so the first company fills row 1.
                    if ((nRow + 1) == this.gd_Trade.Rows.Count)
                    {
                        this.gd_Trade.Rows.Add(1);
                    }
                    info = this._TradeList[i];
                    // Companies with an empty name take no row.
                    if (!string.IsNullOrEmpty(info.ComName))
                    {
                        // Writing false puts a bool in the check cell, which CheckedTrade and
                        // btn_UnCheck_Click read back as "False".
                        this.gd_Trade.Rows[nRow + 1][0] = false;
                        this.gd_Trade.Rows[nRow + 1]["ComName"] = !string.IsNullOrEmpty(info.ComName) ? info.ComName : "";
                        // CompanyKey stays in the grid so later clicks and detail loads can find
                        // the company by row.
                        this.gd_Trade.Rows[nRow + 1]["CompanyKey"] = !string.IsNullOrEmpty(info.CompanyKey) ? info.CompanyKey : "";
                        // Column 2 shows img_ComStatus2 for CompanyType "0" and img_ComStatus1 for
                        // any other value.
                        if (info.CompanyType.Equals("0"))
                        {
                            this.gd_Trade.SetCellImage(nRow + 1, 2, Resources.img_ComStatus2);
                        }
                        else
                        {
                            this.gd_Trade.SetCellImage(nRow + 1, 2, Resources.img_ComStatus1);
                        }
                        nRow++;
                    }
                }
                // blnAsync is false on the empty-box path in txt_box_Search_TextChange, which
                // refills the grid and shows the first partner again.
                if ((!blnAsync) && (this._TradeList.Count >= 1))
                {
                    this.LoadTradeDetail(1);
                }
                return nRow;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
                return -1;
            }
        }
        /// <summary>
        /// Matches the company name exactly and case-sensitively; empty search text matches
        /// nothing. Fills only the name and key, without the check cell or status image. Loads row
        /// 1's details whenever _TradeList is not empty, whether anything matched or not.
        /// </summary>
        public int TradeListInsertBySearch(string strSearchText)
        {
            RecvInfo info = null;
            string comName = string.Empty;
            string userName = string.Empty;
            int nRow = 0;
            try
            {
                for (int i = 0; i < this._TradeList.Count; i++)
                {
                    info = this._TradeList[i];
                    comName = !string.IsNullOrEmpty(info.ComName) ? info.ComName : "";
                    // Same exact rule as the contact search: whole name, case-sensitive, no
                    // trimming.
                    if (!strSearchText.Equals("") && strSearchText.Equals(comName))
                    {
                        if ((nRow + 1) == this.gd_Trade.Rows.Count)
                        {
                            this.gd_Trade.Rows.Add(1);
                        }
                        // A match is always non-empty, since the search text is non-empty, so this
                        // test always passes after a match.
                        if (!string.IsNullOrEmpty(info.ComName))
                        {
                            this.gd_Trade.Rows[nRow + 1]["ComName"] = !string.IsNullOrEmpty(info.ComName) ? info.ComName : "";
                            this.gd_Trade.Rows[nRow + 1]["CompanyKey"] = !string.IsNullOrEmpty(info.CompanyKey) ? info.CompanyKey : "";
                            nRow++;
                        }
                    }
                }
                if (this._TradeList.Count >= 1)
                {
                    this.LoadTradeDetail(1);
                }
                return nRow;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
                return -1;
            }
        }
        /// <summary>
        /// Loads partners synchronously, then the first row's details when any company came back.
        /// </summary>
        public void LoadTradeList()
        {
            try
            {
                List<Task> tasks = new List<Task>();
                this.ShowLoadAddressLoading();
                // Runs on the calling thread; the list and grid are rebuilt, or kept after a
                // failure, before the detail load below.
                this.AsyncLoadTradeList();
                Task.WaitAll(tasks.ToArray());
                if (this._TradeList.Count >= 1)
                {
                    // Shows the first partner's details after each load that returns any company.
                    this.LoadTradeDetail(1);
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Gets the partner list for this company number with the chosen sort column and direction.
        /// _TradeList is replaced only on success; on failure the previous list stays.
        /// </summary>
        public void AsyncLoadTradeList()
        {
            string url = string.Empty;
            string param = string.Empty;
            string responseData = string.Empty;
            string statusCode = string.Empty;
            string comName = string.Empty;
            string strCompanyKey = string.Empty;
            string strCompanyType = string.Empty;
            RecvInfo info = null;
            JObject jPostJson = null;
            try
            {
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                param = "/accounts/service/trade/list";
                url = this._strWEBIP + param;
                jPostJson = new JObject();
                jPostJson.Add("trade_type", "C");
                // The partner list is requested for the CNO passed to the constructor.
                jPostJson.Add("cno", this._strCNO);
                // Column and direction come from the sort menu and arrow, so each menu click
                // changes the order the server returns.
                jPostJson.Add("column_kind", this._strColumnKind);
                jPostJson.Add("sort_type", this._strSortValue);
                responseData = this._api.GetRequest(url, param, jPostJson, out statusCode);
                if (statusCode.Equals("200"))
                {
                    JObject jObj = JObject.Parse(responseData);
                    if (jObj["resultCode"].ToString().Equals("200"))
                    {
                        // Cleared only after a good reply, so a failed reload keeps the previous
                        // partners for search and suggestions.
                        this._TradeList.Clear();
                        JObject resultData = JObject.Parse(jObj["resultData"].ToString());
                        JArray tradeList = JArray.Parse(resultData["companyTradeList"].ToString());
                        for (int i = 0; i < tradeList.Count; i++)
                        {
                            info = new RecvInfo();
                            // trade_connect_key becomes the CompanyKey that every later detail
                            // request sends.
                            info.CompanyKey = tradeList[i]["trade_connect_key"].ToString();
                            info.ComName = tradeList[i]["trade_name"].ToString();
                            // company_type chooses the status image in TradeListInsert: "0" gives
                            // img_ComStatus2, anything else img_ComStatus1.
                            info.CompanyType = tradeList[i]["company_type"].ToString();
                            this._TradeList.Add(info);
                        }
                        // true skips the detail load here; LoadTradeList does it after this
                        // returns.
                        this.TradeListInsert(true);
                        this.TradeGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
                    }
                }
                else if (statusCode.Equals("401"))
                {
                    this._form.ShowTimeOutPopUp();
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
            finally
            {
                this.HideLoadAddressLoading();
            }
        }
        /// <summary>
        /// Hooks KeyEnter to the same handler as KeyDown, so Enter and arrow keys from the custom
        /// text box share one path. Runs once, from Load; each further call would add the handler
        /// again.
        /// </summary>
        public void SearchBoxInit()
        {
            try
            {
                // Starts like the favourites tab: the plain search-row picture shows and the
                // search box is hidden.
                this.pb_Address.Visible = true;
                this.pb_Address2.Visible = false;
                this.txt_box_Search.Visible = false;
                // BringToFront keeps the box above pb_Address2 when a search tab shows both.
                this.txt_box_Search.BringToFront();
                this.txt_box_Search.KeyEnter += new textbox.UserKeyDownEventHandler(this.txt_box_Search_KeyDown);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Must run before any request. Load calls it last, and the first load starts on the next
        /// idle.
        /// </summary>
        public void SetAPIAuthInfo()
        {
            try
            {
                // Five values in a fixed order: access token, device token, user ID, CNO and hash
                // key.
                this._api.SetAuthInfo(this._strAccessToken, this._strDeviceToken, this._strUserID, this._strCNO, this._strHashKey);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Both suggestion lists sit at the far right in the designer. This moves them just under
        /// the search box and over the grids: (47, 134) for the box at (47, 111), lower where the
        /// form's font scaling (Mono) has moved the box down.
        /// </summary>
        public void SmartCompleteInit()
        {
            try
            {
                // 0x2f is 47, the search box's x. The list starts 3 pixels above the box's bottom
                // edge, overlapping it slightly.
                this.pn_AddressList.Location = new Point(0x2f, this.txt_box_Search.Bottom - 3);
                this.pn_AddressList.BringToFront();
                this.pn_TradeList.Location = new Point(0x2f, this.txt_box_Search.Bottom - 3);
                this.pn_TradeList.BringToFront();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same reset as BookMarkGridInit. Partner rows are 32 pixels high (0x20), the header is
        /// 26, and the grid is placed at x 34, level with the header panel that covers its header
        /// row: y 146, lower where the form's font scaling (Mono) has moved the panel down.
        /// </summary>
        public void TradeGridInit()
        {
            try
            {
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                this.gd_Trade.Styles.Fixed.BackColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
                CellStyle highlight = this.gd_Trade.Styles.Highlight;
                highlight.Clear();
                highlight.BackColor = Color.FromArgb(0xf2, 0xf8, 0xff);
                this.gd_Trade.Rows.Count = 1;
                this.gd_Trade.Rows.Count = 2;
                this.gd_Trade.Rows.DefaultSize = 0x20;
                this.gd_Trade.Rows[0].Height = 0x1a;
                this.gd_Trade.Location = new Point(0x22, this.pn_Trade_Header.Top);
                this.TradeGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// gd_Trade has one column. With gd_width 1 it gets com_width + (width - com_width - 35) =
        /// width - 35, so the width rate cancels out. That never equals width, so the adjustment
        /// below always runs and gives width - 34: 409 for the 443-pixel grid, or 392 with the
        /// scrollbar.
        /// </summary>
        public void TradeGridResizing(float nFormSizeWidthRate, float nFormSizeHeightRate)
        {
            int com_width = 0;
            int var_width = 0;
            // A single column takes the whole spare width.
            int gd_width = 1;
            int gridwidth = 0;
            try
            {
                com_width = (int)(409f * nFormSizeWidthRate);
                int width = this.gd_Trade.Width;
                // Spare width after the base and the 35-pixel reserve: 443 - 409 - 35 = -1 at rate
                // 1.0, so the column starts at 408 before the adjustment below.
                var_width = (width - com_width) - 0x23;
                int[] columns = new int[] { com_width + (var_width / gd_width) };
                for (int i = 0; i < columns.Length; i++)
                {
                    gridwidth += columns[i];
                }
                if (gridwidth != width)
                {
                    // With the designer height of 363 the scrollbar appears from 11 data rows: 10
                    // × 32 + 26 = 346 fits, but 11 × 32 + 26 = 378 does not.
                    if (this.gd_Trade.Height < (((this.gd_Trade.Rows.Count - 1) * 0x20) + 0x1a))
                    {
                        columns[0] = (com_width + var_width) + ((width - 0x22) - gridwidth);
                        // 17 pixels make room for the vertical scrollbar: 409 becomes 392.
                        columns[0] -= 0x11;
                    }
                    else
                    {
                        columns[0] = (com_width + var_width) + ((width - 0x22) - gridwidth);
                    }
                }
                this._form.SetColumnWith(this.gd_Trade, columns, width);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same reset as BookMarkGridInit, for gd_Receiver, which the user builds up and
        /// btn_Confirm_Click reads.
        /// </summary>
        public void ReceiverGridInit()
        {
            try
            {
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                this.gd_Receiver.SetCellCheck(0, 0, CheckEnum.Unchecked);
                this.gd_Receiver.Styles.Fixed.BackColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
                CellStyle highlight = this.gd_Receiver.Styles.Highlight;
                highlight.Clear();
                highlight.BackColor = Color.FromArgb(0xf2, 0xf8, 0xff);
                this.gd_Receiver.SetCellCheck(0, 0, CheckEnum.Unchecked);
                this.gd_Receiver.Rows.Count = 1;
                this.gd_Receiver.Rows.Count = 2;
                // Same 28-pixel data rows and 26-pixel header as gd_BookMark, the heights
                // ReceiverGridResizing assumes in its scrollbar test.
                this.gd_Receiver.Rows.DefaultSize = 0x1c;
                this.gd_Receiver.Rows[0].Height = 0x1a;
                this.ReceiverGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same scheme as BookMarkGridResizing, with base widths 108, 55, 108 and 108. At rate 1.0
        /// on the 409-pixel grid the base sum is 379 and the spare is 409 - 379 - 35 = -5. Integer
        /// division makes -5 / 4 equal -1, so the columns are 107, 54, 107 and 107. They sum to 375
        /// = 409 - 34, so the last stays 107, or 90 with the scrollbar. On the 550-pixel grid the
        /// scrollbar appears from 19 data rows.
        /// </summary>
        public void ReceiverGridResizing(float nFormSizeWidthRate, float nFormSizeHeightRate)
        {
            int fax_width = 0;
            int com_width = 0;
            int user_width = 0;
            int mobile_width = 0;
            int var_width = 0;
            int gd_width = 4;
            int gridwidth = 0;
            try
            {
                fax_width = (int)(108f * nFormSizeWidthRate);
                com_width = (int)(55f * nFormSizeWidthRate);
                user_width = (int)(108f * nFormSizeWidthRate);
                mobile_width = (int)(108f * nFormSizeWidthRate);
                int width = this.gd_Receiver.Width;
                var_width = (width - (((com_width + fax_width) + user_width) + mobile_width)) - 0x23;
                int[] columns = new int[] { fax_width + (var_width / gd_width), com_width + (var_width / gd_width), user_width + (var_width / gd_width), mobile_width + (var_width / gd_width) };
                for (int i = 0; i < columns.Length; i++)
                {
                    gridwidth += columns[i];
                }
                if (gridwidth != width)
                {
                    if (this.gd_Receiver.Height < (((this.gd_Receiver.Rows.Count - 1) * 0x1c) + 0x1a))
                    {
                        columns[3] = (mobile_width + (var_width / gd_width)) + ((width - 0x22) - gridwidth);
                        columns[3] -= 0x11;
                    }
                    else
                    {
                        columns[3] = (mobile_width + (var_width / gd_width)) + ((width - 0x22) - gridwidth);
                    }
                }
                this._form.SetColumnWith(this.gd_Receiver, columns, width);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Copies the ticked source rows into gd_Receiver below the rows already there. A fax
        /// number, compared without dashes, is added only once. Both the rows already in
        /// gd_Receiver and the rows added earlier in this click are checked, and any rejection ends
        /// with a single duplicate notice.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            int nRow = 0;
            int nCheckedRow = 0;
            int nReceiverCnt = 1;
            int nTradeDetailCnt = 0;
            string strMessage = string.Empty;
            bool blnChk = false;
            bool blnDuplicated = false;
            // Dash-free fax numbers already taken, used as a set; only the keys matter.
            Dictionary<string, int> checkReceiverList = new Dictionary<string, int>();
            try
            {
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                // Row count including the header, used only to start the scan below.
                nRow = this.gd_Receiver.Rows.Count;
                // Collects the fax numbers already in gd_Receiver, with dashes removed, as the
                // duplicate set.
                for (int i = 1; i < this.gd_Receiver.Rows.Count; i++)
                {
                    // Null or blank fax cells are not added, and repeats inside gd_Receiver
                    // collapse to one key.
                    if ((((this.gd_Receiver.Rows[i]["FaxNo"] != null) && !this.gd_Receiver.Rows[i]["FaxNo"].ToString().Equals("")) && (!checkReceiverList.ContainsKey(this.gd_Receiver.Rows[i]["FaxNo"].ToString().Replace("-", "")))) && !this.gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                    {
                        checkReceiverList.Add(this.gd_Receiver.Rows[i]["FaxNo"].ToString().Replace("-", ""), 0);
                    }
                }
                // nReceiverCnt starts at 1 and counts rows with any field filled. It therefore
                // ends at the index of the first free row, as long as filled rows come first: 3
                // filled rows give 4.
                for (int i = nRow - 1; i > 0; i--)
                {
                    if ((this.gd_Receiver.Rows[i]["FaxNo"] != null) && !this.gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                    {
                        blnChk = true;
                    }
                    if ((this.gd_Receiver.Rows[i]["ComName"] != null) && !this.gd_Receiver.Rows[i]["ComName"].ToString().Equals(""))
                    {
                        blnChk = true;
                    }
                    if ((this.gd_Receiver.Rows[i]["UserName"] != null) && !this.gd_Receiver.Rows[i]["UserName"].ToString().Equals(""))
                    {
                        blnChk = true;
                    }
                    if ((this.gd_Receiver.Rows[i]["MobileNo"] != null) && !this.gd_Receiver.Rows[i]["MobileNo"].ToString().Equals(""))
                    {
                        blnChk = true;
                    }
                    if (blnChk)
                    {
                        nReceiverCnt++;
                    }
                    blnChk = false;
                }
                // From here nRow is the next gd_Receiver row to write.
                nRow = nReceiverCnt;
                // Modes 0 to 2 all read gd_BookMark, whichever tab filled it.
                if ((this._intMode == 0) || (this._intMode == 1) || (this._intMode == 2))
                {
                    for (int i = 1; i < this.gd_BookMark.Rows.Count; i++)
                    {
                        // A ticked check cell reads "True"; unticked and empty cells are skipped.
                        if ((this.gd_BookMark.Rows[i][0] != null) && this.gd_BookMark.Rows[i][0].ToString().Equals("True"))
                        {
                            nCheckedRow++;
                        }
                    }
                    // Grows the grid to exactly the room needed. With 3 filled rows and 2 ticked,
                    // the count becomes 4 + 2 = 6 rows: the header plus 5.
                    if (nCheckedRow > 0)
                    {
                        // The grid is cut or grown to the filled rows plus one row per ticked
                        // source row; rows meant for rejected duplicates stay blank and are
                        // trimmed after the loop.
                        this.gd_Receiver.Rows.Count = nRow + nCheckedRow;
                        for (int i = 1; i < this.gd_BookMark.Rows.Count; i++)
                        {
                            if ((this.gd_BookMark.Rows[i][0] != null) && this.gd_BookMark.Rows[i][0].ToString().Equals("True"))
                            {
                                // Fax numbers are compared without dashes, so 02-123-4567 and
                                // 021234567 count as the same number.
                                if (!checkReceiverList.ContainsKey(this.gd_BookMark.Rows[i]["FaxNo"].ToString().Replace("-", "")))
                                {
                                    // Empty source cells are not copied, so the new row's cell
                                    // stays blank.
                                    if ((this.gd_BookMark.Rows[i]["ComName"] != null) && !string.IsNullOrEmpty(this.gd_BookMark.Rows[i]["ComName"].ToString()))
                                    {
                                        this.gd_Receiver.Rows[nRow]["ComName"] = this.gd_BookMark.Rows[i]["ComName"].ToString();
                                    }
                                    if ((this.gd_BookMark.Rows[i]["UserName"] != null) && !string.IsNullOrEmpty(this.gd_BookMark.Rows[i]["UserName"].ToString()))
                                    {
                                        this.gd_Receiver.Rows[nRow]["UserName"] = this.gd_BookMark.Rows[i]["UserName"].ToString();
                                    }
                                    if ((this.gd_BookMark.Rows[i]["FaxNo"] != null) && !string.IsNullOrEmpty(this.gd_BookMark.Rows[i]["FaxNo"].ToString()))
                                    {
                                        // Fax and mobile numbers pass through AddDash again on the
                                        // way into gd_Receiver.
                                        this.gd_Receiver.Rows[nRow]["FaxNo"] = this.gd_BookMark.Rows[i]["FaxNo"].ToString().AddDash();
                                    }
                                    if ((this.gd_BookMark.Rows[i]["MobileNo"] != null) && !string.IsNullOrEmpty(this.gd_BookMark.Rows[i]["MobileNo"].ToString()))
                                    {
                                        this.gd_Receiver.Rows[nRow]["MobileNo"] = this.gd_BookMark.Rows[i]["MobileNo"].ToString().AddDash();
                                    }
                                    nRow++;
                                    // The number joins the set at once, so the same number ticked
                                    // twice in the source is taken only once.
                                    checkReceiverList.Add(this.gd_BookMark.Rows[i]["FaxNo"].ToString().Replace("-", ""), 0);
                                }
                                else
                                {
                                    blnDuplicated = true;
                                }
                            }
                        }
                        // nRow was the next free row, so one less is the filled row count, e.g. 6
                        // - 1 = 5 receivers in 6 rows.
                        nRow--;
                        this.lbl_ReceiverCnt.Text = nRow.ToString() + " 명";
                        // Drops the rows reserved for rejected duplicates.
                        this.gd_Receiver.Rows.Count = nRow + 1;
                        // Keeps at least one blank row below the header. With only the header
                        // left, 2 - 1 adds one row.
                        if (nRow <= 2)
                        {
                            this.gd_Receiver.Rows.Add(2 - this.gd_Receiver.Rows.Count);
                        }
                        // Widths are redone because the new row count may cross the scrollbar
                        // threshold.
                        this.ReceiverGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
                        if (blnDuplicated)
                        {
                            strMessage = "팩스번호가 중복되었습니다.";
                            // One notice for the whole click, shown after every non-duplicate has
                            // been added.
                            new FaxPopUp().ShowNoticePopUp(this, strMessage);
                        }
                    }
                }
                else
                {
                    // Partner tab. Every checked company's numbers come from LoadTradeDetailList,
                    // followed by the numbers ticked one by one in the detail panel.
                    int companyCnt = this.pn_Trade_Detail._lstTradeFaxNoList.Count;
                    int companyCnt2 = this.pn_Trade_Detail._lstTradeManagerList.Count;
                    string comName = string.Empty;
                    string userName = string.Empty;
                    string mobileNo = string.Empty;
                    // Counted before LoadTradeDetailList runs, from the panel as the user left it.
                    nTradeDetailCnt = this.CheckedTradeDetailCnt();
                    if (this._CheckedTradeList.Count > 0)
                    {
                        // Refills the hidden staging grid from the server for every checked
                        // company.
                        this.LoadTradeDetailList();
                        // More than the header means at least one number was staged.
                        if (this.gd_FaxNoList.Rows.Count > 1)
                        {
                            // Makes room for every staged row. gd_FaxNoList's count includes its
                            // header, so this gives one row more than needed, which is trimmed
                            // below.
                            this.gd_Receiver.Rows.Count = nRow + this.gd_FaxNoList.Rows.Count;
                            for (int j = 1; j < this.gd_FaxNoList.Rows.Count; j++)
                            {
                                // Staged numbers already carry dashes; the set key is the
                                // dash-free form.
                                if (!checkReceiverList.ContainsKey(this.gd_FaxNoList.Rows[j]["FaxNo"].ToString().Replace("-", "")))
                                {
                                    comName = string.Empty;
                                    userName = string.Empty;
                                    mobileNo = string.Empty;
                                    if ((this.gd_FaxNoList.Rows[j]["ComName"] != null) && !string.IsNullOrEmpty(this.gd_FaxNoList.Rows[j]["ComName"].ToString()))
                                    {
                                        comName = this.gd_FaxNoList.Rows[j]["ComName"].ToString();
                                    }
                                    if ((this.gd_FaxNoList.Rows[j]["UserName"] != null) && !string.IsNullOrEmpty(this.gd_FaxNoList.Rows[j]["UserName"].ToString()))
                                    {
                                        userName = this.gd_FaxNoList.Rows[j]["UserName"].ToString();
                                    }
                                    if ((this.gd_FaxNoList.Rows[j]["MobileNo"] != null) && !string.IsNullOrEmpty(this.gd_FaxNoList.Rows[j]["MobileNo"].ToString()))
                                    {
                                        mobileNo = this.gd_FaxNoList.Rows[j]["MobileNo"].ToString();
                                    }

                                    this.gd_Receiver.Rows[nRow]["ComName"] = comName;
                                    this.gd_Receiver.Rows[nRow]["UserName"] = userName;
                                    // FaxNo is copied as staged, without a second AddDash.
                                    this.gd_Receiver.Rows[nRow]["FaxNo"] = this.gd_FaxNoList.Rows[j]["FaxNo"].ToString();
                                    this.gd_Receiver.Rows[nRow]["MobileNo"] = mobileNo;
                                    nRow++;
                                    checkReceiverList.Add(this.gd_FaxNoList.Rows[j]["FaxNo"].ToString().Replace("-", ""), 0);
                                }
                                else
                                {
                                    blnDuplicated = true;
                                }
                            }
                        }
                    }
                    // Detail-panel numbers count only when the panel shows the company of the
                    // selected gd_Trade row and that row's check cell holds no value.
                    if ((nTradeDetailCnt > 0) && this.pn_Trade_Detail._CompanyKey.Equals(this.gd_Trade.Rows[this.gd_Trade.RowSel]["CompanyKey"].ToString()))
                    {
                        // TradeListInsertBySearch writes no check value into its rows, which is
                        // one way a selected row reaches this branch.
                        if (this.gd_Trade.Rows[this.gd_Trade.RowSel][0] == null)
                        {
                            // Room for every ticked panel number; rejected duplicates leave blank
                            // rows that are trimmed below.
                            this.gd_Receiver.Rows.Count = nRow + nTradeDetailCnt;
                            for (int k = 0; k < companyCnt; k++)
                            {
                                if (this.pn_Trade_Detail._lstTradeFaxNoList[k].chkFaxNo.Checked)
                                {
                                    if (!checkReceiverList.ContainsKey(this.pn_Trade_Detail._lstTradeFaxNoList[k].FaxNo.Replace("-", "")))
                                    {
                                        // The company name comes from the selected gd_Trade row;
                                        // the panel's fax rows carry no person name or phone.
                                        this.gd_Receiver.Rows[nRow]["ComName"] = this.gd_Trade.Rows[this.gd_Trade.RowSel]["ComName"].ToString();
                                        this.gd_Receiver.Rows[nRow]["UserName"] = "";
                                        this.gd_Receiver.Rows[nRow]["FaxNo"] = this.pn_Trade_Detail._lstTradeFaxNoList[k].FaxNo;
                                        this.gd_Receiver.Rows[nRow]["MobileNo"] = "";
                                        nRow++;
                                        checkReceiverList.Add(this.pn_Trade_Detail._lstTradeFaxNoList[k].FaxNo.Replace("-", ""), 0);
                                    }
                                    else
                                    {
                                        blnDuplicated = true;
                                    }
                                }
                            }
                            for (int k = 0; k < companyCnt2; k++)
                            {
                                if (this.pn_Trade_Detail._lstTradeManagerList[k].chkFaxNo.Checked)
                                {
                                    if (!checkReceiverList.ContainsKey(this.pn_Trade_Detail._lstTradeManagerList[k].FaxNo.Replace("-", "")))
                                    {
                                        this.gd_Receiver.Rows[nRow]["ComName"] = this.gd_Trade.Rows[this.gd_Trade.RowSel]["ComName"].ToString();
                                        // Manager rows bring the manager's name and phone with
                                        // them.
                                        this.gd_Receiver.Rows[nRow]["UserName"] = this.pn_Trade_Detail._lstTradeManagerList[k].UserName;
                                        this.gd_Receiver.Rows[nRow]["FaxNo"] = this.pn_Trade_Detail._lstTradeManagerList[k].FaxNo;
                                        this.gd_Receiver.Rows[nRow]["MobileNo"] = this.pn_Trade_Detail._lstTradeManagerList[k].MobileNo;
                                        nRow++;
                                        checkReceiverList.Add(this.pn_Trade_Detail._lstTradeManagerList[k].FaxNo.Replace("-", ""), 0);
                                    }
                                    else
                                    {
                                        blnDuplicated = true;
                                    }
                                }
                            }
                        }
                    }
                    // Nothing was staged and nothing is ticked in the panel. Shows the no-number
                    // notice and leaves gd_Receiver and the count label as they were.
                    if ((this.gd_FaxNoList.Rows.Count <= 1) && (nTradeDetailCnt <= 0))
                    {
                        this.gd_FaxNoList.Rows.Count = 1;
                        strMessage = "선택된 거래처의 팩스번호가 존재하지 않습니다.";
                        new FaxPopUp().ShowNoticePopUp(this, strMessage);
                    }
                    else
                    {
                        // Same count and padding steps as the other branch. The staging grid is
                        // reset to its header for the next click.
                        nRow--;
                        this.lbl_ReceiverCnt.Text = nRow.ToString() + " 명";
                        this.gd_Receiver.Rows.Count = nRow + 1;
                        // Resetting the staging grid means each click loads it again from the
                        // server.
                        this.gd_FaxNoList.Rows.Count = 1;
                        if (nRow <= 2)
                        {
                            this.gd_Receiver.Rows.Add(2 - this.gd_Receiver.Rows.Count);
                        }
                        this.ReceiverGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
                        if (blnDuplicated)
                        {
                            strMessage = "팩스번호가 중복되었습니다.";
                            new FaxPopUp().ShowNoticePopUp(this, strMessage);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Contacts tab. Clears the partner selection, shows the search box with its placeholder in
        /// grey, resets gd_BookMark and loads all contacts.
        /// </summary>
        private void btn_Address_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 2 makes btn_Add_Click read gd_BookMark; type 1 points the search at
                // _AddressList.
                this._intMode = 2;
                this._intType = 1;
                // Partner picks are dropped on every tab change, since gd_Trade is hidden.
                this._CheckedTradeList.Clear();
                this.btn_BookMark.Image = Resources.btn_BookMark1;
                this.btn_Recent.Image = Resources.btn_Recent1;
                this.btn_Address.Image = Resources.btn_Address2;
                this.btn_Trade.Image = Resources.btn_Trade1;
                this.pb_Address.Visible = false;
                this.pb_Address2.Visible = true;
                this.gd_BookMark.Visible = true;
                this.gd_Trade.Visible = false;
                this.pn_Trade_Header.Visible = false;
                this.pn_Trade_Detail.Visible = false;
                // Setting Visible off and on again and then calling BringToFront puts the box back
                // above pb_Address2, which was just made visible.
                this.txt_box_Search.Visible = false;
                this.txt_box_Search.Visible = true;
                this.txt_box_Search.BringToFront();
                // Placeholder text; AddressTradeSearch treats this exact string as an empty
                // search.
                this.txt_box_Search.text = "연락처를 입력해주세요.";
                this.txt_box_Search.ForeColor = Color.Gray;
                this.txt_box_Search.Subject = null;
                this.Cursor = Cursors.Default;
                // The grid is reset before the load, so rows from the previous tab are gone before
                // the request starts.
                this.BookMarkGridInit();
                this.LoadAddressList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Favourites tab. No search box; resets gd_BookMark and reloads both favourite sources.
        /// </summary>
        private void btn_BookMark_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 0 is the only mode in which LoadBookMarkList fills the grid.
                this._intMode = 0;
                this._CheckedTradeList.Clear();
                this.btn_BookMark.Image = Resources.btn_BookMark2;
                this.btn_Recent.Image = Resources.btn_Recent1;
                this.btn_Address.Image = Resources.btn_Address1;
                this.btn_Trade.Image = Resources.btn_Trade1;
                this.pb_Address.Visible = true;
                this.pb_Address2.Visible = false;
                this.gd_BookMark.Visible = true;
                this.pn_Trade_Header.Visible = false;
                this.pn_Trade_Detail.Visible = false;
                this.gd_Trade.Visible = false;
                // _intType is not changed here; with the box hidden, the search handlers get no
                // input.
                this.txt_box_Search.Visible = false;
                this.Cursor = Cursors.Default;
                this.BookMarkGridInit();
                this.LoadBookMarkList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Cancel and the close box both close without handing anything back, then restart the main
        /// form's thread, as AddReceiver does after a hand-over.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes first, then restarts the main form's thread; nothing is handed back.
                this.CloseReceiver();
                this._form.ThreadReStart();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Handler for the small close box in the top corner of the borderless window; same steps
        /// as btn_Cancel_Click.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                this.CloseReceiver();
                this._form.ThreadReStart();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Splits the gd_Receiver rows that have a fax number into new ones and ones whose
        /// dash-free number is already a key of _ReceiverList. If all are new, they go straight to
        /// the main form and the window closes. If any repeat, frmAddressValid opens with both
        /// lists and this window stays open.
        /// </summary>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            bool blnDuplicated = false;
            List<RecvInfo> addReceiverList = new List<RecvInfo>();
            List<RecvInfo> repetitiveReceiverList = new List<RecvInfo>();
            try
            {
                // Row 0 is the header; rows without a fax number go into neither list.
                for (int i = 1; i < this.gd_Receiver.Rows.Count; i++)
                {
                    if ((this.gd_Receiver.Rows[i]["FaxNo"] != null) && !this.gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                    {
                        // _ReceiverList keys are dash-free, so the dashes are removed before the
                        // lookup.
                        if (!this._ReceiverList.ContainsKey(this.gd_Receiver.Rows[i]["FaxNo"].ToString().Replace("-", "")))
                        {
                            RecvInfo info = new RecvInfo();
                            // The dashed form is kept for the main form.
                            info.FaxNo = this.gd_Receiver.Rows[i]["FaxNo"].ToString();
                            // A null cell becomes an empty string, so no field of the handed-over
                            // item is null.
                            info.ComName = this.gd_Receiver.Rows[i]["ComName"] != null ? this.gd_Receiver.Rows[i]["ComName"].ToString() : "";
                            info.UserName = this.gd_Receiver.Rows[i]["UserName"] != null ? this.gd_Receiver.Rows[i]["UserName"].ToString() : "";
                            info.MobileNo = this.gd_Receiver.Rows[i]["MobileNo"] != null ? this.gd_Receiver.Rows[i]["MobileNo"].ToString() : "";
                            addReceiverList.Add(info);
                        }
                        else
                        {
                            blnDuplicated = true;
                            RecvInfo item = new RecvInfo();
                            item.FaxNo = this.gd_Receiver.Rows[i]["FaxNo"].ToString();
                            item.ComName = this.gd_Receiver.Rows[i]["ComName"] != null ? this.gd_Receiver.Rows[i]["ComName"].ToString() : "";
                            item.UserName = this.gd_Receiver.Rows[i]["UserName"] != null ? this.gd_Receiver.Rows[i]["UserName"].ToString() : "";
                            item.MobileNo = this.gd_Receiver.Rows[i]["MobileNo"] != null ? this.gd_Receiver.Rows[i]["MobileNo"].ToString() : "";
                            repetitiveReceiverList.Add(item);
                        }
                    }
                }
                // Any repeat sends both lists to the review dialog, and this method hands nothing
                // to the main form in that case.
                if (blnDuplicated)
                {
                    // A still-open frmAddressValid is reused rather than opened a second time.
                    if ((this._frmAddressValid == null) || this._frmAddressValid.IsDisposed)
                    {
                        this._frmAddressValid = new frmAddressValid(this, addReceiverList, repetitiveReceiverList);
                    }
                    // Centres the dialog over this window. For example, a 400 × 300 dialog over
                    // this 987 × 697 form sits at (293, 198) from the form's corner.
                    Point parentStartPostion = new Point(((base.Size.Width - this._frmAddressValid.Size.Width) / 2) + base.Location.X, ((base.Size.Height - this._frmAddressValid.Size.Height) / 2) + base.Location.Y);
                    // A manual start position makes the dialog use the Location set next instead
                    // of the default placement.
                    this._frmAddressValid.StartPosition = FormStartPosition.Manual;
                    this._frmAddressValid.Location = parentStartPostion;
                    // Show, not ShowDialog, so this window stays usable while the dialog is open.
                    this._frmAddressValid.Show();
                    this._frmAddressValid.BringToFront();
                }
                else
                {
                    // No repeats: every receiver is handed over and the window closes.
                    this.AddReceiver(addReceiverList);
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        private void btn_Orgaze_Click(object sender, EventArgs e)
        {
            string strMessage = string.Empty;
            FaxPopUp fPopup = new FaxPopUp();
            try
            {
                strMessage = "서비스 준비중입니다.";
                fPopup.ShowNoticePopUp(this, strMessage);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Recent tab: mode 1, no search box; gd_BookMark is reset and refilled from the
        /// recent-send list.
        /// </summary>
        private void btn_Recent_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 1 still makes btn_Add_Click read gd_BookMark.
                this._intMode = 1;
                this._CheckedTradeList.Clear();
                this.btn_BookMark.Image = Resources.btn_BookMark1;
                this.btn_Recent.Image = Resources.btn_Recent2;
                this.btn_Address.Image = Resources.btn_Address1;
                this.btn_Trade.Image = Resources.btn_Trade1;
                this.pb_Address.Visible = true;
                this.pb_Address2.Visible = false;
                this.gd_BookMark.Visible = true;
                this.pn_Trade_Header.Visible = false;
                this.pn_Trade_Detail.Visible = false;
                this.gd_Trade.Visible = false;
                this.txt_box_Search.Visible = false;
                this.Cursor = Cursors.Default;
                this.BookMarkGridInit();
                this.LoadRecentList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Removes ticked rows from gd_Receiver. With the header box ticked, every row goes.
        /// Otherwise each row whose check cell is "False" or empty is kept and serialised as
        /// "ComName:x;UserName:y;FaxNo:z;MobileNo:w;", leaving out empty fields. The grid is then
        /// emptied and the kept rows are written back.
        /// </summary>
        private void btn_Remove_Click(object sender, EventArgs e)
        {
            int nRow = 0;
            int nCnt = 0;
            bool blnChk = false;
            ArrayList strList = new ArrayList();
            StringBuilder builder = new StringBuilder();
            try
            {
                float nFormSizeWidthRate = base.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)(base.Height - FaxReSizingConfing.DEFAULT_HEIGHT)) / ((float)base.Height);
                // With the header ticked, every row is ticked, so the grid is simply reset.
                if (this.gd_Receiver.GetCellCheck(0, 0) == CheckEnum.Checked)
                {
                    this.gd_Receiver.SetCellCheck(0, 0, CheckEnum.Unchecked);
                    this.gd_Receiver.Rows.Count = 1;
                    this.gd_Receiver.Rows.Count = 2;
                    this.lbl_ReceiverCnt.Text = "0 명";
                    this.ReceiverGridResizing(nFormSizeWidthRate, nFormSizeWidthRate);
                }
                else
                {
                    // Walks bottom-up, so strList holds the kept rows in reverse order. The
                    // write-back loop reads strList from the end to restore the original order.
                    for (int i = this.gd_Receiver.Rows.Count - 1; i > 0; i--)
                    {
                        // A row whose check cell has a value is kept only when that value is
                        // "False"; a ticked row reads "True" and is dropped.
                        if (this.gd_Receiver.Rows[i][0] != null)
                        {
                            if (this.gd_Receiver.Rows[i][0].ToString().Equals("False"))
                            {
                                if ((this.gd_Receiver.Rows[i]["ComName"] != null) && !this.gd_Receiver.Rows[i]["ComName"].ToString().Equals(""))
                                {
                                    builder.Append("ComName:" + this.gd_Receiver.Rows[i]["ComName"].ToString());
                                    builder.Append(";");
                                }
                                if ((this.gd_Receiver.Rows[i]["UserName"] != null) && !this.gd_Receiver.Rows[i]["UserName"].ToString().Equals(""))
                                {
                                    builder.Append("UserName:" + this.gd_Receiver.Rows[i]["UserName"].ToString());
                                    builder.Append(";");
                                }
                                if ((this.gd_Receiver.Rows[i]["FaxNo"] != null) && !this.gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                                {
                                    builder.Append("FaxNo:" + this.gd_Receiver.Rows[i]["FaxNo"].ToString());
                                    builder.Append(";");
                                }
                                if ((this.gd_Receiver.Rows[i]["MobileNo"] != null) && !this.gd_Receiver.Rows[i]["MobileNo"].ToString().Equals(""))
                                {
                                    builder.Append("MobileNo:" + this.gd_Receiver.Rows[i]["MobileNo"].ToString());
                                    builder.Append(";");
                                }
                                strList.Add(builder.ToString());
                                builder.Clear();
                            }
                            continue;
                        }
                        // A row whose check cell was never set is kept as well, e.g. a row added
                        // by btn_Add_Click and never clicked.
                        if ((this.gd_Receiver.Rows[i]["ComName"] != null) && !this.gd_Receiver.Rows[i]["ComName"].ToString().Equals(""))
                        {
                            builder.Append("ComName:" + this.gd_Receiver.Rows[i]["ComName"].ToString());
                            builder.Append(";");
                        }
                        if ((this.gd_Receiver.Rows[i]["UserName"] != null) && !this.gd_Receiver.Rows[i]["UserName"].ToString().Equals(""))
                        {
                            builder.Append("UserName:" + this.gd_Receiver.Rows[i]["UserName"].ToString());
                            builder.Append(";");
                        }
                        if ((this.gd_Receiver.Rows[i]["FaxNo"] != null) && !this.gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                        {
                            builder.Append("FaxNo:" + this.gd_Receiver.Rows[i]["FaxNo"].ToString());
                            builder.Append(";");
                        }
                        if ((this.gd_Receiver.Rows[i]["MobileNo"] != null) && !this.gd_Receiver.Rows[i]["MobileNo"].ToString().Equals(""))
                        {
                            builder.Append("MobileNo:" + this.gd_Receiver.Rows[i]["MobileNo"].ToString());
                            builder.Append(";");
                        }
                        // A blank row gives an empty string and is written back as a blank row;
                        // the recount below ignores it.
                        strList.Add(builder.ToString());
                        builder.Clear();
                    }
                    // Drops every data row, then sizes the grid for the kept rows; the loop below
                    // fills them from the top.
                    this.gd_Receiver.Rows.Count = 1;
                    this.gd_Receiver.Rows.Count = strList.Count + 1;
                    for (int i = strList.Count - 1; i >= 0; i--)
                    {
                        if ((nRow + 1) == this.gd_Receiver.Rows.Count)
                        {
                            this.gd_Receiver.Rows.Add(1);
                        }
                        // Each part is split at ':' and the second piece becomes the cell value.
                        // The field it fills depends on which name the part contains, tested as
                        // ComName, UserName, FaxNo, MobileNo in that order.
                        string[] splitValue = ((string)strList[i]).Split(new char[] { ';' });
                        foreach (string item in splitValue)
                        {
                            // The trailing empty piece after the last ';' contains no field name
                            // and is skipped by the tests below.
                            if (!item.Equals(";"))
                            {
                                if (item.Contains("ComName"))
                                {
                                    this.gd_Receiver.Rows[nRow + 1]["ComName"] = item.Split(new char[] { ':' })[1];
                                }
                                else if (item.Contains("UserName"))
                                {
                                    this.gd_Receiver.Rows[nRow + 1]["UserName"] = item.Split(new char[] { ':' })[1];
                                }
                                else if (item.Contains("FaxNo"))
                                {
                                    // Numbers pass through AddDash again as they are written back.
                                    this.gd_Receiver.Rows[nRow + 1]["FaxNo"] = item.Split(new char[] { ':' })[1].AddDash();
                                }
                                else if (item.Contains("MobileNo"))
                                {
                                    this.gd_Receiver.Rows[nRow + 1]["MobileNo"] = item.Split(new char[] { ':' })[1].AddDash();
                                }
                            }
                        }
                        nRow++;
                    }
                    // Recounts receivers as rows with any field filled, for the label. Blank kept
                    // rows do not count.
                    nRow = this.gd_Receiver.Rows.Count;
                    if (nRow > 1)
                    {
                        for (int i = nRow - 1; i > 0; i--)
                        {
                            if ((this.gd_Receiver.Rows[i]["FaxNo"] != null) && !this.gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                            {
                                blnChk = true;
                            }
                            if ((this.gd_Receiver.Rows[i]["ComName"] != null) && !this.gd_Receiver.Rows[i]["ComName"].ToString().Equals(""))
                            {
                                blnChk = true;
                            }
                            if ((this.gd_Receiver.Rows[i]["UserName"] != null) && !this.gd_Receiver.Rows[i]["UserName"].ToString().Equals(""))
                            {
                                blnChk = true;
                            }
                            if ((this.gd_Receiver.Rows[i]["MobileNo"] != null) && !this.gd_Receiver.Rows[i]["MobileNo"].ToString().Equals(""))
                            {
                                blnChk = true;
                            }
                            if (blnChk)
                            {
                                nCnt++;
                            }
                            blnChk = false;
                        }
                    }
                    nRow = nCnt;
                    // Same padding as btn_Add_Click: an emptied grid gets one blank row under the
                    // header.
                    if (nRow <= 2)
                    {
                        this.gd_Receiver.Rows.Add(2 - this.gd_Receiver.Rows.Count);
                    }
                    // The label counts only rows with some content: 3 filled rows and 1 kept blank
                    // row give "3 명".
                    this.lbl_ReceiverCnt.Text = nRow.ToString() + " 명";
                    this.ReceiverGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Partner tab. Shows gd_Trade with its sort header and detail panel, plus the search box
        /// with the partner placeholder, then reloads the partner list with the current sort.
        /// </summary>
        private void btn_Trade_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 3 sends btn_Add_Click down the partner branch; type 2 points the search at
                // _TradeList.
                this._intMode = 3;
                this._intType = 2;
                this._CheckedTradeList.Clear();
                this.btn_BookMark.Image = Resources.btn_BookMark1;
                this.btn_Recent.Image = Resources.btn_Recent1;
                this.btn_Address.Image = Resources.btn_Address1;
                this.btn_Trade.Image = Resources.btn_Trade2;
                this.pb_Address.Visible = false;
                this.pb_Address2.Visible = true;
                this.gd_BookMark.Visible = false;
                this.gd_Trade.Visible = true;
                this.pn_Trade_Header.Visible = true;
                // The detail panel is shown alongside gd_Trade on this tab only.
                this.pn_Trade_Detail.Visible = true;
                this.txt_box_Search.Visible = false;
                this.txt_box_Search.Visible = true;
                this.txt_box_Search.BringToFront();
                this.txt_box_Search.text = "거래처를 입력해주세요.";
                this.txt_box_Search.ForeColor = Color.Gray;
                this.txt_box_Search.Subject = null;
                this.Cursor = Cursors.Default;
                // TradeGridInit resets gd_Trade, then LoadTradeList rebuilds it with the current
                // sort, which a tab switch does not reset.
                this.TradeGridInit();
                this.LoadTradeList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Clears every check cell in gd_Trade and the panel's check-all box.
        /// </summary>
        private void btn_UnCheck_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.gd_Trade.Rows.Count; i++)
                {
                    if ((this.gd_Trade.Rows[i][0] != null) && this.gd_Trade.Rows[i][0].ToString().Equals("True"))
                    {
                        this.gd_Trade.Rows[i][0] = false;
                        this.pn_Trade_Detail.chkAll.Checked = false;
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Standard designer dispose: the container, and the tooltip with it, are disposed before
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The hidden gd_FaxNoList and both suggestion panels start at x 962 or
        /// more, near the right edge of the 987-pixel client area. SmartCompleteInit moves the
        /// panels into place.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmReceiver));
            this.label1 = new Label();
            this.btn_Add = new PictureBox();
            this.btn_Remove = new PictureBox();
            this.gd_Receiver = new C1FlexGrid();
            this.gd_BookMark = new C1FlexGrid();
            this.btn_Trade = new PictureBox();
            this.btn_Address = new PictureBox();
            this.btn_Recent = new PictureBox();
            this.btn_BookMark = new PictureBox();
            this.btn_Confirm = new PictureBox();
            this.btn_Cancel = new PictureBox();
            this.lbl_ReceiverCnt = new Label();
            this.btn_Close = new PictureBox();
            this.btn_Orgaze = new PictureBox();
            this.pb_Address = new PictureBox();
            this.pb_Address2 = new PictureBox();
            this.ttAddress = new ToolTip(this.components);
            this.gd_Trade = new C1FlexGrid();
            this.pn_Trade_Header = new Panel();
            this.lbl_ColumnKind = new Label();
            this.pb_SortValue = new PictureBox();
            this.btn_UnCheck = new PictureBox();
            this.gd_FaxNoList = new C1FlexGrid();
            this.pn_ColumnKind = new Panel();
            this.pn_Trade = new Panel();
            this.lbl_Trade = new Label();
            this.pn_Update = new Panel();
            this.lbl_Update = new Label();
            this.pn_Book = new Panel();
            this.lbl_Book = new Label();
            this.pn_Trade_Detail = new trademiniInfolist();
            this.pn_TradeList = new tradelist();
            this.pn_AddressList = new addresslist();
            this.txt_box_Search = new textbox();
            this.pbReceiverLoading = new PictureBox();
            ((ISupportInitialize)this.btn_Add).BeginInit();
            ((ISupportInitialize)this.btn_Remove).BeginInit();
            ((ISupportInitialize)this.gd_Receiver).BeginInit();
            ((ISupportInitialize)this.gd_BookMark).BeginInit();
            ((ISupportInitialize)this.btn_Trade).BeginInit();
            ((ISupportInitialize)this.btn_Address).BeginInit();
            ((ISupportInitialize)this.btn_Recent).BeginInit();
            ((ISupportInitialize)this.btn_BookMark).BeginInit();
            ((ISupportInitialize)this.btn_Confirm).BeginInit();
            ((ISupportInitialize)this.btn_Cancel).BeginInit();
            ((ISupportInitialize)this.btn_Close).BeginInit();
            ((ISupportInitialize)this.btn_Orgaze).BeginInit();
            ((ISupportInitialize)this.pb_Address).BeginInit();
            ((ISupportInitialize)this.pb_Address2).BeginInit();
            ((ISupportInitialize)this.gd_Trade).BeginInit();
            this.pn_Trade_Header.SuspendLayout();
            ((ISupportInitialize)this.pb_SortValue).BeginInit();
            ((ISupportInitialize)this.btn_UnCheck).BeginInit();
            ((ISupportInitialize)this.gd_FaxNoList).BeginInit();
            this.pn_ColumnKind.SuspendLayout();
            this.pn_Trade.SuspendLayout();
            this.pn_Update.SuspendLayout();
            this.pn_Book.SuspendLayout();
            ((ISupportInitialize)this.pbReceiverLoading).BeginInit();
            base.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("돋움", 12f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.label1.Location = new Point(543, 71);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 16);
            this.label1.TabIndex = 82;
            this.label1.Text = "받는사람";
            // btn_Add
            this.btn_Add.Cursor = Cursors.Hand;
            this.btn_Add.Image = Resources.btn_Add;
            this.btn_Add.Location = new Point(488, 344);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new Size(50, 27);
            this.btn_Add.TabIndex = 86;
            this.btn_Add.TabStop = false;
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            // btn_Remove
            this.btn_Remove.Cursor = Cursors.Hand;
            this.btn_Remove.Image = Resources.btn_Remove;
            this.btn_Remove.Location = new Point(488, 373);
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.Size = new Size(50, 27);
            this.btn_Remove.TabIndex = 87;
            this.btn_Remove.TabStop = false;
            this.btn_Remove.Click += new EventHandler(this.btn_Remove_Click);
            // gd_Receiver
            this.gd_Receiver.AllowDragging = AllowDraggingEnum.None;
            this.gd_Receiver.AllowResizing = AllowResizingEnum.Both;
            this.gd_Receiver.AutoClipboard = true;
            this.gd_Receiver.AutoSearch = AutoSearchEnum.FromCursor;
            this.gd_Receiver.BackColor = Color.White;
            this.gd_Receiver.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gd_Receiver.ColumnInfo = resources.GetString("gd_Receiver.ColumnInfo");
            this.gd_Receiver.DrawMode = DrawModeEnum.OwnerDraw;
            this.gd_Receiver.FocusRect = FocusRectEnum.None;
            this.gd_Receiver.Font = new Font("Microsoft Sans Serif", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.gd_Receiver.ImeMode = ImeMode.Hangul;
            this.gd_Receiver.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.gd_Receiver.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.gd_Receiver.Location = new Point(547, 102);
            this.gd_Receiver.Name = "gd_Receiver";
            this.gd_Receiver.Rows.Count = 10;
            this.gd_Receiver.Rows.DefaultSize = 17;
            this.gd_Receiver.ScrollBars = ScrollBars.Vertical;
            this.gd_Receiver.SelectionMode = SelectionModeEnum.Row;
            this.gd_Receiver.Size = new Size(409, 550);
            this.gd_Receiver.StyleInfo = resources.GetString("gd_Receiver.StyleInfo");
            this.gd_Receiver.TabIndex = 88;
            this.gd_Receiver.MouseEnterCell += new RowColEventHandler(this.gd_Receiver_MouseEnterCell);
            this.gd_Receiver.MouseClick += new MouseEventHandler(this.gd_Receiver_MouseClick);
            // gd_BookMark
            this.gd_BookMark.AllowDragging = AllowDraggingEnum.None;
            this.gd_BookMark.AllowResizing = AllowResizingEnum.Both;
            this.gd_BookMark.AutoClipboard = true;
            this.gd_BookMark.AutoSearch = AutoSearchEnum.FromCursor;
            this.gd_BookMark.BackColor = Color.White;
            this.gd_BookMark.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gd_BookMark.ColumnInfo = resources.GetString("gd_BookMark.ColumnInfo");
            this.gd_BookMark.DrawMode = DrawModeEnum.OwnerDraw;
            this.gd_BookMark.FocusRect = FocusRectEnum.None;
            this.gd_BookMark.Font = new Font("Microsoft Sans Serif", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.gd_BookMark.ImeMode = ImeMode.Hangul;
            this.gd_BookMark.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.gd_BookMark.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.gd_BookMark.Location = new Point(34, 145);
            this.gd_BookMark.Name = "gd_BookMark";
            this.gd_BookMark.Rows.Count = 11;
            this.gd_BookMark.Rows.DefaultSize = 17;
            this.gd_BookMark.ScrollBars = ScrollBars.Vertical;
            this.gd_BookMark.SelectionMode = SelectionModeEnum.Row;
            this.gd_BookMark.Size = new Size(444, 508);
            this.gd_BookMark.StyleInfo = resources.GetString("gd_BookMark.StyleInfo");
            this.gd_BookMark.TabIndex = 85;
            this.gd_BookMark.MouseEnterCell += new RowColEventHandler(this.gd_BookMark_MouseEnterCell);
            this.gd_BookMark.MouseClick += new MouseEventHandler(this.gd_BookMark_MouseClick);
            // btn_Trade
            this.btn_Trade.Cursor = Cursors.Hand;
            this.btn_Trade.Image = Resources.btn_Trade1;
            this.btn_Trade.Location = new Point(352, 54);
            this.btn_Trade.Name = "btn_Trade";
            this.btn_Trade.Size = new Size(64, 30);
            this.btn_Trade.TabIndex = 78;
            this.btn_Trade.TabStop = false;
            this.btn_Trade.Click += new EventHandler(this.btn_Trade_Click);
            // btn_Address
            this.btn_Address.Cursor = Cursors.Hand;
            this.btn_Address.Image = Resources.btn_Address1;
            this.btn_Address.Location = new Point(288, 54);
            this.btn_Address.Name = "btn_Address";
            this.btn_Address.Size = new Size(64, 30);
            this.btn_Address.TabIndex = 77;
            this.btn_Address.TabStop = false;
            this.btn_Address.Click += new EventHandler(this.btn_Address_Click);
            // btn_Recent
            this.btn_Recent.Cursor = Cursors.Hand;
            this.btn_Recent.Image = Resources.btn_Recent1;
            this.btn_Recent.Location = new Point(153, 54);
            this.btn_Recent.Name = "btn_Recent";
            this.btn_Recent.Size = new Size(135, 30);
            this.btn_Recent.TabIndex = 76;
            this.btn_Recent.TabStop = false;
            this.btn_Recent.Click += new EventHandler(this.btn_Recent_Click);
            // btn_BookMark
            this.btn_BookMark.Cursor = Cursors.Hand;
            this.btn_BookMark.Image = Resources.btn_BookMark2;
            this.btn_BookMark.Location = new Point(32, 54);
            this.btn_BookMark.Name = "btn_BookMark";
            this.btn_BookMark.Size = new Size(121, 30);
            this.btn_BookMark.TabIndex = 75;
            this.btn_BookMark.TabStop = false;
            this.btn_BookMark.Click += new EventHandler(this.btn_BookMark_Click);
            // btn_Confirm
            this.btn_Confirm.Cursor = Cursors.Hand;
            this.btn_Confirm.Image = Resources.btn_Confirm;
            this.btn_Confirm.Location = new Point(494, 663);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new Size(65, 22);
            this.btn_Confirm.TabIndex = 1;
            this.btn_Confirm.TabStop = false;
            this.btn_Confirm.Click += new EventHandler(this.btn_Confirm_Click);
            // btn_Cancel
            this.btn_Cancel.Cursor = Cursors.Hand;
            this.btn_Cancel.Image = Resources.btn_Cancel;
            this.btn_Cancel.Location = new Point(428, 663);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(65, 22);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.TabStop = false;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // lbl_ReceiverCnt
            this.lbl_ReceiverCnt.AutoSize = true;
            this.lbl_ReceiverCnt.Font = new Font("돋움", 12f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.lbl_ReceiverCnt.ForeColor = Color.FromArgb(81, 170, 252);
            this.lbl_ReceiverCnt.Location = new Point(619, 71);
            this.lbl_ReceiverCnt.Name = "lbl_ReceiverCnt";
            this.lbl_ReceiverCnt.Size = new Size(37, 16);
            this.lbl_ReceiverCnt.TabIndex = 89;
            this.lbl_ReceiverCnt.Text = "0 명";
            // btn_Close
            this.btn_Close.BackColor = Color.Transparent;
            this.btn_Close.Cursor = Cursors.Hand;
            this.btn_Close.Image = Resources.img_Close;
            this.btn_Close.Location = new Point(967, 10);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(10, 10);
            this.btn_Close.TabIndex = 90;
            this.btn_Close.TabStop = false;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // btn_Orgaze
            this.btn_Orgaze.Cursor = Cursors.Hand;
            this.btn_Orgaze.Image = Resources.btn_Orgze1;
            this.btn_Orgaze.Location = new Point(416, 54);
            this.btn_Orgaze.Name = "btn_Orgaze";
            this.btn_Orgaze.Size = new Size(64, 30);
            this.btn_Orgaze.TabIndex = 91;
            this.btn_Orgaze.TabStop = false;
            this.btn_Orgaze.Click += new EventHandler(this.btn_Orgaze_Click);
            // pb_Address
            this.pb_Address.Image = Resources.img_Address;
            this.pb_Address.Location = new Point(34, 102);
            this.pb_Address.Name = "pb_Address";
            this.pb_Address.Size = new Size(442, 42);
            this.pb_Address.TabIndex = 92;
            this.pb_Address.TabStop = false;
            // pb_Address2
            this.pb_Address2.BackColor = Color.FromArgb(246, 246, 246);
            this.pb_Address2.Location = new Point(35, 103);
            this.pb_Address2.Name = "pb_Address2";
            this.pb_Address2.Size = new Size(442, 42);
            this.pb_Address2.TabIndex = 94;
            this.pb_Address2.TabStop = false;
            // ttAddress
            this.ttAddress.AutoPopDelay = 5000;
            this.ttAddress.BackColor = Color.White;
            this.ttAddress.InitialDelay = 500;
            this.ttAddress.ReshowDelay = 1000;
            // gd_Trade
            this.gd_Trade.AllowDragging = AllowDraggingEnum.None;
            this.gd_Trade.AllowResizing = AllowResizingEnum.Both;
            this.gd_Trade.AutoClipboard = true;
            this.gd_Trade.AutoSearch = AutoSearchEnum.FromCursor;
            this.gd_Trade.BackColor = Color.White;
            this.gd_Trade.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gd_Trade.ColumnInfo = resources.GetString("gd_Trade.ColumnInfo");
            this.gd_Trade.DrawMode = DrawModeEnum.OwnerDraw;
            this.gd_Trade.FocusRect = FocusRectEnum.None;
            this.gd_Trade.Font = new Font("Microsoft Sans Serif", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.gd_Trade.ImeMode = ImeMode.Hangul;
            this.gd_Trade.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.gd_Trade.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.gd_Trade.Location = new Point(34, 146);
            this.gd_Trade.Name = "gd_Trade";
            this.gd_Trade.Rows.Count = 10;
            this.gd_Trade.Rows.DefaultSize = 17;
            this.gd_Trade.ScrollBars = ScrollBars.Vertical;
            this.gd_Trade.SelectionMode = SelectionModeEnum.Row;
            this.gd_Trade.Size = new Size(443, 363);
            this.gd_Trade.StyleInfo = resources.GetString("gd_Trade.StyleInfo");
            this.gd_Trade.TabIndex = 99;
            this.gd_Trade.Visible = false;
            this.gd_Trade.MouseClick += new MouseEventHandler(this.gd_Trade_MouseClick);
            this.gd_Trade.MouseMove += new MouseEventHandler(this.gd_Trade_MouseMove);
            // pn_Trade_Header
            this.pn_Trade_Header.BackColor = Color.FromArgb(246, 246, 246);
            this.pn_Trade_Header.Controls.Add(this.lbl_ColumnKind);
            this.pn_Trade_Header.Controls.Add(this.pb_SortValue);
            this.pn_Trade_Header.Controls.Add(this.btn_UnCheck);
            this.pn_Trade_Header.Location = new Point(35, 146);
            this.pn_Trade_Header.Name = "pn_Trade_Header";
            this.pn_Trade_Header.Size = new Size(442, 25);
            this.pn_Trade_Header.TabIndex = 102;
            this.pn_Trade_Header.Visible = false;
            // lbl_ColumnKind
            this.lbl_ColumnKind.Cursor = Cursors.Hand;
            this.lbl_ColumnKind.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.lbl_ColumnKind.Location = new Point(310, 4);
            this.lbl_ColumnKind.Name = "lbl_ColumnKind";
            this.lbl_ColumnKind.Size = new Size(100, 16);
            this.lbl_ColumnKind.TabIndex = 2;
            this.lbl_ColumnKind.Text = "업데이트 날짜 순";
            this.lbl_ColumnKind.TextAlign = ContentAlignment.MiddleRight;
            this.lbl_ColumnKind.Click += new EventHandler(this.lbl_ColumnKind_Click);
            // pb_SortValue
            this.pb_SortValue.Cursor = Cursors.Hand;
            this.pb_SortValue.Image = Resources.img_Down;
            this.pb_SortValue.Location = new Point(412, 10);
            this.pb_SortValue.Name = "pb_SortValue";
            this.pb_SortValue.Size = new Size(8, 4);
            this.pb_SortValue.TabIndex = 1;
            this.pb_SortValue.TabStop = false;
            this.pb_SortValue.Click += new EventHandler(this.pb_SortValue_Click);
            // btn_UnCheck
            this.btn_UnCheck.Cursor = Cursors.Hand;
            this.btn_UnCheck.Image = Resources.btn_UnCheck;
            this.btn_UnCheck.Location = new Point(4, 2);
            this.btn_UnCheck.Name = "btn_UnCheck";
            this.btn_UnCheck.Size = new Size(67, 20);
            this.btn_UnCheck.TabIndex = 0;
            this.btn_UnCheck.TabStop = false;
            this.btn_UnCheck.Click += new EventHandler(this.btn_UnCheck_Click);
            // gd_FaxNoList
            this.gd_FaxNoList.AllowDragging = AllowDraggingEnum.None;
            this.gd_FaxNoList.AllowResizing = AllowResizingEnum.Both;
            this.gd_FaxNoList.AutoClipboard = true;
            this.gd_FaxNoList.AutoSearch = AutoSearchEnum.FromCursor;
            this.gd_FaxNoList.BackColor = Color.White;
            this.gd_FaxNoList.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gd_FaxNoList.ColumnInfo = resources.GetString("gd_FaxNoList.ColumnInfo");
            this.gd_FaxNoList.DrawMode = DrawModeEnum.OwnerDraw;
            this.gd_FaxNoList.FocusRect = FocusRectEnum.None;
            this.gd_FaxNoList.Font = new Font("Microsoft Sans Serif", 8.249999f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.gd_FaxNoList.ImeMode = ImeMode.Hangul;
            this.gd_FaxNoList.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.gd_FaxNoList.KeyActionTab = KeyActionEnum.MoveAcrossOut;
            this.gd_FaxNoList.Location = new Point(962, 351);
            this.gd_FaxNoList.Name = "gd_FaxNoList";
            this.gd_FaxNoList.Rows.Count = 1;
            this.gd_FaxNoList.Rows.DefaultSize = 17;
            this.gd_FaxNoList.ScrollBars = ScrollBars.Vertical;
            this.gd_FaxNoList.SelectionMode = SelectionModeEnum.Row;
            this.gd_FaxNoList.Size = new Size(397, 286);
            this.gd_FaxNoList.StyleInfo = resources.GetString("gd_FaxNoList.StyleInfo");
            this.gd_FaxNoList.TabIndex = 103;
            this.gd_FaxNoList.Visible = false;
            // pn_ColumnKind
            this.pn_ColumnKind.Controls.Add(this.pn_Trade);
            this.pn_ColumnKind.Controls.Add(this.pn_Update);
            this.pn_ColumnKind.Controls.Add(this.pn_Book);
            this.pn_ColumnKind.Cursor = Cursors.Hand;
            this.pn_ColumnKind.Location = new Point(347, 169);
            this.pn_ColumnKind.Name = "pn_ColumnKind";
            this.pn_ColumnKind.Size = new Size(102, 64);
            this.pn_ColumnKind.TabIndex = 104;
            this.pn_ColumnKind.Visible = false;
            this.pn_ColumnKind.Paint += new PaintEventHandler(this.pn_ColumnKind_Paint);
            // pn_Trade
            this.pn_Trade.Controls.Add(this.lbl_Trade);
            this.pn_Trade.Location = new Point(1, 43);
            this.pn_Trade.Name = "pn_Trade";
            this.pn_Trade.Size = new Size(100, 20);
            this.pn_Trade.TabIndex = 108;
            this.pn_Trade.Click += new EventHandler(this.pn_Trade_Click);
            this.pn_Trade.MouseLeave += new EventHandler(this.pn_Trade_MouseLeave);
            this.pn_Trade.MouseHover += new EventHandler(this.pn_Trade_MouseHover);
            // lbl_Trade
            this.lbl_Trade.AutoSize = true;
            this.lbl_Trade.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.lbl_Trade.Location = new Point(1, 4);
            this.lbl_Trade.Name = "lbl_Trade";
            this.lbl_Trade.Size = new Size(57, 12);
            this.lbl_Trade.TabIndex = 107;
            this.lbl_Trade.Text = "가나다 순";
            this.lbl_Trade.Click += new EventHandler(this.lbl_Trade_Click);
            this.lbl_Trade.MouseHover += new EventHandler(this.lbl_Trade_MouseHover);
            // pn_Update
            this.pn_Update.Controls.Add(this.lbl_Update);
            this.pn_Update.Location = new Point(1, 1);
            this.pn_Update.Name = "pn_Update";
            this.pn_Update.Size = new Size(100, 20);
            this.pn_Update.TabIndex = 105;
            this.pn_Update.Click += new EventHandler(this.pn_Update_Click);
            this.pn_Update.MouseLeave += new EventHandler(this.pn_Update_MouseLeave);
            this.pn_Update.MouseHover += new EventHandler(this.pn_Update_MouseHover);
            // lbl_Update
            this.lbl_Update.AutoSize = true;
            this.lbl_Update.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.lbl_Update.Location = new Point(2, 4);
            this.lbl_Update.Name = "lbl_Update";
            this.lbl_Update.Size = new Size(97, 12);
            this.lbl_Update.TabIndex = 0;
            this.lbl_Update.Text = "업데이트 날짜 순";
            this.lbl_Update.Click += new EventHandler(this.lbl_Update_Click);
            this.lbl_Update.MouseHover += new EventHandler(this.lbl_Update_MouseHover);
            // pn_Book
            this.pn_Book.Controls.Add(this.lbl_Book);
            this.pn_Book.Location = new Point(1, 22);
            this.pn_Book.Name = "pn_Book";
            this.pn_Book.Size = new Size(100, 20);
            this.pn_Book.TabIndex = 107;
            this.pn_Book.Click += new EventHandler(this.pn_Book_Click);
            this.pn_Book.MouseLeave += new EventHandler(this.pn_Book_MouseLeave);
            this.pn_Book.MouseHover += new EventHandler(this.pn_Book_MouseHover);
            // lbl_Book
            this.lbl_Book.AutoSize = true;
            this.lbl_Book.Font = new Font("돋움", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.lbl_Book.Location = new Point(2, 4);
            this.lbl_Book.Name = "lbl_Book";
            this.lbl_Book.Size = new Size(69, 12);
            this.lbl_Book.TabIndex = 1;
            this.lbl_Book.Text = "즐겨찾는 순";
            this.lbl_Book.Click += new EventHandler(this.lbl_Book_Click);
            this.lbl_Book.MouseHover += new EventHandler(this.lbl_Book_MouseHover);
            // pn_Trade_Detail
            this.pn_Trade_Detail.FaxNoList = null;
            this.pn_Trade_Detail.Location = new Point(34, 506);
            this.pn_Trade_Detail.ManagerList = null;
            this.pn_Trade_Detail.Name = "pn_Trade_Detail";
            this.pn_Trade_Detail.Size = new Size(444, 146);
            this.pn_Trade_Detail.TabIndex = 101;
            this.pn_Trade_Detail.Visible = false;
            // pn_TradeList
            this.pn_TradeList.ComNameColumnWidth = 0;
            this.pn_TradeList.Location = new Point(965, 209);
            this.pn_TradeList.Name = "pn_TradeList";
            this.pn_TradeList.Size = new Size(419, 102);
            this.pn_TradeList.TabIndex = 97;
            this.pn_TradeList.Trade = null;
            this.pn_TradeList.UserNameColumnWidth = 0;
            this.pn_TradeList.Visible = false;
            this.pn_TradeList.ItemClick += new tradelist.UserItemClickEventHandler(this.pn_TradeList_ItemClick);
            // pn_AddressList
            this.pn_AddressList.Address = null;
            this.pn_AddressList.FaxNoColumnWidth = 0;
            this.pn_AddressList.Location = new Point(967, 101);
            this.pn_AddressList.Name = "pn_AddressList";
            this.pn_AddressList.Size = new Size(419, 102);
            this.pn_AddressList.TabIndex = 96;
            this.pn_AddressList.UserNameColumnWidth = 0;
            this.pn_AddressList.Visible = false;
            this.pn_AddressList.ItemClick += new addresslist.UserItemClickEventHandler(this.pn_AddressList_ItemClick);
            // txt_box_Search
            this.txt_box_Search.BorderStyle = BorderStyle.Fixed3D;
            this.txt_box_Search.ForeColor = SystemColors.Window;
            this.txt_box_Search.Location = new Point(47, 111);
            this.txt_box_Search.Name = "txt_box_Search";
            this.txt_box_Search.Size = new Size(417, 26);
            this.txt_box_Search.Subject = null;
            this.txt_box_Search.TabIndex = 93;
            this.txt_box_Search.text = "연락처를 입력해주세요.";
            this.txt_box_Search.TextChange += new textbox.UserTextChangeEventHandler(this.txt_box_Search_TextChange);
            this.txt_box_Search.KeyDown += new KeyEventHandler(this.txt_box_Search_KeyDown);
            // pbReceiverLoading
            this.pbReceiverLoading.BackgroundImage = Resources.bg_AddressLoading;
            this.pbReceiverLoading.Location = new Point(313, 177);
            this.pbReceiverLoading.Name = "pbReceiverLoading";
            this.pbReceiverLoading.Size = new Size(400, 300);
            this.pbReceiverLoading.TabIndex = 105;
            this.pbReceiverLoading.TabStop = false;
            this.pbReceiverLoading.Visible = false;
            // frmReceiver
            base.AutoScaleDimensions = new SizeF(7f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Resources.bg_Receiver;
            base.ClientSize = new Size(987, 697);
            base.Controls.Add(this.pn_TradeList);
            base.Controls.Add(this.pn_AddressList);
            base.Controls.Add(this.pbReceiverLoading);
            base.Controls.Add(this.pn_ColumnKind);
            base.Controls.Add(this.gd_FaxNoList);
            base.Controls.Add(this.pn_Trade_Header);
            base.Controls.Add(this.pn_Trade_Detail);
            base.Controls.Add(this.txt_box_Search);
            base.Controls.Add(this.pb_Address2);
            base.Controls.Add(this.pb_Address);
            base.Controls.Add(this.btn_Orgaze);
            base.Controls.Add(this.btn_Close);
            base.Controls.Add(this.lbl_ReceiverCnt);
            base.Controls.Add(this.btn_Add);
            base.Controls.Add(this.btn_Remove);
            base.Controls.Add(this.gd_Receiver);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btn_Trade);
            base.Controls.Add(this.btn_Address);
            base.Controls.Add(this.btn_Recent);
            base.Controls.Add(this.btn_BookMark);
            base.Controls.Add(this.btn_Confirm);
            base.Controls.Add(this.btn_Cancel);
            base.Controls.Add(this.gd_Trade);
            base.Controls.Add(this.gd_BookMark);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "frmReceiver";
            this.Text = "받은사람 불러오기";
            base.Load += new EventHandler(this.frmReceiver_Load);
            base.MouseClick += new MouseEventHandler(this.frmReceiver_MouseClick);
            base.MouseDown += new MouseEventHandler(this.frmReceiver_MouseDown);
            ((ISupportInitialize)this.btn_Add).EndInit();
            ((ISupportInitialize)this.btn_Remove).EndInit();
            ((ISupportInitialize)this.gd_Receiver).EndInit();
            ((ISupportInitialize)this.gd_BookMark).EndInit();
            ((ISupportInitialize)this.btn_Trade).EndInit();
            ((ISupportInitialize)this.btn_Address).EndInit();
            ((ISupportInitialize)this.btn_Recent).EndInit();
            ((ISupportInitialize)this.btn_BookMark).EndInit();
            ((ISupportInitialize)this.btn_Confirm).EndInit();
            ((ISupportInitialize)this.btn_Cancel).EndInit();
            ((ISupportInitialize)this.btn_Close).EndInit();
            ((ISupportInitialize)this.btn_Orgaze).EndInit();
            ((ISupportInitialize)this.pb_Address).EndInit();
            ((ISupportInitialize)this.pb_Address2).EndInit();
            ((ISupportInitialize)this.gd_Trade).EndInit();
            this.pn_Trade_Header.ResumeLayout(false);
            ((ISupportInitialize)this.pb_SortValue).EndInit();
            ((ISupportInitialize)this.btn_UnCheck).EndInit();
            ((ISupportInitialize)this.gd_FaxNoList).EndInit();
            this.pn_ColumnKind.ResumeLayout(false);
            this.pn_Trade.ResumeLayout(false);
            this.pn_Trade.PerformLayout();
            this.pn_Update.ResumeLayout(false);
            this.pn_Update.PerformLayout();
            this.pn_Book.ResumeLayout(false);
            this.pn_Book.PerformLayout();
            ((ISupportInitialize)this.pbReceiverLoading).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// Sets up every grid before SetAPIAuthInfo. The first favourites load is deferred to the
        /// first idle moment, so the window is drawn before the blocking request starts.
        /// </summary>
        private void frmReceiver_Load(object sender, EventArgs e)
        {
            try
            {
                // ButtonInit sets mode 0 and the tab images, matching the favourites load that the
                // idle handler starts later.
                this.ButtonInit();
                this.ReceiverGridInit();
                this.BookMarkGridInit();
                this.TradeGridInit();
                this.SearchBoxInit();
                this.SmartCompleteInit();
                this.ConditionInit();
                // Last setup step, so _api has its auth values before the first request, which
                // runs only after Load returns.
                this.SetAPIAuthInfo();
                Application.Idle += new EventHandler(this.Application_Idle);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// First-idle handler that starts the favourites load.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            // Unsubscribes first so the load runs only once, not on every idle.
            Application.Idle -= new EventHandler(this.Application_Idle);
            // Same load btn_BookMark_Click starts, without BookMarkGridInit, which Load already
            // ran. It blocks the UI thread until both favourite requests finish.
            this.LoadBookMarkList();
        }
        /// <summary>
        /// Win32 SendMessage, used by frmReceiver_MouseDown to send the caption press to this
        /// window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Win32 ReleaseCapture, used before that message to release the mouse capture.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// A left press in the top 27 pixels is passed to Windows as a press on the caption, which
        /// starts the system move loop for this borderless window. ReleaseCapture runs first so the
        /// control holding the mouse capture lets it go.
        /// </summary>
        private void frmReceiver_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (e.Y <= 27)
                    {
                        ReleaseCapture();
                        SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }

        /// <summary>
        /// Centres the 400 × 300 loading image: (987 - 400) / 2 = 293 and (697 - 300) / 2 = 198 at
        /// the designer size.
        /// </summary>
        private void ShowLoadAddressLoading()
        {
            try
            {
                // Centred on the form's outer size; with no border this equals the 987 × 697
                // client area.
                Point point = new Point((base.Size.Width - this.pbReceiverLoading.Size.Width) / 2, (base.Size.Height - this.pbReceiverLoading.Size.Height) / 2);
                this.pbReceiverLoading.Location = point;
                this.pbReceiverLoading.Visible = true;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Counterpart of ShowLoadAddressLoading, called from the loaders' finally blocks and from
        /// CompleteLoadBookMarkList.
        /// </summary>
        private void HideLoadAddressLoading()
        {
            try
            {
                this.pbReceiverLoading.Visible = false;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// The header check cell (0, 0) works as select-all, and each cell is read as it stands
        /// after the click. Unticking any row clears the header. Ticking one sets the header only
        /// when every data row is ticked, blank rows included: 5 of 5 in a 6-row grid.
        /// </summary>
        private void gd_BookMark_MouseClick(object sender, MouseEventArgs e)
        {
            int nChk = 0;
            try
            {
                int r = ((C1FlexGrid)sender).MouseRow;
                int c = ((C1FlexGrid)sender).MouseCol;
                // Header check cell: its state after the click is copied to every data row.
                if ((r == 0) && (c == 0))
                {
                    if (this.gd_BookMark.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        for (int i = 1; i < this.gd_BookMark.Rows.Count; i++)
                        {
                            this.gd_BookMark.Rows[i][0] = true;
                        }
                    }
                    else
                    {
                        for (int i = 1; i < this.gd_BookMark.Rows.Count; i++)
                        {
                            this.gd_BookMark.Rows[i][0] = false;
                        }
                    }
                }
                else if ((c == 0) && (this.gd_BookMark.Rows[r][c] != null))
                {
                    // Unticking one row clears the header at once, without counting.
                    if (this.gd_BookMark.Rows[r][c].ToString().Equals("False"))
                    {
                        this.gd_BookMark.SetCellCheck(0, 0, CheckEnum.Unchecked);
                    }
                    else
                    {
                        for (int i = 1; i < this.gd_BookMark.Rows.Count; i++)
                        {
                            if ((this.gd_BookMark.Rows[i][c] != null) && this.gd_BookMark.Rows[i][c].ToString().Equals("True"))
                            {
                                nChk++;
                            }
                        }
                        // Rows.Count - 1 is the number of data rows, so one blank unticked row
                        // keeps the header unticked.
                        if (nChk == (this.gd_BookMark.Rows.Count - 1))
                        {
                            this.gd_BookMark.SetCellCheck(0, 0, CheckEnum.Checked);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same select-all rules as gd_BookMark_MouseClick, applied to gd_Receiver.
        /// btn_Remove_Click reads the header state.
        /// </summary>
        private void gd_Receiver_MouseClick(object sender, MouseEventArgs e)
        {
            int nChk = 0;
            try
            {
                int r = ((C1FlexGrid)sender).MouseRow;
                int c = ((C1FlexGrid)sender).MouseCol;
                if ((r == 0) && (c == 0))
                {
                    if (this.gd_Receiver.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        for (int i = 1; i < this.gd_Receiver.Rows.Count; i++)
                        {
                            this.gd_Receiver.Rows[i][0] = true;
                        }
                    }
                    else
                    {
                        for (int i = 1; i < this.gd_Receiver.Rows.Count; i++)
                        {
                            this.gd_Receiver.Rows[i][0] = false;
                        }
                    }
                }
                else if ((c == 0) && (this.gd_Receiver.Rows[r][c] != null))
                {
                    if (this.gd_Receiver.Rows[r][c].ToString().Equals("False"))
                    {
                        this.gd_Receiver.SetCellCheck(0, 0, CheckEnum.Unchecked);
                    }
                    else
                    {
                        for (int i = 1; i < this.gd_Receiver.Rows.Count; i++)
                        {
                            if ((this.gd_Receiver.Rows[i][c] != null) && this.gd_Receiver.Rows[i][c].ToString().Equals("True"))
                            {
                                nChk++;
                            }
                        }
                        if (nChk == (this.gd_Receiver.Rows.Count - 1))
                        {
                            this.gd_Receiver.SetCellCheck(0, 0, CheckEnum.Checked);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Any click on the form background closes the contact suggestion list.
        /// </summary>
        private void frmReceiver_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.pn_AddressList.Visible)
                {
                    this.pn_AddressList.Visible = false;
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Shows the whole cell text as a tooltip for data cells, skipping the header row and the
        /// check column.
        /// </summary>
        private void gd_BookMark_MouseEnterCell(object sender, RowColEventArgs e)
        {
            string strTootipText = string.Empty;
            try
            {
                int r = ((C1FlexGrid)sender).MouseRow;
                int c = ((C1FlexGrid)sender).MouseCol;
                if (((r > 0) && (c > 0)) && (this.gd_BookMark.Rows[r][c] != null))
                {
                    strTootipText = this.gd_BookMark.Rows[r][c].ToString();
                    // The tooltip is set for the whole grid, so it shows the text of the last cell
                    // entered.
                    this.ttAddress.SetToolTip(this.gd_BookMark, strTootipText);
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same tooltip rule as gd_BookMark_MouseEnterCell, for gd_Receiver.
        /// </summary>
        private void gd_Receiver_MouseEnterCell(object sender, RowColEventArgs e)
        {
            string strTootipText = string.Empty;
            try
            {
                int r = ((C1FlexGrid)sender).MouseRow;
                int c = ((C1FlexGrid)sender).MouseCol;
                if (((r > 0) && (c > 0)) && (this.gd_Receiver.Rows[r][c] != null))
                {
                    strTootipText = this.gd_Receiver.Rows[r][c].ToString();
                    this.ttAddress.SetToolTip(this.gd_Receiver, strTootipText);
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Only the check column 0 and the status image column 2 react, and the clicked row's
        /// details are loaded first. A click on the check box then selects column 2 so the row
        /// becomes the selection, which btn_Add_Click reads through RowSel. A click on the image
        /// toggles the check by hand. Either way, CheckedTrade updates the list last.
        /// </summary>
        private void gd_Trade_MouseClick(object sender, MouseEventArgs e)
        {
            int r;
            try
            {
                r = ((C1FlexGrid)sender).MouseRow;
                int c = ((C1FlexGrid)sender).MouseCol;
                // Row 0 is the header and is ignored.
                if ((r > 0) && (c >= 0))
                {
                    if ((c == 0) || (c == 2))
                    {
                        // The clicked row's details load before any check change, so CheckedTrade
                        // sees the panel for this row.
                        this.LoadTradeDetail(r);
                        if ((c == 0) || (c == 2))
                        {
                            if (c == 0)
                            {
                                this.gd_Trade.Select(r, 2);
                            }
                            else if ((c == 2) && (this.gd_Trade.Rows[r][0] != null))
                            {
                                // Column 2 has no check box of its own, so the tick is flipped in
                                // code; a null check cell is left as it is.
                                if (this.gd_Trade.Rows[r][0].ToString().Equals("True"))
                                {
                                    this.gd_Trade.Rows[r][0] = false;
                                }
                                else
                                {
                                    this.gd_Trade.Rows[r][0] = true;
                                }
                            }
                            this.CheckedTrade(r);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error2 = new ClsError())
                {
                    error2.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Hand cursor over the status image cell in column 2.
        /// </summary>
        private void gd_Trade_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int r = ((C1FlexGrid)sender).MouseRow;
                int c = ((C1FlexGrid)sender).MouseCol;
                // The cell bounds are compared with e.X, the pointer's position in the grid.
                Rectangle rectangle = ((C1FlexGrid)sender).GetCellRect(r, c);
                if (((r > 0) && (c > 0)) && ((c == 2) && (this.gd_Trade.Rows[r][c] != null)))
                {
                    int x = rectangle.Location.X;
                    int right = rectangle.Location.X + rectangle.Size.Width;
                    // The pointer must be strictly between the cell's left and right edges.
                    if ((e.X > x) && (e.X < right))
                    {
                        ((C1FlexGrid)sender).Cursor = Cursors.Hand;
                    }
                    else
                    {
                        ((C1FlexGrid)sender).Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// The sort-menu labels and their panels both handle clicks, since each label covers most
        /// of its panel. Each one sets the sort column, closes the menu and reloads the partner
        /// list.
        /// </summary>
        private void lbl_Book_Click(object sender, EventArgs e)
        {
            try
            {
                this.pn_ColumnKind.Visible = false;
                this.lbl_ColumnKind.Text = this.lbl_Book.Text;
                // Second menu item: sort by insert_timestamp.
                this._strColumnKind = "insert_timestamp";
                this.LoadTradeList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Hover highlights one menu item in 0xf5f5f5 and resets the other two to white.
        /// </summary>
        private void lbl_Book_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.pn_Update.BackColor = Color.White;
                this.lbl_Update.BackColor = Color.White;
                this.pn_Book.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.lbl_Book.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.pn_Trade.BackColor = Color.White;
                this.lbl_Trade.BackColor = Color.White;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Opens the sort menu if it is closed and closes it if it is open.
        /// </summary>
        private void lbl_ColumnKind_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.pn_ColumnKind.Visible)
                {
                    this.pn_ColumnKind.Visible = false;
                }
                else
                {
                    this.pn_ColumnKind.Visible = true;
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Third menu item: sort by trade_name, with the label taking the item's text.
        /// </summary>
        private void lbl_Trade_Click(object sender, EventArgs e)
        {
            try
            {
                this.pn_ColumnKind.Visible = false;
                this.lbl_ColumnKind.Text = this.lbl_Trade.Text;
                this._strColumnKind = "trade_name";
                this.LoadTradeList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Highlights the trade_name item, as lbl_Book_MouseHover does for its own item.
        /// </summary>
        private void lbl_Trade_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.pn_Update.BackColor = Color.White;
                this.lbl_Update.BackColor = Color.White;
                this.pn_Book.BackColor = Color.White;
                this.lbl_Book.BackColor = Color.White;
                this.pn_Trade.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.lbl_Trade.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// First menu item: back to sorting by updated_timestamp.
        /// </summary>
        private void lbl_Update_Click(object sender, EventArgs e)
        {
            try
            {
                this.pn_ColumnKind.Visible = false;
                this.lbl_ColumnKind.Text = this.lbl_Update.Text;
                this._strColumnKind = "updated_timestamp";
                this.LoadTradeList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Highlights the updated_timestamp item and resets the other two to white.
        /// </summary>
        private void lbl_Update_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.pn_Update.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.lbl_Update.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.pn_Book.BackColor = Color.White;
                this.lbl_Book.BackColor = Color.White;
                this.pn_Trade.BackColor = Color.White;
                this.lbl_Trade.BackColor = Color.White;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Any value other than "ASC" switches to ASC, and the arrow image follows the direction.
        /// </summary>
        private void pb_SortValue_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._strSortValue.Equals("ASC"))
                {
                    this._strSortValue = "DESC";
                    this.pb_SortValue.Image = Resources.img_Down;
                    // Each direction change reloads the partner list with the current column.
                    this.LoadTradeList();
                }
                else
                {
                    this._strSortValue = "ASC";
                    this.pb_SortValue.Image = Resources.img_Up;
                    this.LoadTradeList();
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Puts the first column of the picked suggestion, the contact name, into the search box
        /// and runs the exact-name search. With no item selected, the index throws and the
        /// exception is logged.
        /// </summary>
        private void pn_AddressList_ItemClick(object sender, EventArgs e)
        {
            try
            {
                this.txt_box_Search.textBox1.Text = this.pn_AddressList.lv_Address.SelectedItems[0].SubItems[0].Text;
                this.pn_AddressList.Visible = false;
                // Focus returns to the box, so Enter and Down work again.
                this.txt_box_Search.Focus();
                // The exact-name search then matches the picked name.
                this.AddressTradeSearch();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same as lbl_Book_Click, for a click on the panel around the label.
        /// </summary>
        private void pn_Book_Click(object sender, EventArgs e)
        {
            try
            {
                this.pn_ColumnKind.Visible = false;
                this.lbl_ColumnKind.Text = this.lbl_Book.Text;
                this._strColumnKind = "insert_timestamp";
                this.LoadTradeList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same highlight as lbl_Book_MouseHover.
        /// </summary>
        private void pn_Book_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.pn_Update.BackColor = Color.White;
                this.lbl_Update.BackColor = Color.White;
                this.pn_Book.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.lbl_Book.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.pn_Trade.BackColor = Color.White;
                this.lbl_Trade.BackColor = Color.White;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Mirrors the panel's check-all box onto the gd_Trade row of the company the panel shows.
        /// Only ticking goes through CheckedTrade.
        /// </summary>
        private void pn_Trade_Detail_CheckedAll(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < this.gd_Trade.Rows.Count; i++)
                {
                    if (this.gd_Trade.Rows[i]["CompanyKey"].ToString().Equals(this.pn_Trade_Detail._CompanyKey))
                    {
                        // chkAll's bool goes into the check cell, so ticking the box ticks the
                        // company row.
                        this.gd_Trade.Rows[i][0] = this.pn_Trade_Detail.chkAll.Checked;
                        if (this.pn_Trade_Detail.chkAll.Checked)
                        {
                            // CheckedTrade then adds the company and may reload the panel.
                            this.CheckedTrade(i);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same as lbl_Trade_Click, for the panel around the label.
        /// </summary>
        private void pn_Trade_Click(object sender, EventArgs e)
        {
            try
            {
                this.pn_ColumnKind.Visible = false;
                this.lbl_ColumnKind.Text = this.lbl_Trade.Text;
                this._strColumnKind = "trade_name";
                this.LoadTradeList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Draws a 1-pixel grey border. DrawRectangle covers width + 1 pixels, hence the - 1 on
        /// each side.
        /// </summary>
        private void pn_ColumnKind_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int width = this.pn_ColumnKind.Width - 1;
                int height = this.pn_ColumnKind.Height - 1;
                Pen pen = new Pen(Color.FromArgb(180, 180, 180), 1f);
                // At 102 × 64 the rectangle runs from (0, 0) to (101, 63), the last pixel on each
                // edge.
                e.Graphics.DrawRectangle(pen, 0, 0, width, height);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same highlight as lbl_Trade_MouseHover.
        /// </summary>
        private void pn_Trade_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.pn_Update.BackColor = Color.White;
                this.lbl_Update.BackColor = Color.White;
                this.pn_Book.BackColor = Color.White;
                this.lbl_Book.BackColor = Color.White;
                this.pn_Trade.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.lbl_Trade.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Leaving resets only this item; the others were set by whichever hover ran last.
        /// </summary>
        private void pn_Trade_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.pn_Trade.BackColor = Color.White;
                this.lbl_Trade.BackColor = Color.White;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same as pn_AddressList_ItemClick, for partners: the company name goes into the box and
        /// the exact-name search runs.
        /// </summary>
        private void pn_TradeList_ItemClick(object sender, EventArgs e)
        {
            try
            {
                // First column of the picked suggestion, the company name.
                this.txt_box_Search.textBox1.Text = this.pn_TradeList.lv_Trade.SelectedItems[0].SubItems[0].Text;
                this.pn_TradeList.Visible = false;
                this.txt_box_Search.Focus();
                this.AddressTradeSearch();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same as lbl_Update_Click, for the panel around the label.
        /// </summary>
        private void pn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                this.pn_ColumnKind.Visible = false;
                this.lbl_ColumnKind.Text = this.lbl_Update.Text;
                this._strColumnKind = "updated_timestamp";
                this.LoadTradeList();
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Same highlight as lbl_Update_MouseHover.
        /// </summary>
        private void pn_Update_MouseHover(object sender, EventArgs e)
        {
            try
            {
                this.pn_Update.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.lbl_Update.BackColor = Color.FromArgb(0xf5, 0xf5, 0xf5);
                this.pn_Book.BackColor = Color.White;
                this.lbl_Book.BackColor = Color.White;
                this.pn_Trade.BackColor = Color.White;
                this.lbl_Trade.BackColor = Color.White;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Resets the updated_timestamp item when the pointer leaves.
        /// </summary>
        private void pn_Update_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.pn_Update.BackColor = Color.White;
                this.lbl_Update.BackColor = Color.White;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Resets the insert_timestamp item when the pointer leaves.
        /// </summary>
        private void pn_Book_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.pn_Book.BackColor = Color.White;
                this.lbl_Book.BackColor = Color.White;
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Enter runs the search. Down moves focus to the first suggestion while the list is
        /// showing; the list shows only with at least one match, so item 0 exists. Handled stops
        /// the text box from also acting on the key.
        /// </summary>
        private void txt_box_Search_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.AddressTradeSearch();
                }
                if (e.KeyCode == Keys.Down)
                {
                    if (this._intType == 1)
                    {
                        if (this.pn_AddressList.Visible)
                        {
                            // Focus moves to the list view, so further arrow keys move through the
                            // suggestions.
                            this.pn_AddressList.lv_Address.Focus();
                            this.pn_AddressList.lv_Address.Items[0].Focused = true;
                            this.pn_AddressList.lv_Address.Items[0].Selected = true;
                            e.Handled = true;
                        }
                    }
                    else if ((this._intType == 2) && this.pn_TradeList.Visible)
                    {
                        this.pn_TradeList.lv_Trade.Focus();
                        this.pn_TradeList.lv_Trade.Items[0].Focused = true;
                        this.pn_TradeList.lv_Trade.Items[0].Selected = true;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
        /// <summary>
        /// Builds the suggestion list as the text changes, matching the text as a case-insensitive
        /// substring. Backslashes are removed, then Regex.Escape makes every other character
        /// literal. Contacts match on name, or else on fax number, and show as "name;fax". Partners
        /// match on company name and show as "company;user". Empty text restores the full grid and
        /// hides the list.
        /// </summary>
        private void txt_box_Search_TextChange(object sender, EventArgs e)
        {
            int nSrcIdx = 0;
            int nIdx = 0;
            string strSearchText = string.Empty;
            string[] search_address = null;
            RecvInfo info = null;
            try
            {
                // _intType 0 matches neither branch, so typing does nothing on the favourites and
                // recent tabs.
                if (this._intType == 1)
                {
                    StringBuilder userName = new StringBuilder();
                    StringBuilder tradeName = new StringBuilder();
                    StringBuilder strAddress = new StringBuilder();
                    if (!this.txt_box_Search.textBox1.Text.Equals(""))
                    {
                        // Sized for the whole list; slots after the last match stay null.
                        search_address = new string[this._AddressList.Count];
                        for (int i = 0; i < this._AddressList.Count; i++)
                        {
                            info = this._AddressList[i];
                            // The builders are refilled for each contact; a null name or fax
                            // appends nothing and compares as an empty string.
                            userName.Append(info.UserName);
                            strAddress.Append(info.FaxNo);
                            // Regex.Escape makes the typed text a literal pattern, so "a.b"
                            // matches only "a.b", and IgnoreCase lets "ABC" match "abc".
                            if (Regex.IsMatch(userName.ToString(), Regex.Escape(this.txt_box_Search.textBox1.Text.Replace(@"\", "")), RegexOptions.IgnoreCase))
                            {
                                tradeName.Clear();
                                tradeName.Append(userName.ToString());
                                tradeName.Append(";");
                                tradeName.Append(strAddress.ToString());
                                search_address[nIdx++] = tradeName.ToString();
                                nSrcIdx++;
                            }
                            else if (Regex.IsMatch(strAddress.ToString(), Regex.Escape(this.txt_box_Search.textBox1.Text.Replace(@"\", "")), RegexOptions.IgnoreCase))
                            {
                                // Fax-number match, reached only when the name did not match, so
                                // each contact is listed at most once.
                                tradeName.Clear();
                                tradeName.Append(userName.ToString());
                                tradeName.Append(";");
                                tradeName.Append(strAddress.ToString());
                                search_address[nIdx++] = tradeName.ToString();
                                nSrcIdx++;
                            }
                            userName.Clear();
                            strAddress.Clear();
                        }
                        if (nSrcIdx > 0)
                        {
                            // 20 pixels per row, up to 5 rows. 2 matches give a 98 - 60 = 38-pixel
                            // list in a 40-pixel panel; 5 or more keep 98 and 100.
                            if (nSrcIdx < 5)
                            {
                                // 0x62 is 98, and each missing row below five takes off 20 pixels:
                                // 1 match gives 98 - 80 = 18.
                                this.pn_AddressList.lv_Address.Height = 0x62 - ((5 - nSrcIdx) * 20);
                                this.pn_AddressList.Height = 100 - ((5 - nSrcIdx) * 20);
                            }
                            else
                            {
                                this.pn_AddressList.lv_Address.Height = 0x62;
                                this.pn_AddressList.Height = 100;
                            }
                            // The name column takes the box width less 150; the fax column is
                            // fixed at 130.
                            this.pn_AddressList.UserNameColumnWidth = this.txt_box_Search.Width - 150;
                            this.pn_AddressList.FaxNoColumnWidth = 130;
                            this.pn_AddressList.Address = search_address;
                            this.pn_AddressList.Visible = true;
                        }
                        else
                        {
                            this.pn_AddressList.Visible = false;
                        }
                        // Non-empty text returns here; the grid itself is not filtered while
                        // typing.
                        return;
                    }
                    // Empty box: refills gd_BookMark with every contact.
                    this.gd_BookMark.Rows.Count = this._AddressList.Count + 1;
                    this.AddressListInsert();
                    this.pn_AddressList.Visible = false;
                }
                else if (this._intType == 2)
                {
                    StringBuilder success_data = new StringBuilder();
                    StringBuilder contactList = new StringBuilder();
                    StringBuilder comName = new StringBuilder();
                    if (!this.txt_box_Search.textBox1.Text.Equals(""))
                    {
                        search_address = new string[this._TradeList.Count];
                        for (int i = 0; i < this._TradeList.Count; i++)
                        {
                            info = this._TradeList[i];
                            // _TradeList entries from AsyncLoadTradeList carry no UserName, so the
                            // part after ';' is empty.
                            comName.Append(info.ComName);
                            contactList.Append(info.UserName);
                            if (Regex.IsMatch(comName.ToString(), Regex.Escape(this.txt_box_Search.textBox1.Text.Replace(@"\", "")), RegexOptions.IgnoreCase))
                            {
                                success_data.Clear();
                                success_data.Append(comName.ToString());
                                success_data.Append(";");
                                success_data.Append(contactList.ToString());
                                search_address[nIdx++] = success_data.ToString();
                                nSrcIdx++;
                            }
                            comName.Clear();
                            contactList.Clear();
                        }
                        if (nSrcIdx > 0)
                        {
                            if (nSrcIdx < 5)
                            {
                                this.pn_TradeList.lv_Trade.Height = 0x62 - ((5 - nSrcIdx) * 20);
                                this.pn_TradeList.Height = 100 - ((5 - nSrcIdx) * 20);
                            }
                            else
                            {
                                this.pn_TradeList.lv_Trade.Height = 0x62;
                                this.pn_TradeList.Height = 100;
                            }
                            // Widths are the reverse of the contact list: the company column is
                            // the wide one.
                            this.pn_TradeList.UserNameColumnWidth = 130;
                            this.pn_TradeList.ComNameColumnWidth = this.txt_box_Search.Width - 150;
                            this.pn_TradeList.Trade = search_address;
                            this.pn_TradeList.Visible = true;
                        }
                        else
                        {
                            this.pn_TradeList.Visible = false;
                        }
                    }
                    else
                    {
                        // Empty box: refills gd_Trade and loads the first row's details.
                        this.TradeListInsert(false);
                        this.pn_TradeList.Visible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(exception);
                }
            }
        }
    }
}
