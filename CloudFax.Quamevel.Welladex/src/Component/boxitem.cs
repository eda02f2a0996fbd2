/*
 * Shows one fax box as a fixed 153×35 entry: an icon, a name label and an unread-count label on a
 * dark background. The BoxName and FaxCount setters store the value and show it in their label at
 * once. BoxKey is only stored. The children are public so the owning form can set images and
 * attach handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 사용자 팩스함 항목. The form wires the children to its handlers (lbl_BoxName_Click,
    /// pb_BoxImage_Click, lbl_BoxUnReadCount_Click, ...), which cast the child's Parent back to
    /// boxitem and read its Tag (index into the form's box list).
    /// </summary>
    public class boxitem : UserControl
    {
        private string strBoxKey = string.Empty;
        private string strBoxName = string.Empty;
        private int intFaxCount = 0;

        public boxitem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 팩스함 키
        /// </summary>
        public string BoxKey
        {
            get { return this.strBoxKey; }
            set { this.strBoxKey = value; }
        }

        /// <summary>
        /// 팩스함 이름
        /// </summary>
        public string BoxName
        {
            get { return this.strBoxName; }
            set
            {
                this.strBoxName = value;
                // The name label has AutoEllipsis, so a name wider than its 88 pixels is shortened
                // with "...".
                this.lbl_BoxName.Text = value;
            }
        }

        /// <summary>
        /// 미확인 팩스 수
        /// </summary>
        public int FaxCount
        {
            get { return this.intFaxCount; }
            set
            {
                this.intFaxCount = value;
                // The count is shown as a plain number with no cap or formatting, for example 120
                // shows "120".
                this.lbl_BoxUnReadCount.Text = value.ToString();
            }
        }

        /// <summary>
        /// 라벨 배경색 (set together with BackColor for hover/selection)
        /// </summary>
        public Color lblBackColor
        {
            // The getter reads only the name label, but the setter paints all three children. The
            // control's own BackColor must be set separately.
            get { return this.lbl_BoxName.BackColor; }
            set
            {
                this.lbl_BoxName.BackColor = value;
                this.lbl_BoxUnReadCount.BackColor = value;
                this.pb_BoxImage.BackColor = value;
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
        /// The pixel positions assume the 153×35 size. No child is anchored, so resizing the item
        /// does not move them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pb_BoxImage = new PictureBox();
            this.lbl_BoxName = new Label();
            this.lbl_BoxUnReadCount = new Label();
            ((ISupportInitialize)(this.pb_BoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_BoxImage
            // 
            this.pb_BoxImage.BackColor = Color.FromArgb(51, 57, 71);
            this.pb_BoxImage.Location = new Point(10, 10);
            this.pb_BoxImage.Name = "pb_BoxImage";
            this.pb_BoxImage.Size = new Size(14, 14);
            this.pb_BoxImage.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pb_BoxImage.TabIndex = 0;
            this.pb_BoxImage.TabStop = false;
            // 
            // lbl_BoxName
            // 
            this.lbl_BoxName.AutoEllipsis = true;
            this.lbl_BoxName.BackColor = Color.FromArgb(51, 57, 71);
            this.lbl_BoxName.Font = new Font("돋움", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.lbl_BoxName.ForeColor = Color.White;
            this.lbl_BoxName.Location = new Point(28, 10);
            this.lbl_BoxName.Name = "lbl_BoxName";
            this.lbl_BoxName.Size = new Size(88, 14);
            this.lbl_BoxName.TabIndex = 1;
            // 
            // lbl_BoxUnReadCount
            // 
            this.lbl_BoxUnReadCount.BackColor = Color.FromArgb(51, 57, 71);
            this.lbl_BoxUnReadCount.Font = new Font("돋움", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.lbl_BoxUnReadCount.ForeColor = Color.FromArgb(50, 135, 251);
            this.lbl_BoxUnReadCount.Location = new Point(119, 11);
            this.lbl_BoxUnReadCount.Name = "lbl_BoxUnReadCount";
            this.lbl_BoxUnReadCount.Size = new Size(30, 12);
            this.lbl_BoxUnReadCount.TabIndex = 2;
            this.lbl_BoxUnReadCount.Text = "0";
            this.lbl_BoxUnReadCount.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // boxitem
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(51, 57, 71);
            this.Controls.Add(this.lbl_BoxUnReadCount);
            this.Controls.Add(this.lbl_BoxName);
            this.Controls.Add(this.pb_BoxImage);
            this.Cursor = Cursors.Hand;
            this.Name = "boxitem";
            this.Size = new Size(153, 35);
            ((ISupportInitialize)(this.pb_BoxImage)).EndInit();
            this.ResumeLayout(false);
        }

        public PictureBox pb_BoxImage;
        public Label lbl_BoxName;
        public Label lbl_BoxUnReadCount;
    }
}
