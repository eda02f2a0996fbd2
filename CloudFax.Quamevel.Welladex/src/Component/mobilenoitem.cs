/*
 * Shows one reply-number row: a radio button with the number, a memo box limited to 50 characters,
 * and an edit button, with a light grey line painted along the bottom. The MobileNo and Memo
 * setters keep a stored copy and push it to the child control. Memo returns that stored copy, not
 * what the user has since typed, until it is set again. Each child event is relayed as an
 * item-level event with this item as sender. An exception thrown by a handler is logged rather
 * than propagated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 회신번호 목록 항목: 번호 라디오버튼, 메모, 수정 버튼. The radios sit in separate items, so
    /// the form unchecks the others on CheckedChange.
    /// </summary>
    public class mobilenoitem : UserControl
    {
        private string strMobileNo = string.Empty;
        private string strMemo = string.Empty;

        public mobilenoitem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 회신번호 (the radio's text)
        /// </summary>
        public string MobileNo
        {
            get { return this.strMobileNo; }
            set
            {
                this.strMobileNo = value;
                this.rbtn_MobileNo.Text = value;
            }
        }

        /// <summary>
        /// 메모 (the saved memo; txt_Memo holds the edited text)
        /// </summary>
        public string Memo
        {
            get { return this.strMemo; }
            set
            {
                this.strMemo = value;
                this.txt_Memo.Text = value;
            }
        }

        /// <summary>
        /// 선택 여부 "1" / "0"
        /// </summary>
        public string Check
        {
            get { return this.rbtn_MobileNo.Checked ? "1" : "0"; }
            // Only the exact string "1" checks the radio. Any other value, including "true" or
            // null, unchecks it.
            set { this.rbtn_MobileNo.Checked = value == "1"; }
        }

        public delegate void UserCheckedChangeEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 번호 선택 이벤트 (raised only when the radio becomes checked)
        /// </summary>
        public event UserCheckedChangeEventHandler CheckedChange;

        public delegate void UserClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 메모 수정 버튼 클릭 이벤트
        /// </summary>
        public event UserClickEventHandler UpdateClick;

        public delegate void UserKeyEnterEventHandler(object sender, KeyEventArgs e);
        /// <summary>
        /// 메모 입력 중 Enter 키 이벤트
        /// </summary>
        public event UserKeyEnterEventHandler KeyEnter;

        /// <summary>
        /// CheckedChanged also fires when the radio is unchecked. The Checked test filters those
        /// out, so CheckedChange fires once per selection.
        /// </summary>
        private void rbtn_MobileNo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtn_MobileNo.Checked && CheckedChange != null)
                {
                    CheckedChange(this, e);
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        private void btn_Update_Click(object sender, EventArgs e)
        {
            try
            {
                if (UpdateClick != null) { UpdateClick(this, e); }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        private void txt_Memo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Return is relayed; all other keys are ignored. The original KeyEventArgs is
                // passed on, so a handler can set Handled or SuppressKeyPress.
                if (e.KeyCode == Keys.Return && KeyEnter != null)
                {
                    KeyEnter(this, e);
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        // 하단 구분선
        private void mobilenoitem_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (Pen p = new Pen(Color.FromArgb(220, 221, 222), 1))
                {
                    // The line is drawn at Height - 1 so it falls on the last pixel row inside the
                    // control. For example, a height of 41 gives y = 40.
                    e.Graphics.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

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
            this.rbtn_MobileNo = new RadioButton();
            this.txt_Memo = new TextBox();
            this.btn_Update = new Button();
            this.SuspendLayout();
            // 
            // rbtn_MobileNo
            // 
            this.rbtn_MobileNo.AutoCheck = true;
            this.rbtn_MobileNo.Location = new Point(10, 10);
            this.rbtn_MobileNo.Name = "rbtn_MobileNo";
            this.rbtn_MobileNo.Size = new Size(150, 20);
            this.rbtn_MobileNo.TabIndex = 0;
            this.rbtn_MobileNo.UseVisualStyleBackColor = true;
            this.rbtn_MobileNo.CheckedChanged += new EventHandler(this.rbtn_MobileNo_CheckedChanged);
            // 
            // txt_Memo
            // 
            this.txt_Memo.ImeMode = ImeMode.Hangul;
            this.txt_Memo.Location = new Point(165, 9);
            this.txt_Memo.MaxLength = 50;
            this.txt_Memo.Name = "txt_Memo";
            this.txt_Memo.Size = new Size(200, 21);
            this.txt_Memo.TabIndex = 1;
            this.txt_Memo.KeyDown += new KeyEventHandler(this.txt_Memo_KeyDown);
            // 
            // btn_Update
            // 
            this.btn_Update.Cursor = Cursors.Hand;
            this.btn_Update.Location = new Point(372, 8);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new Size(60, 23);
            this.btn_Update.TabIndex = 2;
            this.btn_Update.Text = "수정";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new EventHandler(this.btn_Update_Click);
            // 
            // mobilenoitem
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.btn_Update);
            this.Controls.Add(this.txt_Memo);
            this.Controls.Add(this.rbtn_MobileNo);
            this.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Name = "mobilenoitem";
            this.Size = new Size(440, 41);
            this.Paint += new PaintEventHandler(this.mobilenoitem_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public RadioButton rbtn_MobileNo;
        public TextBox txt_Memo;
        /// <summary>
        /// The button is private, so the form reaches it only through UpdateClick.
        /// </summary>
        private Button btn_Update;
    }
}
