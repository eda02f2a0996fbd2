/*
 * Backs one entry in a fax list: a thumbnail with a checkbox, date, company, fax number, page
 * count and type badge, plus fields that only carry record data for the caller. Property setters
 * store each value and, for the displayed ones, push it straight into the designer's controls.
 * Ownership gates selection: Check, thumbnail clicks and checkbox clicks leave the box ticked only
 * when IsOwner is true. Clicks and thumbnail painting are re-raised as this control's own events,
 * and any exception in those handlers, including from subscribers, is logged instead of thrown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 팩스목록 사용자 컨트롤 
    /// <see cref="System.Windows.Forms.UserControl" />
    /// </summary>
    public partial class faxitem : UserControl
    {
        /// <summary>
        /// The three counts are plain holders that nothing here reads or shows; only intPagesCount
        /// reaches the screen, via PagesCount.
        /// </summary>
        private int intFaxCount;                                // 팩스매수
        private int intFaxSuccessCount;                         // 팩스매수
        private int intFaxFailCount;                            // 팩스매수
        private int intPagesCount;                              // 페이지수
        /// <summary>
        /// Raw value given to Check; it can be "1" while the checkbox is clear, because the tick
        /// also depends on IsOwner, and user clicks never update it.
        /// </summary>
        private string strCheck = string.Empty;                 // 체크
        private string strFaxKey = string.Empty;                // 팩스키
        private string strBoxKey = string.Empty;                // 박스키
        private string strBoxYear = string.Empty;               // 박스년도
        private string strFaxLockImage = string.Empty;          // 팩스잠금이미지
        private string strFaxLockImageEmployeeNo = string.Empty;// 팩스잠금이미지사번
        private string strTiffFileName = string.Empty;          // 파일명
        private string strRSDate = string.Empty;                // 전화일시
        private string strRSComName = string.Empty;             // 받는이 (회사)
        private string strRSUserName = string.Empty;            // 받는이 (담당자명)
        private string strRecvFaxNo = string.Empty;             // 받는이 (팩스번호)
        private string strSendFaxNo = string.Empty;             // 보낸사람 (팩스번호)
        private string strFaxNo = string.Empty;                 // 팩스번호
        private string strFaxType = string.Empty;               // 팩스종류
        private string strRead = string.Empty;                  // 읽음
        private string strSubject = string.Empty;               // 문서제목
        private string strFaxStatus = string.Empty;             // 팩스상태
        /// <summary>
        /// Defaults to true, so an item whose IsOwner is never assigned behaves as selectable.
        /// </summary>
        private bool blnOwner = true;                           // 팩스사용자
        /// <summary>
        /// Set by faximage_Click before ImageClick is raised: true when the click toggled the
        /// checkbox, false when the item is not owned, so subscribers can tell the two cases apart.
        /// </summary>
        public bool blnImageClick = false;                      // 썸네일 마우스이벤트

        /// <summary>
        /// These back the Image and bImage properties; this class only holds them and never draws
        /// from them.
        /// </summary>
        private byte[] byteImage;
        private Image tmpImage;

        #region [팩스목록 사용자 컨트롤 이벤트]

        // 사용자 Check 이벤트
        public event UserCheckedChangeEventHandler CheckedChange;
        /// <summary>
        /// All three events use their own delegate types but always pass this faxitem, not the
        /// inner control, as sender.
        /// </summary>
        public delegate void UserCheckedChangeEventHandler(object sender, EventArgs e);

        // 썸네일 마우스이벤트 이벤트
        public event UserImageClickEventHandler ImageClick;
        public delegate void UserImageClickEventHandler(object sender, EventArgs e);

        // 썸네일 Paint 이벤트
        public event UserImagePaintEventHandler ImagePaint;
        /// <summary>
        /// ImagePaint hands on the thumbnail's PaintEventArgs, so subscribers draw with faximage's
        /// Graphics.
        /// </summary>
        public delegate void UserImagePaintEventHandler(object sender, PaintEventArgs e);

        #endregion

        #region [팩스목록 사용자 컨트롤 생성자]

        public faxitem()
        {
            this.InitializeComponent();
            // Reparenting pb_FaxNew into faximage lets its transparent background show the
            // thumbnail rather than this control; the new location is therefore measured from
            // faximage's top-left corner, not from the control's.
            this.pb_FaxNew.BackColor = Color.Transparent;
            this.pb_FaxNew.Parent = this.faximage;
            this.pb_FaxNew.Location = new Point(117, 0);
        }

        #endregion

        #region [팩스목록 사용자 컨트롤 속성]

        // 체크
        public string Check
        {
            get { return this.strCheck; }
            // The tick is decided from IsOwner at the moment of assignment, so IsOwner must be set
            // first; changing IsOwner later does not update the box. Example: IsOwner false and
            // Check "1" stores "1" but clears the box. Only the exact string "1" ticks it, and a
            // null value with IsOwner true throws in Equals.
            set
            {
                this.strCheck = value;
                if (this.IsOwner == true) {
                    if (this.strCheck.Equals("1")) {
                        this.chk_Check.Checked = true;
                    } else {
                        this.chk_Check.Checked = false;
                    }
                } else {
                    this.chk_Check.Checked = false;
                }
            }
        }
        // 받는이 (회사)
        public string RSComName
        {
            get { return this.strRSComName; }
            set
            {
                this.strRSComName = value;
                // The field keeps the raw value, including null, while the label falls back to an
                // empty string.
                this.lbl_RSComName.Text = !string.IsNullOrEmpty(value) ? value : "";
            }
        }
        // 받는이 (담당자명)
        public string RSUserName
        {
            get { return this.strRSUserName; }
            set { this.strRSUserName = value; }
        }
        // 팩스키
        public string FaxKey
        {
            get { return strFaxKey; }
            set { strFaxKey = value; }
        }
        // 박스키
        public string BoxKey
        {
            get { return strBoxKey; }
            set { strBoxKey = value; }
        }
        // 박스년도
        public string BoxYear
        {
            get { return strBoxYear; }
            set { strBoxYear = value; }
        }
        // 팩스잠금이미지
        public string FaxLockImage
        {
            get { return strFaxLockImage; }
            set { strFaxLockImage = value; }
        }
        // 팩스잠금이미지사번
        public string FaxLockImageEmployeeNo
        {
            get { return strFaxLockImageEmployeeNo; }
            set { strFaxLockImageEmployeeNo = value; }
        }
        // 파일명
        public string TiffFileName
        {
            get { return strTiffFileName; }
            set { strTiffFileName = value; }
        }
        // 전화일시
        public string RSDate
        {
            get { return strRSDate; }
            set
            {
                this.strRSDate = value;
                // Unlike the neighbouring text setters, the value goes to the label without a null
                // or empty check.
                this.lbl_RSDate.Text = value;
            }
        }
        // 받는이 (팩스번호)
        public string RecvFaxNo
        {
            get { return this.strRecvFaxNo; }
            set
            {
                this.strRecvFaxNo = value;
                // RecvFaxNo, SendFaxNo and FaxNo all write lbl_FaxNo, so the label shows whichever
                // was assigned last while each field keeps its own value.
                this.lbl_FaxNo.Text = !string.IsNullOrEmpty(value) ? value : "";
            }
        }
        // 보낸사람 (팩스번호)
        public string SendFaxNo
        {
            get { return this.strSendFaxNo; }
            set
            {
                this.strSendFaxNo = value;
                this.lbl_FaxNo.Text = !string.IsNullOrEmpty(value) ? value : "";
            }
        }
        // 팩스번호
        public string FaxNo
        {
            get { return strFaxNo; }
            set
            {
                this.strFaxNo = value;
                this.lbl_FaxNo.Text = !string.IsNullOrEmpty(value) ? value : "";
            }
        }
        // 읽음
        public string Read
        {
            get { return strRead; }
            set { strRead = value; }
        }
        // 팩스종류
        public string FaxType
        {
            get { return this.strFaxType; }
            set
            {
                this.strFaxType = value;
                // Only these three exact strings change the badge; any other non-null value is
                // stored but leaves the previous image in place, and a null value throws in
                // Equals.
                if (this.strFaxType.Equals("국내")) {
                    this.pb_FaxType.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Domestic;
                } else if (this.strFaxType.Equals("국제")) {
                    this.pb_FaxType.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_International;
                } else if (this.strFaxType.Equals("대량")) {
                    this.pb_FaxType.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Bulk;
                }
            }
        }
        // 팩스상태
        public string FaxStatus
        {
            get { return this.strFaxStatus; }
            set { this.strFaxStatus = value; }
        }
        // 문서제목
        public string Subject
        {
            get { return strSubject; }
            set
            {
                this.strSubject = value;
                // The subject doubles as the checkbox caption; a null or empty subject shows the
                // fixed placeholder text instead.
                this.chk_Check.Text = !string.IsNullOrEmpty(value) ? value : "제목없음";
            }
        }
        // 팩스매수
        public int FaxCount
        {
            get { return this.intFaxCount; }
            set { this.intFaxCount = value; }
        }
        // 팩스매수
        public int FaxSuccessCount
        {
            get { return this.intFaxSuccessCount; }
            set { this.intFaxSuccessCount = value; }
        }
        // 팩스매수
        public int FaxFailCount
        {
            get { return this.intFaxFailCount; }
            set { this.intFaxFailCount = value; }
        }
        // 페이지수
        public int PagesCount
        {
            get { return this.intPagesCount; }
            set {
                this.intPagesCount = value;
                // Any int, including zero or a negative number, is shown as is.
                this.lbl_PagesCount.Text = value.ToString();
            }
        }
        // 팩스이미지
        public byte[] Image
        {
            // Only the reference is stored, so later changes the caller makes to the array show
            // through here.
            get { return this.byteImage; }
            set { this.byteImage = value; }
        }
        // 팩스사용자
        public bool IsOwner
        {
            get { return this.blnOwner; }
            // Changing this does not touch the checkbox; it only affects later Check assignments
            // and clicks.
            set { this.blnOwner = value; }
        }

        // 팩스이미지
        public System.Drawing.Image bImage
        {
            get { return this.tmpImage; }
            set { this.tmpImage = value; }
        }

        #endregion

        #region [팩스목록 사용자 컨트롤 사용자 이벤트]

        /// <summary>
        /// 썸네일 마우스이벤트 이벤트
        /// <param name="sender"> 보낸 개체 또는 컨트롤 </param>
        /// <param name="e” /> 썸네일 PictureBox 컨트롤 </param>
        /// </summary>
        private void faximage_Click(object sender, EventArgs e)
        {
            try {
                // Non-owners never change the selection from the thumbnail, but ImageClick is
                // still raised below, with blnImageClick false.
                if (this.IsOwner == false) {
                    blnImageClick = false;
                } else {
                    if (!chk_Check.Checked) {
                        // Setting Checked in code does not raise the checkbox's MouseClick, so
                        // CheckedChange is not fired for a thumbnail toggle; listeners must handle
                        // ImageClick as well.
                        this.chk_Check.Checked = true;
                    } else {
                        this.chk_Check.Checked = false;
                    }
                    blnImageClick = true;
                }
                if (this.ImageClick != null) {
                    ImageClick.Invoke(this, e);
                }
            } catch (Exception ex) {
                // Errors here, including ones thrown by ImageClick subscribers, are written to the
                // error log and not rethrown.
                using (ClsError err = new ClsError()) {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 팩스목록 Paint 이벤트
        /// <param name="sender"> 보낸 개체 또는 컨트롤 </param>
        /// <param name="e” /> 팩스목록의 정보 </param>
        /// </summary>
        private void faximage_Paint(object sender, PaintEventArgs e)
        {
            try {
                // Painting is fully handed to subscribers; with none attached the thumbnail shows
                // only what the PictureBox draws itself.
                if (this.ImagePaint != null) {
                    this.ImagePaint.Invoke(this, e);
                }
            } catch (Exception ex) {
                using (ClsError err = new ClsError()) {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// 체크박스 마우스 클릭 이벤트
        /// <param name="sender"> 보낸 개체 또는 컨트롤 </param>
        /// <param name="e”> 마우스 이벤트 </param>
        /// </summary>
        private void chk_Check_MouseClick(object sender, MouseEventArgs e)
        {
            try {
                if (this.IsOwner == false) {
                    // By the time MouseClick is raised the click has already toggled the box, so
                    // for a non-owner this undoes it before listeners see the state.
                    this.chk_Check.Checked = false;
                }
                if (this.CheckedChange != null) {
                    // Clicking does not update the Check string, so listeners must read
                    // chk_Check.Checked for the new state; they receive the click's
                    // MouseEventArgs.
                    this.CheckedChange.Invoke(this, e);
                }
            } catch (Exception ex) {
                using (ClsError err = new ClsError()) {
                    err.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion
    }
}
