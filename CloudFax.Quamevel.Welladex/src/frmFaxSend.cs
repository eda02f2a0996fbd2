/*
 * Shows a borderless confirmation dialog that summarises a pending fax send (recipient, page
 * count, points) and, on 확인, asks MainForm to perform it. The constructor stores the raw strings
 * in public fields, builds the controls, then fills the value labels from the recipient list. With
 * more than one recipient, it shows the first number plus a count instead of names. Confirm calls
 * FaxSMSSend with empty callback and SMS text, then deletes NOSEND.TIF, logs any exception, and
 * closes the dialog whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 팩스 전송정보 확인 팝업 (the fax-only twin of frmFaxSMSSend). 확인 sends through
    /// MainForm.FaxSMSSend with no callback number and no SMS text.
    /// </summary>
    public class frmFaxSend : Form
    {
        #region 상수/변수
        public string _strComName = string.Empty;
        public string _strUserName = string.Empty;
        public string _strFaxNo = string.Empty;
        public string _strFaxPages = string.Empty;
        public string _strSumFaxPages = string.Empty;
        public string _strPoint = string.Empty;
        MainForm _form;
        #endregion

        #region 생성자
        public frmFaxSend(MainForm form, string strComName, string strUserName, string strFaxNo, string strFaxPages, string strSumFaxPages, string strPoint, string strCoverUse, List<FaxRecvInfo> lstFaxRecvInfo)
        {
            this._strComName = strComName;
            this._strUserName = strUserName;
            this._strFaxNo = strFaxNo;
            this._strFaxPages = strFaxPages;
            this._strSumFaxPages = strSumFaxPages;
            this._strPoint = strPoint;

            // InitializeComponent must run before the labels below are assigned, since it is what
            // creates them; assigning earlier would throw a NullReferenceException.
            InitializeComponent();

            _form = form;

            // Several recipients show the first fax number with " 외 N건", and the company and
            // user labels show "총 N건" instead of a name (as in frmFaxSMSSend).
            string strShowCnt = lstFaxRecvInfo.Count - 1 > 0 ? " 외 " + (lstFaxRecvInfo.Count - 1) + "건" : "";
            // Worked example: 3 recipients give strShowCnt " 외 2건" and strShowFax "총 3건"; 1
            // recipient leaves both empty.
            string strShowFax = lstFaxRecvInfo.Count - 1 > 0 ? "총 " + lstFaxRecvInfo.Count + "건" : "";

            lbl_ComName.Text = lstFaxRecvInfo.Count - 1 > 0 ? "" : ClsUtil.GetFirstValue(strComName);
            // With several recipients, the line above yields "", so this falls back to "총 N건".
            // With one recipient, an empty first value also falls back, but to an empty
            // strShowFax, so the label stays blank.
            lbl_ComName.Text = !lbl_ComName.Text.Equals("") ? lbl_ComName.Text : strShowFax;

            lbl_UserName.Text = lstFaxRecvInfo.Count - 1 > 0 ? "" : ClsUtil.GetFirstValue(strUserName);
            lbl_UserName.Text = !lbl_UserName.Text.Equals("") ? lbl_UserName.Text : strShowFax;

            // An empty list leaves the number blank rather than indexing element 0.
            lbl_FaxNo.Text = lstFaxRecvInfo.Count > 0 ? lstFaxRecvInfo[0].strFaxNo + strShowCnt : "";
            // strCoverUse "0" means no cover page.
            lbl_FaxCnt.Text = !string.IsNullOrEmpty(strFaxPages) ? (strCoverUse.Equals("0") ? "각 " + strFaxPages + "장" : "각 " + strFaxPages + "장(*팩스표지 1매 포함)") : strFaxPages;
            // A null or empty strPoint is shown as it is, without the " 포인트" suffix.
            lbl_UsePoint.Text = !string.IsNullOrEmpty(strPoint) ? ClsUtil.AddComma(strPoint) + " 포인트" : strPoint;
        }
        #endregion

        #region 컨트롤별 이벤트
        /// <summary>
        /// 확인 버튼 클릭 시 팩스를 전송함
        /// </summary>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a return code of 1 refreshes points and resets the send screen.
                int intCode = _form.FaxSMSSend("", "");

                if (intCode == 1)
                {
                    _form.LoadPoint();
                    _form.FaxSendSaveInit();
                }

                //Temp폴더의 NOSEND.TIF가 제거될 수 잇도록
                using (ClsIO clsIO = new ClsIO())
                {
                    // The temp folder is the system drive joined with the TEMPDIR app setting.
                    // This deletion runs whatever code the send returned.
                    clsIO.DeleteFileEx(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"), "NOSEND.TIF");
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    // Errors from sending or deleting are only logged. The user sees no message,
                    // and the finally block still closes the dialog.
                    clsError.ErrorLogFileSave(ex);
                }
            }
            finally
            {
                Close();
            }
        }

        /// <summary>
        /// 취소 버튼 클릭 시 팩스전송 취소
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmFaxSend_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(180, 180, 180), 1))
            {
                // Subtracting 1 keeps the 1-pixel outline inside the client area, which is the
                // only visible edge because FormBorderStyle is None.
                e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
            }
        }
        #endregion

        #region 추가 화면 그리기 영역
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
            this.lbl_Title = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.lbl_ComName = new Label();
            this.lbl_UserName = new Label();
            this.lbl_FaxNo = new Label();
            this.lbl_FaxCnt = new Label();
            this.lbl_UsePoint = new Label();
            this.lbl_Question = new Label();
            this.btn_Cancel = new Button();
            this.btn_Confirm = new Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new Font("돋움", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Title.Location = new Point(20, 15);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "팩스 전송정보";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.DimGray;
            this.label1.Location = new Point(30, 50);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "받는 회사";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.DimGray;
            this.label2.Location = new Point(30, 75);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "받는 사람";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.DimGray;
            this.label3.Location = new Point(30, 100);
            this.label3.Name = "label3";
            this.label3.TabIndex = 3;
            this.label3.Text = "팩스번호";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.DimGray;
            this.label4.Location = new Point(30, 125);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "전송 매수";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.DimGray;
            this.label5.Location = new Point(30, 150);
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            this.label5.Text = "사용 포인트";
            // 
            // lbl_ComName
            // 
            this.lbl_ComName.AutoEllipsis = true;
            this.lbl_ComName.Location = new Point(130, 50);
            this.lbl_ComName.Name = "lbl_ComName";
            this.lbl_ComName.Size = new Size(260, 12);
            this.lbl_ComName.TabIndex = 6;
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoEllipsis = true;
            this.lbl_UserName.Location = new Point(130, 75);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new Size(260, 12);
            this.lbl_UserName.TabIndex = 7;
            // 
            // lbl_FaxNo
            // 
            this.lbl_FaxNo.AutoEllipsis = true;
            this.lbl_FaxNo.Location = new Point(130, 100);
            this.lbl_FaxNo.Name = "lbl_FaxNo";
            this.lbl_FaxNo.Size = new Size(260, 12);
            this.lbl_FaxNo.TabIndex = 8;
            // 
            // lbl_FaxCnt
            // 
            this.lbl_FaxCnt.AutoEllipsis = true;
            this.lbl_FaxCnt.Location = new Point(130, 125);
            this.lbl_FaxCnt.Name = "lbl_FaxCnt";
            this.lbl_FaxCnt.Size = new Size(260, 12);
            this.lbl_FaxCnt.TabIndex = 9;
            // 
            // lbl_UsePoint
            // 
            this.lbl_UsePoint.AutoEllipsis = true;
            this.lbl_UsePoint.Location = new Point(130, 150);
            this.lbl_UsePoint.Name = "lbl_UsePoint";
            this.lbl_UsePoint.Size = new Size(260, 12);
            this.lbl_UsePoint.TabIndex = 10;
            // 
            // lbl_Question
            // 
            this.lbl_Question.Location = new Point(20, 180);
            this.lbl_Question.Name = "lbl_Question";
            this.lbl_Question.Size = new Size(380, 20);
            this.lbl_Question.TabIndex = 11;
            this.lbl_Question.Text = "팩스를 전송하시겠습니까?";
            this.lbl_Question.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Cursor = Cursors.Hand;
            this.btn_Cancel.Location = new Point(135, 215);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(70, 26);
            this.btn_Cancel.TabIndex = 13;
            this.btn_Cancel.Text = "취소";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Cursor = Cursors.Hand;
            this.btn_Confirm.Location = new Point(215, 215);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new Size(70, 26);
            this.btn_Confirm.TabIndex = 12;
            this.btn_Confirm.Text = "확인";
            this.btn_Confirm.UseVisualStyleBackColor = true;
            this.btn_Confirm.Click += new EventHandler(this.btn_Confirm_Click);
            // 
            // frmFaxSend
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(420, 260);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lbl_Question);
            this.Controls.Add(this.lbl_UsePoint);
            this.Controls.Add(this.lbl_FaxCnt);
            this.Controls.Add(this.lbl_FaxNo);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.lbl_ComName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_Title);
            this.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmFaxSend";
            this.ShowInTaskbar = false;
            this.Text = "팩스 전송정보";
            this.Paint += new PaintEventHandler(this.frmFaxSend_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Label lbl_Title;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label lbl_ComName;
        private Label lbl_UserName;
        private Label lbl_FaxNo;
        private Label lbl_FaxCnt;
        private Label lbl_UsePoint;
        private Label lbl_Question;
        /// <summary>
        /// btn_Cancel is also the form's CancelButton, so pressing Esc closes the dialog without
        /// sending.
        /// </summary>
        private Button btn_Cancel;
        private Button btn_Confirm;
    }
}
