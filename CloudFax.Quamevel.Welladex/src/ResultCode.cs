/*
 * Defines API result codes as string constants, so a code taken from a response is matched as
 * exact text rather than as a number. Most success entries share "200", and several failure
 * entries repeat values used elsewhere.
 */
namespace CloudFax.Quamevel.Welladex
{
    internal class ResultCode
    {
        public const string LoginSuccess = "200";
        /// <summary>
        /// LoginIDFail and LoginPWFail both hold "401", the same value as HttpNotAuthorize, so
        /// matching a response code against one also matches the others and cannot tell which login
        /// check failed.
        /// </summary>
        public const string LoginIDFail = "401";
        public const string LoginPWFail = "401";
        public const string LoginCharacterInput = "403";

        public const string LoadFaxNoSuccess = "200";

        public const string GetManagementFaxSubjectSuccess = "200";

        public const string GetSecuritySuccess = "200";

        public const string GetPointSuccess = "200";

        public const string LoadPaymentSuccess = "200";

        public const string FaxSendSuccess = "200";

        public const string FaxSMSSendSuccess = "200";

        public const string LoadCallbackListSuccess = "200";

        public const string LoadCallbackNoAuthSuccess = "200";

        public const string SearchCallbackNoSuccess = "200";

        public const string SetAPIAuthInfoSuccess = "200";
        public const string UpdateCallbackNoSuccess = "200";


        public const string LoadEmployeeNoSuccess = "200";


        public const string LoadUserFaxBoxListSuccess = "200";

        public const string LoadReceiveFaxListSuccess = "200";

        public const string LoadShareFaxListSuccess = "200";

        public const string LoadUserFaxBoxFaxListSuccess = "200";

        public const string LoadSendFaxListSuccess = "200";
        public const string GetUserInfoSuccess = "200";
        public const string BoxUnReadRowCountSuccess = "200";


        public const string FaxSearchSuccess = "200";

        public const string FaxReadSuccess = "200";

        public const string LoadBookMarkListSuccess = "200";

        public const string LoadRecentListSuccess = "200";

        public const string LoadTradeListSuccess = "200";
        public const string LoadAddressListSuccess = "200";
        public const string GetVersionCheckSuccess = "200";
        public const string GetRandomKeySuccess = "200";
        public const string GetCNOSuccess = "200";
        public const string LoadIsManagerSuccuess = "200";
        public const string SoftwareDeviceSuccess = "200";

        public const string QRCheckSuccess = "200";

        /// <summary>
        /// This success code is "201" rather than "200", so a search-address response that
        /// succeeded will not match HttpOK or the other "200" success codes.
        /// </summary>
        public const string SearchAddressSuccess = "201";

        public const string SmartACSAuthSuccess = "200";

        public const string GetDeployeeSuccess = "200";

        public const string AddUserSuccess = "200";

        /// <summary>
        /// "101" is the only value of its kind here, so a check against any "200" constant will not
        /// accept this result.
        /// </summary>
        public const string OverlapUserSuccess = "101";

        /// <summary>
        /// Compared as text, "99" matches only exactly "99"; a value such as "099" or " 99" from a
        /// response would not match.
        /// </summary>
        public const string PointFail = "99";

        /// <summary>
        /// These three reuse values already held above, so comparing against HttpOK gives the same
        /// outcome as comparing against any "200" success code.
        /// </summary>
        public const string HttpOK = "200";
        public const string HttpNotAuthorize = "401";
        public const string InternalServer = "500";


    }



}
