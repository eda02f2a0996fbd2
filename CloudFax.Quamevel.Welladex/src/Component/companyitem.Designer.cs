using System.Windows.Forms;
namespace CloudFax.Quamevel.Welladex.Component
{
    using System.ComponentModel;

    public class companyitem : UserControl
    {
        private IContainer components;
        private Panel pn_CompanyList;
        private System.Windows.Forms.CheckBox Check;
        private System.Windows.Forms.PictureBox pb_ComImg;
        private Label lbl_RSComName;
        private Panel pn_UserName;
        private PictureBox pictureBox2;
        private Label label3;
        private Label label4;
        private Panel pn_FaxNo;
        private PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        public companyitem()
        {
            this.InitializeComponent();
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pn_CompanyList = new System.Windows.Forms.Panel();
            this.Check = new System.Windows.Forms.CheckBox();
            this.lbl_RSComName = new System.Windows.Forms.Label();
            this.pb_ComImg = new System.Windows.Forms.PictureBox();
            this.pn_FaxNo = new System.Windows.Forms.Panel();
            this.pn_UserName = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pn_CompanyList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ComImg)).BeginInit();
            this.pn_FaxNo.SuspendLayout();
            this.pn_UserName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pn_CompanyList
            // 
            this.pn_CompanyList.BackColor = System.Drawing.Color.White;
            this.pn_CompanyList.Controls.Add(this.pn_UserName);
            this.pn_CompanyList.Controls.Add(this.pn_FaxNo);
            this.pn_CompanyList.Controls.Add(this.lbl_RSComName);
            this.pn_CompanyList.Controls.Add(this.pb_ComImg);
            this.pn_CompanyList.Controls.Add(this.Check);
            this.pn_CompanyList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_CompanyList.Location = new System.Drawing.Point(0, 0);
            this.pn_CompanyList.Name = "pn_CompanyList";
            this.pn_CompanyList.Size = new System.Drawing.Size(444, 54);
            this.pn_CompanyList.TabIndex = 0;
            // 
            // Check
            // 
            this.Check.AutoSize = true;
            this.Check.Location = new System.Drawing.Point(17, 18);
            this.Check.Name = "Check";
            this.Check.Size = new System.Drawing.Size(15, 14);
            this.Check.TabIndex = 0;
            this.Check.UseVisualStyleBackColor = true;
            // 
            // lbl_RSComName
            // 
            this.lbl_RSComName.AutoSize = true;
            this.lbl_RSComName.Location = new System.Drawing.Point(83, 19);
            this.lbl_RSComName.Name = "lbl_RSComName";
            this.lbl_RSComName.Size = new System.Drawing.Size(38, 12);
            this.lbl_RSComName.TabIndex = 2;
            this.lbl_RSComName.Text = "label1";
            // 
            // pb_ComImg
            // 
            this.pb_ComImg.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_com2;
            this.pb_ComImg.Location = new System.Drawing.Point(38, 8);
            this.pb_ComImg.Name = "pb_ComImg";
            this.pb_ComImg.Size = new System.Drawing.Size(34, 34);
            this.pb_ComImg.TabIndex = 1;
            this.pb_ComImg.TabStop = false;
            // 
            // pn_FaxNo
            // 
            this.pn_FaxNo.Controls.Add(this.pictureBox1);
            this.pn_FaxNo.Controls.Add(this.label2);
            this.pn_FaxNo.Controls.Add(this.label1);
            this.pn_FaxNo.Location = new System.Drawing.Point(359, 4);
            this.pn_FaxNo.Name = "pn_FaxNo";
            this.pn_FaxNo.Size = new System.Drawing.Size(77, 23);
            this.pn_FaxNo.TabIndex = 5;
            // 
            // pn_UserName
            // 
            this.pn_UserName.Controls.Add(this.pictureBox2);
            this.pn_UserName.Controls.Add(this.label3);
            this.pn_UserName.Controls.Add(this.label4);
            this.pn_UserName.Location = new System.Drawing.Point(359, 29);
            this.pn_UserName.Name = "pn_UserName";
            this.pn_UserName.Size = new System.Drawing.Size(77, 23);
            this.pn_UserName.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(46, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(58, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "개";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(57, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "개";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(46, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "0";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_com2;
            this.pictureBox1.Location = new System.Drawing.Point(12, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 17);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_com2;
            this.pictureBox2.Location = new System.Drawing.Point(12, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(13, 17);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // companyitem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pn_CompanyList);
            this.Name = "companyitem";
            this.Size = new System.Drawing.Size(444, 54);
            this.pn_CompanyList.ResumeLayout(false);
            this.pn_CompanyList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_ComImg)).EndInit();
            this.pn_FaxNo.ResumeLayout(false);
            this.pn_FaxNo.PerformLayout();
            this.pn_UserName.ResumeLayout(false);
            this.pn_UserName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
