/*
 * Holds the string constants the client compares against. These are fax box keys, fax box display
 * names, send-status and send-type filter values, and the placeholder text of the subject box.
 * Because they are const members, their values are compiled into every caller, so a caller built
 * against an older value keeps that value until it is rebuilt.
 */
namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 팩스함 키/이름, 전송상태 구분값
    /// </summary>
    public static class FaxConfig
    {
        #region 팩스함 키
        public const string strReceiveFaxBoxKey = "F0000000000000000000000000000001";       // 받은팩스함
        public const string strSendFaxBoxKey = "F0000000000000000000000000000002";          // 전송결과
        public const string strBulkFaxBoxKey = "F0000000000000000000000000000003";          // 대량전송
        public const string strShareFaxBoxKey = "F0000000000000000000000000000004";         // 공유팩스함
        public const string strSearchFaxBoxKey = "F0000000000000000000000000000005";        // 검색결과 (client only)
        public const string strRegFaxBoxKey = "F0000000000000000000000000000007";           // 등록
        public const string strReservationFaxBoxKey = "F0000000000000000000000000000008";   // 예약전송
        public const string strSendingFaxBoxKey = "F0000000000000000000000000000010";       // 전송중
        #endregion

        #region 팩스함 이름
        public const string strReceiveFaxBoxName = "받은팩스함";
        public const string strShareFaxBoxName = "공유팩스함";
        public const string strSendFaxBoxName = "전송결과";
        #endregion

        #region 전송상태 (SendStatusType), 전송구분 (FaxSendType)
        /// <summary>
        /// strAll and strFaxTypeAll both hold "ALL", so a received "ALL" cannot by itself show
        /// which of the two filters it belongs to.
        /// </summary>
        public const string strAll = "ALL";
        /// <summary>
        /// The successful-send status is the value "SUCCESS". Code comparing statuses must use
        /// these constants, because the member names do not match their values.
        /// </summary>
        public const string strSend = "SUCCESS";
        public const string strFail = "FAIL";
        public const string strWait = "WAIT";
        public const string strSending = "SENDING";
        public const string strBulkSend = "BULK";
        public const string strFaxTypeAll = "ALL";
        #endregion

        // 팩스제목 안내 문구 (이 문구 그대로면 제목 없음)
        public const string strFaxSubject = "관리제목을 입력하면 검색, 관리가 편리해집니다.";
    }
}
