/*
 * Button, mouse and grid click handlers for the main fax form, kept as one part of the partial
 * MainForm class. Most button handlers do nothing while _frmTimeValid is set, then move focus to
 * the clicked control before they act. Button actions either open a modal child form centered on
 * this form, launch an external preview program or an address from app settings, or hand off to
 * shared members such as MergeTif, LoadPoint, FaxSendInit and _tifMoniter. The file, receiver and
 * address grids use one header-checkbox scheme: row 0, column 0 checks or clears every data row,
 * and each row click in column 0 brings the header back in line. Every handler except
 * pictureBox6_MouseDown catches all exceptions and writes them to the error log through ClsError,
 * so a failure never reaches the user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;

using C1.Win.C1FlexGrid;
using Newtonsoft.Json;

using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : Form
    {
        #region [ Button Click ]

        #region " btn_Preview_All_Click(object sender, EventArgs e) "

        /// <summary>
        /// Merges the attached documents into one TIF and opens it in the external preview program,
        /// or shows a notice when nothing is attached.
        /// </summary>
        private void btn_Preview_All_Click(object sender, EventArgs e)
        {
            string strArguments = string.Empty;
            string strPreviewNoStampFileName = string.Empty;

            // The popup is created before the try block, but it is used only in the branch where
            // no file has been added.
            FaxPopUp frmFaxPopUp = new FaxPopUp();

            try
            {
                // While _frmTimeValid exists, the click is ignored; the same guard appears in most
                // button handlers in this file.
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                if (GetFileCnt() > 0)
                {
                    // The second quoted argument passed to the previewer is "1" here, while the
                    // single-file preview in gd_File_MouseClick passes "0".
                    strPreviewNoStampFileName = "1";

                    // MergeTif runs first, because the previewer is pointed at NOSEND.TIF in the
                    // temp folder rather than at any single file.
                    MergeTif();

                    // For example, if the drive were "C:" and TEMPDIR "\Fax", the arguments would
                    // be "C:\Fax\NOSEND.TIF" "1", with both parts quoted so spaces in the path
                    // survive.
                    strArguments = string.Format("\"{0}{1}\\NOSEND.TIF\" \"{2}\"",
                                                        ClsUtil.GetSystemDrive(),
                                                        ClsUtil.ReadAppSetting("TEMPDIR"),
                                                        strPreviewNoStampFileName);

                    ClsUtil.WinExecute(Application.StartupPath + ClsUtil.ReadAppSetting("PREVIEWFILENAME"), strArguments, true, false);
                }
                else
                {
                    /* 전송문서를 추가해주세요. */
                    const string msgSendFile = "전송문서를 추가해주세요.";
                    frmFaxPopUp.ShowNoticePopUp(this, msgSendFile);
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region " btn_Get_Receiver_Click(object sender, EventArgs e) "

        /// <summary>
        /// Gathers the fax numbers already in the receiver grid and opens frmReceiver as a modal
        /// dialog with that list.
        /// </summary>
        private void btn_Get_Receiver_Click(object sender, EventArgs e)
        {
            Dictionary<string, int> ReceiverList = new Dictionary<string, int>();

            try
            {
                // ThreadSuspend is called before the _frmTimeValid check, so it runs even when the
                // handler then returns early.
                ThreadSuspend();

                // Committing any open cell edit first makes sure the FaxNo values read below
                // include what the user has just typed.
                gd_Receiver.FinishEditing();

                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                // Row 0 is the header row, so the scan starts at 1.
                for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    // Numbers are keyed with hyphens removed, so "02-123-4567" and "021234567"
                    // become a single entry; empty or null cells are skipped. Every value is 0.
                    if (gd_Receiver.Rows[i]["FaxNo"] != null
                        && !gd_Receiver.Rows[i]["FaxNo"].ToString().Equals("")
                        && !ReceiverList.ContainsKey(gd_Receiver.Rows[i]["FaxNo"].ToString().Replace("-", "")))
                    {
                        ReceiverList.Add(gd_Receiver.Rows[i]["FaxNo"].ToString().Replace("-", ""), 0);
                    }
                }

                // The receiver form is reused while it is still alive. The list goes to its
                // constructor only on creation, which is why _ReceiverList is assigned again below
                // on every click.
                if (_frmReceiver == null || _frmReceiver.IsDisposed)
                {
                    _frmReceiver = new frmReceiver(this, _strWEBIP, _strAccessToken, _strUserID, _strCNO, _strDeviceToken, _strHashKey, ReceiverList);
                }

                // Centers the dialog over this form: with a form 800 wide at X=100 and a dialog
                // 400 wide, X = (800-400)/2 + 100 = 300; Y is worked out the same way.
                Point p = new Point((Size.Width - _frmReceiver.Size.Width) / 2 + this.Location.X, (Size.Height - _frmReceiver.Size.Height) / 2 + this.Location.Y);
                _frmReceiver.StartPosition = FormStartPosition.Manual;

                _frmReceiver._ReceiverList = ReceiverList;
                _frmReceiver.Location = p;
                _frmReceiver.BringToFront();
                // ShowDialog blocks until the receiver form closes.
                _frmReceiver.ShowDialog();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region " btn_FaxBox_Click(object sender, EventArgs e) "

        /// <summary>
        /// Opens the fax box dialog and, on OK, adds each saved file that is not already listed to
        /// the TIF monitor. This handler has no _frmTimeValid guard.
        /// </summary>
        private void btn_FaxBox_Click(object sender, EventArgs e)
        {

            try
            {
                GetControlFocus(sender as Control);

                frmFaxBoxAdd frmFaxBoxAdd = new frmFaxBoxAdd(this, _strWEBIP, _strAccessToken, _strUserID, _strCNO, _strDeviceToken, _strSecurityKey, _strServiceCode, _strHashKey);

                if (DialogResult.OK == frmFaxBoxAdd.ShowDialog())
                {
                    // _SavedFaxList is read only after the dialog returns OK; on Cancel nothing is
                    // added.
                    for (int i = 0; i < frmFaxBoxAdd._SavedFaxList.Count; i++)
                    {
                        string fileName = frmFaxBoxAdd._SavedFaxList[i];

                        /* 기존에 등록된 파일이 아니면 */
                        if (!_tifMoniter.IsExist(fileName))
                        {
                            //tif 파일을 추가하면 정상으로 보이지 않는 경우가 있어서 tif파일 수정
                            _tifMoniter.AdjustTIF(fileName);

                            // AdjustTIF must run before AddTIF, so the file is registered only
                            // after it has been rewritten.
                            _tifMoniter.AddTIF(this, fileName);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion
        #region " pb_Close_Click(object sender, EventArgs e) "

        /// <summary>
        /// The close button hides the form to the tray rather than exiting. The open lists and
        /// popups are closed first, then the form state is reset with WelladexClose followed by
        /// WelladexInit.
        /// </summary>
        private void pb_Close_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmTimeValid != null)
                {
                    return;
                }

                // Both drop-down panels are hidden first, so neither is left open when the form
                // comes back from the tray.
                if (pn_BookMarkList.Visible)
                {
                    pn_BookMarkList.Visible = false;
                }

                if (pn_SubjectList.Visible)
                {
                    pn_SubjectList.Visible = false;
                }

                _strWinState = "1";

                PopupClose();

                // WelladexClose followed by WelladexInit leaves the form freshly initialised for
                // the next time it is shown.
                WelladexClose();

                WelladexInit();

                // Minimizing, removing the taskbar entry and hiding the form, while the tray icon
                // stays visible with cMSMenu attached, keeps the program running and reachable
                // from the tray only.
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
                this.Visible = false;
                this.IcoQuamevelFax.Visible = true;
                this.IcoQuamevelFax.ContextMenuStrip = this.cMSMenu;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }


        #endregion

        #region " btn_Refresh_Point_MouseHover(object sender, EventArgs e) "

        /// <summary>
        /// Hover and leave handlers come in pairs: hover swaps in the "_Over" image and leave
        /// restores the normal one.
        /// </summary>
        private void btn_Refresh_Point_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Refresh_Point.Image = Welladex.Properties.Resources.btn_Refresh2_Over;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region " btn_Refresh_Point_MouseLeave(object sender, EventArgs e) "

        /// <summary>
        /// Puts back the normal refresh image that the hover handler replaced.
        /// </summary>
        private void btn_Refresh_Point_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Refresh_Point.Image = Welladex.Properties.Resources.btn_Refresh2;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region " btn_Charge_Point_MouseHover(object sender, EventArgs e) "

        /// <summary>
        /// Shows the hover image for the charge button; btn_Charge_Point_MouseLeave restores it.
        /// </summary>
        private void btn_Charge_Point_MouseHover(object sender, EventArgs e)
        {
            try
            {
                btn_Charge_Point.Image = Welladex.Properties.Resources.btn_Charge_Over;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region " btn_Charge_Point_MouseLeave(object sender, EventArgs e) "

        /// <summary>
        /// Restores the normal charge image when the pointer leaves.
        /// </summary>
        private void btn_Charge_Point_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                btn_Charge_Point.Image = Welladex.Properties.Resources.btn_Charge;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region " picturebox6_MouseDown(object sender, MouseEventArgs e) "

        /// <summary>
        /// Lets the user drag the borderless form by this picture box; only the left button does
        /// anything.
        /// </summary>
        private void pictureBox6_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (pn_SubjectList.Visible)
                {
                    pn_SubjectList.Visible = false;
                }

                // When the bookmark list was open, the pending receiver grid edit is committed as
                // that panel closes.
                if (pn_BookMarkList.Visible)
                {
                    pn_BookMarkList.Visible = false;
                    gd_Receiver.FinishEditing();
                }

                if (_frmToolTip != null)
                {
                    _frmToolTip.BringToFront();
                }

                // Releasing mouse capture and sending WM_NCLBUTTONDOWN with hit-test value 2
                // (HTCAPTION) makes Windows treat the press as a press on a title bar, so the
                // system's own window drag takes over.
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, 2, 0);
            }
        }

        #endregion

        #region " btn_Charge_Point_Click(object sender, EventArgs e) "

        /// <summary>
        /// Opens the address stored in the POINTCHARGE app setting with the shell's default
        /// handler.
        /// </summary>
        private void btn_Charge_Point_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                System.Diagnostics.Process.Start(ClsUtil.ReadAppSetting("POINTCHARGE"));


            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region " btn_Refresh_Point_Click(object sender, EventArgs e) "

        /// <summary>
        /// Reloads the point balance through LoadPoint.
        /// </summary>
        private void btn_Refresh_Point_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                LoadPoint();

            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #endregion

        #region [ Grid Click ]

        #region " gd_File_MouseClick(object sender, MouseEventArgs e) "

        /// <summary>
        /// Handles clicks on the icons in the file grid (preview or cover, reorder, delete) and
        /// keeps the header checkbox in step with the row checkboxes.
        /// </summary>
        private void gd_File_MouseClick(object sender, MouseEventArgs e)
        {
            string strFullPath = string.Empty;
            string strPreviewStampFileName = string.Empty;
            int intCheckTotCnt = 0;

            try
            {
                GetControlFocus(sender as Control);

                // RowSel and ColSel give the selected cell, which drives the icon hit test;
                // MouseRow and MouseCol give the cell under the pointer, which drives the checkbox
                // logic further down.
                int row = (sender as C1FlexGrid).RowSel;
                int col = (sender as C1FlexGrid).ColSel;

                int MouseDownRow = (sender as C1FlexGrid).MouseRow;
                int MouseDownCol = (sender as C1FlexGrid).MouseCol;


                System.Drawing.Rectangle r = (sender as C1FlexGrid).GetCellRect(row, col);

                // Cells with no image skip every icon action, but the checkbox handling below
                // still runs.
                if ((sender as C1FlexGrid).GetCellImage(row, col) != null)
                {

                    // The image is taken to be centered in the cell, and only e.X is tested. For a
                    // cell at X=200 that is 60 wide with a 40-wide image, startX = 200 + (60-40)/2
                    // = 210 and endX = 250, and a click counts only if 210 < e.X < 250.
                    int startX = r.Location.X + (r.Size.Width - (sender as C1FlexGrid).GetCellImage(row, col).Size.Width) / 2;
                    int endX = startX + (sender as C1FlexGrid).GetCellImage(row, col).Size.Width;

                    // Column 3 opens the cover editor for the cover row and the previewer for any
                    // other row.
                    if (col == 3)
                    {
                        if ((sender as C1FlexGrid).GetCellImage(row, col) != null
                            && gd_File.Rows[row]["FileName"] != null)
                        {
                            //표지
                            if (gd_File.Rows[row]["FileName"].ToString().Equals(_strCoverName))
                            {
                                if (startX < e.X && e.X < endX)
                                {
                                    FaxPopUp frmAlertPopUp = new FaxPopUp();

                                    // _strCoverMode is set to "1" before the cover form is created
                                    // or shown, so the form can read it.
                                    _strCoverMode = "1";
                                    if (_frmCover == null || _frmCover.IsDisposed)
                                    {
                                        _frmCover = new frmCover(this);
                                    }

                                    _frmCover.StartPosition = FormStartPosition.Manual;
                                    Point p = new Point((Size.Width - _frmCover.Size.Width) / 2 + this.Location.X, (Size.Height - _frmCover.Size.Height) / 2 + this.Location.Y);
                                    _frmCover.Location = p;
                                    _frmCover.BringToFront();
                                    _frmCover.ShowDialog();
                                }
                            }
                            else
                            {
                                //미리보기
                                if (startX < e.X && e.X < endX)
                                {
                                    // "0" is the second previewer argument for a single file,
                                    // where btn_Preview_All_Click passes "1".
                                    strPreviewStampFileName = "0";

                                    strFullPath = string.Format("\"{0}{1}\\{2}\" \"{3}\"", ClsUtil.GetSystemDrive(), ClsUtil.ReadAppSetting("TEMPDIR"), gd_File.Rows[row]["FileName"].ToString(), strPreviewStampFileName);

                                    ClsUtil.WinExecute(Application.StartupPath + ClsUtil.ReadAppSetting("PREVIEWFILENAME"), strFullPath, true, false);
                                }
                            }
                        }
                    }
                    else if (col == 4)
                    {
                        //순서변경
                        if ((sender as C1FlexGrid).GetCellImage(row, col) != null
                            && gd_File.Rows[row]["FileName"] != null)
                        {
                            //위로순서변경
                            if (startX < e.X && e.X < startX + 20)
                            {
                                OrderUp(row);
                            }
                            else if (endX - 20 < e.X && e.X < endX)
                            {
                                //아래로순서변경
                                OrderDown(row);
                            }
                        }
                    }
                    else if (col == 5)
                    {
                        //문서삭제
                        bool bolCoverDel = false;

                        if ((sender as C1FlexGrid).GetCellImage(row, col) != null
                            && gd_File.Rows[row]["FileName"] != null)
                        {
                            //표지
                            if (gd_File.Rows[row]["FileName"].ToString().Equals(_strCoverName))
                            {
                                if (startX < e.X && e.X < endX)
                                {
                                    bolCoverDel = true;
                                    DeleteFileGridRow(row, bolCoverDel);
                                }
                            }
                            else
                            {
                                if (startX < e.X && e.X < endX)
                                {
                                    bolCoverDel = false;
                                    DeleteFileGridRow(row, bolCoverDel);
                                }
                            }
                        }
                    }
                }

                // A click on the header checkbox copies its state to column 0 of every data row.
                if (MouseDownRow == 0 && MouseDownCol == 0)
                {
                    if (gd_File.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        for (int i = 1; i < gd_File.Rows.Count; i++)
                        {
                            gd_File.Rows[i][0] = true;
                        }
                    }
                    else
                    {
                        for (int i = 1; i < gd_File.Rows.Count; i++)
                        {
                            gd_File.Rows[i][0] = false;
                        }
                    }
                }
                else
                {
                    // When a row checkbox is cleared, the header is unchecked; checking is read
                    // from the cell's text, which is "True" or "False" for a bool value.
                    if (MouseDownCol == 0
                        && gd_File.Rows[MouseDownRow][MouseDownCol] != null)
                    {
                        if (gd_File.Rows[MouseDownRow][MouseDownCol].ToString().Equals("False"))
                        {
                            gd_File.SetCellCheck(0, 0, CheckEnum.Unchecked);
                        }
                        else
                        {
                            for (int i = 1; i < gd_File.Rows.Count; i++)
                            {
                                if (gd_File.Rows[i][MouseDownCol] != null && gd_File.Rows[i][MouseDownCol].ToString().Equals("True"))
                                {
                                    intCheckTotCnt++;
                                }
                            }

                            // The header becomes checked only when every data row is checked: with
                            // 3 data rows, Rows.Count is 4 and 3 checked rows equal 4 - 1.
                            if (intCheckTotCnt == gd_File.Rows.Count - 1)
                            {
                                gd_File.SetCellCheck(0, 0, CheckEnum.Checked);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Opens the address in the SENDBOX app setting with the shell's default handler.
        /// </summary>
        private void btn_SendBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);

                System.Diagnostics.Process.Start(ClsUtil.ReadAppSetting("SENDBOX"));


            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Starts the send through FaxSendInit with true as its argument, after the usual
        /// _frmTimeValid guard and focus change.
        /// </summary>
        private void btn_FaxSave_Trans_Click(object sender, EventArgs e)
        {
            try
            {
                if (_frmTimeValid != null)
                {
                    return;
                }

                GetControlFocus(sender as Control);
                FaxSendInit(true);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Marks every character keystroke as handled, so typed characters never reach the fax
        /// number combo box and its value changes only by choosing from the list.
        /// </summary>
        private void cb_FaxNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Applies the shared header-checkbox logic to the receiver grid, and also starts editing
        /// on a single click in any data cell outside the checkbox column.
        /// </summary>
        private void gd_Receiver_MouseClick(object sender, MouseEventArgs e)
        {
            int intCheckTotCnt = 0;

            try
            {
                int MouseDownRow = (sender as C1FlexGrid).MouseRow;
                int MouseDownCol = (sender as C1FlexGrid).MouseCol;

                // An open tooltip form is closed on every click in this grid.
                if (_frmToolTip != null)
                {
                    _frmToolTip.Close();
                }

                // Same header rule as the file grid: the header state is copied to column 0 of
                // every data row.
                if (MouseDownRow == 0 && MouseDownCol == 0)
                {
                    if (gd_Receiver.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                        {
                            gd_Receiver.Rows[i][0] = true;
                        }
                    }
                    else
                    {
                        for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                        {
                            gd_Receiver.Rows[i][0] = false;
                        }
                    }
                }
                else
                {
                    if (MouseDownCol == 0
                        && gd_Receiver.Rows[MouseDownRow][MouseDownCol] != null)
                    {
                        if (gd_Receiver.Rows[MouseDownRow][MouseDownCol].ToString().Equals("False"))
                        {
                            gd_Receiver.SetCellCheck(0, 0, CheckEnum.Unchecked);
                        }
                        else
                        {
                            for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                            {
                                if (gd_Receiver.Rows[i][MouseDownCol] != null && gd_Receiver.Rows[i][MouseDownCol].ToString().Equals("True"))
                                {
                                    intCheckTotCnt++;
                                }
                            }

                            // The header is set to checked only when the count of checked rows
                            // equals the number of data rows, Rows.Count - 1.
                            if (intCheckTotCnt == gd_Receiver.Rows.Count - 1)
                            {
                                gd_Receiver.SetCellCheck(0, 0, CheckEnum.Checked);
                            }
                        }
                    }
                }

                // Editing starts at once on a single click in a data cell from column 1 on, and
                // the subject list panel is hidden so it does not cover the editor.
                if (MouseDownRow >= 1 && MouseDownCol >= 1)
                {
                    gd_Receiver.StartEditing(MouseDownRow, MouseDownCol);

                    pn_SubjectList.Visible = false;
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Applies the same header and row checkbox logic to the address grid, with no editing and
        /// no other side effects.
        /// </summary>
        private void gd_Address_MouseClick(object sender, MouseEventArgs e)
        {
            int intCheckTotCnt = 0;

            try
            {
                int MouseDownRow = (sender as C1FlexGrid).MouseRow;
                int MouseDownCol = (sender as C1FlexGrid).MouseCol;

                if (MouseDownRow == 0 && MouseDownCol == 0)
                {
                    if (gd_Address.GetCellCheck(0, 0) == CheckEnum.Checked)
                    {
                        for (int i = 1; i < gd_Address.Rows.Count; i++)
                        {
                            gd_Address.Rows[i][0] = true;
                        }
                    }
                    else
                    {
                        for (int i = 1; i < gd_Address.Rows.Count; i++)
                        {
                            gd_Address.Rows[i][0] = false;
                        }
                    }
                }
                else
                {
                    if (MouseDownCol == 0
                        && gd_Address.Rows[MouseDownRow][MouseDownCol] != null)
                    {
                        // Clearing one row's checkbox unchecks the header; checking one rechecks
                        // the header only when every data row is checked.
                        if (gd_Address.Rows[MouseDownRow][MouseDownCol].ToString().Equals("False"))
                        {
                            gd_Address.SetCellCheck(0, 0, CheckEnum.Unchecked);
                        }
                        else
                        {
                            for (int i = 1; i < gd_Address.Rows.Count; i++)
                            {
                                if (gd_Address.Rows[i][MouseDownCol] != null && gd_Address.Rows[i][MouseDownCol].ToString().Equals("True"))
                                {
                                    intCheckTotCnt++;
                                }
                            }

                            if (intCheckTotCnt == gd_Address.Rows.Count - 1)
                            {
                                gd_Address.SetCellCheck(0, 0, CheckEnum.Checked);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }
    }
}
