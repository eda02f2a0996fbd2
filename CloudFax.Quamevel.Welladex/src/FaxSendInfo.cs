namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 팩스 전송 정보 (발신번호, 회신번호, SMS 메시지, 발신자)
    /// </summary>
    public class FaxSendInfo
    {
        public string strFaxNo = string.Empty;
        public string strMobileCallbackNo = string.Empty;
        public string strSendMsg = string.Empty;
        public string strComName = string.Empty;
        public string strUserName = string.Empty;
        public string strTelNo = string.Empty;
    }

    /// <summary>
    /// 전송 정보 (전송시간 "NOW" 또는 yyyyMMddHHmmss, 제목, 이미지 잠금 "1" 잠금안함 / "0" 잠금)
    /// </summary>
    public class FaxInfo
    {
        public string strSendTime = string.Empty;
        public string strSubject = string.Empty;
        public string strFaxImageLock = string.Empty;
    }

    /// <summary>
    /// 파일 정보 (총 페이지 수)
    /// </summary>
    public class FaxFileInfo
    {
        public string strPage = string.Empty;
    }

    /// <summary>
    /// 표지 정보
    /// </summary>
    public class FaxCoverInfo
    {
        public string strCoverKey = string.Empty;
        public string strCoverMemo = string.Empty;
        public string strCoverUse = string.Empty;
    }

    /// <summary>
    /// 수신자 정보 (팩스키, SMS키는 수신자마다 새 GUID)
    /// </summary>
    public class FaxRecvInfo
    {
        public string strFaxKey = string.Empty;
        public string strFaxNo = string.Empty;
        public string strComName = string.Empty;
        public string strUserName = string.Empty;
        public string strSMSKey = string.Empty;
        public string strMobileNo = string.Empty;
    }
}
