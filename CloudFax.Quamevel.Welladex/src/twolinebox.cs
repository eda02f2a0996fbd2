using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 두 줄 배경 상자 (white box with a grey frame and a middle line).
    /// </summary>
    public class twolinebox : UserControl
    {
        public twolinebox()
        {
            InitializeComponent();
        }

        private void twolinebox_Click(object sender, EventArgs e)
        {
            try
            {
                // An exception from a UserClick handler is logged and not rethrown.
                if (UserClick != null) { UserClick.Invoke(this, e); }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        private void twolinebox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The -1 keeps the right and bottom frame edges inside the control, because a
                // 1-pixel pen draws on x+width.
                int width = this.Width - 1;
                int height = this.Height - 1;

                using (Pen p = new Pen(Color.FromArgb(180, 180, 180), 1))
                {
                    e.Graphics.FillRectangle(Brushes.White, 0, 0, width, height);
                    e.Graphics.DrawRectangle(p, 0, 0, width, height);
                    // The middle line sits at half the inner height. At the default 67-pixel
                    // height it is (66 / 2) = y 33.
                    e.Graphics.DrawLine(p, 0, height / 2, width, height / 2);
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        public delegate void UserClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// twolinebox 클릭 이벤트
        /// </summary>
        public event UserClickEventHandler UserClick;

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
        /// ResizeRedraw repaints the whole control on every resize, so the frame and middle line
        /// follow the new size. DoubleBuffered keeps that repaint from flickering.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // twolinebox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "twolinebox";
            this.ResizeRedraw = true;
            this.Size = new Size(500, 67);
            this.Click += new EventHandler(this.twolinebox_Click);
            this.Paint += new PaintEventHandler(this.twolinebox_Paint);
            this.ResumeLayout(false);
        }
    }
}
