namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 발신번호 콤보 항목. cb_FaxNo binds DisplayFaxNo and FaxNo by name, so both are properties.
    /// </summary>
    public class FaxNoItem
    {
        public string FaxNo { get; set; } = string.Empty;
        public string MiniKey { get; set; } = string.Empty;
        public string MiniName { get; set; } = string.Empty;
        public string DisplayFaxNo { get; set; } = string.Empty;

        public FaxNoItem()
        { }

        public FaxNoItem(string strDisplayFaxNo)
        {
            this.DisplayFaxNo = strDisplayFaxNo;
        }
    }
}
