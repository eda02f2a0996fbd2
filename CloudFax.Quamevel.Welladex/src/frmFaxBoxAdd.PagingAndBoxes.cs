/*
 * Page-navigation and box-switching event handlers for the fax box window keep a row of numbered
 * page labels (_ctl) in step with the current page, then reload the fax list of the selected box.
 * _intCurPage, _intStartPage, _intTotalPage and _intPageCount hold the paging state, and pages are
 * grouped into blocks of _intPageCount. The group arrows rebuild the label row for a new block,
 * while the single-step arrows and label clicks move within the current block. The current page is
 * marked by a label's blue ForeColor, which btn_Prev_Click reads back to find its position. Once
 * paging is settled, _intPageNo is set and the loader matching _strBoxKey runs, followed by
 * AsyncGetThumnailImage. The receive-box handlers reset paging and pass blnPage true, and every
 * handler logs exceptions through ClsError instead of letting them escape.
 */
using System;
using CloudFax.Quamevel.Framework;
using System.Drawing;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex
{
    public partial class frmFaxBoxAdd : Form
    {

        /// <summary>
        /// Click handler attached to every page-number label built by the arrow handlers. It jumps
        /// straight to the clicked page without rebuilding the label row: it moves the highlight,
        /// sets the arrow images from the new page's position, and reloads the list for the active
        /// box.
        /// </summary>
        public void btn_Page_Click(object sender, EventArgs e)
        {
            bool blnSendBox;
            bool blnPage;

            try
            {
                // Each handler first drops focus from the search box and clears the select-all
                // check before the list contents change.
                SearchBoxLostFocus(sender as Control);
                chk_AllCheck.Checked = false;

                // The sender is cast with as, so a sender that is not a Label leaves page null.
                // The exception thrown when its ForeColor is set is then caught and logged below.
                Label page = sender as Label;
                // Every label is blackened first so that only one label carries the highlight
                // colour. btn_Prev_Click relies on exactly one blue label existing.
                for (int i = 0; i < _ctl.Count; i++)
                {
                    _ctl[i].ForeColor = Color.Black;
                }

                page.ForeColor = Color.FromArgb(28, 144, 251);
                // A label's text is its page number, so parsing it gives the new current page
                // directly.
                _intCurPage = Convert.ToInt32(page.Text);

                _intPageNo = _intCurPage;
                // The plain arrow images mark a direction with no further page, and the images
                // ending in 2 mark one that can still be used. Page 1 greys both backward arrows,
                // and any later page lights the single-step back arrow.
                if(_intCurPage == 1)
                {
                    btn_Front_Prev.Image = Welladex.Properties.Resources.btn_Front_Prev;
                    btn_Prev.Image = Welladex.Properties.Resources.btn_Prev;
                }

                if(_intCurPage > 1)
                {
                    btn_Prev.Image = Welladex.Properties.Resources.btn_Prev2;
                }

                // On the last page both forward arrows get plain images. Otherwise only the
                // single-step forward arrow is lit, and the group arrow keeps whatever image it
                // already had.
                if(_intCurPage == _intTotalPage)
                {
                    btn_Next.Image = Welladex.Properties.Resources.btn_Next; 
                    btn_Rear_Next.Image = Welladex.Properties.Resources.btn_Rear_Next; 
                }
                else
                {
                    btn_Next.Image = Welladex.Properties.Resources.btn_Next2; 
                }

                // The active box is chosen by comparing _strBoxKey against the FaxConfig keys. Any
                // key matching none of the four known boxes is treated as a user-defined box.
                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();

                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();

                    blnSendBox = true;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    if (_strSearchType.Equals("0"))
                    {
                        FaxSearch();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (_strSearchType.Equals("1"))
                    {
                        FaxSearchDetail();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                }
                else
                {
                    LoadUserFaxBoxFaxList();

                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (Exception Ex)
            {
                // Failures are written to the error log and swallowed, so a failed reload leaves
                // the page labels already updated above.
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }

        /// <summary>
        /// Switches to the receive box from its panel. It resets the user box colours, highlights
        /// the receive panel, enables the year and month filters, and restarts paging at page 1
        /// before loading the first page.
        /// </summary>
        private void RecvBoxName_Click(object sender, EventArgs e)
        {
            bool blnSendBox;
            bool blnPage;

            try
            {
                SearchBoxLostFocus(sender as Control);

                chk_AllCheck.Checked = false;

                blnPnBox = -1;

                // All user-defined box entries return to the unselected background (51, 57, 71).
                // Only the receive panel gets the selected shade (71, 77, 90).
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = Color.FromArgb(51, 57, 71);
                }
                _strBoxKey = FaxConfig.strReceiveFaxBoxKey;

                pn_ReceiveBox.BackColor = Color.FromArgb(71, 77, 90);
                pn_ShareBox.BackColor = Color.FromArgb(51, 57, 71);

                // The year and month combos are enabled here because the receive list is filtered
                // by them.
                cb_Year.Enabled = true;
                cb_Month.Enabled = true;
                blnReceiveBox = true;
                blnShareBox = false;

                // Both the current page and _intPageNo restart at 1 so the new box opens on its
                // first page.
                _intCurPage = 1;
                _intPageNo = 1;
                // Each label is removed from the form's Controls before _ctl is cleared. Clearing
                // the list alone would leave the old labels visible and clickable on the form.
                for (int i = 0; i < _ctl.Count; i++)
                {
                    Controls.Remove(_ctl[i]);
                }
                _ctl.Clear();

                LoadReceiveFaxList();

                blnSendBox = false;
                // blnPage is true only when a box is first opened. Paging passes false.
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }

        /// <summary>
        /// Moves back one whole group of pages and lands on that group's first page. The label row
        /// is rebuilt for the new group and the arrows are repositioned around it. For example,
        /// with _intPageCount 10 and current page 23, it moves to pages 11 to 20 with 11 selected.
        /// </summary>
        private void btn_Front_Prev_Click(object sender, EventArgs e)
        {
            bool blnSendBox;
            bool blnPage;

            try
            {
                SearchBoxLostFocus(sender as Control);

                chk_AllCheck.Checked = false;

                // Computes the first page of the group holding _intCurPage. With a group size of
                // 10, page 13 gives 13 % 10 = 3, so 1 * 10 + 1 = 11. Page 20 gives remainder 0, so
                // (2 - 1) * 10 + 1 = 11, because an exact multiple belongs to the group it ends.
                int intStartPage = ((_intCurPage % _intPageCount) > 0) ? ((_intCurPage / _intPageCount) * _intPageCount + 1) : (((_intCurPage / _intPageCount) - 1) * _intPageCount + 1);

                int intLastPage;
                int j = 0;

                // Nothing happens when already in the first group, since there is no earlier group
                // to move to.
                if (_intCurPage == 1 || intStartPage == 1)
                {
                    return;
                }

                // Stepping back by _intPageCount gives the previous group's first page, which is
                // also stored in _intStartPage for the forward handlers to read.
                intStartPage = intStartPage - _intPageCount;
                _intStartPage = intStartPage;
                // The group's last page is the next multiple of _intPageCount, capped at
                // _intTotalPage. A start of 11 gives (1 + 1) * 10 = 20, or 17 if only 17 pages
                // exist. A start of 1 gives 10.
                intLastPage =  (((intStartPage / _intPageCount) + 1) * _intPageCount > _intTotalPage) ? _intTotalPage : ((intStartPage / _intPageCount) + 1) * _intPageCount; 
                _intCurPage = intStartPage;
                // Landing on page 1 means neither backward arrow can move further, so both show
                // their plain images.
                if(intStartPage == 1)
                {
                    btn_Front_Prev.Image = Welladex.Properties.Resources.btn_Front_Prev;
                    btn_Prev.Image = Welladex.Properties.Resources.btn_Prev;
                }

                // One label is needed per page in the group. That is _intPageCount labels, or
                // fewer for a final short group.
                Label[] btn = new Label[intLastPage - intStartPage + 1];

                // PageClear(false) runs before the new labels are appended to _ctl and added to
                // the form.
                PageClear(false);

                for (int i = intStartPage; i <= intLastPage; i++)
                {
                    btn[j] = new Label();
                    btn[j].Text = i.ToString();

                    if (i == intStartPage)
                    {
                        // The first label is pulled left by 8 pixels per label so that longer rows
                        // start further left. With 10 labels it sits at
                        // DEFAULT_PAGE_ONE_LOCATION_X - 80.
                        btn[j].Location = new Point(DEFAULT_PAGE_ONE_LOCATION_X - btn.Length * 8, DEFAULT_PAGE_ONE_LOCATION_Y);
                        btn[j].ForeColor = Color.FromArgb(28, 144, 251);
                    }
                    else
                    {
                        // Each label starts 16 pixels after the previous one, plus 6 per extra
                        // digit of the previous number. After "9" the next label is 16 to the
                        // right, and after "10" it is 22 to the right.
                        btn[j].Location = new Point(btn[j - 1].Location.X + (16 + (btn[j - 1].Text.Length - 1) * 6), DEFAULT_PAGE_ONE_LOCATION_Y);
                        btn[j].ForeColor = Color.Black;
                    }

                    btn[j].BackColor = Color.FromArgb(243, 246, 248);

                    // Width grows by 6 pixels per extra digit: 11 for one digit, 17 for two, 23
                    // for three. Height is always 12.
                    if (i.ToString().Length >= 2)
                    {
                        btn[j].Size = new Size(11 + ((i.ToString().Length - 1) * 6), 12);
                    }
                    else
                    {
                        btn[j].Size = new Size(11, 12);
                    }
                    btn[j].Cursor = Cursors.Hand;
                    // Every rebuilt label routes its click to btn_Page_Click, which reads the page
                    // number back from the label text.
                    btn[j].Click += new EventHandler(btn_Page_Click);
                    // Each label goes into _ctl, which the paging handlers iterate, and into
                    // Controls, which makes it visible.
                    _ctl.Add(btn[j]);
                    Controls.Add(btn[j]);
                    j++;
                }

                // The back arrow sits 34 pixels left of the first label, and the group-back arrow
                // 23 pixels further left. The forward arrow sits 23 pixels right of the last label
                // plus 6 per extra digit, for example 29 after "20", and the group-forward arrow
                // 23 beyond that.
                btn_Prev.Location = new Point(btn[0].Location.X - 34, btn_Prev.Location.Y);
                btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
                btn_Next.Location = new Point(btn[btn.Length - 1].Location.X + ( 23 + ((btn[btn.Length - 1].Text.Length - 1) * 6)), btn_Next.Location.Y);
                btn_Rear_Next.Location = new Point(btn_Next.Location.X + ( 23 ), btn_Rear_Next.Location.Y);

                // Having moved back, a later group exists whenever this group does not end on the
                // total, so both forward arrows are lit.
                if (intLastPage != _intTotalPage)
                {
                    btn_Next.Image = Welladex.Properties.Resources.btn_Next2;
                    btn_Rear_Next.Image = Welladex.Properties.Resources.btn_Rear_Next2;
                }

                // _intPageNo takes the settled current page and is assigned before any loader
                // runs.
                _intPageNo = _intCurPage;

                // The list is reloaded from whichever box _strBoxKey names. Only the sent box
                // passes blnSendBox true. A search box whose _strSearchType is neither "0" nor "1"
                // loads nothing.
                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();
                    blnSendBox = true;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    if (_strSearchType.Equals("0"))
                    {
                        FaxSearch();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (_strSearchType.Equals("1"))
                    {
                        FaxSearchDetail();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                }
                else
                {
                    LoadUserFaxBoxFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }

        /// <summary>
        /// Steps back one page. At the first label of a group, it rebuilds the previous group and
        /// selects that group's last page. Otherwise it only shifts the highlight one label to the
        /// left.
        /// </summary>
        private void btn_Prev_Click(object sender, EventArgs e)
        {
            bool blnSendBox;
            bool blnPage;

            try
            {
                SearchBoxLostFocus(sender as Control);
                chk_AllCheck.Checked = false;

                int intStartPage = ((_intCurPage % _intPageCount) > 0) ? ((_intCurPage / _intPageCount) * _intPageCount + 1) : (((_intCurPage / _intPageCount) - 1) * _intPageCount + 1);

                int intLastPage;
                int j = 0;

                // Page 1 has no previous page, so the click is ignored.
                if (_intCurPage == 1)
                {
                    return;
                }

                // Being on a group's first page means the previous page lies in the earlier group.
                // With group size 10 on page 11, the row is rebuilt for 1 to 10 and page 10
                // becomes current.
                if (_intCurPage == intStartPage)
                {
                    intStartPage = intStartPage - _intPageCount;
                    _intStartPage = intStartPage;
                    intLastPage = (((intStartPage / _intPageCount) + 1) * _intPageCount > _intTotalPage) ? _intTotalPage : ((intStartPage / _intPageCount) + 1) * _intPageCount;
                    // Unlike the group-back arrow, the selection lands on the previous group's
                    // last page, the page directly before the one left.
                    _intCurPage = intLastPage;

                    // Only the group-back arrow is greyed on reaching the first group. The
                    // single-step back arrow stays usable because the selection sits on that
                    // group's last page.
                    if(intStartPage == 1)
                    {
                        btn_Front_Prev.Image = Welladex.Properties.Resources.btn_Front_Prev;
                    }

                    Label[] btn = new Label[intLastPage - intStartPage + 1];

                    PageClear(false);

                    for (int i = intStartPage; i <= intLastPage; i++)
                    {
                        btn[j] = new Label();
                        btn[j].Text = i.ToString();

                        // The label matching the new _intCurPage is the one coloured blue. The
                        // first label stays black, since the selection is at the row's end.
                        if (i == intStartPage)
                        {
                            btn[j].Location = new Point(DEFAULT_PAGE_ONE_LOCATION_X - btn.Length * 8, DEFAULT_PAGE_ONE_LOCATION_Y);
                            btn[j].ForeColor = Color.Black;
                        }
                        else if (i == _intCurPage)
                        {
                            btn[j].Location = new Point(btn[j - 1].Location.X + (16 + (btn[j - 1].Text.Length - 1) * 6), DEFAULT_PAGE_ONE_LOCATION_Y);
                            btn[j].ForeColor = Color.FromArgb(28, 144, 251);
                        }
                        else
                        {
                            btn[j].Location = new Point(btn[j - 1].Location.X + (16 + (btn[j - 1].Text.Length - 1) * 6), DEFAULT_PAGE_ONE_LOCATION_Y);
                            btn[j].ForeColor = Color.Black;
                        }

                        btn[j].BackColor = Color.FromArgb(243, 246, 248);

                        if (i.ToString().Length >= 2)
                        {
                            btn[j].Size = new Size(11 + ((i.ToString().Length - 1) * 6), 12);
                        }
                        else
                        {
                            btn[j].Size = new Size(11, 12);
                        }
                        btn[j].Cursor = Cursors.Hand;
                        btn[j].Click += new EventHandler(btn_Page_Click);
                        _ctl.Add(btn[j]);
                        Controls.Add(btn[j]);
                        j++;
                    }

                    btn_Prev.Location = new Point(btn[0].Location.X - 34, btn_Prev.Location.Y);
                    btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
                    btn_Next.Location = new Point(btn[btn.Length - 1].Location.X + ( 23 + ((btn[btn.Length - 1].Text.Length - 1) * 6)), btn_Next.Location.Y);
                    btn_Rear_Next.Location = new Point(btn_Next.Location.X + ( 23 ), btn_Rear_Next.Location.Y);

                    if (intLastPage != _intTotalPage)
                    {
                        btn_Next.Image = Welladex.Properties.Resources.btn_Next2;
                        btn_Rear_Next.Image = Welladex.Properties.Resources.btn_Rear_Next2;
                    }
                }
                else
                {
                    // The current page is located by finding the blue label in _ctl. The label
                    // just before it then receives the highlight and supplies the new page number.
                    for (int i = 0; i < _ctl.Count; i++)
                    {
                        // The i - 1 >= 0 guard keeps the first label from shifting the highlight
                        // off the row's start.
                        if (_ctl[i].ForeColor == Color.FromArgb(28, 144, 251) && i - 1 >= 0)
                        {
                            _ctl[i - 1].ForeColor = Color.FromArgb(28, 144, 251);
                            _intCurPage = Convert.ToInt32(_ctl[i - 1].Text);

                            // Both backward arrows are greyed only when the new selection is the
                            // row's first label and that label is page 1.
                            if(_ctl[i - 1].Text.Equals(_ctl[0].Text) && Convert.ToInt32(_ctl[i - 1].Text) == 1)
                            {
                                btn_Prev.Image = Welladex.Properties.Resources.btn_Prev;
                                btn_Front_Prev.Image = Welladex.Properties.Resources.btn_Front_Prev;
                            }
                        }
                        // Blackening _ctl[i] after the highlight moves to _ctl[i - 1] leaves the
                        // earlier label blue. That label was already passed over, and later labels
                        // are blackened as the loop continues.
                        _ctl[i].ForeColor = Color.Black;
                    }

                    // Any page before the total leaves a next page, so the single-step forward
                    // arrow is lit.
                    if (_intCurPage < _intTotalPage)
                    {
                        btn_Next.Image = Welladex.Properties.Resources.btn_Next2;
                    }
                }

                // _intPageNo follows the new current page for the loaders below.
                _intPageNo = _intCurPage;

                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();
                    blnSendBox = true;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    if (_strSearchType.Equals("0"))
                    {
                        FaxSearch();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (_strSearchType.Equals("1"))
                    {
                        FaxSearchDetail();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                }
                else
                {
                    LoadUserFaxBoxFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }

        /// <summary>
        /// Jumps forward one whole group of pages and selects the new group's first page,
        /// rebuilding the label row and repositioning the arrows. For example, with group size 10,
        /// page 14 of 25 moves to pages 21 to 25 with 21 selected.
        /// </summary>
        private void btn_Rear_next_Click(object sender, EventArgs e)
        {
            bool blnSendBox;
            bool blnPage;

            try
            {
                SearchBoxLostFocus(sender as Control);

                chk_AllCheck.Checked = false;

                // Stops when the current group already reaches the last page. With _intStartPage
                // 11, group size 10 and 20 pages in total, (1 + 1) * 10 = 20 >= 20 and nothing
                // changes. With 25 pages it proceeds.
                if (_intTotalPage <= ((_intStartPage / _intPageCount + 1) * _intPageCount))
                {
                    return;
                }

                // The new group is derived from _intCurPage's own group start rather than from
                // _intStartPage.
                int intStartPage = ((_intCurPage % _intPageCount) > 0) ? ((_intCurPage / _intPageCount) * _intPageCount + 1) : (((_intCurPage / _intPageCount) - 1)  * _intPageCount + 1);

                int j = 0;
                int intLastPage;


                // Adding _intPageCount moves to the next group's first page, which becomes both
                // _intStartPage and the current page.
                intStartPage = intStartPage + _intPageCount;

                _intStartPage = intStartPage;
                _intCurPage = intStartPage;
                intLastPage = (((intStartPage / _intPageCount) + 1) * _intPageCount > _intTotalPage) ? _intTotalPage : ((intStartPage / _intPageCount) + 1) * _intPageCount;

                Label[] btn = new Label[intLastPage - intStartPage + 1];

                PageClear(false);

                for (int i = intStartPage; i <= intLastPage; i++)
                {
                    btn[j] = new Label();
                    btn[j].Text = i.ToString();

                    if (i == intStartPage)
                    {
                        btn[j].Location = new Point(DEFAULT_PAGE_ONE_LOCATION_X - btn.Length * 8, DEFAULT_PAGE_ONE_LOCATION_Y);
                        btn[j].ForeColor = Color.FromArgb(28, 144, 251);
                    }
                    else
                    {
                        btn[j].Location = new Point(btn[j - 1].Location.X + (16 + (btn[j - 1].Text.Length - 1) * 6), DEFAULT_PAGE_ONE_LOCATION_Y);
                        btn[j].ForeColor = Color.Black;
                    }

                    btn[j].BackColor = Color.FromArgb(243, 246, 248);

                    if (i.ToString().Length >= 2)
                    {
                        btn[j].Size = new Size(11 + ((i.ToString().Length - 1) * 6), 12);
                    }
                    else
                    {
                        btn[j].Size = new Size(11, 12);
                    }
                    btn[j].Cursor = Cursors.Hand;
                    btn[j].Click += new EventHandler(btn_Page_Click);
                    _ctl.Add(btn[j]);
                    Controls.Add(btn[j]);
                    j++;
                }

                btn_Prev.Location = new Point(btn[0].Location.X - 34, btn_Prev.Location.Y);
                btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
                btn_Next.Location = new Point(btn[btn.Length - 1].Location.X + ( 23 + ((btn[btn.Length - 1].Text.Length - 1) * 6)), btn_Next.Location.Y);
                btn_Rear_Next.Location = new Point(btn_Next.Location.X + ( 23 ), btn_Rear_Next.Location.Y);
                // After moving forward the current page is above 1, so both backward arrows are
                // lit.
                btn_Front_Prev.Image = Welladex.Properties.Resources.btn_Front_Prev2;
                btn_Prev.Image = Welladex.Properties.Resources.btn_Prev2;

                // When the new group ends on the total, the group-forward arrow is greyed. The
                // single-step arrow is greyed as well only if that group holds just one page, so
                // the selection is already the last page.
                if ( intLastPage == _intTotalPage)
                {
                    if(_intCurPage == _intTotalPage)
                    {
                        btn_Next.Image = Welladex.Properties.Resources.btn_Next;
                    }
                    btn_Rear_Next.Image = Welladex.Properties.Resources.btn_Rear_Next;
                }

                _intPageNo = _intCurPage;

                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();
                    blnSendBox = true;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    if (_strSearchType.Equals("0"))
                    {
                        FaxSearch();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (_strSearchType.Equals("1"))
                    {
                        FaxSearchDetail();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                }
                else
                {
                    LoadUserFaxBoxFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }

        /// <summary>
        /// Steps forward one page. From the last label of a group, it builds the next group and
        /// selects its first page. Otherwise it calls PageMove and refreshes the arrow images from
        /// the resulting _intCurPage.
        /// </summary>
        private void btn_Next_Click(object sender, EventArgs e)
        {
            bool blnSendBox;
            bool blnPage;

            try
            {
                SearchBoxLostFocus(sender as Control);

                chk_AllCheck.Checked = false;

                int intStartPage = ((_intCurPage % _intPageCount) > 0) ? ((_intCurPage / _intPageCount) * _intPageCount + 1) : (((_intCurPage / _intPageCount) - 1) * _intPageCount + 1);


                int j = 0;
                // The current group's last page is derived the same way as elsewhere: the next
                // multiple of _intPageCount above the group start, capped at _intTotalPage.
                int intLastPage = (((intStartPage / _intPageCount) + 1) * _intPageCount > _intTotalPage) ? _intTotalPage : ((intStartPage / _intPageCount) + 1) * _intPageCount;

                // Being on the group's last label means the next page lies in the following group,
                // so the row must be rebuilt.
                if(intLastPage == _intCurPage)
                {
                    // This is the same bound check as btn_Rear_next_Click, using _intStartPage. If
                    // no later group exists, the click is ignored.
                    if (_intTotalPage <= ((_intStartPage / _intPageCount + 1) * _intPageCount))
                    {
                        return;
                    }

                    intStartPage = intStartPage + _intPageCount;

                    _intStartPage = intStartPage;
                    _intCurPage = intStartPage;
                    intLastPage = (((intStartPage / _intPageCount) + 1) * _intPageCount > _intTotalPage) ? _intTotalPage : ((intStartPage / _intPageCount) + 1) * _intPageCount;

                    Label[] btn = new Label[intLastPage - intStartPage + 1];

                    PageClear(false);

                    for (int i = intStartPage; i <= intLastPage; i++)
                    {
                        btn[j] = new Label();
                        btn[j].Text = i.ToString();

                        if (i == intStartPage)
                        {
                            btn[j].Location = new Point(DEFAULT_PAGE_ONE_LOCATION_X - btn.Length * 8, DEFAULT_PAGE_ONE_LOCATION_Y);
                            btn[j].ForeColor = Color.FromArgb(28, 144, 251);
                        }
                        else
                        {
                            btn[j].Location = new Point(btn[j - 1].Location.X + (16 + (btn[j - 1].Text.Length - 1) * 6), DEFAULT_PAGE_ONE_LOCATION_Y);
                            btn[j].ForeColor = Color.Black;
                        }

                        btn[j].BackColor = Color.FromArgb(243, 246, 248);

                        if (i.ToString().Length >= 2)
                        {
                            btn[j].Size = new Size(11 + ((i.ToString().Length - 1) * 6), 12);
                        }
                        else
                        {
                            btn[j].Size = new Size(11, 12);
                        }
                        btn[j].Cursor = Cursors.Hand;
                        btn[j].Click += new EventHandler(btn_Page_Click);
                        _ctl.Add(btn[j]);
                        Controls.Add(btn[j]);
                        j++;
                    }

                    btn_Prev.Location = new Point(btn[0].Location.X - 34, btn_Prev.Location.Y);
                    btn_Front_Prev.Location = new Point(btn_Prev.Location.X - 23, btn_Front_Prev.Location.Y);
                    btn_Next.Location = new Point(btn[btn.Length - 1].Location.X + ( 23 + ((btn[btn.Length - 1].Text.Length - 1) * 6)), btn_Next.Location.Y);
                    btn_Rear_Next.Location = new Point(btn_Next.Location.X + ( 23 ), btn_Rear_Next.Location.Y);
                    btn_Front_Prev.Image = Welladex.Properties.Resources.btn_Front_Prev2;

                    if (intLastPage == _intTotalPage)
                    {
                        if(intLastPage == _intCurPage)
                        {
                            btn_Next.Image = Welladex.Properties.Resources.btn_Next;
                        }
                        btn_Rear_Next.Image = Welladex.Properties.Resources.btn_Rear_Next;
                    }
                }
                else
                {
                    // Within a group PageMove is called, and the arrow images below are set from
                    // the _intCurPage value that follows it.
                    PageMove();

                    // Any page past 1 lights the single-step back arrow.
                    if(_intCurPage > 1)
                    {
                        btn_Prev.Image = Welladex.Properties.Resources.btn_Prev2;
                    }
                    // A group ending on the total greys the group-forward arrow. The single-step
                    // arrow is greyed too once the selection reaches the last page.
                    if (intLastPage == _intTotalPage)
                    {
                        if (_intCurPage == _intTotalPage)
                        {
                            btn_Next.Image = Welladex.Properties.Resources.btn_Next;
                        }
                        btn_Rear_Next.Image = Welladex.Properties.Resources.btn_Rear_Next;
                    }
                }

                _intPageNo = _intCurPage;

                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();
                    blnSendBox = true;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    if (_strSearchType.Equals("0"))
                    {
                        FaxSearch();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                    else if (_strSearchType.Equals("1"))
                    {
                        FaxSearchDetail();
                        blnSendBox = false;
                        blnPage = false;
                        AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                }
                else
                {
                    LoadUserFaxBoxFaxList();
                    blnSendBox = false;
                    blnPage = false;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }
        
        /// <summary>
        /// Closes this window and then calls ThreadReStart on _form, in that order.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
                _form.ThreadReStart();
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }

        /// <summary>
        /// Rebuilds the month list whenever the year changes. A past year offers all twelve months,
        /// while the current year offers only months up to now and keeps the previous choice when
        /// it is still valid.
        /// </summary>
        private void cb_Year_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strMonth = string.Empty;
            int intMonth = 0;

            try
            {
                // Year items end in a one-character suffix, which Substring(0, Length - 1) strips
                // before comparing with DateTime.Now.Year. With no year selected, SelectedIndex is
                // -1, the item lookup throws, and the error is logged.
                if (!cb_Year.Items[cb_Year.SelectedIndex].ToString().Substring(0, cb_Year.Items[cb_Year.SelectedIndex].ToString().Length - 1).Equals(DateTime.Now.Year.ToString()))
                {
                    // For any year other than the current one, all twelve months are listed and
                    // the first is selected.
                    cb_Month.Items.Clear();
                    for (int i = 1; i <= 12; i++)
                    {
                        cb_Month.Items.Add(i + "월");
                    }
                    cb_Month.SelectedIndex = 0;
                }
                else
                {
                    // An existing month list means a previous selection exists, so its number and
                    // index are saved before the list is cleared.
                    if (cb_Month.Items.Count > 0)
                    {
                        strMonth = cb_Month.Text.Substring(0, cb_Month.Text.Length - 1);
                        intMonth = cb_Month.SelectedIndex;

                        cb_Month.Items.Clear();
                        for (int i = 1; i <= DateTime.Now.Month; i++)
                        {
                            cb_Month.Items.Add(i + "월");
                        }

                        // Month items are numbers with a one-character suffix. If the saved month
                        // lies beyond the current month, the last available month is chosen. For
                        // example, with a current month of 5, a saved "9" selects index 4.
                        if (Convert.ToInt32(strMonth) > Convert.ToInt32(cb_Month.Items[cb_Month.Items.Count - 1].ToString().Substring(0, cb_Month.Items[cb_Month.Items.Count - 1].ToString().Length - 1)))
                        {
                            cb_Month.SelectedIndex = cb_Month.Items.Count - 1;
                        }
                        else
                        {
                            // Restoring by index works because every list starts at month 1, so
                            // index equals month - 1. For example, a saved month of 3 restores
                            // index 2.
                            cb_Month.SelectedIndex = intMonth;
                        }
                    }
                    else
                    {
                        // With no earlier months, the current year's list is filled and the latest
                        // month is selected.
                        cb_Month.Items.Clear();
                        for (int i = 1; i <= DateTime.Now.Month; i++)
                        {
                            cb_Month.Items.Add(i + "월");
                        }
                        cb_Month.SelectedIndex = cb_Month.Items.Count - 1;
                    }
                }
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }

        /// <summary>
        /// Switches the window to the received-fax view. It swaps the tab images and caption, shows
        /// the receive, share and user box panels, hides the send and status panels, and opens the
        /// receive box at its first page.
        /// </summary>
        private void pb_FaxBox_Click(object sender, EventArgs e)
        {
            bool blnSendBox;
            bool blnPage;

            try
            {
                SearchBoxLostFocus(sender as Control);

                chk_AllCheck.Checked = false;

                // The fax box tab takes its active image and the send box tab its inactive one.
                pb_FaxBox.Image = Welladex.Properties.Resources.btn_FaxBox2;
                pb_SendBox.Image = Welladex.Properties.Resources.btn_SendBox1;

                lbl_FaxBoxName.Text = "받은팩스함";

                // The send and fax status panels hide while the receive, share and user box panels
                // show, so only the received-fax navigation is visible.
                pn_SendBox.Visible = false;

                pn_ReceiveBox.Visible = true;
                pn_ShareBox.Visible = true;
                pn_FaxStatus.Visible = false;
                // Each user box gets both BackColor and lblBackColor set to the unselected shade,
                // so that none of them stays marked as selected.
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].Visible = true;
                    _UserFaxBoxList[i].BackColor = Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = Color.FromArgb(51, 57, 71);
                }
                _strBoxKey = FaxConfig.strReceiveFaxBoxKey;

                pn_ReceiveBox.BackColor = Color.FromArgb(71, 77, 90);
                pn_ShareBox.BackColor = Color.FromArgb(51, 57, 71);

                cb_Year.Enabled = true;
                cb_Month.Enabled = true;
                blnReceiveBox = true;
                blnShareBox = false;

                // PageClear(true) resets paging here, where RecvBoxName_Click removes the labels
                // by hand.
                PageClear(true);

                LoadReceiveFaxList();

                blnSendBox = false;
                // As when opening a box from its panel, blnPage is true for this first load.
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }
        
        /// <summary>
        /// Opening the send box is delegated entirely to ShowSendBox, which receives the clicked
        /// control.
        /// </summary>
        private void pb_SendBox_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSendBox(sender as Control);
            }
            catch (Exception Ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(Ex);
                }
            }
        }
    }
}
