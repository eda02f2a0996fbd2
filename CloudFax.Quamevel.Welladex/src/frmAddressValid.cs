using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 중복 수신자 확인 팝업. The repeated numbers are listed; 확인 adds only the new ones.
    /// </summary>
    public class frmAddressValid : Form
    {
        private frmReceiver _form;
        private List<RecvInfo> _addReceiverList;

        public frmAddressValid(frmReceiver form, List<RecvInfo> addReceiverList, List<RecvInfo> repetitiveReceiverList)
        {
            InitializeComponent();
            this._form = form;
            this._addReceiverList = addReceiverList;

            // 중복 번호 목록
            for (int i = 0; i < repetitiveReceiverList.Count; i++)
            {
                this.lb_Repetitive.Items.Add((repetitiveReceiverList[i].FaxNo + " " + repetitiveReceiverList[i].ComName + " " + repetitiveReceiverList[i].UserName).Trim());
            }
            this.lbl_Message.Text = "이미 추가된 번호가 있습니다.\r\n중복된 번호를 제외하고 추가하시겠습니까?";
        }

        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
                this._form.AddReceiver(this._addReceiverList);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        // The form has no border of its own, so a 1-pixel grey frame is painted here.
        private void frmAddressValid_Paint(object sender, PaintEventArgs e)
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
            this.btn_Cancel = new Button();
            this.lb_Repetitive = new ListBox();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new Point(20, 25);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new Size(300, 40);
            this.lbl_Message.TabIndex = 0;
            this.lbl_Message.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lb_Repetitive
            // 
            this.lb_Repetitive.Location = new Point(20, 75);
            this.lb_Repetitive.Name = "lb_Repetitive";
            this.lb_Repetitive.SelectionMode = SelectionMode.None;
            this.lb_Repetitive.Size = new Size(300, 100);
            this.lb_Repetitive.TabIndex = 3;
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Cursor = Cursors.Hand;
            this.btn_Confirm.Location = new Point(95, 185);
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
            this.btn_Cancel.Location = new Point(175, 185);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(70, 26);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "취소";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // frmAddressValid
            // 
            this.AcceptButton = this.btn_Confirm;
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btn_Cancel;
            this.Controls.Add(this.btn_Cancel);
            this.ClientSize = new Size(340, 230);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.lb_Repetitive);
            this.Controls.Add(this.lbl_Message);
            this.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmAddressValid";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "알림";
            this.Paint += new PaintEventHandler(this.frmAddressValid_Paint);
            this.ResumeLayout(false);
        }

        private Label lbl_Message;
        private Button btn_Confirm;
        private Button btn_Cancel;
        private ListBox lb_Repetitive;
    }
}
