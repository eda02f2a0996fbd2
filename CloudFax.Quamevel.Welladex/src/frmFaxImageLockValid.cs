namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 잠금 팩스 알림 팝업 (the fax is locked by its owner).
    /// </summary>
    public class frmFaxImageLockValid : frmNoticeValid
    {
        public frmFaxImageLockValid(string strName)
            : base(strName + "님이 잠금 설정한 팩스입니다.", "잠금 설정한 사용자만 확인할 수 있습니다.")
        {
        }
    }
}
