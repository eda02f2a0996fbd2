/*
 * Shows semicolon-separated address entries in an owner-drawn list view and raises ItemClick when
 * an entry is activated. Setting Address clears the list, columns included, and turns each
 * non-empty string into one row. ListViewInit then rebuilds two columns whose widths come from
 * UserNameColumnWidth and FaxNoColumnWidth, so those widths must be set before Address is
 * assigned. Selected rows are painted light blue, and the control draws its own gray border.
 * Exceptions in Address, ListViewInit and the event handlers are logged through ClsError and not
 * rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    public partial class addresslist : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Width of the first column that ListViewInit adds; it stays 0 unless UserNameColumnWidth
        /// is set before Address is assigned.
        /// </summary>
        private int intUserNameColumnWidth;
        /// <summary>
        /// Width of the second column that ListViewInit adds, with the same timing rule as the
        /// first.
        /// </summary>
        private int intFaxNoColumnWidth;
        /// <summary>
        /// The array last given to Address; rows are built from it only in the setter, so later
        /// changes to the array are not shown.
        /// </summary>
        private string[] arrAddress;

        public addresslist()
        {
            InitializeComponent();
        }
        public string[] Address
        {
            get { return this.arrAddress; }
            set
            {
                // The field is stored even when the value is null, but a null value leaves the
                // current rows and columns as they are.
                this.arrAddress = value;

                try
                {
                    if (this.arrAddress != null)
                    {
                        // Clear removes the columns created in InitializeComponent as well as the
                        // items, which is why ListViewInit must add columns again below.
                        this.lv_Address.Clear();

                        this.lv_Address.AutoSize = true;
                        // An empty array therefore ends with a list that has no rows and no
                        // columns.
                        if (this.arrAddress.Length != 0)
                        {
                            // The small image list sets the row height, so a 1x20 size gives rows
                            // 20 pixels of height while taking one pixel of width.
                            imageList1.ImageSize = new Size(1, 20);

                            this.lv_Address.BeginUpdate();

                            this.lv_Address.View = View.Details;

                            string[] ItemArr = null;
                            ListViewItem[] item = new ListViewItem[this.arrAddress.Length];

                            for (int i = 0; i < this.arrAddress.Length; i++)
                            {
                                // Null or empty entries are skipped, so their slot in item stays
                                // null and the row count can be less than the array length.
                                if (!string.IsNullOrEmpty(this.arrAddress[i]))
                                {
                                    // Fields become cells in order: "A;B" gives item text "A" and
                                    // one subitem "B", so the first field lands in the first
                                    // column ListViewInit adds.
                                    ItemArr = this.arrAddress[i].Split(';');
                                    item[i] = new ListViewItem(ItemArr);
                                    this.lv_Address.Items.Add(item[i]);
                                }
                            }
                            // Columns are added after the rows while updates are suspended, so the
                            // list redraws once at EndUpdate with both in place.
                            ListViewInit();
                            this.lv_Address.EndUpdate();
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

        public int UserNameColumnWidth
        {
            get { return this.intUserNameColumnWidth; }
            set { this.intUserNameColumnWidth = value; }
        }

        public int FaxNoColumnWidth
        {
            get { return this.intFaxNoColumnWidth; }
            set { this.intFaxNoColumnWidth = value; }
        }

        public void ListViewInit()
        {
            try
            {
                this.lv_Address.Scrollable = true;
                // Headers are turned off, so the column texts passed below are never displayed.
                this.lv_Address.HeaderStyle = ColumnHeaderStyle.None;

                // Calling ListViewInit again without a Clear appends two more columns instead of
                // replacing these.
                this.lv_Address.Columns.Add("담당자", this.UserNameColumnWidth, HorizontalAlignment.Center);
                this.lv_Address.Columns.Add("팩스번호", this.FaxNoColumnWidth, HorizontalAlignment.Center);
            }
            catch (Exception ex)
            {
                using (ClsError ce = new ClsError())
                {
                    ce.ErrorLogFileSave(ex);
                }
            }
        }

        private void lv_Address_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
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

        private void lv_Address_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // MultiSelect is off, so at most one row gets the light blue background, and every
                // other row is reset to white.
                if (this.lv_Address.SelectedIndices.Contains(e.ItemIndex))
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
                Font font = this.lv_Address.Font;
                // DrawBackground fills with the BackColor assigned just above, so the color step
                // has to come first.
                e.DrawBackground();
                // Text starts at the cell's left edge, 4 pixels down, in black with the list's
                // font, whatever the column's alignment.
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

        public delegate void UserItemClickEventHandler(object sender, EventArgs e);
        public event UserItemClickEventHandler ItemClick;
        private void lv_BookMark_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                // The list view's EventArgs pass through unchanged with this control as sender, so
                // the chosen row has to be read from the public lv_Address.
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

        //UserControl의 테두리를 그리기 위해
        private void addresslist_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Subtracting 1 keeps the right and bottom lines inside the control: at 419x102
                // the rectangle spans 0..418 by 0..101.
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
    }
}
