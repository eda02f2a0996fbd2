using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex {
    partial class onelinebox {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(onelinebox));
            this.left = new PictureBox();
            this.center = new PictureBox();
            this.right = new PictureBox();
            ((ISupportInitialize)(this.left)).BeginInit();
            ((ISupportInitialize)(this.center)).BeginInit();
            ((ISupportInitialize)(this.right)).BeginInit();
            this.SuspendLayout();
            // 
            // left
            // 
            this.left.BackgroundImage = ((Image)(resources.GetObject("left.BackgroundImage")));
            this.left.Dock = DockStyle.Left;
            this.left.Location = new Point(0, 0);
            this.left.Name = "left";
            this.left.Size = new Size(5, 30);
            this.left.TabIndex = 0;
            this.left.TabStop = false;
            // 
            // center
            // 
            this.center.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.center.BackgroundImage = ((Image)(resources.GetObject("center.BackgroundImage")));
            this.center.Location = new Point(5, 0);
            this.center.Name = "center";
            this.center.Size = new Size(495, 30);
            this.center.TabIndex = 1;
            this.center.TabStop = false;
            this.center.Click += new EventHandler(this.center_Click);
            // 
            // right
            // 
            this.right.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Right)));
            this.right.BackgroundImage = ((Image)(resources.GetObject("right.BackgroundImage")));
            this.right.Location = new Point(495, 0);
            this.right.Name = "right";
            this.right.Size = new Size(5, 30);
            this.right.TabIndex = 2;
            this.right.TabStop = false;
            // 
            // onelinebox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.right);
            this.Controls.Add(this.center);
            this.Controls.Add(this.left);
            this.Name = "onelinebox";
            this.Size = new Size(500, 30);
            ((ISupportInitialize)(this.left)).EndInit();
            ((ISupportInitialize)(this.center)).EndInit();
            ((ISupportInitialize)(this.right)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PictureBox left;
        private PictureBox center;
        private PictureBox right;
    }
}
