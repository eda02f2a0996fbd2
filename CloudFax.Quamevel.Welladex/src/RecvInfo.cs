/*
 * Holds one recipient's details as public string fields, each starting as an empty string so unset
 * values read as "" rather than null.
 */
namespace CloudFax.Quamevel.Welladex
{
    public class RecvInfo
    {
        #region _ Public Field _
        public string ComName = string.Empty;
        public string UserName = string.Empty;
        public string FaxNo = string.Empty;
        public string MobileNo = string.Empty;
        public string Type = string.Empty;
        public string CompanyNo = string.Empty;
        public string CompanyKey = string.Empty;

        /// <summary>
        /// 0-싱글 1-멀티
        /// </summary>
        public string CompanyType = string.Empty;
        #endregion

        #region _ Construction _
        public RecvInfo()
        { }
        #endregion
    }
}
