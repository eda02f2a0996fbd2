using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 알림 팝업. Each extra text is one more line of the message. The one-message popups
    /// (frmSearchValid, frmTimeOut, …) are this window with their own text and 확인.
    /// </summary>
    public class frmNoticeValid : Form
    {
        public frmNoticeValid(string strNoticeText1, string strNoticeText2 = null, string strNoticeText3 = null)
            : this(0, strNoticeText1, strNoticeText2, strNoticeText3)
        {
        }

        /// <summary>
        /// The same window with the message and the window nExtraHeight higher (for a longer text).
        /// </summary>
        protected frmNoticeValid(int nExtraHeight, string strNoticeText1, string strNoticeText2, string strNoticeText3)
        {
            // Layout stays suspended until the extra height is in, so the form's font scaling covers it.
            this.SuspendLayout();
            InitializeComponent();
            this.lbl_Message.Height += nExtraHeight;
            this.btn_Confirm.Top += nExtraHeight;
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + nExtraHeight);
            this.ResumeLayout(false);
            this.lbl_Message.Text = string.Join("\r\n", new List<string> { strNoticeText1, strNoticeText2, strNoticeText3 }.FindAll(s => !string.IsNullOrEmpty(s)));
        }

        protected virtual void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        // The form has no border of its own, so a 1-pixel grey frame is painted here.
        private void frmNoticeValid_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.FromArgb(180, 180, 180), 1))
            {
                e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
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
            this.lbl_Message = new Label();
            this.btn_Confirm = new Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new Point(20, 25);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new Size(300, 70);
            this.lbl_Message.TabIndex = 0;
            this.lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Cursor = Cursors.Hand;
            this.btn_Confirm.Location = new Point(135, 105);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new Size(70, 26);
            this.btn_Confirm.TabIndex = 1;
            this.btn_Confirm.Text = "확인";
            this.btn_Confirm.UseVisualStyleBackColor = true;
            this.btn_Confirm.Click += new EventHandler(this.btn_Confirm_Click);
            // 
            // frmNoticeValid
            // 
            this.AcceptButton = this.btn_Confirm;
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btn_Confirm;
            this.ClientSize = new Size(340, 150);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.lbl_Message);
            this.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmNoticeValid";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "알림";
            this.Paint += new PaintEventHandler(this.frmNoticeValid_Paint);
            this.ResumeLayout(false);
        }

        private Label lbl_Message;
        private Button btn_Confirm;
    }
}
