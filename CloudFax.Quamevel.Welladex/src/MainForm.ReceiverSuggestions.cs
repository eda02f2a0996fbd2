/*
 * Filters the receiver suggestions shown in pn_BookMarkList as the user types in, or picks a cell
 * of, the gd_Receiver grid. gd_Receiver_ChangeEdit reruns the filter on each editor change. It
 * searches whichever source _strBookMarkType names: "0" for _BookMarkList and "1" for _RecentList.
 * The two click handlers first set that flag and then filter their source, using the editor text
 * when a TextBox editor is open and the stored cell value otherwise. Every path tests each entry's
 * fax number, company, user and mobile number, packs each hit as "fax;company;user;mobile", sizes
 * the panel to the hit count, scales four column widths to the form width and anchors the panel
 * below the current cell. Exceptions in all three handlers are logged through ClsError and not
 * rethrown.
 */
#region

using System;
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;

#endregion

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Receiver 편집 변경 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gd_Receiver_ChangeEdit(object sender, EventArgs e)
        {
            // Per-call working state. Nothing here outlives the call except what is pushed into
            // pn_BookMarkList and _intSmartCompleteRow.
            float flmWidth = 0;
            int intFaxNoColumnWidth = 0;
            int intComNameColumnWidth = 0;
            int intUserNameColumnWidth = 0;
            int intMobileNoColumnWidth = 0;
            int intCompleteWidth = 0;
            // intCheckRow counts hits for the header and the panel height. intRow is the next free
            // slot in the result array. Both advance together on every match, so they always hold
            // the same value.
            int intCheckRow = 0;
            int intRow = 0;
            // One builder is reused for every hit and cleared before each use. ToString then gives
            // each array slot its own string.
            StringBuilder stbBookMark = new StringBuilder();
            string strCompanyName = String.Empty;
            string strUserName = String.Empty;
            string strFaxNo = String.Empty;
            string strMobileNo = string.Empty;
            // tmparr collects bookmark hits and tmparr1 recent hits. Only the one that matches
            // _strBookMarkType is ever created.
            string[] tmparr = null;
            string[] tmparr1 = null;

            try
            {
                //현재 셀
                int rowsel = ((C1FlexGrid)sender).RowSel;
                // The selected row and column are used only to get the cell rectangle, whose top
                // edge later sets the panel's vertical position.
                int colsel = ((C1FlexGrid)sender).ColSel;

                //스마트 컴플리트 호출 시 알아볼 위해 전역 변수에 담는다
                _intSmartCompleteRow = rowsel;

                //셀 정보
                Rectangle cellrect = ((C1FlexGrid)sender).GetCellRect(rowsel, colsel, false);

                //셀 텍스트박스
                TextBox enttext = ((C1FlexGridBase)gd_Receiver).Editor as TextBox;

                // Ratio of the present client width to the design width. The float cast keeps the
                // fraction instead of integer division, so a client width equal to the design
                // width gives exactly 1.0 and leaves the base widths unchanged.
                flmWidth = ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;

                // Base widths of the four suggestion columns, 190 for fax and 193 for the others
                // at design width, scaled by the ratio and truncated to whole pixels.
                intFaxNoColumnWidth = (int)(190f * flmWidth);
                intComNameColumnWidth = (int)(193f * flmWidth);
                intUserNameColumnWidth = (int)(193f * flmWidth);
                intMobileNoColumnWidth = (int)(193f * flmWidth);
                // Width left over after the grid's left offset plus 44, the four scaled columns
                // and a 35-pixel margin. It is later split four ways. Example with ratio 1.0,
                // client width 1000 and grid X 10: 1000 - 54 - 769 - 35 = 142. On a narrow form it
                // goes negative, which shrinks each column below its base.
                intCompleteWidth = ClientSize.Width - (44 + gd_Receiver.Location.X) - (intFaxNoColumnWidth + intComNameColumnWidth + intUserNameColumnWidth + intMobileNoColumnWidth) - 35;

                // An empty editor hides the panel instead of listing everything. A non-empty text
                // that stripping reduces to nothing, such as "-", still reaches the loop, where
                // the empty pattern matches every fax number and so lists every entry.
                if (!enttext.Text.Equals(""))
                {
                    // The source is the list last picked through a click handler: "0" filters
                    // _BookMarkList and "1" filters _RecentList. Any other value leaves the panel
                    // exactly as it was.
                    if (_strBookMarkType.Equals("0"))
                    {
                        // Sized to the whole list so that even an all-match fits. Hits fill slots
                        // from 0 in list order, and the slots after the last hit stay null when
                        // the array is handed to the panel.
                        tmparr = new string[_BookMarkList.Count];
                        for (int i = 0; i < _BookMarkList.Count; i++)
                        {
                            // The fields are copied out once per entry, so every test and the
                            // packed string read the same values.
                            RecvInfo bmVal = _BookMarkList[i];
                            strFaxNo = bmVal.FaxNo;
                            strUserName = bmVal.UserName;
                            strCompanyName = bmVal.ComName;
                            strMobileNo = bmVal.MobileNo;

                            // The typed text is matched literally after every backslash is
                            // removed. Dashes are stripped from both sides, so "02-123" matches
                            // "02123". Matching is case-insensitive and finds the pattern anywhere
                            // in the field.
                            if (Regex.IsMatch(strFaxNo.Replace("-", ""), Regex.Escape(enttext.Text.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                // The else-if chain tests fax, then company, then user, then
                                // mobile, and stops at the first field that matches. An entry is
                                // therefore packed and counted once even when several fields
                                // contain the text. The packed form is F;C;U;M in that fixed field
                                // order.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                // Write at intRow, then advance, which keeps the hits packed at
                                // the front of the array with no gaps.
                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strCompanyName, Regex.Escape(enttext.Text.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // Company names are compared with dashes kept; only backslashes
                                // are stripped from the typed text. So "A-B" matches a company
                                // "a-b" but not "AB", unlike the dash-free fax test before it.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strUserName, Regex.Escape(enttext.Text.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // Reached only when fax and company both missed. The user name
                                // gets the same dash-keeping comparison as the company.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strMobileNo.Replace("-", ""), Regex.Escape(enttext.Text.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                // Last test for the entry: the mobile number, with dashes removed
                                // on both sides as for the fax number. An entry that fails all
                                // four tests is skipped and takes no slot.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                        }
                        // Any hit fills and shows the panel. Zero hits only hide it.
                        if (intCheckRow > 0)
                        {
                            // The header quotes the editor text exactly as typed, dashes and
                            // backslashes included, followed by the hit count. For example, typing
                            // 02 with 3 hits gives '02' 검색결과 3건.
                            StringBuilder stbTreeMessage = new StringBuilder();
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(enttext.Text);
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(" 검색결과 ");
                            stbTreeMessage.Append(intCheckRow.ToString());
                            stbTreeMessage.Append("건");

                            // Fewer than five hits shrink the list by 20 pixels per missing row
                            // and move the panel's bottom strip up by the same amount. For
                            // example, 2 hits give list 100 - 3*20 = 40, panel 156 - 60 = 96 and
                            // strip at y 130 - 60 = 70. The panel is always the list height plus
                            // 56, and the strip sits at the list height plus 30.
                            if (intCheckRow < 5)
                            {
                                pn_BookMarkList.lv_BookMark.Height = 100 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.Height = 156 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130 - (5 - intCheckRow) * 20);
                            }
                            else
                            {
                                // Five or more hits use the full size. The list height stays
                                // capped at 100 however many hits there are.
                                pn_BookMarkList.lv_BookMark.Height = 100;
                                pn_BookMarkList.Height = 156;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130);
                            }

                            // The header text is set first and the location last. The column
                            // widths come before the rows: the list adds its columns, at the widths
                            // set then, when it is filled.
                            pn_BookMarkList.Search = stbTreeMessage.ToString();
                            // Each column gets its scaled base width plus a quarter of the
                            // leftover, minus 6, or minus 3 for the mobile column. With the
                            // 142-pixel leftover from the example above, fax gets 190 + 35 - 6 =
                            // 219 and mobile 193 + 35 - 3 = 225. Integer division drops the
                            // remainder of the quarter.
                            pn_BookMarkList.FaxNoColumnWidth = intFaxNoColumnWidth + intCompleteWidth / 4 - 6;  // Fax No 넓이 : 팩스번호 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.ComNameColumnWidth = intComNameColumnWidth + intCompleteWidth / 4 - 6; // 상호 넓이 : 상호명 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.UserNameColumnWidth = intUserNameColumnWidth + intCompleteWidth / 4 - 6;   // 담당자 넓이 : 담당자 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.MobileNoColumnWidth = intMobileNoColumnWidth + intCompleteWidth / 4 - 3;   // 휴대폰 넓이 : 휴대폰 헤더 넓이 + 콤플리트 넓이/4
                            // The array length is the source list's size, not the hit count. Every
                            // slot from intRow onward is null.
                            pn_BookMarkList.BookMark = tmparr;

                            // X is fixed at 201. Y follows the current cell's top within the grid
                            // plus fixed offsets of 143 and 44, so the panel moves down with the
                            // edited row.
                            Point pnPoint = new Point(201, 143 + cellrect.Location.Y + 44);

                            pn_BookMarkList.Location = pnPoint;
                            // Set on every path with hits, so a panel hidden by an earlier empty
                            // search reappears.
                            pn_BookMarkList.Visible = true;
                        }
                        else
                        {
                            // Only visibility changes here. The previous rows, header and size
                            // stay in the panel until a later search with hits replaces them.
                            pn_BookMarkList.Visible = false;
                        }
                    }
                    else if (_strBookMarkType.Equals("1"))
                    {
                        // Recent-list branch. It uses the same matching, packing and layout as the
                        // bookmark branch, but reads each field through the list indexer at every
                        // test instead of copying it out first.
                        tmparr1 = new string[_RecentList.Count];
                        for (int i = 0; i < _RecentList.Count; i++)
                        {
                            // Fax test with dashes stripped on both sides. Hits go into tmparr1,
                            // which the bookmark branch never touches.
                            if (Regex.IsMatch(_RecentList[i].FaxNo.Replace("-", ""), Regex.Escape(enttext.Text.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                // Hits stay packed from slot 0 in the order of _RecentList. The
                                // unused tail stays null.
                                tmparr1[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].ComName, Regex.Escape(enttext.Text.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // Company test that keeps dashes in the typed text, as in the
                                // bookmark branch.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr1[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].UserName, Regex.Escape(enttext.Text.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // Reached only after fax and company missed for this recent entry.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr1[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].MobileNo.Replace("-", ""), Regex.Escape(enttext.Text.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                // The mobile number is compared without dashes. An entry that
                                // misses here as well is skipped.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr1[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                        }

                        // From here on the layout steps match the bookmark branch, with tmparr1 as
                        // the rows.
                        if (intCheckRow > 0)
                        {
                            StringBuilder stbTreeMessage = new StringBuilder();
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(enttext.Text);
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(" 검색결과 ");
                            stbTreeMessage.Append(intCheckRow.ToString());
                            stbTreeMessage.Append("건");

                            if (intCheckRow < 5)
                            {
                                // The same shrink of 20 pixels per missing row. For example, 4
                                // hits give list 80, panel 136 and strip at y 110.
                                pn_BookMarkList.lv_BookMark.Height = 100 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.Height = 156 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130 - (5 - intCheckRow) * 20);
                            }
                            else
                            {
                                pn_BookMarkList.lv_BookMark.Height = 100;
                                pn_BookMarkList.Height = 156;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130);
                            }

                            pn_BookMarkList.Search = stbTreeMessage.ToString();
                            // The same width split as the bookmark branch. All four columns share
                            // one quarter of the same leftover.
                            pn_BookMarkList.FaxNoColumnWidth = intFaxNoColumnWidth + intCompleteWidth / 4 - 6;  // Fax No 넓이 : 팩스번호 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.ComNameColumnWidth = intComNameColumnWidth + intCompleteWidth / 4 - 6; // 상호 넓이 : 상호명 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.UserNameColumnWidth = intUserNameColumnWidth + intCompleteWidth / 4 - 6;   // 담당자 넓이 : 담당자 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.MobileNoColumnWidth = intMobileNoColumnWidth + intCompleteWidth / 4 - 3;   // 휴대폰 넓이 : 휴대폰 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.BookMark = tmparr1;

                            // The cell rectangle taken before filtering anchors the panel under
                            // the edited cell.
                            Point pnPoint = new Point(201, 143 + cellrect.Location.Y + 44);

                            pn_BookMarkList.Location = pnPoint;
                            pn_BookMarkList.Visible = true;
                        }
                        else
                        {
                            // No recent entry matched. The panel is hidden and its old contents
                            // are kept.
                            pn_BookMarkList.Visible = false;
                        }
                    }
                }
                else
                {
                    // An empty editor hides the panel whichever source is selected.
                    pn_BookMarkList.Visible = false;
                }

            }
            catch (Exception ex)
            {
                // Any exception is written to the error log through ClsError and not rethrown, so
                // the handler returns normally. Panel changes made before the failure stay in
                // effect.
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }
        /// <summary>
        /// 북마크 선택
        /// </summary>
        private void pn_BookMarkList_BookMarkClick(object sender, EventArgs e)
        {
            #region 0. BookMark를 클릭했다고 알려줌
            // Records bookmarks as the source, so later editor changes in gd_Receiver_ChangeEdit
            // also filter _BookMarkList. It is set before the try, so it sticks even if the search
            // below throws.
            _strBookMarkType = "0";
            #endregion

            // The same working state as the edit handler, plus strValue for the stored cell text
            // that is searched when no editor is open.
            float flmWidth = 0;
            int intFaxNoColumnWidth = 0;
            int intComNameColumnWidth = 0;
            int intUserNameColumnWidth = 0;
            int intMobileNoColumnWidth = 0;
            int intCompleteWidth = 0;
            int intCheckRow = 0;
            int intRow = 0;
            StringBuilder stbBookMark = new StringBuilder();
            string[] tmparr = null;
            string strValue = String.Empty;
            string strCompanyName = String.Empty;
            string strUserName = String.Empty;
            string strFaxNo = String.Empty;
            String strMobileNo = string.Empty;
            try
            {
                //현재 셀
                int rowsel = gd_Receiver.RowSel;
                // The selection is read from gd_Receiver directly rather than from sender. Unlike
                // the edit handler, this handler does not update _intSmartCompleteRow.
                int colsel = gd_Receiver.ColSel;

                //셀 정보
                Rectangle cellrect = gd_Receiver.GetCellRect(rowsel, colsel, false);

                //셀 텍스트박스
                TextBox enttext = ((C1FlexGridBase)gd_Receiver).Editor as TextBox;

                // The same ratio, column scaling and leftover calculation as in the edit handler,
                // redone here so the widths follow the current form size.
                flmWidth = ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;

                intFaxNoColumnWidth = (int)(190f * flmWidth);
                intComNameColumnWidth = (int)(193f * flmWidth);
                intUserNameColumnWidth = (int)(193f * flmWidth);
                intMobileNoColumnWidth = (int)(193f * flmWidth);
                intCompleteWidth = ClientSize.Width - (44 + gd_Receiver.Location.X) - (intFaxNoColumnWidth + intComNameColumnWidth + intUserNameColumnWidth + intMobileNoColumnWidth) - 35;

                // Editor as TextBox is null when no editor is active or the editor is not a
                // TextBox. In that case the else branch searches the committed cell value instead
                // of live text.
                if (enttext != null)
                {
                    // Empty editor text hides the panel rather than listing every bookmark.
                    if (!enttext.Text.Equals(""))
                    {
                        // Hits fill slots from 0 in list order. The trailing slots that no hit
                        // uses stay null.
                        tmparr = new string[_BookMarkList.Count];
                        for (int i = 0; i < _BookMarkList.Count; i++)
                        {
                            RecvInfo bmVal = _BookMarkList[i];
                            strFaxNo = bmVal.FaxNo;
                            strUserName = bmVal.UserName;
                            strCompanyName = bmVal.ComName;
                            strMobileNo = bmVal.MobileNo;

                            // The first field to match wins, in the order fax, company, user,
                            // mobile, as in the edit handler. Fax and mobile are compared without
                            // dashes.
                            if (Regex.IsMatch(strFaxNo.Replace("-", ""), Regex.Escape(enttext.Text.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strCompanyName, Regex.Escape(enttext.Text.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // Company match with the dashes in the typed text kept, so
                                // punctuation must line up.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strUserName, Regex.Escape(enttext.Text.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // User-name test, reached only if fax and company missed.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strMobileNo.Replace("-", ""), Regex.Escape(enttext.Text.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                // Mobile test with dashes stripped from both sides. It is the
                                // final chance for this bookmark.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                        }
                        // Zero hits hide the panel. Otherwise the panel is resized, filled and
                        // shown.
                        if (intCheckRow > 0)
                        {
                            // Header of the form 'text' 검색결과 N건, quoting the live editor text.
                            StringBuilder stbTreeMessage = new StringBuilder();
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(enttext.Text);
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(" 검색결과 ");
                            stbTreeMessage.Append(intCheckRow.ToString());
                            stbTreeMessage.Append("건");

                            if (intCheckRow < 5)
                            {
                                // For example, 1 hit gives list 100 - 80 = 20, panel 156 - 80 = 76
                                // and strip at y 130 - 80 = 50.
                                pn_BookMarkList.lv_BookMark.Height = 100 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.Height = 156 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130 - (5 - intCheckRow) * 20);
                            }
                            else
                            {
                                // Five or more hits keep the full 100-pixel list.
                                pn_BookMarkList.lv_BookMark.Height = 100;
                                pn_BookMarkList.Height = 156;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130);
                            }

                            pn_BookMarkList.Search = stbTreeMessage.ToString();
                            pn_BookMarkList.BookMark = tmparr;
                            // Each width is the scaled base plus a quarter of the leftover, minus
                            // 6, or minus 3 for mobile. A negative leftover narrows all four.
                            pn_BookMarkList.FaxNoColumnWidth = intFaxNoColumnWidth + intCompleteWidth / 4 - 6;  // Fax No 넓이 : 팩스번호 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.ComNameColumnWidth = intComNameColumnWidth + intCompleteWidth / 4 - 6; // 상호 넓이 : 상호명 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.UserNameColumnWidth = intUserNameColumnWidth + intCompleteWidth / 4 - 6;   // 담당자 넓이 : 담당자 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.MobileNoColumnWidth = intMobileNoColumnWidth + intCompleteWidth / 4 - 3;   // 휴대폰 넓이 : 휴대폰 헤더 넓이 + 콤플리트 넓이/4

                            // Anchored under the selected cell, using the same fixed offsets as
                            // the edit handler.
                            Point pnPoint = new Point(201, 143 + cellrect.Location.Y + 44);

                            pn_BookMarkList.Location = pnPoint;
                            pn_BookMarkList.Visible = true;
                        }
                        else
                        {
                            // No bookmark matched, so the panel is hidden and its previous
                            // contents are kept.
                            pn_BookMarkList.Visible = false;
                        }
                    }
                    else
                    {
                        // Empty editor text with an editor open leads here and hides the panel.
                        pn_BookMarkList.Visible = false;
                    }
                }
                else
                {
                    // No editor, so the committed value of the selected cell is searched. An empty
                    // value hides the panel.
                    strValue = gd_Receiver.Rows[rowsel][colsel].ToString();
                    if (!strValue.Equals(""))
                    {
                        // The same search over _BookMarkList, with strValue in place of the editor
                        // text.
                        tmparr = new string[_BookMarkList.Count];

                        for (int i = 0; i < _BookMarkList.Count; i++)
                        {
                            RecvInfo bmVal = _BookMarkList[i];
                            strFaxNo = bmVal.FaxNo;
                            strUserName = bmVal.UserName;
                            strCompanyName = bmVal.ComName;
                            strMobileNo = bmVal.MobileNo;

                            // Dashes and backslashes are stripped from strValue for the fax test.
                            // For example, a stored 02-123 becomes the literal pattern 02123,
                            // which matches a fax number 02-1234.
                            if (Regex.IsMatch(strFaxNo.Replace("-", ""), Regex.Escape(strValue.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strCompanyName, Regex.Escape(strValue.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // The company test keeps dashes in strValue, so a stored value
                                // with dashes matches only company names with the same dashes.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strUserName, Regex.Escape(strValue.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // User-name test on the stored value, reached only after fax and
                                // company missed.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(strMobileNo.Replace("-", ""), Regex.Escape(strValue.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                // Mobile test on the stored value, with dashes removed on both
                                // sides.
                                stbBookMark.Clear();
                                stbBookMark.Append(strFaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strCompanyName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strUserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(strMobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                        }

                        // Zero hits for the stored value hide the panel. Otherwise it is laid out
                        // as above.
                        if (intCheckRow > 0)
                        {
                            // The header quotes the stored cell value, not any edited text.
                            StringBuilder stbTreeMessage = new StringBuilder();
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(strValue);
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(" 검색결과 ");
                            stbTreeMessage.Append(intCheckRow.ToString());
                            stbTreeMessage.Append("건");

                            if (intCheckRow < 5)
                            {
                                // Per-row shrink as above. For example, 3 hits give list 60, panel
                                // 116 and strip at y 90.
                                pn_BookMarkList.lv_BookMark.Height = 100 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.Height = 156 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130 - (5 - intCheckRow) * 20);
                            }
                            else
                            {
                                pn_BookMarkList.lv_BookMark.Height = 100;
                                pn_BookMarkList.Height = 156;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130);
                            }

                            // Header text and rows are handed over before the column widths are
                            // set.
                            pn_BookMarkList.Search = stbTreeMessage.ToString();
                            pn_BookMarkList.BookMark = tmparr;
                            // The width split matches the other paths, so the columns line up
                            // whichever path filled the panel.
                            pn_BookMarkList.FaxNoColumnWidth = intFaxNoColumnWidth + intCompleteWidth / 4 - 6;  // Fax No 넓이 : 팩스번호 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.ComNameColumnWidth = intComNameColumnWidth + intCompleteWidth / 4 - 6; // 상호 넓이 : 상호명 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.UserNameColumnWidth = intUserNameColumnWidth + intCompleteWidth / 4 - 6;   // 담당자 넓이 : 담당자 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.MobileNoColumnWidth = intMobileNoColumnWidth + intCompleteWidth / 4 - 3;   // 휴대폰 넓이 : 휴대폰 헤더 넓이 + 콤플리트 넓이/4

                            // Y follows the selected cell's top, so the panel sits under the
                            // committed cell.
                            Point pnPoint = new Point(201, 143 + cellrect.Location.Y + 44);

                            pn_BookMarkList.Location = pnPoint;
                            pn_BookMarkList.Visible = true;
                        }
                        else
                        {
                            // The stored value matched no bookmark, so the panel is hidden.
                            pn_BookMarkList.Visible = false;
                        }
                    }
                    else
                    {
                        // An empty cell value hides the panel.
                        pn_BookMarkList.Visible = false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are logged through ClsError and not rethrown. _strBookMarkType keeps the
                // "0" set before the try.
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }

        }
        /// <summary>
        /// 최근 팩스받은 내역 선택
        /// </summary>
        private void pn_BookMarkList_RecentClick(object sender, EventArgs e)
        {
            #region 0. Recent를 클릭했다고 알려줌
            // Marks the recent list as the source for later editor changes. It is set before the
            // try, so it sticks even if the search below throws.
            _strBookMarkType = "1";
            #endregion

            // There are no per-field locals here. Each recent entry's fields are read through the
            // indexer at every test.
            float flmWidth = 0;
            int intFaxNoColumnWidth = 0;
            int intComNameColumnWidth = 0;
            int intUserNameColumnWidth = 0;
            int intMobileNoColumnWidth = 0;
            int intCompleteWidth = 0;
            int intCheckRow = 0;
            int intRow = 0;
            StringBuilder stbBookMark = new StringBuilder();
            string[] tmparr = null;
            string strValue = String.Empty;
            try
            {
                //현재 셀
                int rowsel = gd_Receiver.RowSel;
                // The selection is read from the grid itself. _intSmartCompleteRow is left
                // unchanged by this handler.
                int colsel = gd_Receiver.ColSel;

                //셀 정보
                Rectangle cellrect = gd_Receiver.GetCellRect(rowsel, colsel, false);

                //셀 텍스트박스
                TextBox enttext = ((C1FlexGridBase)gd_Receiver).Editor as TextBox;

                // Width ratio and column bases are recomputed from the current client width, as in
                // the other handlers.
                flmWidth = ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;

                intFaxNoColumnWidth = (int)(190f * flmWidth);
                intComNameColumnWidth = (int)(193f * flmWidth);
                intUserNameColumnWidth = (int)(193f * flmWidth);
                intMobileNoColumnWidth = (int)(193f * flmWidth);
                // Leftover width: client width minus the grid offset plus 44, the four scaled
                // columns and 35. It is split in quarters below.
                intCompleteWidth = ClientSize.Width - (44 + gd_Receiver.Location.X) - (intFaxNoColumnWidth + intComNameColumnWidth + intUserNameColumnWidth + intMobileNoColumnWidth) - 35;

                // With a TextBox editor open, the live text is searched. Otherwise the committed
                // cell value is searched.
                if (enttext != null)
                {
                    // Empty live text hides the panel.
                    if (!enttext.Text.Equals(""))
                    {
                        // Sized to _RecentList so that every entry fits. Unused trailing slots
                        // stay null.
                        tmparr = new string[_RecentList.Count];
                        for (int i = 0; i < _RecentList.Count; i++)
                        {
                            // Fax test on the recent entry with dashes stripped on both sides. It
                            // is the first of four tests, and the first match wins.
                            if (Regex.IsMatch(_RecentList[i].FaxNo.Replace("-", ""), Regex.Escape(enttext.Text.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].ComName, Regex.Escape(enttext.Text.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // Company test that keeps the dashes in the typed text.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].UserName, Regex.Escape(enttext.Text.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // User-name test, reached only after fax and company missed.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].MobileNo.Replace("-", ""), Regex.Escape(enttext.Text.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                // Mobile test without dashes. A recent entry that misses here
                                // takes no slot.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                        }
                        // Any hit shows the panel. Zero hits only hide it.
                        if (intCheckRow > 0)
                        {
                            // Header quoting the live editor text, followed by the hit count.
                            StringBuilder stbTreeMessage = new StringBuilder();
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(enttext.Text);
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(" 검색결과 ");
                            stbTreeMessage.Append(intCheckRow.ToString());
                            stbTreeMessage.Append("건");

                            if (intCheckRow < 5)
                            {
                                // For example, 2 hits give list 40, panel 96 and strip at y 70.
                                // Five or more hits use the full size.
                                pn_BookMarkList.lv_BookMark.Height = 100 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.Height = 156 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130 - (5 - intCheckRow) * 20);
                            }
                            else
                            {
                                pn_BookMarkList.lv_BookMark.Height = 100;
                                pn_BookMarkList.Height = 156;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130);
                            }

                            // Header text and rows are handed over before the column widths.
                            pn_BookMarkList.Search = stbTreeMessage.ToString();
                            pn_BookMarkList.BookMark = tmparr;
                            // Scaled base plus a quarter of the leftover, minus 6, or minus 3 for
                            // mobile. With the leftover 142 and ratio 1.0, company gets 193 + 35 -
                            // 6 = 222.
                            pn_BookMarkList.FaxNoColumnWidth = intFaxNoColumnWidth + intCompleteWidth / 4 - 6;  // Fax No 넓이 : 팩스번호 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.ComNameColumnWidth = intComNameColumnWidth + intCompleteWidth / 4 - 6; // 상호 넓이 : 상호명 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.UserNameColumnWidth = intUserNameColumnWidth + intCompleteWidth / 4 - 6;   // 담당자 넓이 : 담당자 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.MobileNoColumnWidth = intMobileNoColumnWidth + intCompleteWidth / 4 - 3;   // 휴대폰 넓이 : 휴대폰 헤더 넓이 + 콤플리트 넓이/4

                            // Placed under the current cell with the same fixed offsets as the
                            // other paths.
                            Point pnPoint = new Point(201, 143 + cellrect.Location.Y + 44);

                            pn_BookMarkList.Location = pnPoint;
                            pn_BookMarkList.Visible = true;
                        }
                        else
                        {
                            // No recent entry matched, so the panel is hidden and its old contents
                            // are kept.
                            pn_BookMarkList.Visible = false;
                        }
                    }
                    else
                    {
                        // An empty editor hides the panel.
                        pn_BookMarkList.Visible = false;
                    }
                }
                else
                {
                    // No editor, so the committed cell value is searched. An empty value hides the
                    // panel.
                    strValue = gd_Receiver.Rows[rowsel][colsel].ToString();
                    if (!strValue.Equals(""))
                    {
                        // The same recent-list search, with strValue as the typed text.
                        tmparr = new string[_RecentList.Count];
                        for (int i = 0; i < _RecentList.Count; i++)
                        {
                            // The stored value loses dashes and backslashes before the fax
                            // comparison.
                            if (Regex.IsMatch(_RecentList[i].FaxNo.Replace("-", ""), Regex.Escape(strValue.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].ComName, Regex.Escape(strValue.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // The company comparison keeps the dashes in the stored value.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].UserName, Regex.Escape(strValue.Replace("\\", "")), RegexOptions.IgnoreCase))
                            {
                                // User-name test on the stored value, reached only after fax and
                                // company missed.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                            else if (Regex.IsMatch(_RecentList[i].MobileNo.Replace("-", ""), Regex.Escape(strValue.Replace("\\", "").Replace("-", "")), RegexOptions.IgnoreCase))
                            {
                                // Mobile test on the stored value, with dashes removed on both
                                // sides.
                                stbBookMark.Clear();
                                stbBookMark.Append(_RecentList[i].FaxNo);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].ComName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].UserName);
                                stbBookMark.Append(";");
                                stbBookMark.Append(_RecentList[i].MobileNo);

                                tmparr[intRow] = stbBookMark.ToString();
                                intCheckRow++;
                                intRow++;
                            }
                        }

                        // Zero hits hide the panel. Otherwise it is sized, filled and shown.
                        if (intCheckRow > 0)
                        {
                            // The header quotes the stored cell value and the hit count.
                            StringBuilder stbTreeMessage = new StringBuilder();
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(strValue);
                            stbTreeMessage.Append("'");
                            stbTreeMessage.Append(" 검색결과 ");
                            stbTreeMessage.Append(intCheckRow.ToString());
                            stbTreeMessage.Append("건");

                            if (intCheckRow < 5)
                            {
                                // For example, 4 hits give list 80, panel 136 and strip at y 110.
                                pn_BookMarkList.lv_BookMark.Height = 100 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.Height = 156 - (5 - intCheckRow) * 20;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130 - (5 - intCheckRow) * 20);
                            }
                            else
                            {
                                pn_BookMarkList.lv_BookMark.Height = 100;
                                pn_BookMarkList.Height = 156;
                                pn_BookMarkList.pn_Bottom.Location = new Point(pn_BookMarkList.pn_Bottom.Location.X, 130);
                            }

                            // Rows are handed over before the column widths, as on the other click
                            // paths.
                            pn_BookMarkList.Search = stbTreeMessage.ToString();
                            pn_BookMarkList.BookMark = tmparr;
                            // The same quarter split of the leftover width as everywhere else in
                            // these handlers.
                            pn_BookMarkList.FaxNoColumnWidth = intFaxNoColumnWidth + intCompleteWidth / 4 - 6;  // Fax No 넓이 : 팩스번호 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.ComNameColumnWidth = intComNameColumnWidth + intCompleteWidth / 4 - 6; // 상호 넓이 : 상호명 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.UserNameColumnWidth = intUserNameColumnWidth + intCompleteWidth / 4 - 6;   // 담당자 넓이 : 담당자 헤더 넓이 + 콤플리트 넓이/4
                            pn_BookMarkList.MobileNoColumnWidth = intMobileNoColumnWidth + intCompleteWidth / 4 - 3;   // 휴대폰 넓이 : 휴대폰 헤더 넓이 + 콤플리트 넓이/4

                            // Y follows the selected cell's top within the grid. X stays fixed.
                            Point pnPoint = new Point(201, 143 + cellrect.Location.Y + 44);

                            pn_BookMarkList.Location = pnPoint;
                            pn_BookMarkList.Visible = true;
                        }
                        else
                        {
                            // The stored value matched no recent entry, so the panel is hidden.
                            pn_BookMarkList.Visible = false;
                        }
                    }
                    else
                    {
                        // An empty cell value hides the panel.
                        pn_BookMarkList.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged through ClsError and not rethrown. _strBookMarkType keeps the
                // "1" set before the try.
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }
    }
}
