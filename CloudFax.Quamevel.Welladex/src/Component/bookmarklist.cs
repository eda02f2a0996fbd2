/*
 * Shows semicolon-separated bookmark entries in an owner-drawn four-column list view, with a
 * search caption above and two clickable labels below. Setting BookMark clears the list and adds
 * one row for each non-empty entry. It then calls ListViewInit, which rebuilds the columns from
 * FaxNoColumnWidth, ComNameColumnWidth, UserNameColumnWidth and MobileNoColumnWidth, so those
 * widths need to be set first. Label clicks surface as BookMarkClick and RecentClick, while item
 * activation and mouse clicks on the list both raise ItemClick. Exceptions in BookMark,
 * ListViewInit and the event handlers are logged through ClsError and not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    public partial class bookmarklist : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The four width fields are read only by ListViewInit, in column order; each is 0 until
        /// set, and a change takes effect only on the next BookMark assignment.
        /// </summary>
        private int intFaxNoColumnWidth;
        private int intComNameColumnWidth;
        private int intUserNameColumnWidth;
        private int intMobileNoColumnWidth;
        /// <summary>
        /// The array last assigned to BookMark; rows are built from it only in the setter.
        /// </summary>
        private string[] arrBookMark;
        /// <summary>
        /// Starts empty rather than null, so Search returns an empty string before it is first set.
        /// </summary>
        private string strSearch = string.Empty;

        public bookmarklist()
        {
            InitializeComponent();
        }

        public string Search
        {
            get { return this.strSearch; }
            set
            {
                this.strSearch = value;
                // Only the caption changes here; the rows are not filtered by this value.
                this.lbl_Search.Text = value;
            }
        }

        public string[] BookMark
        {
            get { return this.arrBookMark; }
            set
            {
                this.arrBookMark = value;

                try
                {
                    // A null array is stored but leaves the current rows and columns untouched.
                    if (this.arrBookMark != null)
                    {
                        // Clear also drops the four columns created in InitializeComponent, and
                        // ListViewInit below re-adds them.
                        this.lv_BookMark.Clear();

                        this.lv_BookMark.AutoSize = true;
                        // An empty array ends with an empty list that has no columns.
                        if (this.arrBookMark.Length != 0)
                        {
                            // This is the same 1x20 size set in InitializeComponent, and it keeps
                            // rows 20 pixels tall with a one-pixel image width.
                            imageList1.ImageSize = new Size(1, 20);

                            this.lv_BookMark.BeginUpdate();

                            this.lv_BookMark.View = View.Details;

                            string[] ItemArr = null;
                            ListViewItem[] item = new ListViewItem[this.arrBookMark.Length];

                            for (int i = 0; i < this.arrBookMark.Length; i++)
                            {
                                // Null or empty entries are skipped, so the number of rows can be
                                // less than the array length.
                                if (!string.IsNullOrEmpty(this.arrBookMark[i]))
                                {
                                    // "A;B;C;D" fills the four columns in order, while "A;B"
                                    // leaves the last two columns without subitems.
                                    ItemArr = this.arrBookMark[i].Split(';');
                                    item[i] = new ListViewItem(ItemArr);
                                    this.lv_BookMark.Items.Add(item[i]);
                                }
                            }
                            // Columns are added after the rows inside BeginUpdate/EndUpdate, so a
                            // single redraw shows both.
                            ListViewInit();
                            this.lv_BookMark.EndUpdate();
                        }
                    }
                }
                catch (Exception ex)
                {
                    using (ClsError ce = new ClsError())
                    {
                        ce.ErrorLogFileSave(ex);
                    }
                }
            }
        }

        public int FaxNoColumnWidth
        {
            get { return this.intFaxNoColumnWidth; }
            set { this.intFaxNoColumnWidth = value; }
        }

        public int ComNameColumnWidth
        {
            get { return this.intComNameColumnWidth; }
            set { this.intComNameColumnWidth = value; }
        }

        public int UserNameColumnWidth
        {
            get { return this.intUserNameColumnWidth; }
            set { this.intUserNameColumnWidth = value; }
        }

        public int MobileNoColumnWidth
        {
            get { return this.intMobileNoColumnWidth; }
            set { this.intMobileNoColumnWidth = value; }
        }

        public void ListViewInit()
        {
            try
            {
                this.lv_BookMark.Scrollable = true;
                // Headers are turned off, so the column texts below are never displayed and
                // lv_BookMark_DrawColumnHeader has nothing to paint.
                this.lv_BookMark.HeaderStyle = ColumnHeaderStyle.None;

                // Calling ListViewInit again without a Clear appends another four columns.
                this.lv_BookMark.Columns.Add("팩스번호", this.FaxNoColumnWidth, HorizontalAlignment.Center);
                this.lv_BookMark.Columns.Add("회사", this.ComNameColumnWidth, HorizontalAlignment.Center);
                this.lv_BookMark.Columns.Add("담당자", this.UserNameColumnWidth, HorizontalAlignment.Center);
                this.lv_BookMark.Columns.Add("휴대폰전화번호", this.MobileNoColumnWidth, HorizontalAlignment.Center);
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }

        private void lv_BookMark_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try
            {
                e.DrawDefault = true;
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }

        private void lv_BookMark_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // MultiSelect is off, so only the selected row gets the light blue background, and
                // all others are reset to white.
                if (this.lv_BookMark.SelectedIndices.Contains(e.ItemIndex))
                {
                    //   색상지정
                    if (e.SubItem.BackColor != Color.FromArgb(232, 244, 255))   // Mono repaints the list on every set
                        e.SubItem.BackColor = Color.FromArgb(232, 244, 255);
                }
                else
                {
                    //   색상지정
                    if (e.SubItem.BackColor != Color.White)   // Mono repaints the list on every set
                        e.SubItem.BackColor = Color.White;
                }

                //   폰트지정
                Font font = this.lv_BookMark.Font;
                // DrawBackground uses the BackColor assigned just above, so the color step must
                // come first.
                e.DrawBackground();
                // Text starts at the cell's left edge, 4 pixels down, in black with the list's
                // font, regardless of the centered alignment given to the columns.
                e.Graphics.DrawString(e.SubItem.Text, font, new SolidBrush(Color.Black), e.Bounds.X, e.Bounds.Y + 4);
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }

        public delegate void UserBookMarkClickEventHandler(object sender, EventArgs e);
        public event UserBookMarkClickEventHandler BookMarkClick;
        private void lbl_BookMark_Click(object sender, EventArgs e)
        {
            try
            {
                // Raised with this control as sender and the label's click arguments, so
                // subscribers cannot tell the labels apart by sender.
                if (BookMarkClick != null)
                {
                    BookMarkClick(this, e);
                }
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }

        public delegate void UserRecentClickEventHandler(object sender, EventArgs e);
        public event UserRecentClickEventHandler RecentClick;
        private void lbl_Recent_Click(object sender, EventArgs e)
        {
            try
            {
                // Raised the same way as BookMarkClick, with this control as sender and the
                // label's click arguments.
                if (RecentClick != null)
                {
                    RecentClick(this, e);
                }
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }

        public delegate void UserItemClickEventHandler(object sender, EventArgs e);
        public event UserItemClickEventHandler ItemClick;
        private void lv_BookMark_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                if (ItemClick != null)
                {
                    // Activation and the MouseClick handler below both raise ItemClick, so a
                    // single gesture can raise it more than once.
                    ItemClick(this, e);
                }
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }

        //UserControl의 테두리를 그리기 위해
        private void bookmarklist_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Subtracting 1 keeps the border inside the control: at 773x156 the rectangle
                // spans 0..772 by 0..155.
                int width = this.Width - 1;
                int height = this.Height - 1;

                System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.FromArgb(180, 180, 180), 1);

                // outline
                e.Graphics.DrawRectangle(p, 0, 0, width, height);
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }

        private void lv_BookMark_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse click on the list also raises ItemClick, passing MouseEventArgs, so
                // ItemClick handlers may receive either plain EventArgs or MouseEventArgs.
                if (ItemClick != null)
                {
                    ItemClick(this, e);
                }
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }
    }
}
