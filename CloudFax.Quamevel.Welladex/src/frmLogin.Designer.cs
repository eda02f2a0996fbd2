namespace CloudFax.Quamevel.Welladex
{
    partial class frmLogin
    {
        /// <summary>
        /// 필수 디자이너 변수
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLogin));
            this.chk_IDSave = new System.Windows.Forms.CheckBox();
            this.btn_find_id = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_find_pw = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.PictureBox();
            this.btn_Login = new System.Windows.Forms.PictureBox();
            this.QRTimer = new System.Windows.Forms.Timer(this.components);
            this.pb_QRCode = new System.Windows.Forms.PictureBox();
            this.lbl_QRAuthCancel = new System.Windows.Forms.Label();
            this.lbl_Remain = new System.Windows.Forms.Label();
            this.lbl_Time = new System.Windows.Forms.Label();
            this.pn_QRCode = new System.Windows.Forms.Panel();
            this.btn_Minimum = new System.Windows.Forms.PictureBox();
            this.txt_box_pw = new CloudFax.Quamevel.Welladex.Component.login_pw_tbox();
            this.txt_box_id = new CloudFax.Quamevel.Welladex.Component.login_id_tbox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Login)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_QRCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Minimum)).BeginInit();
            this.SuspendLayout();
            // 
            // chk_IDSave
            // 
            this.chk_IDSave.AutoSize = true;
            this.chk_IDSave.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_IDSave.Location = new System.Drawing.Point(547, 544);
            this.chk_IDSave.Margin = new System.Windows.Forms.Padding(5);
            this.chk_IDSave.Name = "chk_IDSave";
            this.chk_IDSave.Size = new System.Drawing.Size(141, 25);
            this.chk_IDSave.TabIndex = 25;
            this.chk_IDSave.Text = "아이디저장";
            this.chk_IDSave.UseVisualStyleBackColor = true;
            // 
            // btn_find_id
            // 
            this.btn_find_id.AutoSize = true;
            this.btn_find_id.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(244)))));
            this.btn_find_id.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_find_id.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_find_id.Location = new System.Drawing.Point(413, 653);
            this.btn_find_id.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_find_id.Name = "btn_find_id";
            this.btn_find_id.Size = new System.Drawing.Size(122, 21);
            this.btn_find_id.TabIndex = 26;
            this.btn_find_id.Text = "아이디 찾기";
            this.btn_find_id.Click += new System.EventHandler(this.btn_find_id_Click);
            this.btn_find_id.MouseLeave += new System.EventHandler(this.btn_find_id_MouseLeave);
            this.btn_find_id.MouseHover += new System.EventHandler(this.btn_find_id_MouseHover);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(244)))));
            this.label2.Location = new System.Drawing.Point(528, 653);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 21);
            this.label2.TabIndex = 14;
            this.label2.Text = "|";
            // 
            // btn_find_pw
            // 
            this.btn_find_pw.AutoSize = true;
            this.btn_find_pw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(241)))), ((int)(((byte)(244)))));
            this.btn_find_pw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_find_pw.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_find_pw.Location = new System.Drawing.Point(552, 653);
            this.btn_find_pw.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.btn_find_pw.Name = "btn_find_pw";
            this.btn_find_pw.Size = new System.Drawing.Size(143, 21);
            this.btn_find_pw.TabIndex = 27;
            this.btn_find_pw.Text = "비밀번호 찾기";
            this.btn_find_pw.Click += new System.EventHandler(this.btn_find_pw_Click);
            this.btn_find_pw.MouseLeave += new System.EventHandler(this.btn_find_pw_MouseLeave);
            this.btn_find_pw.MouseHover += new System.EventHandler(this.btn_find_pw_MouseHover);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Close;
            this.btn_Close.Location = new System.Drawing.Point(754, 18);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(16, 18);
            this.btn_Close.TabIndex = 16;
            this.btn_Close.TabStop = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Login
            // 
            this.btn_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Login.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_LoginConfirm1;
            this.btn_Login.Location = new System.Drawing.Point(113, 429);
            this.btn_Login.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(566, 89);
            this.btn_Login.TabIndex = 9;
            this.btn_Login.TabStop = false;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // QRTimer
            // 
            this.QRTimer.Interval = 1000;
            this.QRTimer.Tick += new System.EventHandler(this.QRTimer_Tick);
            // 
            // pb_QRCode
            // 
            this.pb_QRCode.Location = new System.Drawing.Point(288, 292);
            this.pb_QRCode.Margin = new System.Windows.Forms.Padding(5);
            this.pb_QRCode.Name = "pb_QRCode";
            this.pb_QRCode.Size = new System.Drawing.Size(209, 238);
            this.pb_QRCode.TabIndex = 25;
            this.pb_QRCode.TabStop = false;
            this.pb_QRCode.Visible = false;
            // 
            // lbl_QRAuthCancel
            // 
            this.lbl_QRAuthCancel.AutoSize = true;
            this.lbl_QRAuthCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_QRAuthCancel.Font = new System.Drawing.Font("돋움", 11.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_QRAuthCancel.Location = new System.Drawing.Point(283, 588);
            this.lbl_QRAuthCancel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_QRAuthCancel.Name = "lbl_QRAuthCancel";
            this.lbl_QRAuthCancel.Size = new System.Drawing.Size(252, 27);
            this.lbl_QRAuthCancel.TabIndex = 28;
            this.lbl_QRAuthCancel.Text = "QR CODE 인증취소";
            this.lbl_QRAuthCancel.Visible = false;
            this.lbl_QRAuthCancel.Click += new System.EventHandler(this.lbl_QRAuthCancel_Click);
            // 
            // lbl_Remain
            // 
            this.lbl_Remain.AutoSize = true;
            this.lbl_Remain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_Remain.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Remain.ForeColor = System.Drawing.Color.White;
            this.lbl_Remain.Location = new System.Drawing.Point(321, 539);
            this.lbl_Remain.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Remain.Name = "lbl_Remain";
            this.lbl_Remain.Size = new System.Drawing.Size(94, 21);
            this.lbl_Remain.TabIndex = 27;
            this.lbl_Remain.Text = "남은시간";
            this.lbl_Remain.Visible = false;
            // 
            // lbl_Time
            // 
            this.lbl_Time.AutoSize = true;
            this.lbl_Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_Time.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Time.ForeColor = System.Drawing.Color.White;
            this.lbl_Time.Location = new System.Drawing.Point(405, 539);
            this.lbl_Time.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Time.Name = "lbl_Time";
            this.lbl_Time.Size = new System.Drawing.Size(61, 21);
            this.lbl_Time.TabIndex = 26;
            this.lbl_Time.Text = "03:00";
            this.lbl_Time.Visible = false;
            // 
            // pn_QRCode
            // 
            this.pn_QRCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.pn_QRCode.Location = new System.Drawing.Point(278, 282);
            this.pn_QRCode.Margin = new System.Windows.Forms.Padding(5);
            this.pn_QRCode.Name = "pn_QRCode";
            this.pn_QRCode.Size = new System.Drawing.Size(228, 289);
            this.pn_QRCode.TabIndex = 29;
            this.pn_QRCode.Visible = false;
            // 
            // btn_Minimum
            // 
            this.btn_Minimum.BackColor = System.Drawing.Color.Transparent;
            this.btn_Minimum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Minimum.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Minimum;
            this.btn_Minimum.Location = new System.Drawing.Point(728, 32);
            this.btn_Minimum.Margin = new System.Windows.Forms.Padding(5);
            this.btn_Minimum.Name = "btn_Minimum";
            this.btn_Minimum.Size = new System.Drawing.Size(16, 4);
            this.btn_Minimum.TabIndex = 30;
            this.btn_Minimum.TabStop = false;
            this.btn_Minimum.Click += new System.EventHandler(this.btn_Minimum_Click);
            // 
            // txt_box_pw
            // 
            this.txt_box_pw.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_box_pw.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_box_pw.Location = new System.Drawing.Point(113, 324);
            this.txt_box_pw.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txt_box_pw.Name = "txt_box_pw";
            this.txt_box_pw.Size = new System.Drawing.Size(563, 58);
            this.txt_box_pw.TabIndex = 24;
            this.txt_box_pw.text = "비밀번호를 입력하세요.";
            this.txt_box_pw.KeyEnter += new CloudFax.Quamevel.Welladex.Component.login_pw_tbox.UserKeyDownEventHandler(this.txt_box_pw_KeyEnter);
            // 
            // txt_box_id
            // 
            this.txt_box_id.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_box_id.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_box_id.Location = new System.Drawing.Point(113, 245);
            this.txt_box_id.Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.txt_box_id.Name = "txt_box_id";
            this.txt_box_id.Size = new System.Drawing.Size(563, 58);
            this.txt_box_id.TabIndex = 23;
            this.txt_box_id.text = "아이디를 입력하세요.";
            this.txt_box_id.KeyEnter += new CloudFax.Quamevel.Welladex.Component.login_id_tbox.UserKeyDownEventHandler(this.txt_box_id_KeyEnter);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_Login;
            this.ClientSize = new System.Drawing.Size(786, 700);
            this.Controls.Add(this.btn_Minimum);
            this.Controls.Add(this.lbl_QRAuthCancel);
            this.Controls.Add(this.lbl_Remain);
            this.Controls.Add(this.lbl_Time);
            this.Controls.Add(this.pb_QRCode);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_find_pw);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_find_id);
            this.Controls.Add(this.chk_IDSave);
            this.Controls.Add(this.pn_QRCode);
            this.Controls.Add(this.txt_box_pw);
            this.Controls.Add(this.txt_box_id);
            this.Controls.Add(this.btn_Login);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ".";
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmLogin_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Login)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_QRCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Minimum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chk_IDSave;
        private System.Windows.Forms.PictureBox btn_Login;
        private System.Windows.Forms.Label btn_find_id;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label btn_find_pw;
        private System.Windows.Forms.PictureBox btn_Close;
        private CloudFax.Quamevel.Welladex.Component.login_id_tbox txt_box_id;
        private CloudFax.Quamevel.Welladex.Component.login_pw_tbox txt_box_pw;
        private System.Windows.Forms.Timer QRTimer;
        private System.Windows.Forms.PictureBox pb_QRCode;
        private System.Windows.Forms.Label lbl_Time;
        private System.Windows.Forms.Label lbl_QRAuthCancel;
        private System.Windows.Forms.Label lbl_Remain;
        private System.Windows.Forms.Panel pn_QRCode;
        private System.Windows.Forms.PictureBox btn_Minimum;
    }
}
