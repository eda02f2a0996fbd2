/*
 * Shows one fax number row: a fax number and its alias in two labels, plus an alias key that is
 * held for the caller but never displayed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 팩스번호 사용자 컨트롤 
    /// <see cref="System.Windows.Forms.UserControl" />
    /// </summary>
    public partial class faxnoitem : UserControl
    {
        private string strFaxNo = string.Empty;              // 팩스번호
        private string strMiniName = string.Empty;           // 별칭
        private string strMiniKey = string.Empty;           // 별칭키
        #region [팩스번호 사용자 컨트롤 생성자]
        public faxnoitem()
        {
            this.InitializeComponent();
        }
        #endregion

        #region [팩스번호 사용자 컨트롤 속성]
        // 팩스번호
        public string FaxNo
        {
            get { return this.strFaxNo; }
            set { 
                this.strFaxNo = value;
                // Each setter copies the value straight into its label, so the designer's
                // placeholder texts stay visible until FaxNo and MiniName are assigned.
                this.lbl_FaxNo.Text = value;
            }
        }

        // 별칭
        public string MiniName
        {
            get { return this.strMiniName; }
            set { 
                this.strMiniName = value;
                this.lbl_MiniName.Text = value;
            }
        }
        
        // 별칭키
        public string MiniKey
        {
            get { return this.strMiniKey; }
            set
            {
                // Only stored; no control in this item displays the key.
                this.strMiniKey = value;
            }
        }
        #endregion
    }
}
