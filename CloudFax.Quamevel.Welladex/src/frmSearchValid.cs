namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 검색어 미입력 알림 팝업.
    /// </summary>
    public class frmSearchValid : frmNoticeValid
    {
        public frmSearchValid()
            : base("검색어를 입력하세요.")
        {
        }
    }
}
