namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 전체선택 불가 알림 팝업 (the list holds faxes locked by others).
    /// </summary>
    public class frmFaxImageLockValid2 : frmNoticeValid
    {
        public frmFaxImageLockValid2()
            : base("다른 사용자가 잠금 설정한 팩스가 있어", "전체선택할 수 없습니다.")
        {
        }
    }
}
