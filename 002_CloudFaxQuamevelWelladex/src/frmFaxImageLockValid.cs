using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 잠금 팩스 알림 팝업 (the fax is locked by its owner).
    /// </summary>
    public class frmFaxImageLockValid : Form
    {
        public frmFaxImageLockValid(string strName)
        {
            InitializeComponent();
            this.lbl_Message.Text = strName + "님이 잠금 설정한 팩스입니다.\r\n잠금 설정한 사용자만 확인할 수 있습니다.";
        }

        private void btn_Confirm_Click(object sender, EventArgs e)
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
        private void frmFaxImageLockValid_Paint(object sender, PaintEventArgs e)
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
            // frmFaxImageLockValid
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
            this.Name = "frmFaxImageLockValid";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "알림";
            this.Paint += new PaintEventHandler(this.frmFaxImageLockValid_Paint);
            this.ResumeLayout(false);
        }

        private Label lbl_Message;
        private Button btn_Confirm;
    }
}
