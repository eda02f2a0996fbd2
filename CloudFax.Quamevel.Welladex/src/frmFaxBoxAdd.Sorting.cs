/*
 * Handles the fax box form's sort menu, sort direction toggle, receive-box highlight, fax-number
 * and send-box clicks, and year/month filter events. Each sort option is a panel with a label
 * inside it, and both carry identical click, hover and leave handlers, so a change to one must be
 * copied to its twin. A sort click writes a key into _strSortValue and the direction toggle writes
 * _strSortType. Both then call PageClear and then LoadFaxList, in that order. A month change
 * reloads whichever box _strBoxKey names and starts thumbnail loading. Each event handler catches
 * every exception and writes it to the error log through ClsError instead of letting it reach the
 * form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    public partial class frmFaxBoxAdd : Form
    {
        #region [팩스조회 보내는팩스번호 정렬]

        /// <summary>
        /// Selects the RSDate ordering. The caption lbl_SortValue shows a fixed prefix plus this
        /// option's label text, so renaming the option label also changes the caption. The option
        /// panel pn_SortValue is hidden once a choice is made, and the list is rebuilt.
        /// </summary>
        private void pn_SortRSDate_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = true;

            try
            {
                lbl_SortValue.Text = "정렬기준: " + lbl_SortRSDate.Text;
                // Hiding pn_SortValue closes the option list right after the pick, so the user
                // does not have to dismiss it.
                pn_SortValue.Visible = false;
                // The caption sits at x 622 for the date, subject and company-name options; the
                // fax-number option moves it 24 pixels left, to 598.
                lbl_SortValue.Location = new Point(622, 137);

                // This key is the only thing that tells the reload which ordering was chosen. The
                // panel handler and lbl_SortRSDate_Click write the same string.
                _strSortValue = "RSDate";

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                // PageClear runs before LoadFaxList so the old rows are cleared before the reload
                // under the new ordering. Both flags were set to true just above, so both calls
                // always get true here.
                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Tints the option panel light blue (232, 244, 255) while the pointer rests on it. The
        /// matching leave handler puts it back to white.
        /// </summary>
        private void pn_SortRSDate_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_SortRSDate.BackColor = Color.FromArgb(232, 244, 255); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void pn_SortRSDate_MouseLeave(object sender, EventArgs e)
        {
            try
            { pn_SortRSDate.BackColor = Color.White; }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Same steps as the date option, but it stores "Subject" and uses the subject label's text
        /// for the caption.
        /// </summary>
        private void pn_SortSubject_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = false;

            try
            {
                lbl_SortValue.Text = "정렬기준: " + lbl_SortSubject.Text;
                pn_SortValue.Visible = false;
                lbl_SortValue.Location = new Point(622, 137);

                _strSortValue = "Subject";

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void pn_SortSubject_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_SortSubject.BackColor = Color.FromArgb(232, 244, 255); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void pn_SortSubject_MouseLeave(object sender, EventArgs e)
        {
            try
            { pn_SortSubject.BackColor = Color.White; }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Stores "RSComName" and shows the company-name label's text in the caption, at the same x
        /// of 622.
        /// </summary>
        private void pn_SortComName_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = false;

            try
            {
                lbl_SortValue.Text = "정렬기준: " + lbl_SortComName.Text;
                pn_SortValue.Visible = false;
                lbl_SortValue.Location = new Point(622, 137);

                _strSortValue = "RSComName";

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void pn_SortComName_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_SortComName.BackColor = Color.FromArgb(232, 244, 255); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void pn_SortComName_MouseLeave(object sender, EventArgs e)
        {
            try
            { pn_SortComName.BackColor = Color.White; }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Stores "SendFaxNumber". It is the only option that places the caption at x 598 instead
        /// of 622.
        /// </summary>
        private void pn_SortFaxNo_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = false;

            try
            {
                lbl_SortValue.Text = "정렬기준: " + lbl_SortFaxNo.Text;
                pn_SortValue.Visible = false;
                lbl_SortValue.Location = new Point(598, 137);

                _strSortValue = "SendFaxNumber";

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void pn_SortFaxNo_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_SortFaxNo.BackColor = Color.FromArgb(232, 244, 255); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void pn_SortFaxNo_MouseLeave(object sender, EventArgs e)
        {
            try
            { pn_SortFaxNo.BackColor = Color.White; }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Draws a one-pixel gray (180, 180, 180) border around the option panel each time it is
        /// painted.
        /// </summary>
        private void pn_SortValue_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // GDI+ DrawRectangle with a one-pixel pen covers x through x + width. For a panel
                // 200 pixels wide, drawing with 199 puts the right edge on the last visible
                // column; 200 would fall outside the client area and not show.
                int intWidth = this.pn_SortValue.Width - 1;
                int intHeight = this.pn_SortValue.Height - 1;

                Pen ClientPen = new Pen(Color.FromArgb(180, 180, 180), 1);

                e.Graphics.DrawRectangle(ClientPen, 0, 0, intWidth, intHeight);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// The label fills part of its panel, so clicks on the text land here instead of on
        /// pn_SortRSDate_Click. This body repeats that handler so both targets pick the same
        /// ordering.
        /// </summary>
        private void lbl_SortRSDate_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = false;

            try
            {
                lbl_SortValue.Text = "정렬기준: " + lbl_SortRSDate.Text;
                pn_SortValue.Visible = false;
                lbl_SortValue.Location = new Point(622, 137);

                _strSortValue = "RSDate";

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Tints the parent panel pn_SortRSDate, not the label, so the whole option row lights up
        /// whether the pointer is over the text or the panel margin.
        /// </summary>
        private void lbl_SortRSDate_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_SortRSDate.BackColor = Color.FromArgb(232, 244, 255); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Resets the panel to white. Moving from label to panel can fire this leave and then the
        /// panel's hover, which tints it again.
        /// </summary>
        private void lbl_SortRSDate_MouseLeave(object sender, EventArgs e)
        {
            try
            { pn_SortRSDate.BackColor = Color.White; }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Label twin of pn_SortSubject_Click. It stores "Subject" and reloads the same way.
        /// </summary>
        private void lbl_SortSubject_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = false;

            try
            {
                lbl_SortValue.Text = "정렬기준: " + lbl_SortSubject.Text;
                pn_SortValue.Visible = false;
                lbl_SortValue.Location = new Point(622, 137);

                _strSortValue = "Subject";

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Highlights pn_SortSubject, the panel behind this label, to match the panel's own hover
        /// handler.
        /// </summary>
        private void lbl_SortSubject_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_SortSubject.BackColor = Color.FromArgb(232, 244, 255); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void lbl_SortSubject_MouseLeave(object sender, EventArgs e)
        {
            try
            { pn_SortSubject.BackColor = Color.White; }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Label twin of pn_SortComName_Click. It stores "RSComName" with the caption at x 622.
        /// </summary>
        private void lbl_SortComName_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = false;

            try
            {
                lbl_SortValue.Text = "정렬기준: " + lbl_SortComName.Text;
                pn_SortValue.Visible = false;
                lbl_SortValue.Location = new Point(622, 137);

                _strSortValue = "RSComName";

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Highlights pn_SortComName, the panel behind this label, when the pointer rests on the
        /// text.
        /// </summary>
        private void lbl_SortComName_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_SortComName.BackColor = Color.FromArgb(232, 244, 255); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void lbl_SortComName_MouseLeave(object sender, EventArgs e)
        {
            try
            { pn_SortComName.BackColor = Color.White; }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Label twin of pn_SortFaxNo_Click. It keeps the same 598 caption position and the
        /// "SendFaxNumber" key.
        /// </summary>
        private void lbl_SortFaxNo_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = false;

            try
            {
                lbl_SortValue.Text = "정렬기준: " + lbl_SortFaxNo.Text;
                pn_SortValue.Visible = false;
                lbl_SortValue.Location = new Point(598, 137);

                _strSortValue = "SendFaxNumber";

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Highlights pn_SortFaxNo, the panel that holds this label.
        /// </summary>
        private void lbl_SortFaxNo_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_SortFaxNo.BackColor = Color.FromArgb(232, 244, 255); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void lbl_SortFaxNo_MouseLeave(object sender, EventArgs e)
        {
            try
            { pn_SortFaxNo.BackColor = Color.White; }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        #endregion [팩스조회 보내는팩스번호 정렬]

        /// <summary>
        /// Flips the sort direction and reloads the list with the current _strSortValue. The
        /// sender's focus is handed to SearchBoxLostFocus first, before the label text changes.
        /// </summary>
        private void lbl_SortType_Click(object sender, EventArgs e)
        {
            bool blnPageClearOK = false;
            bool blnLoadFaxListOK = false;

            try
            {
                this.SearchBoxLostFocus((Control)sender);

                // The label text is the only record of the current direction. Example: if it reads
                // the descending-arrow text, it becomes the ascending-arrow text and _strSortType
                // becomes "0". Any other text, including an unexpected one, gives the descending
                // text and "1".
                if (lbl_SortType.Text.Equals("내림차순▼"))
                { lbl_SortType.Text = "오름차순▲"; _strSortType = "0"; }
                else
                { lbl_SortType.Text = "내림차순▼"; _strSortType = "1"; }

                blnPageClearOK = true;
                blnLoadFaxListOK = true;

                this.PageClear(blnPageClearOK);
                this.LoadFaxList(blnLoadFaxListOK);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Lightens the receive-box panel to (71, 77, 90) while the pointer is over its count
        /// label.
        /// </summary>
        private void lbl_RecvBoxCount_MouseHover(object sender, EventArgs e)
        {
            try
            { pn_ReceiveBox.BackColor = Color.FromArgb(71, 77, 90); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        private void lbl_RecvBoxCount_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // While blnReceiveBox is true, the hover color stays after the pointer leaves.
                // Otherwise the panel goes back to its base color (51, 57, 71).
                if (blnReceiveBox) return;
                pn_ReceiveBox.BackColor = Color.FromArgb(51, 57, 71);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Opens the fax-number list for the clicked control. The sender is cast to Control, so a
        /// sender of another type throws, and the catch below logs it.
        /// </summary>
        private void pn_AllFaxNoList_Click(object sender, EventArgs e)
        {
            try
            { this.ShowFaxNoList((Control)sender); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Same action as clicking the whole fax-number panel. Clicking the primary-number label
        /// opens the same list, with the label as sender.
        /// </summary>
        private void lbl_PrimaryFaxNo_Click(object sender, EventArgs e)
        {
            try
            { this.ShowFaxNoList((Control)sender); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Passes the clicked label to ShowSendBox. A failed cast or call is only logged.
        /// </summary>
        private void lbl_SendBoxName_Click(object sender, EventArgs e)
        {
            try
            { this.ShowSendBox((Control)sender); }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Rebuilds the month choices for the picked year. Any year other than the current one gets
        /// months 1 through 12 with the first one selected. The current year lists only months up
        /// to now.
        /// </summary>
        private void cb_Year_ItemClick(object sender, EventArgs e)
        {
            try
            {
                // The test compares the selected text with the current year as a string, such as
                // "2024" against "2024". A year with matching text takes the current-year branch.
                if (!cb_Year.SelectedText.Equals(DateTime.Now.Year.ToString()))
                {
                    cb_Month.Items.Clear();

                    // Months are added as int values 1 to 12, not as strings.
                    for (int intCount = 1; intCount <= 12; intCount++)
                    { cb_Month.Items.Add(intCount); }

                    cb_Month.SelectedIndex = 0;
                }
                else
                {
                    cb_Month.Items.Clear();

                    // Example: if the current month is 5, the items are 1 to 5. Count - 1 = 4 then
                    // selects 5, the latest month that can hold faxes.
                    for (int intCount = 1; intCount <= DateTime.Now.Month; intCount++)
                    { cb_Month.Items.Add(intCount); }

                    cb_Month.SelectedIndex = cb_Month.Items.Count - 1;
                }
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }
        /// <summary>
        /// Reloads the shown box for a new month, but only once blnInit is true. Before that the
        /// event does nothing, so changes during setup cause no loads.
        /// </summary>
        private void cb_Month_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnPageClearOK = false;

            try
            {
                if (blnInit)
                {
                    this.SearchBoxLostFocus((Control)sender);
                    // The select-all box is cleared and the page reset before reloading, so no
                    // earlier selection carries over into the new month's list.
                    chk_AllCheck.Checked = false;
                    blnPageClearOK = true;
                    this.PageClear(blnPageClearOK);

                    // _strBoxKey is checked against the FaxConfig box keys in order: receive,
                    // share, send, search. Any key that matches none of them is loaded as a user
                    // box.
                    if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                    {
                        this.LoadReceiveFaxList();
                        blnSendBox = false;
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                    {
                        this.LoadShareFaxList();
                        blnSendBox = false;
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                    {
                        this.LoadSendFaxList();
                        // Only the send box passes true for blnSendBox to AsyncGetThumnailImage.
                        // Every branch passes true for blnPage.
                        blnSendBox = true;
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                    {
                        // For the search box, _strSearchType "0" reruns the plain search and "1"
                        // reruns the detailed one. Any other value reloads nothing and starts no
                        // thumbnail load, though the page was already cleared.
                        if (_strSearchType.Equals("0"))
                        {
                            this.FaxSearch();
                            blnSendBox = false;
                            blnPage = true;
                            this.AsyncGetThumnailImage(blnSendBox, blnPage);
                        }
                        else if (_strSearchType.Equals("1"))
                        {
                            this.FaxSearchDetail();
                            blnSendBox = false;
                            blnPage = true;
                            this.AsyncGetThumnailImage(blnSendBox, blnPage);
                        }
                    }
                    else
                    {
                        // Fallback for every key that is not one of the four FaxConfig box keys.
                        this.LoadUserFaxBoxFaxList();
                        blnSendBox = false;
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                }
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                { cls.ErrorLogFileSave(ex); }
            }
        }

        /// <summary>
        /// Runs the designer's component cleanup only for an explicit dispose, and only when the
        /// components container was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //리소스를 사용하는 모든 구성요소를 정리합니다.
            if (disposing && (components != null)) { components.Dispose(); }
            // The base call is made in every case, so the Form's own cleanup still runs when
            // disposing is false or components is null.
            base.Dispose(disposing);
        }
    }
}
