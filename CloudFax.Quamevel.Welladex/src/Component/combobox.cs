/*
 * A drop-down picker built on a UserControl: a display panel shows the chosen text, and a hidden
 * panel below it holds a one-column ListView of strings. Callers fill the list with Add or
 * AddRange, and ListViewInit lays out the column, running from AddRange or from Load when no
 * column exists yet. Clicking the label, arrow, watch image or display panel toggles the list by
 * growing the control's Height from ComboboxHeight to ComboboxHeight plus DropDownHeight, raising
 * DropDown each time. Picking a row closes the list, stores its index and text, and raises
 * ItemClick. Every method and handler catches its own exceptions and passes them to
 * ClsError.ErrorLogFileSave instead of throwing to callers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    public partial class combobox : UserControl
    {
        /// <summary>
        /// Closed width of the control; the designer lays out all panels for 78 pixels, and
        /// ComboboxWidth rescales them.
        /// </summary>
        private int intWidth = 78;
        /// <summary>
        /// Closed height; the constructor applies it, shrinking the 370-pixel designer height so
        /// only the display row shows.
        /// </summary>
        private int intHeight = 24;
        /// <summary>
        /// Width from which ListViewInit derives the single column width; it resizes no panel.
        /// </summary>
        private int intDropDownWidth = 110;
        /// <summary>
        /// Height of the open list; ListViewInit overwrites it from the item count when
        /// IsVerticalScroll is false.
        /// </summary>
        private int intDropDownHeight = 374;
        /// <summary>
        /// Used only to center the arrow vertically in the ComboboxHeight setter.
        /// </summary>
        private int intDisplayHeight = 24;
        /// <summary>
        /// Index reselected each time the list opens, so it must stay within the item count.
        /// </summary>
        private int intSelectedIndex = 0;
        /// <summary>
        /// Row height applied through the image list and used in ListViewInit's fit test; Add and
        /// AddRange treat 0 as 20.
        /// </summary>
        private int intDropDownItemHeight = 13;
        /// <summary>
        /// Amount taken off DropDownWidth for the column when the rows overflow the drop-down
        /// height.
        /// </summary>
        private int intSubDropDownColumnWidth = 24;
        /// <summary>
        /// Shared by Text and SelectedText, and also overwritten by the SelectedIndex setter.
        /// </summary>
        private string strSelectedText = string.Empty;
        /// <summary>
        /// Chooses in ListViewInit between a fixed-height scrolling list and one sized to fit all
        /// rows.
        /// </summary>
        private bool blnVerticalScroll = false;

        public delegate void UserClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after every toggle from the display parts, whether the list opened or closed.
        /// </summary>
        public event UserClickEventHandler DropDown;

        public delegate void UserItemClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised after a row is chosen by click or activation, once SelectedIndex and SelectedText
        /// hold the new row.
        /// </summary>
        public event UserItemClickEventHandler ItemClick;

        public combobox()
        {
            // The designer layout comes first; the lines below override its size and visibility.
            InitializeComponent();
            this.Width = intWidth;
            this.Height = intHeight;

            this.pn_Display.Visible = true;
            this.pn_DropDownList.Visible = false;
            // Stays hidden until Add or AddRange puts items in and shows it.
            this.lv_Items.Visible = false;

            // Leave is wired in the designer too; whichever of the two fires second finds the list
            // already hidden and does nothing.
            this.LostFocus += new EventHandler(combobox_Leave);
        }

        #region Properties

        /// <summary>
        /// 컨트롤 가로길이
        /// </summary>
        public int ComboboxWidth
        {
            get
            {
                return this.intWidth;
            }

            set
            {
                // 0 restores the default width but leaves the child controls where they are.
                if (value == 0)
                {
                    this.intWidth = 78;
                    this.Width = 78;
                }
                else
                {
                    this.intWidth = value;
                    this.Width = value;
                    // Arrow and watch image keep fixed offsets from the right edge; width 120 puts
                    // the arrow at x=102 and the watch at x=80.
                    this.pb_Arrow.Location = new Point((value - 18), this.pb_Arrow.Location.Y);
                    this.pb_Watch.Location = new Point((value - 40), this.pb_Watch.Location.Y);
                    this.pn_Display.Width = value;
                    this.pn_Bottom.Width = value;
                    this.pn_DropDownList.Width = value;
                    this.lv_Items.Width = value;
                }
            }
        }

        /// <summary>
        /// 컨트롤 세로길이
        /// </summary>
        public int ComboboxHeight
        {
            get
            {
                return this.intHeight;
            }

            set
            {
                // 0 sets the control to 398 pixels and moves nothing.
                if (value == 0)
                {
                    this.intHeight = 398;
                    this.Height = 398;
                }
                else
                {
                    this.intHeight = value;
                    this.Height = value;
                    // Reads DisplayHeight, so set DisplayHeight before this; with 24 and the
                    // 4-pixel arrow, y = (24-4)/2 = 10.
                    this.pb_Arrow.Location = new Point(this.pb_Arrow.Location.X, (this.DisplayHeight - this.pb_Arrow.Size.Height) / 2);
                    // The one-pixel line sits on the last row of the closed area, and the list
                    // panel starts just below it.
                    this.pn_Bottom.Location = new Point(0, (this.ComboboxHeight - 1));
                    this.pn_DropDownList.Location = new Point(0, this.ComboboxHeight);
                }
            }
        }

        /// <summary>
        /// 디스플레이 컨트롤 세로길이
        /// </summary>
        public int DisplayHeight
        {
            get 
            {
                return this.intDisplayHeight;
            }

            set 
            {
                // Changing this moves nothing by itself; it takes effect at the next nonzero
                // ComboboxHeight assignment.
                if (value == 0)
                {
                    this.intDisplayHeight = 24;
                }
                else
                {
                    this.intDisplayHeight = value;
                }
            }
        }

        /// <summary>
        /// 드랍다운메뉴 컨트롤 세로길이
        /// </summary>
        public int DropDownHeight
        {
            get
            {
                return this.intDropDownHeight;
            }

            set
            {
                // 0 restores the default value but leaves the panel and list at their current
                // heights; ListViewInit reaches this branch when the list is empty.
                if (value == 0)
                {
                    this.intDropDownHeight = 374;
                }
                else
                {
                    this.intDropDownHeight = value;
                    this.pn_DropDownList.Height = value;
                    this.lv_Items.Height = value;
                }
            }
        }

        /// <summary>
        /// 드랍다운 메뉴 항목 세로길이
        /// </summary>
        public int DropDownItemHeight
        {
            get
            {
                return intDropDownItemHeight;
            }

            set
            {
                // The stored value is kept even when 0, while the image height falls back to 20.
                this.intDropDownItemHeight = value;
                if (value == 0)
                {
                    this.imageList1.ImageSize = new Size(1, 20);
                }
                else
                {
                    // The ListView sizes each row to at least its small image height, so a
                    // 1-pixel-wide image of this height sets the row height.
                    this.imageList1.ImageSize = new Size(1, value);
                }
                // Reassigned so the list picks up the new image size.
                this.lv_Items.SmallImageList = this.imageList1;
            }
        }

        /// <summary>
        /// 드랍다운메뉴 가로길이
        /// </summary>
        public int DropDownWidth
        {
            get
            {
                return intDropDownWidth;
            }

            set
            {
                // Takes effect only at the next ListViewInit.
                this.intDropDownWidth = value;
            }
        }

        /// <summary>
        /// 선택된 항목 값
        /// </summary>
        public new string Text
        {
            // Declared with new, so code holding this control as a Control reads the base Text,
            // not this value.
            get
            {
                return strSelectedText;
            }

            set
            {
                strSelectedText = value;
                // The label mirrors the stored text; this and SelectedText write the same field.
                this.lbl_DisplayText.Text = strSelectedText;
           }
        }

        /// <summary>
        /// 선택된 항목 값
        /// </summary>
        public string SelectedText
        {
            get
            {
                return strSelectedText;
            }

            set
            {
                strSelectedText = value;
                this.lbl_DisplayText.Text = strSelectedText;
            }
        }

        /// <summary>
        /// 선택된 항목 인덱스
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return intSelectedIndex;
            }

            set
            {
                // Ignored while the list is empty, leaving the stored index unchanged.
                if (this.lv_Items.Items.Count > 0)
                {
                    // Stored before the index is used; an index outside the list throws from the
                    // item indexer below, after this assignment and the deselection loop have run.
                    this.intSelectedIndex = value;
                    // Focus moves to the list on each assignment, including those made by the
                    // list's own click handlers.
                    this.lv_Items.Focus();

                    // Clears every row first so that, with MultiSelect off, only the new row ends
                    // up selected and focused.
                    for (int i = 0; i < this.lv_Items.Items.Count; i++)
                    {
                        this.lv_Items.Items[i].Selected = false;
                        this.lv_Items.Items[i].Focused = false;
                    }

                    this.lv_Items.Items[value].Selected = true;
                    this.lv_Items.Items[value].Focused = true;
                    // Updates the stored text but not the label; callers that want the display to
                    // change also set Text or SelectedText, as the row handlers do.
                    this.strSelectedText = this.lv_Items.Items[value].Text;

                    // Index 0 is already at the top of an unscrolled list, so only later rows are
                    // scrolled into the first visible position.
                    if (value > 0)
                    {
                        this.lv_Items.TopItem = this.lv_Items.Items[value];
                    }
                }
            }
        }

        /// <summary>
        /// 드랍다운 메뉴 적용 항목 가로길이
        /// </summary>
        public int SubDropDownColumnWidth
        {
            get
            {
                return this.intSubDropDownColumnWidth;
            }

            set
            {
                this.intSubDropDownColumnWidth = value;
            }
        }

        /// <summary>
        /// 드랍다운 메뉴의 수직방향 스크롤 활성화 여부
        /// </summary>
        public bool IsVerticalScroll
        {
            get { return this.blnVerticalScroll; }
            set { this.blnVerticalScroll = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// 목록 항목 추가
        /// </summary>
        /// <param name="obj">추가할 항목 1개</param>
        public void Add(string obj)
        {
            try
            {
                // A null string is ignored; no column is added here, so layout depends on
                // ListViewInit having run from Load or AddRange.
                if (obj !=null)
                {
                    this.lv_Items.AutoSize = true;
                    this.lv_Items.BeginUpdate();

                    // Same row-height rule as DropDownItemHeight: 0 means 20 pixels, and the
                    // default 13 gives 13-pixel rows.
                    this.imageList1.ImageSize = new Size(1, this.intDropDownItemHeight == 0 ? 20 : this.intDropDownItemHeight);
                    this.lv_Items.SmallImageList = this.imageList1;
                    this.lv_Items.Visible = true;
                    this.lv_Items.View = View.Details;

                    ListViewItem[] item_ = new ListViewItem[1];
                    item_[0] = new ListViewItem(obj);
                    this.lv_Items.Items.Add(item_[0]);

                    this.lv_Items.EndUpdate();
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }
        
        /// <summary>
        /// 목록 항목들 추가
        /// </summary>
        /// <param name="obj">추가할 항목</param>
        public void AddRange(string[] obj)
        {
            try
            {
                // Null leaves the current items and columns untouched.
                if (obj == null)
                {
                    return;
                }

                // ListView.Clear removes columns as well as items, so ListViewInit below starts
                // with no column; an empty array leaves the list with neither.
                this.lv_Items.Clear();
                this.lv_Items.AutoSize = true;

                if (obj.Length == 0)
                {
                    return;
                }

                this.lv_Items.BeginUpdate();

                this.imageList1.ImageSize = new Size(1, this.intDropDownItemHeight == 0 ? 20 : this.intDropDownItemHeight);
                this.lv_Items.SmallImageList = this.imageList1;
                this.lv_Items.Visible = true;
                this.lv_Items.View = View.Details;

                ListViewItem[] items = new ListViewItem[obj.Length];

                // Items are added one at a time inside BeginUpdate, so the list repaints once at
                // EndUpdate.
                for (int i = 0; i < obj.Length; i++)
                {
                    items[i] = new ListViewItem(obj[i]);
                    this.lv_Items.Items.Add(items[i]);
                }
                // Runs after the items are added because both branches of ListViewInit read the
                // item count.
                this.ListViewInit();
                this.lv_Items.EndUpdate();
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        /// <summary>
        /// 목록 항목들을 모두 제거
        /// </summary>
        public void Clear()
        {
            try
            {
                // Removes rows only; the column stays and SelectedIndex keeps its value, so the
                // next opening reads Items[SelectedIndex] from an empty list, which throws inside
                // the handler's try and is logged.
                this.lv_Items.Items.Clear();
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        /// <summary>
        /// ListView 초기화
        /// </summary>
        public void ListViewInit()
        {
            try
            {
                this.lv_Items.Scrollable = true;
                // Hides the header so the list shows plain rows.
                this.lv_Items.HeaderStyle = ColumnHeaderStyle.None;

                // With scrolling, the height stays fixed and only the column width adapts; without
                // it, the list grows to fit every row.
                if (this.IsVerticalScroll == true)
                {
                    // Fit test: with 374 pixels and 13-pixel rows, up to 28 items (364 pixels) fit
                    // and get a column of DropDownWidth-5 = 105.
                    if (this.DropDownHeight > ((this.lv_Items.Items.Count * this.intDropDownItemHeight)))
                    {
                        // Each call adds another column. AddRange clears the columns first; Load
                        // calls this only when there is no column yet.
                        lv_Items.Columns.Add("시간", (DropDownWidth - 5), HorizontalAlignment.Center);
                    }
                    else
                    {
                        // When the rows reach or pass the drop-down height, such as 30 items at 13
                        // pixels giving 390, the column narrows by SubDropDownColumnWidth: 110-24
                        // = 86.
                        lv_Items.Columns.Add("시간", (DropDownWidth - SubDropDownColumnWidth), HorizontalAlignment.Center);
                    }
                }
                else
                {
                    lv_Items.Columns.Add("시간", (DropDownWidth - 5), HorizontalAlignment.Center);
                    // Uses 18 pixels per row, not intDropDownItemHeight, so 10 items give 180;
                    // with no items the setter receives 0 and resets to 374, which the next two
                    // lines then apply.
                    this.DropDownHeight = (this.lv_Items.Items.Count * 18);
                    // Needed because the DropDownHeight setter leaves the panel unchanged when it
                    // is given 0.
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    this.lv_Items.Height = this.DropDownHeight;
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }
        
        private void lv_Items_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try
            {
                // Lets the system paint the header when owner drawing is on; after ListViewInit
                // sets HeaderStyle to None, no header is shown.
                e.DrawDefault = true;
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        private void lv_Items_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // Rows in the selection are painted light blue and all others white, replacing the
                // system highlight.
                if (this.lv_Items.SelectedIndices.Contains(e.ItemIndex))
                {
                    if (e.SubItem.BackColor != Color.FromArgb(232, 244, 255))   // Mono repaints the list on every set
                        e.SubItem.BackColor = Color.FromArgb(232, 244, 255);
                }
                else
                {
                    if (e.SubItem.BackColor != Color.White)   // Mono repaints the list on every set
                        e.SubItem.BackColor = Color.White;
                }

                // The background is drawn after the sub-item color is set, so the chosen color is
                // the one that appears; text uses default formatting.
                e.DrawBackground();
                Font font = this.lv_Items.Font;
                e.DrawText();
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }
        #endregion

        #region 이벤트(Events)

        /// <summary>
        /// 디스플레이 컨트롤 Click
        /// </summary>
        private void pn_Display_Click(object sender, EventArgs e)
        {
            try
            {
                // This toggle is repeated in the label, arrow and watch handlers, so any change to
                // opening or closing must be made in all four.
                if (pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Down;
                }
                else
                {
                    this.pn_DropDownList.Visible = true;
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    // Opening grows the whole control so the list panel below the display row
                    // falls inside its bounds, e.g. 24 + 374 = 398.
                    this.Height = this.ComboboxHeight + this.DropDownHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Up;
                    // Reselects the stored row; with an empty list this throws after the panel is
                    // already visible, the error is logged and DropDown is not raised.
                    this.lv_Items.Items[this.SelectedIndex].Selected = true;
                    this.lv_Items.Items[this.SelectedIndex].Focused = true;
                }

                // Raised for both opening and closing; handlers can read pn_DropDownList.Visible
                // to tell which.
                if (this.DropDown != null)
                {
                    DropDown(this, e);
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        private void lbl_DisplayText_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle as pn_Display_Click, for clicks that land on the label.
                if (pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Down;
                }
                else
                {
                    this.pn_DropDownList.Visible = true;
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    this.Height = this.ComboboxHeight + this.DropDownHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Up;
                    this.lv_Items.Items[this.SelectedIndex].Selected = true;
                    this.lv_Items.Items[this.SelectedIndex].Focused = true;
                }

                if (this.DropDown != null)
                {
                    DropDown(this, e);
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        private void pb_Arrow_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle, for clicks on the arrow image that sits over the display panel.
                if (pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Down;
                }
                else
                {
                    this.pn_DropDownList.Visible = true;
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    this.Height = this.ComboboxHeight + this.DropDownHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Up;
                    this.lv_Items.Items[this.SelectedIndex].Selected = true;
                    this.lv_Items.Items[this.SelectedIndex].Focused = true;
                }

                if (this.DropDown != null)
                {
                    DropDown(this, e);
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        private void pb_Watch_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle, for clicks on the watch image.
                if (pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Down;
                }
                else
                {
                    this.pn_DropDownList.Visible = true;
                    this.pn_DropDownList.Height = this.DropDownHeight;
                    this.Height = this.ComboboxHeight + this.DropDownHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Up;
                    this.lv_Items.Items[this.SelectedIndex].Selected = true;
                    this.lv_Items.Items[this.SelectedIndex].Focused = true;
                }

                if (this.DropDown != null)
                {
                    DropDown(this, e);
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        /// <summary>
        /// ItemActivate
        /// </summary>
        private void lv_Items_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                // Closes the list and shows the bottom line before the selection is stored.
                this.pn_DropDownList.Visible = false;
                this.Height = this.ComboboxHeight;
                this.pn_Bottom.Visible = true;
                this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Down;

                // SelectedIndex refocuses and scrolls the list, then SelectedText updates the
                // label; with no selected row, SelectedItems[0] throws, the error is logged and
                // ItemClick is not raised.
                this.SelectedIndex = this.lv_Items.SelectedItems[0].Index;
                this.SelectedText = this.lv_Items.SelectedItems[0].Text;

                if (ItemClick != null)
                {
                    ItemClick(this, e);
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        /// <summary>
        /// 드랍다운 메뉴 테두리 표시
        /// </summary>
        private void pn_DropDownList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Sizes the rectangle from the whole user control rather than the panel, drawing a
                // one-pixel gray border inset by one so the right and bottom edges stay inside.
                int width = this.Width - 1;
                int height = this.Height - 1;
                Pen pen = new Pen(Color.FromArgb(180, 180, 180), 1);

                e.Graphics.DrawRectangle(pen, 0, 0, width, height);
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        /// <summary>
        /// 디스플레이 컨트롤 테두리 표시
        /// </summary>
        private void pn_Display_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Same border rule as the list panel, sized from the user control, so while the
                // list is open the bottom edge lies below this panel.
                int width = this.Width - 1;
                int height = this.Height - 1;
                Pen pen = new Pen(Color.FromArgb(180, 180, 180), 1);

                e.Graphics.DrawRectangle(pen, 0, 0, width, height);
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        /// <summary>
        /// 목록 선택 이벤트
        /// </summary>
        private void lv_Items_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Same closing sequence as lv_Items_ItemActivate, reached on a single click.
                this.pn_DropDownList.Visible = false;
                this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Down;
                this.pn_Bottom.Visible = true;
                this.Height = this.ComboboxHeight;

                this.SelectedIndex = this.lv_Items.SelectedItems[0].Index;
                this.SelectedText = this.lv_Items.SelectedItems[0].Text;

                if (ItemClick != null)
                {
                    // Passes the MouseEventArgs on as plain EventArgs.
                    ItemClick(this, e);
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }

        /// <summary>
        /// combobox_Leave
        /// </summary>
        private void combobox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Closes without raising DropDown, unlike the click toggles.
                if (pn_DropDownList.Visible)
                {
                    this.pn_DropDownList.Visible = false;
                    this.Height = this.ComboboxHeight;
                    this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Down;
                }
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }
        
        private void combobox_Load(object sender, EventArgs e)
        {
            try
            {
                // Skips layout when AddRange has already added the column before the control
                // loaded.
                if (this.lv_Items.Columns.Count == 0)
                    this.ListViewInit();
            }
            catch (Exception err)
            {
                using (ClsError err_ = new ClsError())
                {
                    err_.ErrorLogFileSave(err);
                }
            }
        }
        #endregion
    }
}
