using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 한 줄 입력 상자. Text set through "text" is a grey guide text, cleared when the box gets
    /// focus; "text" reads what the box holds, the guide included.
    /// </summary>
    public class textbox : UserControl
    {
        private string strSubject = string.Empty;

        public textbox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 입력 값 (안내 문구 포함)
        /// </summary>
        public string text
        {
            // The guide text is returned as well, so callers must compare the result against it to
            // tell an empty box.
            get { return this.textBox1.Text; }
            set
            {
                // Any value set here, even a real one, turns grey and is cleared the next time the
                // box gets focus.
                this.textBox1.ForeColor = Color.Gray;
                this.textBox1.Text = value;
            }
        }

        public string Subject
        {
            get { return this.strSubject; }
            set { this.strSubject = value; }
        }

        public delegate void UserKeyDownEventHandler(object sender, KeyEventArgs e);
        /// <summary>
        /// 키 입력 이벤트 (every key down; handlers test Enter/Down)
        /// </summary>
        public event UserKeyDownEventHandler KeyEnter;

        public delegate void UserTextChangeEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 텍스트 변경 이벤트
        /// </summary>
        public event UserTextChangeEventHandler TextChange;

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Every key down is forwarded. An exception from a handler is logged and not
                // rethrown.
                if (KeyEnter != null) { KeyEnter(this, e); }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TextChange != null) { TextChange(this, e); }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        /// <summary>
        /// Grey ForeColor is the only marker of guide text, so text typed after focus stays black
        /// until the text setter runs again.
        /// </summary>
        private void textBox1_Enter(object sender, EventArgs e)
        {
            try
            {
                // 안내 문구 지우기
                if (this.textBox1.ForeColor == Color.Gray)
                {
                    this.textBox1.ForeColor = Color.Black;
                    this.textBox1.Text = "";
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        private void textbox_Click(object sender, EventArgs e)
        {
            // A click on the padding around the inner box moves focus into it, which clears the
            // guide text.
            this.textBox1.Focus();
        }

        /// <summary>
        /// With the default 30-pixel control and a 14-pixel box, Top is (30 - 14) / 2 = 8.
        /// </summary>
        private void textbox_Resize(object sender, EventArgs e)
        {
            // Keeps the borderless box vertically centred.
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
            this.textBox1.ForeColor = Color.Gray;
            this.textBox1.ImeMode = ImeMode.Hangul;
            this.textBox1.Location = new Point(8, 8);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(484, 14);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.Enter += new EventHandler(this.textBox1_Enter);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            // 
            // textbox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.textBox1);
            this.Name = "textbox";
            this.Size = new Size(500, 30);
            this.Click += new EventHandler(this.textbox_Click);
            this.Resize += new EventHandler(this.textbox_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public TextBox textBox1;
    }
}
