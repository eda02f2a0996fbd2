using System;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 로그인 시간 만료(401) 팝업. 확인 takes the logout path back to the login window.
    /// </summary>
    public class frmTimeValid : frmNoticeValid
    {
        private MainForm _form;

        public frmTimeValid(MainForm form)
            : base("로그인 시간이 만료되었습니다.", "다시 로그인해주세요.")
        {
            this._form = form;
        }

        protected override void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
                this._form.Logout();
                // MainForm refuses to close while this popup exists, so it is hidden here.
                this._form.Hide();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }
    }
}
