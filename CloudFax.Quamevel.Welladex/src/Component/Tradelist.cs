/*
 * Shows a list of trading partners in an owner-drawn details ListView and forwards item activation
 * to its host. A caller sets the two column widths and then assigns Trade with semicolon-separated
 * rows. The setter rebuilds the items and calls ListViewInit to add the columns. The subitem
 * handler paints a light-blue band for the selected row and white for the rest, and the control
 * draws its own grey one-pixel border. Every handler passes exceptions to
 * ClsError.ErrorLogFileSave and swallows them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    public partial class tradelist : UserControl
    {
        /// <summary>
        /// Read only by ListViewInit, so a new width takes effect only when Trade is next assigned;
        /// left at 0 the column is zero pixels wide.
        /// </summary>
        private int intUserNameColumnWidth; //사용자 이름 컬럼 넓이
        private int intComNameColumnWidth;  //회사명 컬럼 넓이
        /// <summary>
        /// Holds whatever was last given to Trade, including null.
        /// </summary>
        private string[] arrTrade;

        #region 리스트 아이템 클릭 이벤트 처리
        /// <summary>
        /// Raised with this control as sender when the ListView reports an item activation, by
        /// default a double-click or Enter on a row.
        /// </summary>
        public event UserItemClickEventHandler ItemClick;
        public delegate void UserItemClickEventHandler(object sender, EventArgs e);
        #endregion

        public tradelist()
        {
            InitializeComponent();
        }

        #region 거래처 정보 배열 프로퍼티
        public string[] Trade
        {
            get { return arrTrade; }
            set
            {
                arrTrade = value;

                try
                {
                    if (arrTrade != null)
                    {
                        // ListView.Clear removes the designer's four columns as well as the items,
                        // which is why ListViewInit must add columns afterwards. An empty array
                        // leaves the list cleared with no columns and skips BeginUpdate and
                        // EndUpdate.
                        lv_Trade.Clear();
                        lv_Trade.AutoSize = true;

                        if(arrTrade.Length > 0)
                        {
                            //아이템 높이 조절
                            imageList1.ImageSize = new System.Drawing.Size(1, 20);

                            lv_Trade.BeginUpdate();
                            lv_Trade.View = View.Details;

                            string[] arrValues = null;
                            ListViewItem[] LvItem = new ListViewItem[arrTrade.Length];

                            // Each non-empty entry becomes one row, split on ';': "A;B" puts A in
                            // the first column and B in the second, and values past the second
                            // have no column to show in. Null or empty entries are skipped and
                            // leave a null slot in LvItem.
                            for (int i = 0; i < arrTrade.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(arrTrade[i]))
                                {
                                    arrValues = arrTrade[i].Split(';');
                                    LvItem[i] = new ListViewItem(arrValues);
                                    lv_Trade.Items.Add(LvItem[i]);// ListView에 추가
                                }
                            }
                            
                            // Runs after the items are added but before EndUpdate, so the new
                            // columns appear in the same repaint.
                            ListViewInit();
                            lv_Trade.EndUpdate();
                        }
                    }
                }
                catch (Exception ex)
                {
                    using (ClsError objError = new ClsError())
                    {
                        objError.ErrorLogFileSave(ex);
                    }
                }
            }
        }
        #endregion

        #region 사용자 이름 컬럼 넓이
        public int UserNameColumnWidth
        {
            get { return intUserNameColumnWidth; }
            set { intUserNameColumnWidth = value; }
        }
        #endregion

        #region 회사명 컬럼 넓이
        public int ComNameColumnWidth
        {
            get { return intComNameColumnWidth; }
            set { intComNameColumnWidth = value; }
        }
        #endregion

        #region 리스트뷰 초기화
        /// <summary>
        /// 리스트뷰 초기화
        /// </summary>
        public void ListViewInit()
        {
            try
            {
                lv_Trade.Scrollable = true;        // 스크롤 사용유무 : true : 사용 
                lv_Trade.HeaderStyle = ColumnHeaderStyle.None; // 컬럼 숨기기

                // Each call appends two columns; inside Trade this follows Clear, so the list ends
                // with exactly these two.
                lv_Trade.Columns.Add("회사", intComNameColumnWidth, HorizontalAlignment.Center);
                lv_Trade.Columns.Add("담당자", UserNameColumnWidth, HorizontalAlignment.Center);
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 컬럼 그리기
        private void lv_Trade_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            try
            {
                // Lets Windows draw headers normally, which is needed because OwnerDraw is
                // switched on for the whole ListView.
                e.DrawDefault = true;
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 서브아이템 그리기
        private void lv_Trade_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            try
            {
                // The tint is written into the subitem's own BackColor so that DrawBackground
                // below fills the cell with it.
                if (lv_Trade.SelectedIndices.Contains(e.ItemIndex))
                {
                    if (e.SubItem.BackColor != Color.FromArgb(232, 244, 255))   // Mono repaints the list on every set
                        e.SubItem.BackColor = Color.FromArgb(232, 244, 255);
                }
                else
                {
                    if (e.SubItem.BackColor != Color.White)   // Mono repaints the list on every set
                        e.SubItem.BackColor = Color.White;
                }

                Font font = lv_Trade.Font;

                //배경색 칠하기
                e.DrawBackground();


                // Text starts at the cell's left edge and 4 pixels down so it sits inside the
                // 20-pixel row, always in black with the ListView's font.
                e.Graphics.DrawString(
                e.SubItem.Text,
                font,
                new SolidBrush(Color.Black), e.Bounds.X, e.Bounds.Y + 4);
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 리스트뷰 항목 클릭 이벤트(트리거)
        private void lv_Trade_ItemActivate(object sender, EventArgs e)
        {
            try
            {
                // With no subscriber the activation is ignored.
                if (ItemClick != null)
                {
                    ItemClick(this, e);
                }
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 외곽선 그리기
        private void tradelist_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // DrawRectangle with a 1-pixel pen covers width+1 by height+1 pixels, so
                // subtracting 1 keeps the right and bottom edges inside the control.
                int iWidth = this.Width - 1;
                int iHeight = this.Height - 1;

                System.Drawing.Pen line = new System.Drawing.Pen(System.Drawing.Color.FromArgb(180, 180, 180), 1); ;

                e.Graphics.DrawRectangle(line, 0, 0, iWidth, iHeight);
            }
            catch (Exception ex)
            {
                using (ClsError objError = new ClsError())
                {
                    objError.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion
    }
}
