using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 로그아웃 확인 팝업. 확인 logs out through MainForm.Logout.
    /// </summary>
    public class frmLogOutValid : frmQuestionValid
    {
        private MainForm _form;

        public frmLogOutValid(MainForm form, string strQuestionText1)
            : base(strQuestionText1)
        {
            this._form = form;
        }

        protected override void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Close runs first, so the popup is already gone when Logout starts. An exception
                // from Logout is only logged.
                Close();
                this._form.Logout();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }
    }

    /// <summary>
    /// 확인/취소 질문 팝업: the window frmLogOutValid and frmExitValid share; each says what 확인 does.
    /// </summary>
    public abstract class frmQuestionValid : Form
    {
        /// <summary>
        /// InitializeComponent wires the Click event to the abstract btn_Confirm_Click, so every
        /// subclass must supply what 확인 does.
        /// </summary>
        protected frmQuestionValid(string strQuestionText)
        {
            InitializeComponent();
            this.lbl_Message.Text = strQuestionText;
        }

        protected abstract void btn_Confirm_Click(object sender, EventArgs e);

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        // The form has no border of its own, so a 1-pixel grey frame is painted here.
        private void frmQuestionValid_Paint(object sender, PaintEventArgs e)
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

        /// <summary>
        /// StartPosition is Manual, so the caller must set Location before showing the popup. Enter
        /// triggers 확인 (AcceptButton) and Esc triggers 취소 (CancelButton).
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Message = new Label();
            this.btn_Confirm = new Button();
            this.btn_Cancel = new Button();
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
            this.btn_Confirm.Location = new Point(95, 105);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new Size(70, 26);
            this.btn_Confirm.TabIndex = 1;
            this.btn_Confirm.Text = "확인";
            this.btn_Confirm.UseVisualStyleBackColor = true;
            this.btn_Confirm.Click += new EventHandler(this.btn_Confirm_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Cursor = Cursors.Hand;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(175, 105);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(70, 26);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "취소";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // frmQuestionValid
            // 
            this.AcceptButton = this.btn_Confirm;
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btn_Cancel;
            this.Controls.Add(this.btn_Cancel);
            this.ClientSize = new Size(340, 150);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.lbl_Message);
            this.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmQuestionValid";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "알림";
            this.Paint += new PaintEventHandler(this.frmQuestionValid_Paint);
            this.ResumeLayout(false);
        }

        private Label lbl_Message;
        private Button btn_Confirm;
        private Button btn_Cancel;
    }
}
