/*
 * One checkable row for a contact, showing name, fax number and mobile number beside icons. Each
 * property stores its value in the matching public field and copies it to its label. A mouse click
 * on the checkbox is passed on through ItemChecked.
 */
using System;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    public partial class trademanageritem : UserControl
    {
        /// <summary>
        /// Writing these fields directly bypasses the property setters, so the labels keep their
        /// old text.
        /// </summary>
        public string strFaxNo = string.Empty;
        public string strMobileNo = string.Empty;
        public string strUserName = string.Empty;

        #region 사용자 정의 이벤트
        public event UserItemCheckedEventHandler ItemChecked;
        public delegate void UserItemCheckedEventHandler(object sender, MouseEventArgs e);
        #endregion

        public trademanageritem()
        {
            InitializeComponent();
        }

        #region 사용자 이름
        public string UserName
        {
            get { return strUserName; }
            set
            { 
                strUserName = value;
                lbl_UserName.Text = strUserName;
            }
        }
        #endregion
        #region FAX번호
        public string FaxNo
        {
            get { return strFaxNo; }
            set 
            {
                strFaxNo = value;
                lbl_FaxNo.Text = strFaxNo;
            }
        }
        #endregion
        #region 이동전화번호
        public string MobileNo
        {
            get { return strMobileNo; }
            set 
            { 
                strMobileNo = value;
                lbl_MobileNo.Text = strMobileNo;
            }
        }
        #endregion

        private void chkFaxNo_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (ItemChecked != null)
                {
                    // The sender is the checkbox, not this row. Only mouse clicks raise it;
                    // setting chkFaxNo.Checked in code, as the parent's select-all does, raises
                    // nothing.
                    ItemChecked(sender, e);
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
}
