using System.Collections.Generic;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Relative service paths; the base address is supplied elsewhere.
    /// </summary>
    class URLConfig
    {
        //인포미 주소(UpdateCallbackNoMemo 만빼고 모두 그대로 사용하시면 됩니다. )
        public const string Fax = "/fax/Welladex";

        //auth 인증 주소
        public const string Token = "/get_token";

        //팩스기 정보
        public const string GetPayment = "/fax/Welladex/GetPayment";      //ok 결제정보 (_fax_smart_welladex/getPayment)

        /// <summary>
        /// Comment names after each path give the matching server handler.
        /// </summary>
        public const string GetFileDownload = "/fax/Welladex/GetFileDownload";    //ok 파일 다운로드(Preview popup) (_fax_smart_welladex/getFileDownload)

        public const string GetCover = "/fax/Welladex/GetCover";      //ok 커버 이미지 다운 (_fax_smart_welladex/getCover)

        public const string GetCoverPreview = "/fax/Welladex/GetCoverPreview";        //ok 표지 정보변경 Preview popup (_fax_smart_welladex/getCoverPreview)

        public const string GetFaxNo = "/fax/Welladex/GetFaxNo";      //ok 팩스번호 조회(송신자팩스번호 조회용)  (_fax_smart_welladex/getFaxNo)
        public const string GetAllCallbackNoList = "/fax/Welladex/GetAllCallbackNoList";      //ok 회신번호 전체 조회  (_fax_smart_welladex/getAllCallbackNoList)

        public const string GetCallbackNoList = "/fax/Welladex/GetCallbackNoList";    //ok 회신번호/ 회신아이템 리스트 조회 (사용가능한) (_fax_smart_welladex/getCallbackNoList)

        public const string GetCallbackNoAuth = "/fax/Welladex/GetCallbackNoAuth";        //ok 회신권한 조회 (_fax_smart_welladex/getCallbackNoAuth)

        /// <summary>
        /// The field name SetFaxSend differs from the path segment FaxSend.
        /// </summary>
        public const string SetFaxSend = "/fax/Welladex/FaxSend";     //ok 팩스 전송 (_fax_smart_welladex/setFaxSend)

        public const string GetDailyCount = "/fax/Welladex/GetDailyCount";    //ok 한도사용량 (_fax_smart_welladex/getDailyCount)

        public const string GetFaxFileAdd = "/fax/Welladex/GetFaxFileAdd";        //ok 전송이력 File 정보추가 (_fax_smart_welladex/getFaxFileAdd)


        //인포미, 직원추가 할때 휴대폰번호, 이메일 insert
        public const string UpdateCallbackNo = "/fax/Welladex/UpdateCallbackNoMemo";      //ok 회신 번호 Memo 업데이트(장치추가시 회신번호 입력 및 수정) (_fax_smart_welladex/updateCallbackNoMemo)

        public const string SearchCallbackNo = "/fax/Welladex/SearchCallbackNoMemo";      //ok 회신번호 검색 (_fax_smart_welladex/searchCallbackNoMemo)

        public const string GetReceiveFaxList = "/fax/Welladex/GetReceiveFaxList";        //ok 수신함 List

        public const string GetDeleteFaxList = "/fax/Welladex/GetDeleteFaxList";      //ok 휴지통 List

        public const string GetSendFaxList = "/fax/Welladex/GetSendFaxList";      //ok 발신함 List

        public const string GetShareFaxList = "/fax/Welladex/GetShareFaxList";        //ok 공유함 List

        public const string GetUserFaxBoxList = "/fax/Welladex/GetUserFaxBoxList";        //ok 팩스함 List (_fax_smart_welladex/getUserFaxBoxList)

        public const string GetUserFaxBoxFaxList = "/fax/Welladex/GetUserFaxBoxFaxList";      //ok 팩스List

        public const string FaxDetailSearch = "/fax/Welladex/FaxDetailSearch";        //팩스 List Popup 상세정보 (_fax_smart_welladex/FaxDetailSearch)

        public const string GetFaxThumnailImage = "/fax/Welladex/GetFaxThumnailImage";        //ok 썸네일출력 (_fax_smart_welladex/getFaxThumnailImage)

        public const string BoxUnReadRowCount = "/fax/Welladex/BoxUnReadRowCount";        //ok 미확인 팩스 Count(신규팩스함 조회)

        public const string GetRecentList = "/fax/Welladex/GetRecentList";            //ok 최근목록 List

        public const string GetEmployeeNo = "/fax/Welladex/GetEmployeeNo";        //ok 타부서 조회 (_fax_smart_welladex/getEmployeeNo)

        public const string FaxRead = "/fax/Welladex/FaxRead";             //확인 상태 변경 API.

        public const string GetManagementFaxSubject = "/fax/Welladex/GetManagementFaxSubject";    //ok 장치 목록 조회

        //인증
        public const string GetSecurity = "/fax/Common/GetSecurityKey";     //ok 인포미 키 (_fax_smart_welladex/SmartWelladexAuth)

        //포인트
        public const string GetPoint = "/common/point/interface/remaining";     //ok 포인트 확인

        //사용자이력
        public const string GetTrade = "/accounts/trade";       //사용내역(예치금제외) 다날결제 대표 함수 (SoftwareUserService)
        /// <summary>
        /// Trade list entries: the key request comes first, and the list and detail views use that
        /// key.
        /// </summary>
        public const string GetTradeListKey = "/accounts/trade/list/key";       //사용내역 해당 검색 조건에 대한 키 받기 (SoftwareUserService)
        public const string GetTradeMiniInfo = "/accounts/service/trade/list"; //사용내역 - 요약리스트(3개만 나오는 뷰) (SoftwareUserService)
        public const string GetTradeDetail = "/accounts/trade/detail";       //사용내역의 상세 내역을 보여주는 뷰(오른쪽) (SoftwareUserService)

        //주소록
        public const string GetAddressList = "/contacts/list";        //ok 주소록 리스트 전체조회
        public const string SearchAddressList = "/contacts/address/getlist/getsortedaddresslist";       //주소록 검색 리스트 (_contact_address_List)
        public const string AddAddress = "/contacts/address/addressinfo/insert";                //주소록 삽입 (_contact_address_List)   

        //로그인
        public const string SoftwareDevice = "/auth/fromsoftware/settingUserDeviceInfo";        //ok 로그인후 디바이스정보 전송
        public const string Login = "/auth/login";      //ok 로그인 (_auth_login)
        /// <summary>
        /// Same path as Token.
        /// </summary>
        public const string GetToken = "/get_token";        //ok 젠킨스 토큰
        public const string MobileLogin = "/auth/login/mobile";    //ok 모바일 로그인(auth_login_mobile)
        public const string GetRandomKey = "/auth/qrcode/randomkey";        //ok QRcode 제작을 위한 Key (auth_qrcode_randomkey)
        public const string GetUserInfo = "/common/service/user/userinfo/list";     //ok 사용자 정보 조회 (AuthCallService)
        public const string GetUpdateProgramDownload = "/fax/Welladex/UpdateProgramDownload";        //ok 자동 업데이트 프로그램 다운로드 (_fax_smart_welladex/updateProgramDownload)
        public const string VersionCheck = "/fax/Welladex/VersionCheck";      //ok 스마트에이전트 버전체크 (_fax_smart_welladex/versionCheck)
        /// <summary>
        /// Returns the CNO for a user ID.
        /// </summary>
        public const string GetCNO = "/auth/login/userinfo";     //ok 아이디로 CNO 가져오기.
        /// <summary>
        /// QR login takes three calls: the scan from mobile, a check from the web, and then the
        /// login.
        /// </summary>
        public const string QRCodeString = "/auth/qrcode/scanmobile";  //스캔 시 요청
        public const string QRCheckScan = "/auth/qrcode/checkscan";    //웹에서 요청
        public const string QRLogin = "/auth/login/qrcode";            //웹에서 로그인 요청

        //ACS 인증
        public const string SmartACSAuth = "/fax/Welladex/SmartACSAuth";      //ok facter,smartacs 인증

        //부서직원조회
        public const string GetDeployee = "/common/company/deploy/whether/employee";    //ok 부서 직원조회

        //관리자
        public const string GetIsManager = "/common/service/ismanager";        //ok 관리자 권한 확인 (SoftwareCommonService)

        //초기가입
        public const string User = "/fax/Welladex/User";      //ok 인포미 사용자 생성

        //팩스기 로그인
        public const string FaxLogin = "/fax/Welladex/Login";     //팩스기 로그인

    }
}
