/*
 * Wraps one borderless TextBox in a white panel and shows a grey guide text until the box is
 * focused. The grey foreground is the only marker of the guide state: the text getter returns ""
 * while it is grey, and focusing clears it only then. Every key press is relayed as KeyEnter.
 * Clicking the panel focuses the box, and resizing re-centres it vertically.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 로그인 아이디 입력 상자. Text set through "text" is a grey guide text; "text" reads "" while
    /// the guide is shown, and the guide is cleared when the box gets focus.
    /// </summary>
    public class login_id_tbox : UserControl
    {
        private string strGuide = string.Empty;

        public login_id_tbox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 입력 값 (안내 문구 표시 중이면 ""). Setting "" puts the last guide text back.
        /// </summary>
        public virtual string text
        {
            // The test is on ForeColor alone, so anything that turns textBox1 grey also hides real
            // input from this getter.
            get { return this.textBox1.ForeColor == Color.Gray ? "" : this.textBox1.Text; }
            set
            {
                // Null or "" keeps the previous guide. For example, text = "아이디" stores it, and a
                // later text = "" shows "아이디" again in grey, after which text reads "".
                if (!string.IsNullOrEmpty(value))
                {
                    this.strGuide = value;
                }
                this.textBox1.ForeColor = Color.Gray;
                this.textBox1.Text = this.strGuide;
            }
        }

        public delegate void UserKeyDownEventHandler(object sender, KeyEventArgs e);
        /// <summary>
        /// 키 입력 이벤트 (every key down; handlers test Enter)
        /// </summary>
        public event UserKeyDownEventHandler KeyEnter;

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Handlers receive every key, not only Enter. An exception they throw is logged
                // here and does not reach the caller.
                if (KeyEnter != null) { KeyEnter(this, e); }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        /// <summary>
        /// This is virtual so the password box can mask input after the guide is cleared.
        /// </summary>
        protected virtual void textBox1_Enter(object sender, EventArgs e)
        {
            try
            {
                // 안내 문구 지우기
                if (this.textBox1.ForeColor == Color.Gray)
                {
                    // The box is cleared only while grey, so re-entering after typing keeps the
                    // user's input.
                    this.textBox1.ForeColor = Color.Black;
                    this.textBox1.Text = "";
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        private void login_id_tbox_Click(object sender, EventArgs e)
        {
            this.textBox1.Focus();
        }

        private void login_id_tbox_Resize(object sender, EventArgs e)
        {
            // Integer centring: a client height of 58 and a box height of 19 give a Top of 19.
            this.textBox1.Top = (this.ClientSize.Height - this.textBox1.Height) / 2;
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
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox1.BackColor = Color.White;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Font = new Font("돋움", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.textBox1.ForeColor = Color.Gray;
            this.textBox1.ImeMode = ImeMode.Disable;
            this.textBox1.Location = new Point(15, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(533, 19);
            this.textBox1.TabIndex = 0;
            this.textBox1.Enter += new EventHandler(this.textBox1_Enter);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // login_id_tbox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.textBox1);
            this.Name = "login_id_tbox";
            this.Size = new Size(563, 58);
            this.Click += new EventHandler(this.login_id_tbox_Click);
            this.Resize += new EventHandler(this.login_id_tbox_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public TextBox textBox1;
    }
}
