namespace CloudFax.Quamevel.Welladex
{
    partial class frmWebbrowser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWebbrowser));
            this.CallbackNoBrowser = new System.Windows.Forms.WebBrowser();
            this.btn_Close = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // CallbackNoBrowser
            // 
            this.CallbackNoBrowser.Location = new System.Drawing.Point(0, 26);
            this.CallbackNoBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.CallbackNoBrowser.Name = "CallbackNoBrowser";
            this.CallbackNoBrowser.Size = new System.Drawing.Size(794, 707);
            this.CallbackNoBrowser.TabIndex = 0;
            // 
            // btn_Close
            // 
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_WebbrowserClose;
            this.btn_Close.Location = new System.Drawing.Point(771, 2);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(20, 20);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.TabStop = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            this.btn_Close.MouseLeave += new System.EventHandler(this.btn_Close_MouseLeave);
            this.btn_Close.MouseHover += new System.EventHandler(this.btn_Close_MouseHover);
            // 
            // frmWebbrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_CallbackNoAdd;
            this.ClientSize = new System.Drawing.Size(794, 733);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.CallbackNoBrowser);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWebbrowser";
            this.Text = "예시 발신번호통합인증";
            this.Load += new System.EventHandler(this.frmWebbrowser_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmWebbrowser_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser CallbackNoBrowser;
        private System.Windows.Forms.PictureBox btn_Close;
    }
}
