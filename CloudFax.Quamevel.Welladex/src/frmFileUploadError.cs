namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 파일 업로드 실패 알림 팝업 (the file types MainForm.AcceptFileExt takes).
    /// </summary>
    public class frmFileUploadError : frmNoticeValid
    {
        private MainForm _form;

        // Four lines (the first ends in an empty one): the message and the window are 20 higher.
        public frmFileUploadError(MainForm form)
            : base(20, "업로드할 수 없는 파일입니다.\r\n", "등록 가능한 파일: doc, docx, xls, xlsx, ppt, pptx,", "hwp, hwpx, pdf, tif, tiff, txt, jpg, jpeg, png, gif, bmp")
        {
            this._form = form;
        }
    }
}
