using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 팩스번호 사용자 컨트롤 
    /// <see cref="System.Windows.Forms.UserControl" />
    /// </summary>
    public partial class faxnoitem : UserControl
    {
        #region [팩스번호 사용자 컨트롤 디자이너에서 생성한 코드]

        private IContainer components;                       // Component 정보
        private PictureBox pictureBox1;
        public Label lbl_FaxNo;                              // 팩스번호
        public Label lbl_MiniName;                           // 별칭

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
            this.lbl_FaxNo = new System.Windows.Forms.Label();
            this.lbl_MiniName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_FaxNo
            // 
            this.lbl_FaxNo.AutoSize = true;
            this.lbl_FaxNo.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxNo.Location = new System.Drawing.Point(20, 13);
            this.lbl_FaxNo.Name = "lbl_FaxNo";
            this.lbl_FaxNo.Size = new System.Drawing.Size(53, 12);
            this.lbl_FaxNo.TabIndex = 1;
            this.lbl_FaxNo.Text = "팩스번호";
            // 
            // lbl_MiniName
            // 
            this.lbl_MiniName.AutoSize = true;
            this.lbl_MiniName.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_MiniName.Location = new System.Drawing.Point(191, 13);
            this.lbl_MiniName.Name = "lbl_MiniName";
            this.lbl_MiniName.Size = new System.Drawing.Size(29, 12);
            this.lbl_MiniName.TabIndex = 2;
            this.lbl_MiniName.Text = "별칭";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(global::CloudFax.Quamevel.Welladex.Properties.Resources.img_FaxNoBorder));
            this.pictureBox1.Location = new System.Drawing.Point(0, 39);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(262, 1);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // faxnoitem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbl_MiniName);
            this.Controls.Add(this.lbl_FaxNo);
            this.Name = "faxnoitem";
            this.Size = new System.Drawing.Size(264, 40);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
