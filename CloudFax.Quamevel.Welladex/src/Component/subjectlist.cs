/*
 * Shows subject suggestions in a framed list. Assigning Subject refills a single-column,
 * owner-drawn ListView, and ItemClick tells the owner that a row was picked. Each row draws
 * itself: the selected row gets a light-blue background and the others white, with black text 4
 * pixels below the row top. Row height comes from a 1×20 image list. The control paints its own
 * 1-pixel grey frame around the list, which sits at (1,1) inside it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 팩스제목 자동완성 목록 (twin of addresslist with one column).
    /// </summary>
    public class subjectlist : System.Windows.Forms.UserControl
    {
        private int intSubjectColumnWidth;
        private string[] arrSubject;

        public subjectlist()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One row per entry. The array may be padded with nulls after the last match; null and
        /// empty entries are skipped. Null leaves the rows unchanged.
        /// </summary>
        public string[] Subject
        {
            get { return this.arrSubject; }
            set
            {
                // The array is stored even when null, so the getter can return null while the rows
                // still show the previous list.
                this.arrSubject = value;

                try
                {
                    if (this.arrSubject != null)
                    {
                        this.lv_Subject.BeginUpdate();
                        this.lv_Subject.Items.Clear();

                        // For example, {"A", null, "", "B"} gives two rows, "A" and "B". Row
                        // indexes therefore do not always equal array indexes, and the row text is
                        // what identifies a pick.
                        for (int i = 0; i < this.arrSubject.Length; i++)
                        {
                            if (!string.IsNullOrEmpty(this.arrSubject[i]))
                            {
                                this.lv_Subject.Items.Add(new ListViewItem(this.arrSubject[i]));
                            }
                        }
                        this.lv_Subject.EndUpdate();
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

        /// <summary>
        /// 제목 컬럼 너비
        /// </summary>
        public int SubjectColumnWidth
        {
            get { return this.intSubjectColumnWidth; }
            set
            {
                // The width is stored even when there is no column. The designer column starts at
                // 700 in a 720-wide list.
                this.intSubjectColumnWidth = value;
                if (this.lv_Subject.Columns.Count > 0)
                {
                    this.lv_Subject.Columns[0].Width = value;
                }
            }
        }

        private void lv_Subject_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try
            {
                // The header is left to the system, though HeaderStyle.None keeps it hidden.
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

        private void lv_Subject_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // Selection is tested through SelectedIndices rather than the event's item state.
                if (this.lv_Subject.SelectedIndices.Contains(e.ItemIndex))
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

                // DrawBackground paints with the SubItem.BackColor set just above, so the colour
                // must be chosen before this call.
                e.DrawBackground();
                // Text uses the list's font rather than the row's, and starts 4 pixels down to sit
                // inside the 20-pixel row.
                e.Graphics.DrawString(e.SubItem.Text, this.lv_Subject.Font, Brushes.Black, e.Bounds.X, e.Bounds.Y + 4);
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
        /// <summary>
        /// 제목 선택 이벤트 (Enter, double-click or click on a row). The sender is this control.
        /// </summary>
        public event UserItemClickEventHandler ItemClick;

        /// <summary>
        /// With the default activation, ItemActivate fires on Enter or on a double-click of a row.
        /// </summary>
        private void lv_Subject_ItemActivate(object sender, EventArgs e)
        {
            try
            {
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

        private void lv_Subject_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A full-row click selects the row first. The count check skips clicks that leave
                // nothing selected. A double-click can raise ItemClick from both this handler and
                // ItemActivate.
                if (ItemClick != null && this.lv_Subject.SelectedItems.Count > 0)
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
        private void subjectlist_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (Pen p = new Pen(Color.FromArgb(180, 180, 180), 1))
                {
                    // DrawRectangle includes its far edge, hence the -1s. At 722×100 the frame
                    // runs from (0,0) to (721,99).
                    e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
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

        /// <summary>
        /// Unlike the other items, InitializeComponent fills this container, so Dispose also frees
        /// the image list it owns.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.imageList1 = new ImageList(this.components);
            this.lv_Subject = new ListView();
            this.Subject1 = new ColumnHeader();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            // The 20-pixel image height sets the row height in details view.
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(1, 20);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // lv_Subject
            // 
            this.lv_Subject.BorderStyle = BorderStyle.None;
            this.lv_Subject.Columns.AddRange(new ColumnHeader[] { this.Subject1 });
            this.lv_Subject.Font = new Font("돋움", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.lv_Subject.FullRowSelect = true;
            this.lv_Subject.HeaderStyle = ColumnHeaderStyle.None;
            this.lv_Subject.Location = new Point(1, 1);
            this.lv_Subject.MultiSelect = false;
            this.lv_Subject.Name = "lv_Subject";
            this.lv_Subject.OwnerDraw = true;
            this.lv_Subject.Scrollable = true;
            this.lv_Subject.Size = new Size(720, 98);
            this.lv_Subject.SmallImageList = this.imageList1;
            this.lv_Subject.TabIndex = 0;
            this.lv_Subject.UseCompatibleStateImageBehavior = false;
            this.lv_Subject.View = View.Details;
            this.lv_Subject.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(this.lv_Subject_DrawColumnHeader);
            this.lv_Subject.DrawSubItem += new DrawListViewSubItemEventHandler(this.lv_Subject_DrawSubItem);
            this.lv_Subject.ItemActivate += new EventHandler(this.lv_Subject_ItemActivate);
            this.lv_Subject.MouseClick += new MouseEventHandler(this.lv_Subject_MouseClick);
            // 
            // Subject1
            // 
            this.Subject1.Text = "제목";
            this.Subject1.Width = 700;
            // 
            // subjectlist
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lv_Subject);
            this.Name = "subjectlist";
            this.Size = new Size(722, 100);
            this.Paint += new PaintEventHandler(this.subjectlist_Paint);
            this.ResumeLayout(false);
        }

        private ImageList imageList1;
        /// <summary>
        /// Public so the owner can read the selected row's text after ItemClick.
        /// </summary>
        public ListView lv_Subject;
        private ColumnHeader Subject1;
    }
}
