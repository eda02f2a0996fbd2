namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 서비스 사용 권한 없음 알림 팝업.
    /// </summary>
    public class frmDeployeeValid : frmNoticeValid
    {
        private MainForm _form;

        public frmDeployeeValid(MainForm form)
            : base("팩스 서비스 사용 권한이 없습니다.", "관리자에게 문의하세요.")
        {
            this._form = form;
        }
    }
}
