/*
 * Handles edits to the receiver and file grids and the button events of the fax-send window. A
 * receiver-cell edit validates and reformats fax or mobile numbers, keeps a blank row at the
 * bottom and recounts receivers. A file-cell edit, and file deletion, sum the page counts into
 * lbl_File3. Each of these then parses lbl_File3 back and passes it to CalExpPoint to refresh the
 * expected points, so that label must be written first. The hover and leave handlers swap button
 * images between normal and "_Over" resources; the save handler checks the address grid and then
 * runs AddTrade or AddAddress for every checked row in parallel tasks, waiting for all of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using C1.Win.C1FlexGrid;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;
using CloudFax.Quamevel.Welladex.Properties;
using System.Threading.Tasks;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : Form
    {
        #region 이벤트

        /// <summary>
        /// Runs after a receiver cell changes; column 1 holds the fax number and column 4 the
        /// mobile number, and any other column only triggers the recount and label refresh below.
        /// </summary>
        private void gd_Receiver_CellChanged(object sender, RowColEventArgs e)
        {
            // Both counters are incremented together in the recount loop, so they always end with
            // the same value.
            int intReceiverCnt = 0;
            int intCnt = 0;

            try
            {
                int intRow = e.Row;
                int intCol = e.Col;

                //팩스번호
                if (intCol == 1)
                {
                    // Null or empty cells skip validation, so a cell this handler has just cleared
                    // to "" raises no further popup.
                    if (gd_Receiver.Rows[intRow][intCol] != null && !gd_Receiver.Rows[intRow][intCol].ToString().Equals(""))
                    {
                        // Dashes are stripped before checking, so "02-123-4567" is validated as
                        // "021234567".
                        string strFaxNo = ((gd_Receiver.Rows[intRow][intCol]).ToString()).Replace("-", "");

                        //팩스번호 유효성 체크
                        if (ClsUtil.FaxNoCheck(strFaxNo))
                        {
                            //팩스번호 중복체크
                            if (!GetFaxNoOverlap(strFaxNo, intRow))
                            {
                                // The number is kept only if it passes FaxNoCheck and
                                // GetFaxNoOverlap reports no duplicate for this row; it is then
                                // redisplayed through AddDash, and if the edited row is the grid's
                                // BottomRow one more row is appended.
                                gd_Receiver.Rows[intRow][intCol] = ClsUtil.AddDash(gd_Receiver.Rows[intRow][intCol].ToString());

                                // 마지막 Row에 값이 있을때 자동으로 row 추가
                                if (intRow == gd_Receiver.BottomRow && gd_Receiver.Rows[intRow][intCol] != null)
                                {
                                    //자동으로 row 추가
                                    gd_Receiver.Rows.Add(1);
                                }
                            }
                            else
                            {
                                // A duplicate number gets a notice and is then cleared, so the
                                // recount below does not include it.
                                string strMsg = string.Empty;

                                FaxPopUp popup = new FaxPopUp();
                                strMsg = "팩스번호가 중복되었습니다.";
                                popup.ShowNoticePopUp(this, strMsg);
                                gd_Receiver.Rows[intRow][intCol] = "";
                            }
                        }
                        else
                        {
                            // The format notice is suppressed while the bookmark list panel is
                            // visible, but the invalid value is still cleared at the next step.
                            if (!pn_BookMarkList.Visible)
                            {
                                string strMsg2 = string.Empty;

                                FaxPopUp popup = new FaxPopUp();
                                strMsg2 = "팩스번호 형식이 맞지 않습니다.";
                                popup.ShowNoticePopUp(this, strMsg2);
                            }
                            // Clearing the cell keeps invalid numbers out of the FaxNo count and
                            // out of anything later read from the grid.
                            gd_Receiver.Rows[intRow][intCol] = "";
                        }
                    }
                }
                //휴대전화
                else if (intCol == 4)
                {
                    // Unlike the fax branch, the mobile number is not checked for duplicates.
                    string strMobileNo = "";

                    if (gd_Receiver.Rows[intRow][intCol] != null && !gd_Receiver.Rows[intRow][intCol].ToString().Equals(""))
                    {
                        strMobileNo = ((gd_Receiver.Rows[intRow][intCol]).ToString()).Replace("-", "");

                        if (ClsUtil.MobileNoCheck(strMobileNo))
                        {
                            // The dash-free digits are passed to AddDash, so the stored text is
                            // rebuilt from digits only.
                            gd_Receiver.Rows[intRow][intCol] = ClsUtil.AddDash(strMobileNo);
                        }
                        else
                        {
                            // As with fax numbers, no popup is shown while the bookmark list panel
                            // is visible.
                            if (!pn_BookMarkList.Visible)
                            {
                                string strMsg3 = string.Empty;

                                FaxPopUp popup = new FaxPopUp();
                                strMsg3 = "휴대전화번호 형식이 맞지 않습니다.";
                                popup.ShowNoticePopUp(this, strMsg3);
                            }
                            // An invalid mobile number is erased rather than kept for correction.
                            gd_Receiver.Rows[intRow][intCol] = "";
                        }
                    }
                }

                //수신자 개수 세기
                for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    //팩스번호가 빈칸이 아니라면 개수 추가
                    if (gd_Receiver.Rows[i]["FaxNo"] != null && !gd_Receiver.Rows[i]["FaxNo"].ToString().Equals(""))
                    {
                        // Row 0 is the header, so counting starts at row 1 and includes every data
                        // row whose FaxNo column is not empty.
                        intCnt++;
                        intReceiverCnt++;
                    }
                }

                //자동으로 row 추가
                if (intCnt == gd_Receiver.Rows.Count - 1)
                {
                    // If every data row has a fax number, one blank row is appended so there is
                    // always an empty row to type into; for example Rows.Count 5 with all 4 data
                    // rows filled gives intCnt 4 == 4, so a fifth data row is added.
                    gd_Receiver.Rows.Add(1);
                }

                // lbl_Receiver3 holds the bare count and lbl_Receiver2 the same count with the "
                // 명" suffix.
                lbl_Receiver3.Text = intReceiverCnt.ToString();
                lbl_Receiver2.Text = intReceiverCnt.ToString() + " 명";

                //예상 포인트 계산
                _intExpPoint = CalExpPoint(Convert.ToInt32(lbl_File3.Text));
                // The page count is read back from lbl_File3, so it must hold an integer string;
                // if Convert throws, the catch below logs the error and the receiver labels stay
                // updated while the point label keeps its old value.
                lbl_Point2.Text = _intExpPoint.ToString() + " P";
            }
            catch (Exception ex)
            {
                // Errors are only written to the log through ClsError and are not rethrown, so a
                // failed edit leaves the grid as far as it got.
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Recomputes the total page count from every file row, resizes the file grid and refreshes
        /// the page and point labels.
        /// </summary>
        private void gd_File_CellChanged(object sender, RowColEventArgs e)
        {
            // Running total of FilePages over all data rows.
            int intFileCnt = 0;

            //fileGrid Resize 변수
            float FontSize = (float)(ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH);
            // FontSize is the ratio of the current width to DEFAULT_WIDTH and FontSizeH the share
            // of the current height above DEFAULT_HEIGHT; with a default of 1000x800 and a client
            // area of 1200x900 they are 1.2 and 100/900 ≈ 0.111.
            float FontSizeH = (float)(ClientSize.Height - FaxReSizingConfing.DEFAULT_HEIGHT) / (ClientSize.Height);

            //전체 문서의 페이지를 계산
            for (int i = 1; i < gd_File.Rows.Count; i++)
            {
                //전체 문서의 페이지를 intFileCnt에 저장
                if (gd_File.Rows[i]["FilePages"] != null && !String.IsNullOrEmpty(gd_File.Rows[i]["FilePages"].ToString()))
                {
                    // Rows whose FilePages is null or empty are skipped, so the blank padding rows
                    // add nothing.
                    intFileCnt += Convert.ToInt32(gd_File.Rows[i]["FilePages"]);
                }
            }

            // The grid is resized before the labels are updated, using the factors computed above.
            FileGridResizing(FontSize, FontSizeH);
            // lbl_File3 gets the bare number because CalExpPoint reads it back from this label on
            // the next lines.
            lbl_File3.Text = intFileCnt.ToString();
            lbl_File2.Text = intFileCnt.ToString() + " 장";

            // The expected points depend only on the page total that was just written.
            _intExpPoint = CalExpPoint(Convert.ToInt32(lbl_File3.Text));
            lbl_Point2.Text = _intExpPoint.ToString() + " P";
        }

        /// <summary>
        /// Each MouseHover handler switches its button to the "_Over" image, and the matching
        /// MouseLeave handler restores the normal image for the same button.
        /// </summary>
        private void btn_Add_Doc_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Add_Doc.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FileUpload_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Restores the normal upload image once the pointer leaves the button.
        /// </summary>
        private void btn_Add_Doc_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Add_Doc.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fileload;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Same hover pattern as the other buttons, for the fax box button.
        /// </summary>
        private void btn_FaxBox_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_FaxBox.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxBoxAdd_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_FaxBox_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_FaxBox.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxBoxAdd;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Same hover pattern, for the scan button.
        /// </summary>
        private void btn_Scan_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Scan.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Scan_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Scan_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Scan.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Scan;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// The handler name uses Preview_All while the control field is btn_Preview_all; both refer
        /// to the same button.
        /// </summary>
        private void btn_Preview_All_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Preview_all.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_AllPreview_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Preview_All_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Preview_all.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_AllPreview;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// btn_Delete_File and btn_Delete_Receiver share the btn_Delete and btn_Delete_Over images.
        /// </summary>
        private void btn_Delete_File_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Delete_File.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Delete_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Delete_File_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Delete_File.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Delete;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Uses the same normal image as btn_Delete_File_MouseLeave.
        /// </summary>
        private void btn_Delete_Receiver_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Delete_Receiver.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Delete;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Delete_Receiver_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Delete_Receiver.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Delete_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Same hover pattern, for the button that loads receivers.
        /// </summary>
        private void btn_Get_Receiver_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Get_Receiver.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Receiver_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Get_Receiver_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Get_Receiver.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Receiver;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// btn_Clear uses the Close images; btn_FaxSend_Close_Click also resets it to btn_Close
        /// itself.
        /// </summary>
        private void btn_Clear_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Clear.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Close_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Clear_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Clear.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Close;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Same hover pattern, for the fax send button.
        /// </summary>
        private void btn_Send_Fax_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Send_Fax.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxSend_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Send_Fax_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Send_Fax.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxSend;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Same hover pattern, for the fax-plus-SMS send button.
        /// </summary>
        private void btn_Send_FaxSms_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Send_FaxSms.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxSMSSend_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Send_FaxSms_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Send_FaxSms.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxSMSSend;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Same hover pattern, for the file upload error button.
        /// </summary>
        private void btn_FileUpload_Error_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_FileUpload_Error.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FileError_Over;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_FileUpload_Error_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_FileUpload_Error.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FileError;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region 버튼 클릭 이벤트

        /**
         * @brief 선택 문서 삭제
         * @details 추가된 문서를 그리드에서 삭제하는 메소드
         * @param object sender, EventArgs e
         * @return void
         * @date 2020.08.20
         * @version 3.0.0.0
        **/
        private void btn_Delete_File_Click(object sender, EventArgs e)
        {
            // i is the row index in every loop; j first holds the checked-file count and is later
            // reused as a per-name match counter; pages is the page total after deletion.
            int i = 0, j = 0, pages = 0;
            // Result of DeleteFileEx for the current file, which decides whether the path is also
            // dropped from TIFMoniter's ignore list.
            bool wDRM = false;
            // list_store holds the file names shown before deletion and list_delete those no
            // longer referenced afterwards, which are the only files removed from disk.
            List<string> list_store = new List<string>();
            List<string> list_delete = new List<string>();
            FaxPopUp popup = new FaxPopUp();
            // Temp directory path, built from the system drive and the TEMPDIR setting and ending
            // in a backslash so a file name can be appended directly.
            string strDirPath = ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR") + "\\";
            string strMsg = string.Empty;

            try
            {
                //fileGrid Resize 변수
                float FontSize = (float)(this.ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH);
                // Same resize factors as in gd_File_CellChanged, computed before any rows change.
                float FontSizeH = (float)(this.ClientSize.Height - FaxReSizingConfing.DEFAULT_HEIGHT) / (this.ClientSize.Height);

                //예약 설정 시간 체크 Form이 존재한다면 return
                if (_frmTimeValid != null)
                {
                    // While the reservation time check form is open the click is ignored, with no
                    // popup.
                    return;
                }

                GetControlFocus(sender as Control);


                //파일 수
                int FileCnt = GetFileCnt();
                //선택 수
                j = GetCheckedFileCnt();

                // Nothing is deleted unless the grid has files and at least one is checked;
                // otherwise the user gets a notice.
                if (FileCnt == 0 || j == 0)
                {
                    strMsg = "삭제할 문서를 선택해주세요.";
                    popup.ShowNoticePopUp(this, strMsg);
                    return;
                }

                //gridview에 있는 목록을 리스트에 저장(히스토리로 남아있는 파일은 삭제하지 않기 위해서).
                for (i = 1; i < gd_File.Rows.Count; i++)
                {
                    if (gd_File.Rows[i]["FileName"] != null && !gd_File.Rows[i]["FileName"].ToString().Equals(""))
                    {
                        // Names are recorded before any row is removed, so files that another row
                        // still uses (for example a history entry) can be told apart from those
                        // that really disappear.
                        list_store.Add(gd_File.Rows[i]["FileName"].ToString());
                    }
                }

                // Rows are visited bottom-up so that Remove(i) only shifts rows that have already
                // been checked; with rows 2 and 3 checked, removing 3 first leaves row 2 still at
                // index 2.
                for (i = gd_File.Rows.Count - 1; i >= 1; i--)
                {
                    // Column 0 is the check column, whose value reads "True" when the row is
                    // ticked.
                    if (gd_File.Rows[i][0] != null && gd_File.Rows[i][0].ToString().Equals("True"))
                    {
                        if (gd_File.Rows[i]["FileName"] != null)
                        {
                            //커버표지가 있고 checkbox 위치가 1이면(위에서 2줄이 문서 1인데 checkbox가 1이면 차트를 가리킴)
                            if (i == 1 && gd_File.Rows[i]["FileName"].ToString().Equals(_strCoverName))
                            {
                                //글로벌 변수에 삭제여부를 판단해주는 값 설정
                                _strCoverDelete = "1";
                                // The cover is recognised only in row 1 and by the name
                                // _strCoverName; _strCoverDelete stays "1" while the cover option
                                // is unticked, the cover form closed and the row removed, then
                                // goes back to "0".
                                chk_SetCover.Checked = false;
                                //Form이 열려있으면 form 종료
                                if (_frmCover != null)
                                {
                                    // The cover form is closed only if one is open.
                                    _frmCover.Close();
                                }
                                //해당 행 삭제
                                gd_File.Rows.Remove(i);
                                //4줄 이하일 시 4줄로 초기화
                                if (gd_File.Rows.Count < 5)
                                {
                                    // Each pass removes exactly one row, so one Add restores the
                                    // minimum of header plus four rows whenever Rows.Count drops
                                    // below 5.
                                    gd_File.Rows.Add();
                                }

                                _strCoverDelete = "0";
                            }
                            else
                            {
                                //해당 행 삭제
                                gd_File.Rows.Remove(i);
                                //4줄 이하일 시 4줄로 초기화
                                if (gd_File.Rows.Count < 5)
                                {
                                    // Same four-row minimum after removing an ordinary document
                                    // row.
                                    gd_File.Rows.Add();
                                }
                            }
                        }
                        else
                        {
                            //해당 행 삭제
                            gd_File.Rows.Remove(i);
                            //4줄 이하일 시 4줄로 초기화
                            if (gd_File.Rows.Count < 5)
                            {
                                // Checked rows with a null FileName, such as blank padding rows,
                                // are removed and replaced in the same way.
                                gd_File.Rows.Add();
                            }
                        }
                    }
                }

                //Header에 전체 선택되어 있는 체크박스를 해재
                if (gd_File.GetCellCheck(0, 0) == CheckEnum.Checked)
                {
                    // If the header "select all" box was ticked, it is cleared along with every
                    // row's check so that no stale selection is left.
                    gd_File.SetCellCheck(0, 0, CheckEnum.Unchecked);

                    for (i = 1; i < gd_File.Rows.Count; i++)
                    {
                        gd_File.Rows[i][0] = false;
                    }
                }

                // j now counts, for each stored name, how many remaining rows still show it.
                j = 0;

                //list_store에 있는 것과 gridview에 있는 것을 비교하여 일치하는 목록이 없으면 list_delete에저장.
                foreach (string fileName in list_store)
                {
                    for (i = 1; i < gd_File.Rows.Count; i++)
                    {
                        if (gd_File.Rows[i]["FileName"] != null && gd_File.Rows[i]["FileName"].ToString().Equals(fileName))
                        {
                            // Every remaining row with the same name counts as a reference, so a
                            // file is kept as long as any row shows it.
                            j++;
                        }
                    }

                    // A name is deleted only when no remaining row shows it and it is not the
                    // cover; for example list_store {a.tif, b.tif} with only the a.tif row removed
                    // gives list_delete {a.tif}.
                    if (j == 0 && !fileName.Equals(_strCoverName))
                    {
                        list_delete.Add(fileName);
                    }

                    // Reset so the next name's count starts at zero.
                    j = 0;
                }

                //문서의 페이지 계산
                for (i = 1; i < gd_File.Rows.Count; i++)
                {
                    //문서의 페이지 pages에 추가
                    if (gd_File.Rows[i]["FileName"] != null)
                    {
                        // Only rows with a FileName are summed, so the padding rows added above do
                        // not contribute pages.
                        pages += Convert.ToInt32(gd_File.Rows[i]["FilePages"].ToString());
                    }
                }


                //삭제할 파일이 있으면
                foreach (string fileName in list_delete)
                {
                    using (ClsIO cls = new ClsIO())
                    {
                        // DeleteFileEx gets the directory and the file name separately; a true
                        // result causes the full path to be removed from the TIFMoniter ignore
                        // list.
                        wDRM = cls.DeleteFileEx(strDirPath, fileName);
                    }

                    if (wDRM)
                    {
                        // The path is rebuilt from the same parts as strDirPath, so it matches the
                        // directory of the deleted file.
                        TIFMoniter.DeleteIgnoreList(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR") + "\\" + fileName);
                        // Cleared so the next file's result is judged on its own.
                        wDRM = false;
                    }
                }

                // Called only after all rows are removed and all unreferenced files deleted.
                OrderInit();

                FileGridResizing(FontSize, FontSizeH);
                // The labels are set here from the recomputed pages, and lbl_File3 is then parsed
                // back for the point estimate.
                lbl_File3.Text = pages.ToString();
                lbl_File2.Text = pages.ToString() + " 장";
                _intExpPoint = CalExpPoint(Convert.ToInt32(lbl_File3.Text));
                lbl_Point2.Text = _intExpPoint.ToString() + " P";
            }
            catch (Exception ex)
            {
                // Any failure during removal or file deletion is only logged; rows already removed
                // stay removed.
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// @brief 닫기버튼 클릭 이벤트
        /// @details FaxSend 창을 트레이로 내림
        /// @param object sender, EventArgs e
        /// @return void
        /// @date 2020.06.10 
        /// @version 3.0.0.0
        /// </summary>
        private void btn_FaxSend_Close_Click(object sender, EventArgs e)
        {
            // Hides the send window to the tray after closing its popups and resetting the send
            // state.
            try
            {
                //예약 설정 시간 체크 Form이 존재한다면 return
                if (_frmTimeValid != null)
                {
                    // Ignored while the reservation time check form is open.
                    return;
                }

                GetControlFocus(sender as Control);

                // The button image is reset here so the window does not come back showing the
                // hover image after it is hidden.
                btn_Clear.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Close;
                // The window state flag is set before the popups are closed and the window is
                // hidden.
                _strWinState = "1";

                //오픈Popup FORM 존재하면 해당 Form을 닫는다
                PopupClose();

                //오픈InfoMe FORM 존재하면 해당 Form을 닫는다
                //전송결과Popup FORM 존재하면 해당 Form을 닫는다
                WelladexClose();

                //전송을 위해 생성한 OFFICE 프로세스 종료
                WelladexInit();

                //트레이 최소화로 변경
                this.WindowState = FormWindowState.Minimized;
                // The window is minimised, taken out of the taskbar and then hidden, and
                // FaxSendInit(true) resets the send screen only after it is out of view.
                this.ShowInTaskbar = false;

                this.Hide();
                FaxSendInit(true);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    // Errors are logged, so the window may stay visible if a step before Hide
                    // fails.
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        /**
         * @brief 연락처/거래처 저장 버튼 클릭 이벤트
         * @details 수신자 명단에 입력된 수신자 정보들을 연락처/거래처로 추가
         * @return void
         * @date 2020.08.21
         * @version 3.0.0.0
        **/
        private void btn_FaxSend_Save_Click(object sender, EventArgs e)
        {
            string strMsg = string.Empty;
            string strMsg2 = string.Empty;
            int intRst = 0;
            int intAddCnt = 0;
            bool bRst = false;
            string FaxRecvName = string.Empty;
            string FaxRecvSender = string.Empty;
            string FaxReceverNum = string.Empty;
            //연락처에 추가할 정보를 보관하는 리스트
            List<RecvInfo> listRecvInfo = new List<RecvInfo>();
            //거래처&연락처 추가 시 사용함
            RecvInfo info = null;

            // One popup instance serves every notice in this handler.
            FaxPopUp popup = new FaxPopUp();

            try
            {
                //예약 설정 시간 체크 Form이 존재한다면 return
                if (_frmTimeValid != null)
                {
                    // Ignored while the reservation time check form is open.
                    return;
                }

                GetControlFocus(sender as Control);

                //현재 체크된 수신자 명단의 개수
                if (GetCheckedAddressCnt() == 0)
                {
                    strMsg = "저장할 거래처/연락처를 선택해주세요.";
                    popup.ShowNoticePopUp(this, strMsg);
                    return;
                }

                //비동기 실행을 위한 Task Collection
                List<Task<int>> asyncTasks = new List<Task<int>>();

                // Commits any cell still being edited, so its value is read by the loop below
                // instead of the old one.
                gd_Address.FinishEditing();

                // Rows 1 to _intAddressCnt inclusive are scanned, so _intAddressCnt must not
                // exceed the number of data rows in gd_Address.
                for (int i = 1; i <= _intAddressCnt; i++)
                {
                    //연락처 Grid에서 체크된 것들을 보관
                    if (gd_Address.Rows[i][0] != null && gd_Address.Rows[i][0].ToString().Equals("True"))
                    {
                        //타입
                        if (gd_Address.Rows[i]["Type"] != null)
                        {
                            // A checked row without a company name stops the whole save before any
                            // task starts, so nothing is stored.
                            if (gd_Address.Rows[i]["ComName"] == null || gd_Address.Rows[i]["ComName"].ToString().Equals(""))
                            {
                                strMsg = "연락처/거래처에 저장하기 위해서는";
                                strMsg2 = "회사명,담당자명이 필요합니다.";
                                popup.ShowNoticePopUp(this, strMsg, strMsg2);
                                return;
                            }

                            // The same rule applies to the contact name; both use the same
                            // two-line notice.
                            if (gd_Address.Rows[i]["UserName"] == null || gd_Address.Rows[i]["UserName"].ToString().Equals(""))
                            {
                                strMsg = "연락처/거래처에 저장하기 위해서는";
                                strMsg2 = "회사명,담당자명이 필요합니다.";
                                popup.ShowNoticePopUp(this, strMsg, strMsg2);
                                return;
                            }

                            // Only the types "거래처" and "연락처" are queued; a checked row with any
                            // other Type value is skipped without a notice and not counted.
                            if (gd_Address.Rows[i]["Type"].ToString().Equals("거래처"))
                            {
                                info = new RecvInfo();

                                info.ComName = gd_Address.Rows[i]["ComName"].ToString();
                                info.UserName = gd_Address.Rows[i]["UserName"].ToString();
                                info.FaxNo = gd_Address.Rows[i]["FaxNo"].ToString();

                                //RecvInfo에 값 저장
                                if (gd_Address.Rows[i]["MobileNo"] != null && !string.IsNullOrEmpty(gd_Address.Rows[i]["MobileNo"].ToString()))
                                {
                                    // MobileNo is set only when the cell has text, otherwise the
                                    // RecvInfo keeps its default value.
                                    info.MobileNo = gd_Address.Rows[i]["MobileNo"].ToString();
                                }
                                info.Type = "거래처";

                                //연락처로 보낼 List에 저장
                                listRecvInfo.Add(info);

                                //연락처 전송 개수 증가
                                intAddCnt++;
                            }
                            else if (gd_Address.Rows[i]["Type"].ToString().Equals("연락처"))
                            {
                                info = new RecvInfo();

                                info.ComName = gd_Address.Rows[i]["ComName"].ToString();
                                info.UserName = gd_Address.Rows[i]["UserName"].ToString();
                                info.FaxNo = gd_Address.Rows[i]["FaxNo"].ToString();

                                //RecvInfo에 값 저장
                                if (gd_Address.Rows[i]["MobileNo"] != null && !string.IsNullOrEmpty(gd_Address.Rows[i]["MobileNo"].ToString()))
                                {
                                    info.MobileNo = gd_Address.Rows[i]["MobileNo"].ToString();
                                }
                                info.Type = "연락처";

                                //연락처로 보낼 List에 저장
                                listRecvInfo.Add(info);

                                //연락처 전송 개수 증가
                                intAddCnt++;
                            }
                        }
                        else
                        {
                            // A checked row with no Type stops the save before any task is
                            // started.
                            strMsg = "저장위치를 선택해주세요.";
                            popup.ShowNoticePopUp(this, strMsg);
                            return;
                        }
                    }
                }

                //비동기 메서드 목록에 추가
                foreach (RecvInfo tRecvInfo in listRecvInfo)
                {
                    if (tRecvInfo.Type.Equals("거래처"))
                    {
                        // Tasks are started only after every checked row has passed validation,
                        // and each one runs AddTrade or AddAddress with its own entry.
                        Task<int> addTradeTask = Task.Factory.StartNew(() => AddTrade(tRecvInfo.ComName, tRecvInfo.UserName, tRecvInfo.FaxNo, tRecvInfo.MobileNo));
                        asyncTasks.Add(addTradeTask);
                    }
                    else if (tRecvInfo.Type.Equals("연락처"))
                    {
                        Task<int> addAddressTask = Task.Factory.StartNew(() => AddAddress(tRecvInfo.ComName, tRecvInfo.UserName, tRecvInfo.FaxNo, tRecvInfo.MobileNo));
                        asyncTasks.Add(addAddressTask);
                    }
                }

                //연락처 추가갯수가 0개 이상일 시
                if (intAddCnt > 0)
                {
                    // ContinueWhenAll gets an empty array if nothing was queued, which is why it
                    // runs only when intAddCnt is positive; Wait blocks the UI thread until
                    // CompleteAddTradeAddress has combined all task results.
                    Task<int> resultTask = Task.Factory.ContinueWhenAll<int, int>(asyncTasks.ToArray(), CompleteAddTradeAddress);
                    resultTask.Wait();
                    intRst = resultTask.Result;
                }
                else if (intAddCnt == 0)
                {
                    // Nothing to save counts as success, so no failure notice is shown.
                    intRst = 1;
                }

                if (intRst != 1)
                {
                    // Any combined result other than 1 is treated as a partial failure.
                    bRst = true;
                }

                if (bRst)
                {
                    strMsg = "일부 연락처/거래처에 저장이 실패했습니다.";
                    popup.ShowNoticePopUp(this, strMsg);
                }

                // The send screen is reset after the save whether it fully succeeded or not.
                FaxSendInit(true);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion
    }
}
