namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Fixed pixel figures for laying out the fax-sending window at its default size and again
    /// after a resize. They are compile-time constants, so every figure is built into each use and
    /// a change needs a rebuild of the code that reads it.
    /// </summary>
    static class FaxReSizingConfing
    {
        // 전체창 기본 설정값
        public const int DEFAULT_WIDTH = 1020;         // 프로그램기본가로크기
        public const int DEFAULT_HEIGHT = 738;         // 프로그램기본세로크기
        /// <summary>
        /// Base for every DIF_ offset below except DIF_PANEL1_HEIGHT, so changing it moves them all
        /// by the same amount. At 35, the offsets run from 42 to 262.
        /// </summary>
        public const int DEFAULT_CHECKBOX = 35;

        // 수신자 그리드 기본 설정값
        public const int DEFAULT_RECEIVERLIST_FAXNO = 190;   // 수신자org.FaxNO넓이
        /// <summary>
        /// COMPANY, USER and MOBILENO share the width 193, and FAXNO is narrower at 190.
        /// </summary>
        public const int DEFAULT_RECEIVERLIST_COMPANY = 193; // 수신자org.x500l넓이
        public const int DEFAULT_RECEIVERLIST_USER = 193;    // 수신자org.CN넓이
        public const int DEFAULT_RECEIVERLIST_MOBILENO = 193;// 수신자org.MobileNO넓이

        // 파일리스트 기본 설정값
        public const int DEFAULT_FILELIST_FILENAME = 497;    // 파일명 길이
        public const int DEFAULT_FILELIST_PAGES = 71;        // 이미지 페이지수
        public const int DEFAULT_FILELIST_PREVIEW = 113;     // 미리보기
        public const int DEFAULT_FILELIST_ORDER = 50;        // 순서
        public const int DEFAULT_FILELIST_DELETE = 50;       // 삭제

        // 주소창 기본 설정값
        public const int DEFAULT_ADDRESSLIST_FAXNO = 150;        // 주소록팩스번호
        public const int DEFAULT_ADDRESSLIST_COMPANY = 170;      // 주소록업체명
        public const int DEFAULT_ADDRESSLIST_USER = 170;         // 주소록이름
        public const int DEFAULT_ADDRESSLIST_MOBILENO = 150;     // 주소록핸드폰번호
        public const int DEFAULT_ADDRESSLIST_TYPE = 134;
        /// <summary>
        /// The RECVADDRESSLIST and RECVRECEIVERLIST sets use the same column order. Their user-name
        /// column is about half the width of each other column: 61 against 116, and 55 against 108.
        /// </summary>
        public const int DEFAULT_RECVADDRESSLIST_COMNAME = 116;
        public const int DEFAULT_RECVADDRESSLIST_USERNAME = 61;
        public const int DEFAULT_RECVADDRESSLIST_FAXNO = 116;
        public const int DEFAULT_RECVADDRESSLIST_MOBILENO = 116;
        public const int DEFAULT_RECVRECEIVERLIST_COMNAME = 108;
        public const int DEFAULT_RECVRECEIVERLIST_USERNAME = 55;
        public const int DEFAULT_RECVRECEIVERLIST_FAXNO = 108;
        public const int DEFAULT_RECVRECEIVERLIST_MOBILENO = 108;
        public const int DEFAULT_RECVTRADELIST_COMNAME = 409; //거래처명블록


        // 클릭 퍼포먼스 활용
        public const int DEFAULT_PICTUREBOX3_LOCATION_Y = 310;       // 수신자 그리드 위에 라벨
        public const int DEFAULT_PBFAXFILE_LOCATION_Y = 312;         // 수신자 추가, 삭제 버튼
        public const int DEFAULT_BTNADDDOC_LOCATION_Y = 310;         // 팡일추가버튼
        public const int DEFAULT_BTNWEDRIVE_LOCATION_Y = 310;        // 위드라이브버튼
        public const int DEFAULT_BTNFAXBOX_LOCATION_Y = 310;         // 팩스함버튼
        public const int DEFAULT_BTNSCAN_LOCATION_Y = 310;           // 스캔버튼
        public const int DEFAULT_BTNPREVIEWALL_LOCATION_Y = 310;     // 전체보기버튼
        public const int DEFAULT_BTNDELETEFILE_LOCATION_Y = 310;     // 파일삭제버튼
        public const int DEFAULT_FILELIST_LOCATION_Y = 330;          // 파일목록
        public const int DEFAULT_ONELINEBOX4_LOCATION_Y = 333;
        public const int DEFAULT_LABEL19_LOCATION_Y = 341;           // 주소록 여는 라벨
        public const int DEFAULT_LABEL11_LOCATION_Y = 341;
        public const int DEFAULT_ADDRESSLIST_LOCATION_Y = 407;


        // 커버설정 체크박스 활용            // 숫자값이 209가 되지 않게 하여야 한다.(커버설정라인 제거)
        public const int DIF_CHKSETCOVER_HEIGHT = DEFAULT_CHECKBOX + 224;   // 커버설정 체크박스
        public const int DIF_LABEL13_HEIGHT = DEFAULT_CHECKBOX + 224;       // 메시지입력 라벨
        public const int DIF_BTNFILEUPLOADERROR_HEIGHT = DEFAULT_CHECKBOX + 227; // 파일 업로드시 체크하는 버튼

        public const int DIF_PICTUREBOX4_HEIGHT = DEFAULT_CHECKBOX + 185;   // 커버페이지넘 좌측 라인
        public const int DIF_TWOLINEBOX1_HEIGHT = DEFAULT_CHECKBOX + 185;   // 커버페이지넘 우측 라인

        public const int DIF_PICTUREBOX9_HEIGHT = DEFAULT_CHECKBOX + 172;   // 커버설정 좌측 라인
        public const int DIF_LABEL4_HEIGHT = DEFAULT_CHECKBOX + 172;        // "커버설정" 라벨

        /// <summary>
        /// This is a plain number, not based on DEFAULT_CHECKBOX, so it stays at 214 when the
        /// checkbox base changes.
        /// </summary>
        public const int DIF_PANEL1_HEIGHT = 214;

        /// <summary>
        /// 35 + 177 = 212. The date box and time box use the same offset so they stay on one line.
        /// </summary>
        public const int DIF_DTPICKER_HEIGHT = DEFAULT_CHECKBOX + 177;      // 예약전송:예약전송 날짜박스
        public const int DIF_CBTIMEPICKER_HEIGHT = DEFAULT_CHECKBOX + 177;  // 예약전송:예약전송 시간박스

        public const int DIF_PICTUREBOX10_HEIGHT = DEFAULT_CHECKBOX + 142;  // 수신자 위에 좌측 라인
        public const int DIF_LABEL5_HEIGHT = DEFAULT_CHECKBOX + 142;        // 수신자 라벨
        public const int DIF_PICTUREBOX21_HEIGHT = DEFAULT_CHECKBOX + 144;  // 수신자 위에 우측 라인(커버설정의 우측라인)

        /// <summary>
        /// 35 + 147 = 182. This is a few pixels past the recipient label at 177 and the right-hand
        /// line at 179.
        /// </summary>
        public const int DIF_PANEL2_HEIGHT = DEFAULT_CHECKBOX + 147;        // 수신자 그리드

        public const int DIF_PICTUREBOX5_HEIGHT = DEFAULT_CHECKBOX + 80;    // 수신자 아래 라인
        public const int DIF_ONELINEBOX2_HEIGHT = DEFAULT_CHECKBOX + 80;

        /// <summary>
        /// 35 + 71 = 106. All address-book boxes and headers share this offset so they move
        /// together.
        /// </summary>
        public const int DIF_PICTUREBOX11_HEIGHT = DEFAULT_CHECKBOX + 71;   // 주소록팩스번호 각 항목의 박스
        public const int DIF_PICTUREBOX12_HEIGHT = DEFAULT_CHECKBOX + 71;   // 주소록팩스번호
        public const int DIF_PICTUREBOX13_HEIGHT = DEFAULT_CHECKBOX + 71;   // 회사명
        public const int DIF_PICTUREBOX14_HEIGHT = DEFAULT_CHECKBOX + 71;   // 이름
        public const int DIF_LABEL6_HEIGHT = DEFAULT_CHECKBOX + 71;         // 주소록
        public const int DIF_LABEL7_HEIGHT = DEFAULT_CHECKBOX + 71;         // 팩스번호
        public const int DIF_LABEL8_HEIGHT = DEFAULT_CHECKBOX + 71;         // 업체명
        public const int DIF_LABEL9_HEIGHT = DEFAULT_CHECKBOX + 71;         // 수신자
        public const int DIF_LABEL14_HEIGHT = DEFAULT_CHECKBOX + 71;        // 주소록-팩스번호
        public const int DIF_LABEL15_HEIGHT = DEFAULT_CHECKBOX + 71;        // 주소록-업체명
        public const int DIF_LABEL16_HEIGHT = DEFAULT_CHECKBOX + 71;        // 주소록-이름
        public const int DIF_LABEL17_HEIGHT = DEFAULT_CHECKBOX + 71;        // 주소록-그리드헤더[전체수행원]

        /// <summary>
        /// 35 + 7 = 42, and the line on line 99 is at 35 + 13 = 48.
        /// </summary>
        public const int DIF_PNBGROUP_HEIGHT = DEFAULT_CHECKBOX + 7;        // 주소록테마구분버튼 라인
        public const int DIF_PICTUREBOX15_HEIGHT = DEFAULT_CHECKBOX + 13;   // 수신자그리드전체리셋버튼 우측 라인


        //저장, 팩스전송 버튼 활용
        public const int DEFAULT_PBSAVE_LOCATION_X        = 242;
        public const int DEFAULT_LABEL20_LOCATION_X       = 341;
        public const int DEFAULT_LABEL21_LOCATION_X       = 462;
        public const int DEFAULT_LABEL22_LOCATION_X       = 473;
        public const int DEFAULT_BTNFAXSENDCLOSE_LOCATION_X = 401;
        public const int DEFAULT_BTNFAXTRANS_LOCATION_X   = 437;
    }
}
