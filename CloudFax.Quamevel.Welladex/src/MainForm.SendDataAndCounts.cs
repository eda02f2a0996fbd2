/*
 * Drives the fax-send screen. It merges the attached TIF documents listed in gd_File into one
 * NOSEND.TIF in the temp folder, resets the send data and grids, and swaps between the send layout
 * and the post-send layout in panel3 by toggling control visibility. Small helpers scan gd_File,
 * gd_Receiver and gd_Address from row 1, past header row 0, to count or check rows. They log
 * exceptions through ClsError and return -1 or true instead of throwing. Row 1 of gd_File may hold
 * the cover, matched against _strCoverName, and merging, order images and moving rows all treat
 * that row specially.
 */
#region 사용된 NameSpace 모음
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Threading;
using System.Threading.Tasks;

using CloudFax.Quamevel.Framework;
using C1.Win.C1FlexGrid;
#endregion

namespace CloudFax.Quamevel.Welladex
{
    #region FaxHome form Class 정의부분
    /// <summary>
    /// 팩스전송의 Form 클래스
    /// </summary>
    public partial class MainForm : Form
    {
        #region 클래스 멤버 변수
        #endregion

        #region .TIF 팩스 첨부파일 합치기
        /// <summary>
        /// .TIF 팩스 첨부파일 합치기
        /// </summary>
        public void MergeTif()
        {
            string strItem = string.Empty;
            string strItem1 = string.Empty;
            // strItem1 and strItem2 hold the full temp paths of the documents being merged in the
            // current step.
            string strItem2 = string.Empty;
            string strFilePath = string.Empty;
            string strFileName = string.Empty;
            int intFileCnt = 0;
            // Index of the first document row. It is 1 to skip header row 0, and becomes 2 when
            // row 1 holds the cover, so the cover is never counted or merged here.
            int intPosition = 1;

            // The popup is used only to tell the user that a listed file is missing before the
            // merge is abandoned.
            FaxPopUp frmFaxPopUp = new FaxPopUp();

            try
            {
                // Merged output path: system drive, then the TEMPDIR setting, then \NOSEND.TIF.
                // Every merge step writes here, and later steps read it back as their first input.
                strFilePath = string.Format("{0}{1}\\NOSEND.TIF", ClsUtil.GetSystemDrive(), ClsUtil.ReadAppSetting("TEMPDIR"));

                // Rows[1] is read without a check, so the grid must have at least one data row. An
                // index error would go to the catch and only be logged.
                if (gd_File.Rows[1]["FileName"] != null && gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                {
                    intPosition = 2;
                }

                // Counts non-empty document rows after the cover. A blank row between filled rows
                // is skipped, not treated as the end.
                for (int i = intPosition; i < gd_File.Rows.Count; i++)
                {
                    if (gd_File.Rows[i]["FileName"] != null && !gd_File.Rows[i]["FileName"].ToString().Equals(""))
                    {
                        intFileCnt++;
                    }
                }

                // A count of zero also takes this branch. The loop then finds no filled rows and
                // nothing is merged.
                if (intFileCnt != 1) //붙임문서(원본)가 1개가 아닌 경우
                {
                    for (int i = intPosition; i < gd_File.Rows.Count; i++)
                    {
                        if (gd_File.Rows[i]["FileName"] != null && !gd_File.Rows[i]["FileName"].ToString().Equals(""))
                        {
                            // Each FileName is a bare file name inside the temp folder, joined
                            // here into a full path.
                            strItem2 = string.Format("{0}{1}\\{2}", ClsUtil.GetSystemDrive(), ClsUtil.ReadAppSetting("TEMPDIR"), gd_File.Rows[i]["FileName"].ToString());

                            // A missing file aborts the whole merge. The notice is shown, any
                            // partly built NOSEND.TIF is deleted, and the method returns without
                            // merging the remaining rows.
                            if (!File.Exists(strItem2))
                            {
                                strFileName = "파일을 찾을 수 없습니다.";
                                frmFaxPopUp.ShowNoticePopUp(this, strFileName);

                                using (ClsIO cIO = new ClsIO())
                                {
                                    cIO.DeleteFileEx(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"), "NOSEND.TIF");
                                }
                                return;
                            }

                            // The first document is merged with the next row's file in one call,
                            // creating NOSEND.TIF. Example with the cover at row 1 and files A, B,
                            // C in rows 2–4: i=2 merges A and B, i=3 only checks that B exists,
                            // and i=4 merges NOSEND.TIF with C back into NOSEND.TIF.
                            if (i == intPosition)
                            {
                                // Rows[i + 1] is read without checking its FileName, so this
                                // relies on the second document sitting directly below the first.
                                strItem1 = string.Format("{0}{1}\\{2}", ClsUtil.GetSystemDrive(), ClsUtil.ReadAppSetting("TEMPDIR"), gd_File.Rows[i + 1]["FileName"].ToString());

                                //strItem1보다 strItem2가 아래일 때 합치기
                                SelectTifMerge(strItem2, strItem1, strFilePath);
                            }
                            else
                            {
                                // The row right after the first was already merged when i equalled
                                // intPosition, so only its existence check runs. Every later row
                                // is appended to the accumulated output.
                                if (i != intPosition + 1)
                                {
                                    SelectTifMerge(strFilePath, strItem2, strFilePath);
                                }
                            }
                        }

                    }
                }
                else //붙임문서(원본)가 1개인 경우
                {
                    // With exactly one document, no existence check runs here. Its path goes to
                    // SelectTifMerge with an empty second argument and the same NOSEND.TIF output.
                    strItem2 = string.Format("{0}{1}\\{2}", ClsUtil.GetSystemDrive(), ClsUtil.ReadAppSetting("TEMPDIR"), gd_File.Rows[intPosition]["FileName"].ToString());
                    SelectTifMerge(strItem2, "", strFilePath);
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the caller gets no sign that the merge failed.
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
            finally
            {

            }
        }
        #endregion

        #region FaxDataInit : 팩스전송 정보 초기화
        /// <summary>
        /// 팩스전송 정보 초기화
        /// </summary>
        public void FaxDataInit(bool blnFileDelete)
        {
            string strFileName = string.Empty;
            try
            {
                // Both grids are cut back to their header row, then refilled with four blank rows,
                // giving the same empty layout on every call.
                gd_Receiver.Rows.Count = 1;     //Receiver Grid 초기화
                gd_Receiver.Rows.Add(4);

                gd_Address.Rows.Count = 1;      //Address Grid 초기화
                gd_Address.Rows.Add(4);


                _FaxInfo.strSendTime = "NOW";   //팩스 전송예약 시간 초기화
                _FaxInfo.strSubject = "";       //팩스제목 초기화
                _FaxInfo.strFaxImageLock = "1"; //팩스 이미지 잠금   1  -> 잠금, 0 -> 잠금 안함

                // cb_FaxNo must have a selected value. Otherwise the exception goes to the catch,
                // and the remaining resets in this method do not run.
                _FaxSendInfo.strFaxNo = cb_FaxNo.SelectedValue.ToString(); ;          //팩스번호 초기화
                _FaxSendInfo.strMobileCallbackNo = "";  //회신번호 초기화
                _FaxSendInfo.strSendMsg = "";           //SMS메시지 초기화

                _FaxFileInfo.strPage = "";              //붙임문서 페이지 초기화

                _FaxCoverInfo.strCoverKey = "";         //표지 키 초기화
                _FaxCoverInfo.strCoverMemo = "";        //표지 메모 초기화
                _FaxCoverInfo.strCoverUse = "0";        //표지 사용여부 초기화

                // The subject box is refilled with the configured subject text in gray rather than
                // cleared.
                txt_box_FaxSubject.textBox1.Text = FaxConfig.strFaxSubject;
                txt_box_FaxSubject.textBox1.ForeColor = Color.Gray;

                // Each loader runs on a thread-pool task and is not awaited, so this method
                // returns before the lists are loaded. The empty continuation uses the
                // synchronization context current at this call, and
                // FromCurrentSynchronizationContext throws when there is none, so the call must
                // come from the UI thread.
                Task.Factory.StartNew(() => LoadBookMarkList())            //즐겨찾기 불러오기
                        .ContinueWith(task => { }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

                Task.Factory.StartNew(() => LoadRecentList())              //최근전송 불러오기
                        .ContinueWith(task => { }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

                Task.Factory.StartNew(() => LoadManamgementFaxSubject())   //팩스제목 불러오기
                        .ContinueWith(task => { }, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());

                // Unlike the three loaders above, the point balance is loaded synchronously on the
                // calling thread.
                LoadPoint();                    //포인트 불러오기

                chk_SetCover.Checked = false;
                rbtn_Send.Checked = true;                           //팩스예약(바로보내기/예약보내기 초기화)
                rbtn_ReservationSend.Checked = false;               //팩스예약(바로보내기/예약보내기 초기화)
                rbtn_UnLock.Checked = true;                         //팩스내용잠금(잠그지 않기/잠그기 초기화)
                rbtn_Lock.Checked = false;                          //팩스내용잠금(잠그지 않기/잠그기 초기화)

                // Cover state is also kept in these separate fields, so they are reset together
                // with _FaxCoverInfo above.
                _strCoverKey = "";                  //표지 키 초기화
                _strCoverMemo = "";                 //표지 메모 초기화
                _strCoverUse = "0";                 //표지 미사용 초기화

                // Files are deleted only on request. With false, the attachment grid keeps its
                // rows and files.
                if (blnFileDelete)
                {
                    // One ClsIO instance serves every deletion in the loop and is disposed when
                    // the loop ends.
                    using (ClsIO cIO = new ClsIO())
                    {
                        //붙임문서 그리드에 등록된 모든 파일 제거
                        for (int i = gd_File.Rows.Count - 1; i > 0; i--)
                        {
                            // The loop runs from the last row down to row 1, so removing row i
                            // never shifts rows not yet visited. Blank rows appended below sit
                            // past i and are not revisited. Rows whose FileName is null are left
                            // untouched.
                            if (gd_File.Rows[i]["FileName"] != null)
                            {
                                //표지 파일인 경우 파일 삭제 없이 행만 제거
                                if (i == 1 && gd_File.Rows[i]["FileName"].ToString().Equals(_strCoverName))
                                {
                                    // The cover row is only taken out of the grid; its file is not
                                    // deleted.
                                    gd_File.Rows.Remove(i);

                                    // After each removal, a blank row is added while fewer than
                                    // five rows remain. This keeps the header plus four blank
                                    // rows, as in the other grids.
                                    if (gd_File.Rows.Count < 5)
                                    {
                                        gd_File.Rows.Add();
                                    }
                                }
                                else
                                {
                                    strFileName = gd_File.Rows[i]["FileName"].ToString();

                                    // The row and its ignore-list entry are removed only when
                                    // DeleteFileEx reports success. A file that could not be
                                    // deleted keeps its row in the grid.
                                    if (cIO.DeleteFileEx(ClsUtil.GetSystemDrive() + "\\" + ClsUtil.ReadAppSetting("TEMPDIR"), strFileName))
                                    {
                                        // The file's full temp path is dropped from TIFMoniter's
                                        // ignore list before the row goes away.
                                        TIFMoniter.DeleteIgnoreList(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR") + "\\" + strFileName);
                                        // tif 파일 리스트에서 파일 제거
                                        gd_File.Rows.Remove(i);

                                        if (gd_File.Rows.Count < 5)
                                        {
                                            gd_File.Rows.Add();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #region 포인트, 팩스수신자수 0 처리

                    // With blnFileDelete false, the receiver grid is still cleared above, but
                    // these summary labels keep their previous numbers.
                    lbl_Receiver3.Text = "0";
                    lbl_File3.Text = "0";
                    lbl_Receiver2.Text = "0 명";
                    lbl_File2.Text = "0 P";
                    lbl_Point2.Text = "0 P";

                    #endregion
                }
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
            finally
            {

            }
        }
        #endregion

        #region FaxSendInit - 팩스 FORM INIT 
        /// <summary>
        /// 팩스 FORM INIT 
        /// </summary>
        public void FaxSendInit(bool blnFileDelete)
        {
            // Width ratio against the design width. For example, a 1200-pixel client over a
            // default of 1000 gives 1.2.
            float fltControlWidth = (float)ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;

            // Height ratio is the extra height beyond the design height, as a fraction of the
            // current height. For example, 900 over a default of 800 gives 100 / 900 ≈ 0.11, and a
            // smaller window gives a negative value. Float division means a zero height yields
            // infinity instead of an exception.
            float fltControlHeight = (float)(ClientSize.Height - FaxReSizingConfing.DEFAULT_HEIGHT) / (float)ClientSize.Height;

            // panel3 is hidden and placed at the same point, (14, 79), where FaxSendSaveInit shows
            // it.
            panel3.Visible = false;

            Point pt = new Point(14, 79);

            panel3.Location = pt;

            // label21 belongs to the layout that FaxSendSaveInit shows, and that method sets the
            // same text again.
            label21.Text = ClsUtil.AddComma(_intAddressCnt.ToString());         //전체자료수

            // Most controls made visible from here on are hidden again in FaxSendSaveInit. A
            // send-screen control added to one method normally needs the opposite change in the
            // other.
            pb_Circle3.Visible = true;                  //팩스 제목
            lbl_FaxSubject.Visible = true;
            txt_box_FaxSubject.Visible = true;
            lbl_Required2.Visible = true;
            lbl_Required1.Visible = true;               //[팩스수신자 + 팩스제목을 등록하세요]
            lbl_RemainPoint2.Visible = true;            //[[팩스 수신자 보유 포인트]
            lbl_RemainPoint3.Visible = true;

            pb_Text2.Visible = true;                    //팩스전송대상
            btn_Get_Receiver.Visible = true;            //즐겨찾기 버튼
            btn_Delete_Receiver.Visible = true;         //선택자료 삭제 버튼
            one_Box3.Visible = true;                    //팩스 수신자 건수
            lbl_Receiver3.Visible = true;               //팩스 수신자의 단위
            lbl_Receiver4.Visible = true;               //팩스 수신자 건 단위
            gd_Receiver.Visible = true;                 //팩스 수신자 GRID
            pb_Receiver.Visible = true;

            pb_Text3.Visible = true;                    //붙임문서
            pb_FaxFile.Visible = true;
            btn_Add_Doc.Visible = true;                 //파일 추가 버튼
            btn_FaxBox.Visible = true;                  //팩스함 버튼
            btn_Scan.Visible = true;                    //스캔 버튼
            btn_Preview_all.Visible = true;             //모두보기 버튼
            btn_Delete_File.Visible = true;             //선택자료 삭제 버튼
            one_Box4.Visible = true;                    //팩스 수신자 건 단위
            lbl_File3.Visible = true;                   //팩스 추가 건수 단위
            lbl_File4.Visible = true;                   //팩스 추가 건수 건 단위
            gd_File.Visible = true;                     //파일 GRID 단위
            chk_SetCover.Visible = true;                //표지적용
            lbl_FileUpload_Error.Visible = true;
            btn_FileUpload_Error.Visible = true;

            two_Box1.Visible = true;                    //팩스예약{바로보내기 / 예약보내기}
            pb_Text4.Visible = true;
            pb_Circle4.Visible = true;
            lbl_RSDate.Visible = true;
            pn_rbtn_Send.Visible = true;
            dtPicker.Visible = true;
            cb_TimePicker.Visible = true;

            pb_Circle5.Visible = true;                  //팩스내용 잠금
            lbl_FaxLock.Visible = true;
            pb_FaxLock.Visible = true;
            pn_rbtn_FaxLock.Visible = true;
            pb_Text5.Visible = true;

            one_Box2.Visible = true;                    //팩스요약 {수신자수 / 첨부파일수 / 사용포인트}
            pb_Circle6.Visible = true;
            pb_Circle7.Visible = true;
            pb_Circle8.Visible = true;
            pb_Circle9.Visible = true;
            lbl_Receiver1.Visible = true;
            lbl_File1.Visible = true;
            lbl_FaxUnit1.Visible = true;
            lbl_Point1.Visible = true;
            lbl_Receiver2.Visible = true;
            lbl_File2.Visible = true;
            lbl_FaxUnit2.Visible = true;
            lbl_Point2.Visible = true;
            lbl_Info.Visible = true;

            pn_bgroup.Visible = true;                   //팩스버튼 {미리보기, 전송, 닫기 등}
            pb_Bottom.Visible = true;

            // Resizing runs after the visibility changes and before the data reset, using the two
            // ratios computed at the top.
            FileGridResizing(fltControlWidth, fltControlHeight);        //FileGrid 에 의한 다른 컨트롤의 크기 재정렬

            // FaxDataInit comes last, so the grids are visible before they are cleared. With true,
            // it also deletes the attached temp files.
            FaxDataInit(blnFileDelete);              //Fax Send 초기화
        }
        #endregion

        #region FaxSendSaveInit : 보내기 성공 후 팩스전송정보 저장 및 초기화
        /// <summary>
        /// 보내기 성공 후 팩스전송정보 저장 및 초기화
        /// </summary>
        public void FaxSendSaveInit()
        {
            // panel3 moves to the same point that FaxSendInit uses and is shown in place of the
            // send controls hidden below.
            Point pt = new Point(14, 79);

            panel3.Location = pt;
            panel3.Visible = true;

            // The branches differ only in visibility. With no saved addresses, the address count
            // labels, the address grid and the close and save buttons stay hidden. The resend
            // button and the send-box shortcut are shown either way.
            if (_intAddressCnt == 0)    //저장된 주소록 건수가 0인 경우
            {
                btn_FaxSend_Save.Image = Properties.Resources.btn_big_Save;    //팩스전송 저장 버튼 (보내기/저장)
                btn_FaxSave_Trans.Visible = true;                               //팩스 다시 전송
                btn_SendBox.Visible = true;                                     //팩스전충센터 바로가기
                label20.Visible = false;                                        //주소록 건수 라벨
                label21.Visible = false;                                        //주소록 건수
                label22.Visible = false;                                        //주소록 저장

                gd_Address.Visible = false;                                     //주소록 건수 그리드
                btn_FaxSend_Close.Visible = false;                              //닫기 버튼
                btn_FaxSend_Save.Visible = false;                               //저장 버튼

            }
            else
            {
                btn_FaxSend_Save.Image = Properties.Resources.btn_big_Save;    //팩스전송 저장 버튼 (보내기/저장)
                btn_FaxSave_Trans.Visible = true;                               //팩스 다시 전송
                btn_SendBox.Visible = true;                                     //팩스전충센터 바로가기
                label20.Visible = true;                                         //주소록 건수 라벨
                label21.Visible = true;                                         //주소록 건수
                label22.Visible = true;                                         //주소록 저장

                gd_Address.Visible = true;                                      //주소록 건수 그리드
                btn_FaxSend_Close.Visible = true;                               //닫기 버튼
                btn_FaxSend_Save.Visible = true;                                //저장 버튼
            }

            // The count is set after the branch, so label21 is current even while it is hidden.
            label21.Text = ClsUtil.AddComma(_intAddressCnt.ToString());         //전체자료수

            // Every send-screen control shown by FaxSendInit is hidden from here on, apart from
            // lbl_RemainPoint2 and lbl_RemainPoint3.
            pb_Circle3.Visible = false;                 //팩스 제목
            lbl_FaxSubject.Visible = false;
            txt_box_FaxSubject.Visible = false;
            lbl_Required2.Visible = false;
            lbl_Required1.Visible = false;

            pb_Text2.Visible = false;                   //팩스전송대상
            btn_Get_Receiver.Visible = false;
            btn_Delete_Receiver.Visible = false;
            one_Box3.Visible = false;
            lbl_Receiver3.Visible = false;
            lbl_Receiver4.Visible = false;
            gd_Receiver.Visible = false;
            pb_Receiver.Visible = false;

            pb_Text3.Visible = false;                   //붙임문서
            pb_FaxFile.Visible = false;
            btn_Add_Doc.Visible = false;
            btn_FaxBox.Visible = false;
            btn_Scan.Visible = false;
            btn_Preview_all.Visible = false;
            btn_Delete_File.Visible = false;
            one_Box4.Visible = false;
            lbl_File3.Visible = false;
            lbl_File4.Visible = false;
            gd_File.Visible = false;
            chk_SetCover.Visible = false;
            lbl_FileUpload_Error.Visible = false;
            btn_FileUpload_Error.Visible = false;

            two_Box1.Visible = false;                   //팩스예약
            pb_Text4.Visible = false;
            pb_Circle4.Visible = false;
            lbl_RSDate.Visible = false;
            pn_rbtn_Send.Visible = false;
            dtPicker.Visible = false;
            cb_TimePicker.Visible = false;

            pb_Circle5.Visible = false;                 //팩스내용 잠금
            lbl_FaxLock.Visible = false;
            pb_FaxLock.Visible = false;
            pn_rbtn_FaxLock.Visible = false;
            pb_Text5.Visible = false;

            one_Box2.Visible = false;
            pb_Circle6.Visible = false;                 //팩스요약
            pb_Circle7.Visible = false;
            pb_Circle8.Visible = false;
            pb_Circle9.Visible = false;
            lbl_Receiver1.Visible = false;
            lbl_File1.Visible = false;
            lbl_FaxUnit1.Visible = false;
            lbl_Point1.Visible = false;
            lbl_Receiver2.Visible = false;
            lbl_File2.Visible = false;
            lbl_FaxUnit2.Visible = false;
            lbl_Point2.Visible = false;
            lbl_Info.Visible = false;

            pn_bgroup.Visible = false;                  //팩스버튼
            pb_Bottom.Visible = false;

            // The address grid is initialised last, after the layout switch is complete.
            AddressGridInit();      //주소록 Grid Init
        }
        #endregion

        #region GetFileCnt : 붙임문서 데이터 건수 가져오기
        /// <summary>
        /// 붙임문서 데이터 건수 가져오기
        /// </summary>
        /// <returns>붙임문서 데이터 건수</returns>
        public int GetFileCnt()
        {
            // The cover row counts like any other filled row, unlike the count inside MergeTif.
            // OrderInit uses this total including the cover.
            int intFileCnt = 0;

            try
            {
                //현재 FileGrid에 추가되어 있는 경우 카운트
                for (int i = 1; i < gd_File.Rows.Count; i++)
                {
                    // A null or empty FileName marks a blank row and is not counted. Gaps between
                    // filled rows are skipped.
                    if (gd_File.Rows[i]["FileName"] != null && !gd_File.Rows[i]["FileName"].ToString().Equals(""))
                    {
                        intFileCnt++;
                    }
                }

                return intFileCnt;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
                // -1 marks a failed count, so callers must test for a negative result before using
                // it as a row count.
                intFileCnt = -1;

                return intFileCnt;
            }
            finally
            {

            }
        }
        #endregion

        #region GetCheckedFileCnt : 붙임문서 체크된 데이터 건수 가져오기
        /// <summary>
        /// 붙임문서 체크된 데이터 건수 가져오기
        /// </summary>
        /// <returns>붙임문서 체크된 데이터 건수</returns>
        public int GetCheckedFileCnt()
        {
            int intCheckedCnt = 0;

            try
            {
                //현재 FileGrid에 추가되어 있는 경우 카운트
                for (int i = 1; i < gd_File.Rows.Count; i++)
                {
                    // Column 0 is compared through its string form, so only a value that prints as
                    // True counts. A bool true gives exactly that; null, false or other text do
                    // not.
                    if (gd_File.Rows[i][0] != null && gd_File.Rows[i][0].ToString().Equals("True"))
                    {
                        intCheckedCnt++;
                    }
                }

                return intCheckedCnt;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
                // Same -1 error convention as GetFileCnt.
                intCheckedCnt = -1;

                return intCheckedCnt;
            }
            finally
            {

            }
        }
        #endregion

        #region GetReceiverCnt : 팩스수신자 데이터 건수 가져오기
        /// <summary>
        /// 팩스수신자 데이터 건수 가져오기
        /// </summary>
        /// <returns>팩스수신자 데이터 건수</returns>
        public int GetReceiverCnt()
        {
            int intReceiverCnt = 0;

            try
            {
                //현재 ReceiverGrid에 추가되어 있는 경우 카운트
                for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    // A receiver counts only when FaxNo is filled. Rows with just a name or a
                    // mobile number are not counted; GetReceiverGridWithFaxNo reports those
                    // separately.
                    if (gd_Receiver.Rows[i]["FaxNo"] != null && !gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                    {
                        intReceiverCnt++;
                    }
                }

                return intReceiverCnt;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
                // -1 on error, as with the other counters.
                intReceiverCnt = -1;

                return intReceiverCnt;
            }
            finally
            {

            }
        }
        #endregion

        #region GetCheckedReceiverCnt : 팩스수신자 데이터 체크된 건수 가져오기
        /// <summary>
        /// 팩스수신자 데이터 체크된 건수 가져오기
        /// </summary>
        /// <returns>팩스수신자 데이터 체크된 건수</returns>
        public int GetCheckedReceiverCnt()
        {
            int intCheckedCnt = 0;

            try
            {
                //현재 ReceiverGrid에 추가되어 있는 경우 카운트
                for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    // The checked state is read from column 0, as in GetCheckedFileCnt. The row's
                    // FaxNo is not looked at.
                    if (gd_Receiver.Rows[i][0] != null && gd_Receiver.Rows[i][0].ToString().Equals("True"))
                    {
                        intCheckedCnt++;
                    }
                }

                return intCheckedCnt;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
                intCheckedCnt = -1;

                return intCheckedCnt;
            }
            finally
            {

            }
        }
        #endregion

        #region GetReceiverGridWithFaxNo : 팩스수신자 그리드 항목 중에 수신자 정보가 등록되어 있으나 팩스번호가 입력되지 않은 항목이 존재하는지 체크
        /// <summary>
        /// 팩스수신자 그리드 항목 중에 회사명, 이름, 휴대폰번호가 등록되어 있으나 팩스번호가 입력되지 않은 항목이 존재하는지 체크
        /// </summary>
        /// <returns>팩스번호가 입력되지 않은 항목이 존재하는지 True, False</returns>
        public bool GetReceiverGridWithFaxNo()
        {
            // Returns true as soon as one row has a company name, user name or mobile number but
            // no fax number. Rows with none of the three are ignored even when FaxNo is empty.
            // Example: row 2 with ComName filled and FaxNo empty gives true without checking later
            // rows.
            bool bComName = false, bUserName = false, bMobileNo = false, bFaxCheck = false;

            try
            {
                //현재 ReceiverGrid에 추가되어 있는 경우 카운트
                for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    if (gd_Receiver.Rows[i]["ComName"] != null && !gd_Receiver.Rows[i]["ComName"].ToString().Equals(""))
                    {
                        bComName = true;
                    }

                    if (gd_Receiver.Rows[i]["UserName"] != null && !gd_Receiver.Rows[i]["UserName"].ToString().Equals(""))
                    {
                        bUserName = true;
                    }

                    if (gd_Receiver.Rows[i]["MobileNo"] != null && !gd_Receiver.Rows[i]["MobileNo"].ToString().Equals(""))
                    {
                        bMobileNo = true;
                    }

                    // Null and empty FaxNo are both treated as missing, through the two branches
                    // below.
                    if (bComName || bUserName || bMobileNo)
                    {
                        if (gd_Receiver.Rows[i]["FaxNo"] != null)
                        {
                            if (gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                            {
                                bFaxCheck = true;
                                return bFaxCheck;
                            }
                        }
                        else
                        {
                            bFaxCheck = true;
                            return bFaxCheck;
                        }
                    }

                    // The flags are cleared at the end of each row, so a filled column in one row
                    // cannot make a later, fully blank row look incomplete.
                    bComName = false;
                    bUserName = false;
                    bMobileNo = false;
                }

                return bFaxCheck;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
                // An error reports true, the same result as a missing fax number, so a failed
                // check never reads as a pass.
                bFaxCheck = true;

                return bFaxCheck;
            }
            finally
            {

            }
        }
        #endregion

        /// <summary>
        /// 주소록 체크된 데이터 건수 가져오기
        /// </summary>
        /// <returns></returns>
        public int GetCheckedAddressCnt()
        {
            // Counts checked rows of gd_Address with the same column-0 string test as the other
            // checked counters, returning -1 on error.
            int intCheckedCnt = 0;

            try
            {
                //현재 AddressGrid에 추가되어 있는 경우 카운트
                for (int i = 1; i < gd_Address.Rows.Count; i++)
                {
                    if (gd_Address.Rows[i][0] != null && gd_Address.Rows[i][0].ToString().Equals("True"))
                    {
                        intCheckedCnt++;
                    }
                }

                return intCheckedCnt;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
                intCheckedCnt = -1;

                return intCheckedCnt;
            }
            finally
            {

            }
        }

        #region GetFaxNoOverlap : 그리드항목 중에 팩스번호가 중복되어 있는지 체크
        /// <summary>
        /// 그리드항목 중에 팩스번호가 중복되어 있는지 체크
        /// </summary>
        /// <returns>True, False</returns>
        public bool GetFaxNoOverlap(string strFaxNo, int rIndex)
        {
            // Returns true when another receiver row holds the same fax number as strFaxNo,
            // ignoring the row at rIndex.
            bool bFaxNo = false;

            try
            {
                //현재 ReceiverGrid에 추가되어 있는 경우 카운트
                for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    if (gd_Receiver.Rows[i]["FaxNo"] != null && !gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                    {
                        // Hyphens are stripped only from the grid value, so strFaxNo must already
                        // be free of hyphens to match. Example: strFaxNo 0212345678 against row 3
                        // holding 02-1234-5678 gives true with rIndex 2, while with rIndex 3 that
                        // row is skipped. An rIndex below 1 excludes no row.
                        if (strFaxNo.Equals(gd_Receiver.Rows[i]["FaxNo"].ToString().Replace("-", "")) && rIndex != i)     //중복 팩스번호
                        {
                            bFaxNo = true;
                            return bFaxNo;
                        }
                    }
                }

                return bFaxNo;
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
                // Any exception, such as a null strFaxNo meeting a filled row, reports a
                // duplicate.
                bFaxNo = true;

                return bFaxNo;
            }
            finally
            {

            }
        }
        #endregion

        #region ToolTipUpdateOffset : 동작할 때의 Update Fax Form 의 위치를 GET
        /// <summary>
        /// 동작할 때의 Update Fax Form 의 위치를 GET
        /// </summary>
        private void ToolTipUpdateOffset()
        {
            // While _blnToolTipUpdatePosition is false, the tooltip form's position is stored
            // relative to this form. For example, a form at (100, 50) and a tooltip at (300, 250)
            // store (200, 200). When the flag is true, the stored offset is kept. There is no try
            // block here, so _frmToolTip must be set.
            if (!_blnToolTipUpdatePosition)
            {
                ToolTipUpdatePosition = new Point(_frmToolTip.Location.X - this.Location.X, _frmToolTip.Location.Y - this.Location.Y);
            }
        }
        #endregion

        #region SmartCompleteClose : SmartComplete 창을 닫음
        /// <summary>
        /// SmartComplete 창을 닫음
        /// </summary>
        public void SmartCompleteClose()
        {
            try
            {
                // Any cell edit still open in the receiver grid is committed before the lists and
                // tooltip are closed.
                gd_Receiver.FinishEditing();

                if (pn_BookMarkList.Visible)
                {
                    pn_BookMarkList.Visible = false;
                }

                if (pn_SubjectList.Visible)
                {
                    pn_SubjectList.Visible = false;
                }

                // The tooltip form is closed, but the field is not cleared, so it stays non-null
                // afterwards.
                if (_frmToolTip != null)
                {
                    _frmToolTip.Close();
                }
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
            finally
            {

            }
        }
        #endregion

        #region GetControlFocus : 컨트롤 포커스 설정
        /// <summary>
        /// Runs SmartCompleteClose before moving focus to ctl. A null ctl throws inside the try and
        /// is only logged.
        /// </summary>
        public void GetControlFocus(Control ctl)
        {
            try
            {
                SmartCompleteClose();

                ctl.Focus();
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
            finally
            {

            }
        }
        #endregion

        #region OrderInit : Image 순서 Init
        /// <summary>
        /// Image 순서 Init
        /// </summary>
        public void OrderInit()
        {
            // GetFileCnt includes the cover, so with a cover the last document is expected at row
            // intFileCnt. The count is taken outside the try; its -1 error value matches neither
            // branch below, leaving the images unchanged.
            int intFileCnt = GetFileCnt(); //전체 파일 리스트 건수

            try
            {
                // A single filled row gets img_Order1 in column 4, or no image when that row is
                // the cover.
                if (intFileCnt == 1)    //전송문서가 1개일 경우
                {
                    if (gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                    {
                        gd_File.SetCellImage(1, 4, null);
                    }
                    else
                    {
                        gd_File.SetCellImage(1, 4, Properties.Resources.img_Order1);
                    }
                }
                else if (intFileCnt > 1) //전송문서가 1개 이상일 경우
                {
                    // With a cover, row 1 gets no image, and document rows from row 2 on are
                    // marked: img_Order4 on row 2, img_Order2 on the last filled row when the row
                    // below has a null FileName, and img_Order3 on other filled rows.
                    if (gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                    {
                        gd_File.SetCellImage(1, 4, null);

                        for (int i = 2; i < gd_File.Rows.Count; i++)
                        {
                            // intFileCnt 2 here means the cover plus one document at row 2, which
                            // gets no image.
                            if (i == intFileCnt && intFileCnt == 2)  //현재 마지막 커서 위치
                            {
                                gd_File.SetCellImage(i, 4, null);
                            }
                            else if (i == intFileCnt && (i + 1 < gd_File.Rows.Count)) //현재 마지막 커서 위치
                            {
                                // The last-row image is set only when a row with a null FileName
                                // follows. When the last document sits in the grid's final row,
                                // the first condition fails and the row falls through to the later
                                // branches.
                                if (gd_File.Rows[i + 1]["FileName"] == null) //현재 마지막 커서 위치
                                {
                                    gd_File.SetCellImage(i, 4, null);
                                    gd_File.SetCellImage(i, 4, Properties.Resources.img_Order2);
                                }
                            }
                            else if (i == 2 && (i < intFileCnt))
                            {
                                gd_File.SetCellImage(i, 4, null);
                                gd_File.SetCellImage(i, 4, Properties.Resources.img_Order4);
                            }
                            else if (gd_File.Rows[i]["FileName"] != null)
                            {
                                gd_File.SetCellImage(i, 4, Properties.Resources.img_Order3);
                            }
                        }
                    }
                    else
                    {
                        // Without a cover, row 1 is the first document and gets img_Order4.
                        // Setting null before each image clears the cell first.
                        gd_File.SetCellImage(1, 4, null);
                        gd_File.SetCellImage(1, 4, Properties.Resources.img_Order4);

                        // Example with three files in rows 1–3 of a five-row grid: row 2 gets
                        // img_Order3, row 3 gets img_Order2 because row 4's FileName is null, and
                        // row 4 is left unchanged.
                        for (int i = 2; i < gd_File.Rows.Count; i++)
                        {
                            if (i == intFileCnt && (i + 1 < gd_File.Rows.Count)) //현재 마지막 커서 위치
                            {
                                if (gd_File.Rows[i + 1]["FileName"] == null) //현재 마지막 커서 위치
                                {
                                    gd_File.SetCellImage(i, 4, null);
                                    gd_File.SetCellImage(i, 4, Properties.Resources.img_Order2);
                                }
                            }
                            else if (gd_File.Rows[i]["FileName"] != null)
                            {
                                gd_File.SetCellImage(i, 4, Properties.Resources.img_Order3);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
            finally
            {

            }
        }
        #endregion

        #region OrderUp : Image 순서 상승
        /// <summary>
        /// Image 순서 상승
        /// </summary>
        public void OrderUp(int rowIndex)
        {
            string strFileName = string.Empty;      // Cover 대체 파일 이름
            string strFilePage = string.Empty;      // Cover 대체 페이지수

            try
            {
                // Row 1 cannot move up, and row 2 cannot move above a cover in row 1, so both
                // calls do nothing.
                if (rowIndex != 1)
                {
                    if (!(rowIndex == 2 && gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName)))
                    {
                        // FileName and FilePages are swapped with the row above in two separate
                        // steps. Example: A in row 1 and B in row 2; OrderUp(2) leaves B in row 1
                        // and A in row 2.
                        strFileName = gd_File.Rows[rowIndex - 1]["FileName"].ToString();
                        // A null FileName in the moved row returns before anything is written.
                        if (gd_File.Rows[rowIndex]["FileName"] != null)
                        {
                            gd_File.Rows[rowIndex - 1]["FileName"] = gd_File.Rows[rowIndex]["FileName"].ToString();
                            gd_File.Rows[rowIndex]["FileName"] = strFileName;
                        }
                        else
                        {
                            return;
                        }

                        strFilePage = gd_File.Rows[rowIndex - 1]["FilePages"].ToString();
                        // A null FilePages returns here, after the FileName swap above has already
                        // been written.
                        if (gd_File.Rows[rowIndex]["FilePages"] != null)
                        {
                            gd_File.Rows[rowIndex - 1]["FilePages"] = gd_File.Rows[rowIndex]["FilePages"].ToString();
                            gd_File.Rows[rowIndex]["FilePages"] = strFilePage;
                        }
                        else
                        {
                            return;
                        }

                        // Selection moves to the row now holding the moved document, across
                        // columns 1 to 5. The column 4 order images are not changed in this
                        // method.
                        gd_File.Select(rowIndex - 1, 1, rowIndex - 1, 5);
                    }
                }
            }
            catch (Exception ex)
            {
                using (ClsError cError = new ClsError())
                {
                    cError.ErrorLogFileSave(ex);
                }
            }
            finally
            {

            }
        }
        #endregion
    }
    #endregion
}
