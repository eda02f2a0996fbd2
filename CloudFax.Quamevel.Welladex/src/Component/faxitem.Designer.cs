using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 팩스목록 사용자 컨트롤 
    /// <see cref="System.Windows.Forms.UserControl" />
    /// </summary>
    public partial class faxitem : UserControl
    {
        #region [팩스목록 사용자 컨트롤 디자이너에서 생성한 코드]

        private IContainer components;                          // Component 정보
        private Label lbl_RSDate;                               // 받은날짜
        private Label lbl_RSComName;                            // 회사명
        public Label lbl_FaxNo;                                 // 팩스번호
        private PictureBox pictureBox2;                         // 매수 그림
        public PictureBox pb_FaxNew;                            // new
        public CheckBox chk_Check;                              // List Check
        private Label lbl_PagesCount;                           // 매수
        private PictureBox pb_FaxType;                          // 팩스종류 (국내/국외/대량)
        public PictureBox faximage;                             // 팩스 썸네일
        public Label lbl_Back;                                  // 썸네일
        public PictureBox pb_FaxLock;                           // 팩스잠금

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chk_Check = new System.Windows.Forms.CheckBox();
            this.lbl_RSDate = new System.Windows.Forms.Label();
            this.lbl_RSComName = new System.Windows.Forms.Label();
            this.lbl_FaxNo = new System.Windows.Forms.Label();
            this.lbl_PagesCount = new System.Windows.Forms.Label();
            this.lbl_Back = new System.Windows.Forms.Label();
            this.pb_FaxNew = new System.Windows.Forms.PictureBox();
            this.pb_FaxType = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.faximage = new System.Windows.Forms.PictureBox();
            this.pb_FaxLock = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faximage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxLock)).BeginInit();
            this.SuspendLayout();
            // 
            // chk_Check
            // 
            this.chk_Check.AutoSize = true;
            this.chk_Check.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_Check.Location = new System.Drawing.Point(20, 11);
            this.chk_Check.Name = "chk_Check";
            this.chk_Check.Size = new System.Drawing.Size(85, 16);
            this.chk_Check.TabIndex = 1;
            this.chk_Check.Text = "checkBox1";
            this.chk_Check.UseVisualStyleBackColor = true;
            this.chk_Check.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_Check_MouseClick);
            // 
            // lbl_RSDate
            // 
            this.lbl_RSDate.AutoSize = true;
            this.lbl_RSDate.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RSDate.Location = new System.Drawing.Point(22, 248);
            this.lbl_RSDate.Name = "lbl_RSDate";
            this.lbl_RSDate.Size = new System.Drawing.Size(0, 12);
            this.lbl_RSDate.TabIndex = 2;
            // 
            // lbl_RSComName
            // 
            this.lbl_RSComName.AutoSize = true;
            this.lbl_RSComName.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RSComName.Location = new System.Drawing.Point(22, 267);
            this.lbl_RSComName.Name = "lbl_RSComName";
            this.lbl_RSComName.Size = new System.Drawing.Size(0, 12);
            this.lbl_RSComName.TabIndex = 3;
            // 
            // lbl_FaxNo
            // 
            this.lbl_FaxNo.AutoSize = true;
            this.lbl_FaxNo.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxNo.Location = new System.Drawing.Point(22, 284);
            this.lbl_FaxNo.Name = "lbl_FaxNo";
            this.lbl_FaxNo.Size = new System.Drawing.Size(0, 12);
            this.lbl_FaxNo.TabIndex = 4;
            // 
            // lbl_PagesCount
            // 
            this.lbl_PagesCount.AutoSize = true;
            this.lbl_PagesCount.BackColor = Color.FromArgb(109, 116, 135);
            this.lbl_PagesCount.Font = new System.Drawing.Font("돋움", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_PagesCount.ForeColor = System.Drawing.Color.White;
            this.lbl_PagesCount.Location = new System.Drawing.Point(80, 216);
            this.lbl_PagesCount.Name = "lbl_PagesCount";
            this.lbl_PagesCount.Size = new System.Drawing.Size(11, 11);
            this.lbl_PagesCount.TabIndex = 6;
            this.lbl_PagesCount.Text = "1";
            // 
            // lbl_Back
            // 
            this.lbl_Back.BackColor = System.Drawing.Color.FromArgb(28, 144, 251);
            this.lbl_Back.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Back.Location = new System.Drawing.Point(17, 36);
            this.lbl_Back.Name = "lbl_Back";
            this.lbl_Back.Size = new System.Drawing.Size(135, 206);
            this.lbl_Back.TabIndex = 9;
            this.lbl_Back.Visible = false;
            // 
            // pb_FaxNew
            // 
            this.pb_FaxNew.BackColor = System.Drawing.Color.Transparent;
            this.pb_FaxNew.Location = new Point(130, 29);
            this.pb_FaxNew.Name = "pb_FaxNew";
            this.pb_FaxNew.Size = new System.Drawing.Size(28, 26);
            this.pb_FaxNew.TabIndex = 8;
            this.pb_FaxNew.TabStop = false;
            // 
            // pb_FaxType
            // 
            this.pb_FaxType.Location = new System.Drawing.Point(119, 248);
            this.pb_FaxType.Name = "pb_FaxType";
            this.pb_FaxType.Size = new System.Drawing.Size(31, 13);
            this.pb_FaxType.TabIndex = 7;
            this.pb_FaxType.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Page));
            this.pictureBox2.Location = new System.Drawing.Point(74, 214);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 13);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // faximage
            // 
            this.faximage.BackColor = System.Drawing.Color.Transparent;
            this.faximage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.faximage.Location = new System.Drawing.Point(19, 37);
            this.faximage.Name = "faximage";
            this.faximage.Size = new System.Drawing.Size(131, 204);
            this.faximage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.faximage.TabIndex = 0;
            this.faximage.TabStop = false;
            this.faximage.Click += new System.EventHandler(this.faximage_Click);
            this.faximage.Paint += new System.Windows.Forms.PaintEventHandler(this.faximage_Paint);
            // 
            // pb_FaxLock
            // 
            this.pb_FaxLock.BackColor = System.Drawing.Color.Transparent;
            this.pb_FaxLock.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_FaxLockP;
            this.pb_FaxLock.Location = new System.Drawing.Point(76, 46);
            this.pb_FaxLock.Name = "pb_FaxLock";
            this.pb_FaxLock.Size = new System.Drawing.Size(64, 23);
            this.pb_FaxLock.TabIndex = 10;
            this.pb_FaxLock.TabStop = false;
            this.pb_FaxLock.Visible = false;
            // 
            // faxitem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pb_FaxLock);
            this.Controls.Add(this.pb_FaxNew);
            this.Controls.Add(this.pb_FaxType);
            this.Controls.Add(this.lbl_PagesCount);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.lbl_FaxNo);
            this.Controls.Add(this.lbl_RSComName);
            this.Controls.Add(this.lbl_RSDate);
            this.Controls.Add(this.chk_Check);
            this.Controls.Add(this.faximage);
            this.Controls.Add(this.lbl_Back);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "faxitem";
            this.Size = new System.Drawing.Size(170, 304);
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faximage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxLock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
