/*
 * Wraps a DataGridView whose first column holds checkboxes and whose other columns are text
 * columns that the caller creates with SetHeader or SetColumnWith. Rows are padded with blank
 * rows. The grid starts with four rows, SetData writes a file name and page text into the first
 * blank row, and DeleteRow removes the checked rows and then pads back to four. A checkbox painted
 * into the checkbox column's header ticks or clears every row at once. Cell edits are passed on to
 * the host through the CellEndEdit event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;
using C1.Win.C1FlexGrid;

namespace CloudFax.Quamevel.Welladex {
    public partial class grid : UserControl {
        public grid() {
            InitializeComponent();
            // DefaultSetting runs after InitializeComponent because it overrides designer values
            // such as the header height mode and the column resize flag.
            DefaultSetting();
            // ResizeRedraw makes the control repaint on every resize.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region Private Function
        // 초기 설정
        private void DefaultSetting() {
            dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Auto-sizing must be off, or the fixed header height of 28 set next would not hold.
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridView.ColumnHeadersHeight = 28;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(220, 227, 232);
            // Visual styles are turned off so the custom header back color shows.
            dataGridView.EnableHeadersVisualStyles = false;
            dataGridView.RowTemplate.Height = 28;
            // The three added rows plus the new-row entry (AllowUserToAddRows stays at its
            // default) make four rows, which is why index 3 exists below.
            dataGridView.Rows.Add(3);
            dataGridView.Rows[3].Height = 28;
            

            // Narrows the checkbox column from the designer width to a fixed 25 px.
            CheckBoxColumn.Width = 25;
            CheckBoxColumn.Resizable = DataGridViewTriState.False;
            CheckBoxColumn.DefaultCellStyle.SelectionBackColor = Color.White;
            dataGridView.ScrollBars = ScrollBars.Vertical;
            dataGridView.AllowUserToResizeColumns = true;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(242, 248, 255);
            dataGridView.RowsDefaultCellStyle.SelectionForeColor = Color.Black;

            // Clears the current cell so no row starts out selected.
            dataGridView.CurrentCell = null;
        }



        #endregion


        #region Public Function
        /// <summary>
        /// 기본 grid header
        /// </summary>
        /// <param name="columnCount">표시될 grid 후보컬럼 수</param>
        /// <param name="columnsName">표시될 컬럼명</param>
        /// <param name="columnsWidth">컬럼명의 가로</param>
        public void SetHeader(int columnCount, string[] columnsName, int[] columnsWidth) {
            // Setting ColumnCount adds or trims text columns at the end and keeps the checkbox
            // column at index 0, so names and widths start at index 1. For example, a columnCount
            // of 3 with two names fills columns 1 and 2. columnsWidth needs at least as many
            // entries as columnsName.
            dataGridView.ColumnCount = columnCount;
            dataGridView.RowHeadersVisible = false;
            for (int i = 0; i < columnsName.Length; i++) {
                dataGridView.Columns[i + 1].Name = columnsName[i];
                dataGridView.Columns[i + 1].Width = columnsWidth[i];
            }            
        }
        public void SetOption(bool modify, bool sort) {
            // 수정 여부
            dataGridView.Columns[dataGridView.Columns[1].Name].ReadOnly = !modify;  // 파일명
            dataGridView.Columns[dataGridView.Columns[2].Name].ReadOnly = !modify;  // 페이지


            // 정렬 가능 여부
            if (!sort) {
                foreach (DataGridViewColumn item in dataGridView.Columns) {
                    item.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>
        /// 가로길이 변경
        /// </summary>
        /// <param name="columnCount"></param>
        /// <param name="columnsWidth"></param>
        public void SetColumnWith(int columnCount, int[] columnsWidth, int Width) {
            // Follows the same column rule as SetHeader, and Width sizes the inner grid.
            dataGridView.ColumnCount = columnCount;
            for (int i = 0; i < columnsWidth.Length; i++) {
                dataGridView.Columns[i + 1].Width = columnsWidth[i];
            }
            dataGridView.Width = Width;
        }

        public void SetAddRow(int AddRowCnt , int Height) 
        {
            // A zero or negative count adds no rows, but the grid height is applied in every case.
            if (AddRowCnt > 0)
            {
                dataGridView.Rows.Add(AddRowCnt);
                // Only the row at index AddRowCnt gets this height, so adding 2 rows sets Rows[2]
                // whatever rows already exist.
                dataGridView.Rows[AddRowCnt].Height = 28;
            }
            dataGridView.Height = Height;

        }
        /// <summary>
        /// 현재 셀 갯수 반환
        /// </summary>
        /// <returns>현재 셀 갯수</returns>
        public int GetRowCount() {
            // The count includes the blank padding rows, not only the filled ones.
            return dataGridView.Rows.Count;
        }

        /// <summary>
        /// 현재 보이는 dataGridView를 반환한다.
        /// </summary>
        /// <returns>현재보이는 dataGridView</returns>
        public DataGridView GetData() {
            // Returns the live control, so any changes the caller makes show in this grid.
            return dataGridView;
        }

        /// <summary>
        /// 이미지 pdf or pdf 미리보기
        /// </summary>
        public void SetData(string strFileName, string strFilePages) {
            // Needs a column named 파일명. Any exception, such as that column being absent, is
            // swallowed and nothing is written.
            try {
                // Counting the filled rows gives the first blank row only when rows are filled
                // from the top. For example, four rows with two filled give intCnt 2, so the
                // values go into the third row.
                int intCnt = 0;
                for (int i = 0; i < dataGridView.Rows.Count; i++) {
                    if (dataGridView.Rows[i].Cells["파일명"].Value != null) {
                        intCnt++;
                    }
                }

                // A row is appended only when every row is filled, so that intCnt is a valid
                // index.
                if (intCnt == dataGridView.Rows.Count) {
                    dataGridView.Rows.Add(1);
                }

                dataGridView.Rows[intCnt].Cells[1].Value = strFileName;
                dataGridView.Rows[intCnt].Cells[2].Value = strFilePages;
            } catch { }
        }


        /// <summary>
        /// Copies the header checkbox state to every row's checkbox cell.
        /// </summary>
        private void dataGridView_CheckedChanged(object sender, EventArgs e) {
            foreach (DataGridViewRow row in dataGridView.Rows) {
                row.Cells["CheckBoxColumn"].Value = ((CheckBox)sender).Checked;
            }
        }

        /// <summary>
        /// Created on the first header paint and reused afterwards.
        /// </summary>
        private CheckBox headerCheckBox;

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // Only the header cell (row -1) of the checkbox column at index 0 is custom painted.
            if (e.ColumnIndex == 0 && e.RowIndex == -1) {
                e.PaintBackground(e.ClipBounds, false);

                Point pt = e.CellBounds.Location;
                int chkWidth = 15;
                int chkHeight = 15;
                // Centers a 15 by 15 box. For the 25 by 28 header cell, the offsets are (25-15)/2
                // = 5 and (28-15)/2 = 6 by integer division.
                int offsetX = (e.CellBounds.Width - chkWidth) / 2;
                int offsetY = (e.CellBounds.Height - chkHeight) / 2;
                pt.X += offsetX;
                pt.Y += offsetY;

                // The header checkbox is built on the first header paint and only moved on later
                // ones; clearing the grid's child controls first keeps only one.
                if (headerCheckBox == null) {
                    CheckBox cb = new CheckBox();
                    cb.Size = new Size(chkWidth, chkHeight);
                    cb.CheckedChanged += new EventHandler(dataGridView_CheckedChanged);
                    ((DataGridView)sender).Controls.Clear();
                    ((DataGridView)sender).Controls.Add(cb);
                    headerCheckBox = cb;
                }
                // The checkbox is repositioned on every header paint so it follows the header cell
                // when columns move.
                headerCheckBox.Location = pt;

                // Handled stops the default header painting once the background is drawn.
                e.Handled = true;
            }
        }


        /// <summary>
        /// Row 체크된건 삭제
        /// </summary>
        /// <returns></returns>
        public int DeleteRow() {
            try {
                // Indices are collected first, because removing rows during a forward scan would
                // shift the later rows.
                List<int> intAry = new List<int>();
                for (int i = 0; i < dataGridView.Rows.Count; i++) {
                    // FormattedValue is read, so a null cell counts as false through the column's
                    // NullValue.
                    if (Convert.ToBoolean((dataGridView.Rows[i].Cells["CheckBoxColumn"] as DataGridViewCheckBoxCell).FormattedValue)) {
                        intAry.Add(i);
                    }
                }

                // Rows are removed from the highest index down so the lower indices stay valid.
                // For example, checked rows 1 and 3 are removed as 3 and then 1.
                for (int i = intAry.Count - 1; i >= 0; i--) {
                    dataGridView.Rows.Remove(dataGridView.Rows[intAry[i]]);
                }

                // Pads back to four rows.
                if (dataGridView.Rows.Count < 4) {
                    dataGridView.Rows.Add(4 - dataGridView.Rows.Count);
                }

                // Returns 1 on success and -1 if any step throws.
                return 1;
            } catch {
                return -1;
            }
        }
        #endregion



        /// <summary>
        /// 공용 데이터그리드뷰로 부터 셀내용을 변경할때 수정되는 값을 다시 읽어옴.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Re-raises the event with this control as sender, so hosts see the user control
            // rather than the inner grid.
            if (CellEndEdit != null) { CellEndEdit.Invoke(this, e); }
        }

        private void dataGridView_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) // 엔터키
                e.Handled = true; // handled 를 true로 하여 message를 전달 하지 않는다.              
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Toggles the checkbox by hand on a click in a data row. Convert.ToBoolean turns a
            // null value into false, so a blank cell becomes checked.
            if (e.ColumnIndex == 0 && e.RowIndex > -1) { // 체크박스
                dataGridView.Rows[e.RowIndex].Cells["CheckBoxColumn"].Value = !Convert.ToBoolean((dataGridView.Rows[e.RowIndex].Cells["CheckBoxColumn"]).Value);
            }
        }

        /// <summary>
        /// The event is declared with EventArgs, but it carries DataGridViewCellEventArgs, which
        /// handlers can cast to read the row and column.
        /// </summary>
        public delegate void UserCellEndEditEventHandler(object sender, EventArgs e);
        /// <summary>
        /// CellEndEdit (셀 수정) 이벤트.
        /// </summary>
        public event UserCellEndEditEventHandler CellEndEdit;
    }
}
