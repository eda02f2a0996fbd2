using System;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// QR 인증 시간 만료 팝업. 확인 returns frmLogin to the ID/password layout.
    /// </summary>
    public class frmTimeOut : frmNoticeValid
    {
        private frmLogin _form;

        public frmTimeOut(frmLogin form)
            : base("인증 시간이 만료되었습니다.", "아이디/비밀번호로 로그인하세요.")
        {
            this._form = form;
        }

        /// <summary>
        /// The layout is reset before Close. If LoginPanelVisibleInit throws, the popup stays open
        /// and the error is only logged.
        /// </summary>
        protected override void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                this._form.LoginPanelVisibleInit();
                Close();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }
    }
}
