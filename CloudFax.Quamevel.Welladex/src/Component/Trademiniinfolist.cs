/*
 * Builds a panel of checkable recipient rows for one partner, with fax-number rows first and
 * contact rows after them, each 25 pixels tall, under a select-all checkbox. Assigning FaxNoList
 * and then ManagerList creates the row controls and records them in two lists, and chkAll walks
 * those lists to check or uncheck every row. Clear disposes the rows and empties both lists before
 * a new set is loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    public partial class trademiniInfolist : UserControl
    {
        public int _currentIndex;
        /// <summary>
        /// Keeps the list last assigned; the row controls built from it are tracked separately in
        /// _lstTradeFaxNoList.
        /// </summary>
        public List<RecvInfo> lstFaxNoList = new List<RecvInfo>();
        public List<RecvInfo> lstManagerList = new List<RecvInfo>();

        /// <summary>
        /// chkAll reaches rows only through these two lists, so a row that is not in them is never
        /// toggled.
        /// </summary>
        public List<tradefaxnoitem> _lstTradeFaxNoList = new List<tradefaxnoitem>();
        public List<trademanageritem> _lstTradeManagerList = new List<trademanageritem>();

        public string _CompanyKey = string.Empty;

        #region 사용자 정의 이벤트 대리자
        public delegate void UserItemClickEventHandler(object sender, EventArgs e);
        #endregion

        #region 팩스번호 목록 프로퍼티
        public List<RecvInfo> FaxNoList
        {
            get { return lstFaxNoList; }
            set
            {
                lstFaxNoList = value;
                // Only the tracking list is emptied here; controls added by an earlier assignment
                // stay in the panel until Clear is called. A null or empty value creates no rows.
                _lstTradeFaxNoList.Clear();
                //팩스번호 목록 보여주기
                if (lstFaxNoList != null && lstFaxNoList.Count > 0)
                {
                    //팩스번호 목록
                    for (int i = 0; i < lstFaxNoList.Count; i++)
                    {
                        RecvInfo objRecvInfo = lstFaxNoList[i];

                        tradefaxnoitem customControl = new tradefaxnoitem();

                        //컨트롤 속성 초기화
                        customControl.Location = new System.Drawing.Point(0, (i * 25));
                        //팩스번호
                        customControl.FaxNo = objRecvInfo.FaxNo;
                        pn_FaxNoList.Controls.Add(customControl);

                        _lstTradeFaxNoList.Add(customControl);
                    }
                }
            }
        }
        #endregion
        #region 담당자 목록 프로퍼티
        public List<RecvInfo> ManagerList
        {
            get { return lstManagerList; }
            set
            {
                lstManagerList = value;
                _lstTradeManagerList.Clear();
                //담당자 목록 보여주기
                if (lstManagerList != null && lstManagerList.Count > 0)
                {
                    //담당자 목록
                    for (int i = 0; i < lstManagerList.Count; i++)
                    {
                        RecvInfo objRecvInfo = lstManagerList[i];

                        trademanageritem customControl = new trademanageritem();

                        //컨트롤 속성 초기화
                        customControl.Location = new System.Drawing.Point(0, (_lstTradeFaxNoList.Count * 25) + (i * 25));
                        //팩스번호
                        customControl.FaxNo = objRecvInfo.FaxNo;
                        //이름
                        customControl.UserName = objRecvInfo.UserName;
                        //휴대폰번호
                        customControl.MobileNo = objRecvInfo.MobileNo;
                        pn_FaxNoList.Controls.Add(customControl);

                        _lstTradeManagerList.Add(customControl);
                    }
                }
            }
        }
        #endregion

        #region 초기화
        /// <summary>
        /// Removes and disposes the row controls in the panel and empties the row lists, so chkAll
        /// reaches no removed rows.
        /// </summary>
        public void Clear()
        {
            try
            {
                // Disposing a control removes it from its parent's collection, so the loop counts
                // down to keep the remaining indices valid.
                for (int i = pn_FaxNoList.Controls.Count - 1; i >= 0; i--)
                {
                    pn_FaxNoList.Controls[i].Dispose();
                }
                pn_FaxNoList.Controls.Clear();
                _lstTradeFaxNoList.Clear();
                _lstTradeManagerList.Clear();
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

        #region 생성자
        public trademiniInfolist()
        {
            InitializeComponent();
        }
        #endregion

        #region 외곽선 그리기
        private void trademiniInfolist_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Same border as tradelist: one pixel less than the size so the pen's right and
                // bottom lines stay inside the control.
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

        #region 모두선택 클릭 이벤트
        private void chkAll_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The click has already toggled chkAll, so Checked holds the new state and every
                // row in both lists is set to match it.
                if (chkAll.Checked == true)
                {
                    for (int i = 0; i < _lstTradeManagerList.Count; i++)
                    {
                        _lstTradeManagerList[i].chkFaxNo.Checked = true;
                    }
                    for (int i = 0; i < _lstTradeFaxNoList.Count; i++)
                    {
                        _lstTradeFaxNoList[i].chkFaxNo.Checked = true;
                    }
                }
                else
                {
                    for (int i = 0; i < _lstTradeManagerList.Count; i++)
                    {
                        _lstTradeManagerList[i].chkFaxNo.Checked = false;
                    }
                    for (int i = 0; i < _lstTradeFaxNoList.Count; i++)
                    {
                        _lstTradeFaxNoList[i].chkFaxNo.Checked = false;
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
        #endregion

        #region 모두선택
        /// <summary>
        /// Declared here rather than with the designer fields; InitializeComponent creates it and
        /// places it in panel1.
        /// </summary>
        public CheckBox chkAll;
        #endregion
    }
}
