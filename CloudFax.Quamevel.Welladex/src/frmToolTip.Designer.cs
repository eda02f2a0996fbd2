namespace CloudFax.Quamevel.Welladex
{
    partial class frmToolTip
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToolTip));
            this.lbl_Content1 = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.lbl_Content2 = new System.Windows.Forms.Label();
            this.lbl_Content3 = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.PictureBox();
            this.pb_Icon = new System.Windows.Forms.PictureBox();
            this.lbl_Content4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Content1
            // 
            this.lbl_Content1.AutoSize = true;
            this.lbl_Content1.Location = new System.Drawing.Point(15, 45);
            this.lbl_Content1.Name = "lbl_Content1";
            this.lbl_Content1.Size = new System.Drawing.Size(241, 12);
            this.lbl_Content1.TabIndex = 2;
            this.lbl_Content1.Text = "수신처에 보낼 문서를 선택하여 추가합니다.";
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Title.Location = new System.Drawing.Point(33, 14);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(78, 13);
            this.lbl_Title.TabIndex = 3;
            this.lbl_Title.Text = "팩스번호란?";
            // 
            // lbl_Content2
            // 
            this.lbl_Content2.AutoSize = true;
            this.lbl_Content2.Location = new System.Drawing.Point(15, 65);
            this.lbl_Content2.Name = "lbl_Content2";
            this.lbl_Content2.Size = new System.Drawing.Size(38, 12);
            this.lbl_Content2.TabIndex = 4;
            this.lbl_Content2.Text = "label2";
            // 
            // lbl_Content3
            // 
            this.lbl_Content3.AutoSize = true;
            this.lbl_Content3.Location = new System.Drawing.Point(15, 85);
            this.lbl_Content3.Name = "lbl_Content3";
            this.lbl_Content3.Size = new System.Drawing.Size(38, 12);
            this.lbl_Content3.TabIndex = 5;
            this.lbl_Content3.Text = "label3";
            this.lbl_Content3.Visible = false;
            // 
            // btn_Close
            // 
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_ToolTipClose;
            this.btn_Close.Location = new System.Drawing.Point(255, 14);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(12, 12);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.TabStop = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // pb_Icon
            // 
            this.pb_Icon.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Question;
            this.pb_Icon.Location = new System.Drawing.Point(10, 10);
            this.pb_Icon.Name = "pb_Icon";
            this.pb_Icon.Size = new System.Drawing.Size(20, 20);
            this.pb_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_Icon.TabIndex = 0;
            this.pb_Icon.TabStop = false;
            // 
            // lbl_Content4
            // 
            this.lbl_Content4.AutoSize = true;
            this.lbl_Content4.Location = new System.Drawing.Point(15, 105);
            this.lbl_Content4.Name = "lbl_Content4";
            this.lbl_Content4.Size = new System.Drawing.Size(38, 12);
            this.lbl_Content4.TabIndex = 6;
            this.lbl_Content4.Text = "label4";
            this.lbl_Content4.Visible = false;
            // 
            // frmToolTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(280, 130);
            this.Controls.Add(this.lbl_Content4);
            this.Controls.Add(this.lbl_Content3);
            this.Controls.Add(this.lbl_Content2);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.lbl_Content1);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.pb_Icon);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmToolTip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "팩스번호란";
            this.Load += new System.EventHandler(this.frmToolTip_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmToolTip_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public System.Windows.Forms.Label lbl_Content1;
        public System.Windows.Forms.Label lbl_Content2;
        public System.Windows.Forms.Label lbl_Content3;
        public System.Windows.Forms.Label lbl_Content4;
        private System.Windows.Forms.PictureBox pb_Icon;
        private System.Windows.Forms.PictureBox btn_Close;
        private System.Windows.Forms.Label lbl_Title;
    }
}
