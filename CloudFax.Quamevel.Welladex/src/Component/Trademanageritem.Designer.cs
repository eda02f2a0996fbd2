namespace CloudFax.Quamevel.Welladex.Component
{
    partial class trademanageritem
    {
        private System.ComponentModel.IContainer components = null;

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
            this.chkFaxNo = new System.Windows.Forms.CheckBox();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_FaxNo = new System.Windows.Forms.Label();
            this.lbl_MobileNo = new System.Windows.Forms.Label();
            this.pb_MobileNo = new System.Windows.Forms.PictureBox();
            this.pb_FaxNo = new System.Windows.Forms.PictureBox();
            this.pb_TradeType = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_MobileNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_TradeType)).BeginInit();
            this.SuspendLayout();
            // 
            // chkFaxNo
            // 
            this.chkFaxNo.AutoSize = true;
            this.chkFaxNo.Location = new System.Drawing.Point(10, 5);
            this.chkFaxNo.Name = "chkFaxNo";
            this.chkFaxNo.Size = new System.Drawing.Size(15, 14);
            this.chkFaxNo.TabIndex = 1;
            this.chkFaxNo.UseVisualStyleBackColor = true;
            this.chkFaxNo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkFaxNo_MouseClick);
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Location = new System.Drawing.Point(57, 7);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(38, 12);
            this.lbl_UserName.TabIndex = 3;
            this.lbl_UserName.Text = "label1";
            // 
            // lbl_FaxNo
            // 
            this.lbl_FaxNo.AutoSize = true;
            this.lbl_FaxNo.Location = new System.Drawing.Point(149, 7);
            this.lbl_FaxNo.Name = "lbl_FaxNo";
            this.lbl_FaxNo.Size = new System.Drawing.Size(38, 12);
            this.lbl_FaxNo.TabIndex = 5;
            this.lbl_FaxNo.Text = "label1";
            // 
            // lbl_MobileNo
            // 
            this.lbl_MobileNo.AutoSize = true;
            this.lbl_MobileNo.Location = new System.Drawing.Point(307, 7);
            this.lbl_MobileNo.Name = "lbl_MobileNo";
            this.lbl_MobileNo.Size = new System.Drawing.Size(38, 12);
            this.lbl_MobileNo.TabIndex = 7;
            this.lbl_MobileNo.Text = "label1";
            // 
            // pb_MobileNo
            // 
            this.pb_MobileNo.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Mobile;
            this.pb_MobileNo.Location = new System.Drawing.Point(282, 5);
            this.pb_MobileNo.Name = "pb_MobileNo";
            this.pb_MobileNo.Size = new System.Drawing.Size(13, 13);
            this.pb_MobileNo.TabIndex = 6;
            this.pb_MobileNo.TabStop = false;
            // 
            // pb_FaxNo
            // 
            this.pb_FaxNo.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Faxno;
            this.pb_FaxNo.Location = new System.Drawing.Point(124, 5);
            this.pb_FaxNo.Name = "pb_FaxNo";
            this.pb_FaxNo.Size = new System.Drawing.Size(13, 13);
            this.pb_FaxNo.TabIndex = 4;
            this.pb_FaxNo.TabStop = false;
            // 
            // pb_TradeType
            // 
            this.pb_TradeType.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_User;
            this.pb_TradeType.Location = new System.Drawing.Point(30, 1);
            this.pb_TradeType.Name = "pb_TradeType";
            this.pb_TradeType.Size = new System.Drawing.Size(24, 24);
            this.pb_TradeType.TabIndex = 2;
            this.pb_TradeType.TabStop = false;
            // 
            // trademanageritem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_MobileNo);
            this.Controls.Add(this.pb_MobileNo);
            this.Controls.Add(this.lbl_FaxNo);
            this.Controls.Add(this.pb_FaxNo);
            this.Controls.Add(this.lbl_UserName);
            this.Controls.Add(this.pb_TradeType);
            this.Controls.Add(this.chkFaxNo);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "trademanageritem";
            this.Size = new System.Drawing.Size(444, 25);
            ((System.ComponentModel.ISupportInitialize)(this.pb_MobileNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_TradeType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pb_TradeType;
        private System.Windows.Forms.Label lbl_UserName;
        private System.Windows.Forms.PictureBox pb_FaxNo;
        private System.Windows.Forms.Label lbl_FaxNo;
        private System.Windows.Forms.Label lbl_MobileNo;
        private System.Windows.Forms.PictureBox pb_MobileNo;
        public System.Windows.Forms.CheckBox chkFaxNo;
    }
}
