/*
 * A fixed-size row control that shows one fax number in a label, with a check box and an icon
 * beside it. The number is set through FaxNo, and the check box is public so the containing code
 * can read whether the row is ticked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 거래처 팩스번호 항목 (twin of trademanageritem with the fax number only).
    /// </summary>
    public class tradefaxnoitem : UserControl
    {
        public string strFaxNo = string.Empty;

        public tradefaxnoitem()
        {
            InitializeComponent();
        }

        #region FAX번호
        public string FaxNo
        {
            get { return strFaxNo; }
            // Setting FaxNo updates the field and the label together. Writing strFaxNo directly
            // leaves the label showing the old number.
            set
            {
                strFaxNo = value;
                lbl_FaxNo.Text = strFaxNo;
            }
        }
        #endregion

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
            this.chkFaxNo = new CheckBox();
            this.pb_FaxNo = new PictureBox();
            this.lbl_FaxNo = new Label();
            ((ISupportInitialize)(this.pb_FaxNo)).BeginInit();
            this.SuspendLayout();
            // 
            // chkFaxNo
            // 
            this.chkFaxNo.AutoSize = true;
            this.chkFaxNo.Location = new Point(10, 5);
            this.chkFaxNo.Name = "chkFaxNo";
            this.chkFaxNo.Size = new Size(15, 14);
            this.chkFaxNo.TabIndex = 1;
            this.chkFaxNo.UseVisualStyleBackColor = true;
            // 
            // pb_FaxNo
            // 
            this.pb_FaxNo.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Faxno;
            this.pb_FaxNo.Location = new Point(34, 5);
            this.pb_FaxNo.Name = "pb_FaxNo";
            this.pb_FaxNo.Size = new Size(13, 13);
            this.pb_FaxNo.TabIndex = 2;
            this.pb_FaxNo.TabStop = false;
            // 
            // lbl_FaxNo
            // 
            this.lbl_FaxNo.AutoSize = true;
            this.lbl_FaxNo.Location = new Point(57, 7);
            this.lbl_FaxNo.Name = "lbl_FaxNo";
            this.lbl_FaxNo.Size = new Size(38, 12);
            this.lbl_FaxNo.TabIndex = 3;
            // 
            // tradefaxnoitem
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbl_FaxNo);
            this.Controls.Add(this.pb_FaxNo);
            this.Controls.Add(this.chkFaxNo);
            this.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Name = "tradefaxnoitem";
            this.Size = new Size(444, 25);
            ((ISupportInitialize)(this.pb_FaxNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private PictureBox pb_FaxNo;
        private Label lbl_FaxNo;
        public CheckBox chkFaxNo;
    }
}
