/*
 * A clickable strip built from left, center and right picture boxes. A click on the center is
 * re-raised as UserClick, and any exception thrown by a subscriber is written to the error log
 * instead of propagating.
 */
using System;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex {
    public partial class onelinebox : UserControl {
        public onelinebox() {
            InitializeComponent();
        }

        private void center_Click(object sender, EventArgs e) {
            try {
                if (UserClick != null) { UserClick.Invoke(this, e); }
            } catch (Exception ex) {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }


        public delegate void UserClickEventHandler(object sender, EventArgs e);
        /// <summary>
        /// onelinebox 클릭 이벤트
        /// </summary>
        public event UserClickEventHandler UserClick;
    }
}
