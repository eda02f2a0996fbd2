/*
 * Handles clicks and mouse hover on the form's fax box navigation: the fixed receive and shared
 * boxes, the user boxes held in _UserFaxBoxList, the fax number drop-down built from _FaxNoList,
 * and the quick and detailed search controls. Each selection handler follows the same path. It
 * records the chosen box in _strBoxKey (and, for fax numbers, in _strMiniKey and _strListType),
 * and repaints the navigation so only the chosen entry has the lighter colour. It then clears the
 * page list, loads the list for that box and starts AsyncGetThumnailImage. The fax number handlers
 * read _strBoxKey back to decide which list to reload, so it must already hold a box key when they
 * run. Every handler catches all exceptions and writes them to the error log through ClsError, so
 * a failure can leave the UI partly updated but never propagates out of the event.
 */
namespace CloudFax.Quamevel.Welladex
{
    public partial class frmFaxBoxAdd : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selects the receive box when its count label is clicked. It sets every user box back to
        /// the base colour, points _strBoxKey at the receive key, highlights pn_ReceiveBox, then
        /// reloads the receive list and its thumbnails.
        /// </summary>
        private void lbl_RecvBoxCount_Click(object sender, System.EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool addToPageList = false;
            try
            {
                // Runs before any selection state is touched, as in the other box selection
                // handlers in this file.
                SearchBoxLostFocus((System.Windows.Forms.Control)sender);

                // Select-all is unchecked before the list is replaced, so the new list starts with
                // nothing selected in bulk.
                chk_AllCheck.Checked = false;

                // -1 means no entry of _UserFaxBoxList is selected. The MouseLeave handlers
                // compare this value with a box's Tag to decide whether to keep its highlight.
                blnPnBox = -1;

                // The label's parent is cast to Panel. If the label sits in any other container
                // the cast throws, and the catch logs the error before any box state below has
                // changed.
                System.Windows.Forms.Panel pn = (System.Windows.Forms.Panel)((System.Windows.Forms.Label)sender).Parent;

                // Both the panel colour and its label colour are reset, so no user box keeps a
                // highlight from an earlier selection or hover.
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                }

                // The fax number handlers later compare _strBoxKey with the FaxConfig keys to
                // choose which list to reload.
                _strBoxKey = FaxConfig.strReceiveFaxBoxKey;
                pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                // Year and month filters are enabled for the receive box and user boxes, and
                // disabled for the shared box.
                cb_Year.Enabled = true;
                cb_Month.Enabled = true;

                // Exactly one of these two flags is true after a receive or shared selection.
                blnReceiveBox = true;
                blnShareBox = false;

                addToPageList = true;

                // PageClear(true) runs before the list load, and the thumbnail load runs after it.
                // blnSendBox stays false because this is not the send box.
                PageClear(addToPageList);
                LoadReceiveFaxList();
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Selects the shared box. It mirrors lbl_RecvBoxCount_Click with the shared key, the
        /// shared panel highlighted and the date filters disabled.
        /// </summary>
        private void ShareBoxName_Click(object sender, System.EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool addToPageList = false;
            try
            {
                SearchBoxLostFocus((System.Windows.Forms.Control)sender);

                chk_AllCheck.Checked = false;

                blnPnBox = -1;

                // Only BackColor is reset in this loop. Each user box's lblBackColor keeps
                // whatever value it had.
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                }

                _strBoxKey = FaxConfig.strShareFaxBoxKey;
                pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                // The year and month pickers are disabled while the shared box is shown. Selecting
                // the receive box or a user box enables them again.
                cb_Year.Enabled = false;
                cb_Month.Enabled = false;

                blnReceiveBox = false;
                blnShareBox = true;

                addToPageList = true;
                // The order matches the receive handler: clear pages, load the shared list, then
                // request thumbnails with blnSendBox false.
                PageClear(addToPageList);
                LoadShareFaxList();
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Toggles the detail search panel. Opening it only shows it; closing it also returns every
        /// detail field to its default.
        /// </summary>
        private void btn_Detail_Search_Click(object sender, System.EventArgs e)
        {
            try
            {
                SearchBoxLostFocus((System.Windows.Forms.Control)sender);

                // The position is reapplied on every click before the visibility toggle, so the
                // panel always opens at the same fixed point on the form.
                pn_Detail_Search.Location = new System.Drawing.Point(191, 115);

                if (pn_Detail_Search.Visible == false)
                {
                    pn_Detail_Search.Visible = true;
                    // BringToFront puts the panel above sibling controls that overlap its fixed
                    // location.
                    pn_Detail_Search.BringToFront();
                }
                else
                {
                    // The reset on close matches btn_Reset_Click. If any of the combo boxes has no
                    // items, setting SelectedIndex to 0 throws, the catch logs it, and the fields
                    // after that one keep their values.
                    pn_Detail_Search.Visible = false;

                    txt_box_ComName.Text = "";
                    txt_box_UserName.Text = "";
                    txt_box_FaxNo.Text = "";
                    txt_box_Subject.Text = "";

                    chk_IsDelete.Checked = false;
                    cb_ComName.SelectedIndex = 0;
                    cb_FaxBox.SelectedIndex = 0;
                    cb_UserName.SelectedIndex = 0;
                    cb_FaxNo.SelectedIndex = 0;
                    // Both dates take the current local date and time, so the begin date and end
                    // date become equal.
                    dt_BeginDate.Value = System.DateTime.Now;
                    dt_EndDate.Value = System.DateTime.Now;
                }
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Opening the fax number list is left entirely to ShowFaxNoList, which receives the button
        /// as the anchor control.
        /// </summary>
        private void btn_FaxNoList_Click(object sender, System.EventArgs e)
        {
            try
            {
                ShowFaxNoList((System.Windows.Forms.Control)sender);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Runs a keyword search over the boxes. An empty keyword shows a popup and stops before
        /// any list or box state is reset.
        /// </summary>
        private void btn_Search_Click(object sender, System.EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool addToPageList = false;

            try
            {
                // The status panel, select-all and the heading label change before the empty
                // check, so they stay changed even when the search is abandoned.
                pn_FaxStatus.Visible = false;
                chk_AllCheck.Checked = false;

                lbl_FaxBoxName.Text = "검색결과";
                // The keyword is stored in _strSearchKeyword before it is checked. An empty
                // keyword is therefore kept in the field even though no search runs.
                _strSearchKeyword = this.txt_box_Search.text;
                if (string.IsNullOrEmpty(_strSearchKeyword))
                {
                    FaxPopUp popup = new FaxPopUp();
                    popup.ShowSearchPopUp(this);
                    return;
                }

                // Only the quick search calls FaxBoxInit before PageClear and FaxSearch. The
                // detailed search goes straight to PageClear.
                FaxBoxInit();
                addToPageList = true;

                PageClear(addToPageList);
                FaxSearch();

                blnPage = true;
                // Thumbnails are requested only after FaxSearch has run, with blnSendBox false as
                // for the receive box.
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Runs the detailed search, hides the detail panel, and then clears all detail criteria
        /// back to their defaults.
        /// </summary>
        private void btn_Search_Detail_Click(object sender, System.EventArgs e)
        {
            bool blnPage = false;
            bool blnSendBox = false;
            bool addToPageList = false;

            try
            {
                pn_FaxStatus.Visible = false;
                chk_AllCheck.Checked = false;
                // The detail panel is hidden before the empty check, so it closes even when the
                // search is abandoned.
                pn_Detail_Search.Visible = false;

                lbl_FaxBoxName.Text = "검색결과";

                // The gate tests the quick search text box, not the detail fields. The detailed
                // search therefore needs a keyword there too, or it shows the same popup as
                // btn_Search_Click.
                if (string.IsNullOrEmpty(this.txt_box_Search.text))
                {
                    FaxPopUp popup = new FaxPopUp();
                    popup.ShowSearchPopUp(this);
                    return;
                }

                addToPageList = true;

                PageClear(addToPageList);
                FaxSearchDetail();

                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);

                // The criteria are cleared only after FaxSearchDetail and the thumbnail request.
                // Moving this block earlier would reset the fields before that call runs.
                txt_box_ComName.Text = "";
                txt_box_UserName.Text = "";
                txt_box_FaxNo.Text = "";
                txt_box_Subject.Text = "";

                chk_IsDelete.Checked = false;
                cb_ComName.SelectedIndex = 0;
                cb_FaxBox.SelectedIndex = 0;
                cb_UserName.SelectedIndex = 0;
                cb_FaxNo.SelectedIndex = 0;
                dt_BeginDate.Value = System.DateTime.Now;
                dt_EndDate.Value = System.DateTime.Now;
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Resets every detail search field to its default without running a search or hiding the
        /// panel.
        /// </summary>
        private void btn_Reset_Click(object sender, System.EventArgs e)
        {
            try
            {
                txt_box_ComName.Text = "";
                txt_box_UserName.Text = "";
                txt_box_FaxNo.Text = "";
                txt_box_Subject.Text = "";

                // If a combo box is empty, SelectedIndex = 0 throws. Any fields after it are then
                // left unchanged and the error is logged.
                chk_IsDelete.Checked = false;
                cb_ComName.SelectedIndex = 0;
                cb_FaxBox.SelectedIndex = 0;
                cb_UserName.SelectedIndex = 0;
                cb_FaxNo.SelectedIndex = 0;
                dt_BeginDate.Value = System.DateTime.Now;
                dt_EndDate.Value = System.DateTime.Now;
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        #region pn_FaxNo Functions

        /// <summary>
        /// Handles a click on a fax number row. It closes the drop-down, stores the chosen number
        /// as the filter, and reloads the list of the box that _strBoxKey currently names.
        /// </summary>
        public void pn_FaxNo_Click(object sender, System.EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool addToPageList = false;

            try
            {
                // The drop-down closes and its arrow returns to the down image before any reload
                // starts.
                pn_FaxNoList.Visible = false;

                btn_FaxNoList.Image = Properties.Resources.btn_Down;

                // The sender must be a faxnoitem. Its Tag is either -1 for the "all numbers" row
                // or an index into _FaxNoList.
                Component.faxnoitem pn_FaxNo = (Component.faxnoitem)sender;
                addToPageList = true;

                // PageClear runs before the box check. Even when _strBoxKey is the search key and
                // nothing is reloaded, the page list is still cleared.
                PageClear(addToPageList);
                // Convert.ToInt32 turns a null Tag into 0, which would select the first row. For
                // example, Tag 2 reads FaxNo, MiniName and MiniKey from the third row and sets
                // _strListType to "1", while -1 sets both keys to "0".
                if (System.Convert.ToInt32(pn_FaxNo.Tag) == -1)
                {
                    lbl_PrimaryFaxNo.Text = "전체보기";
                    lbl_PrimaryMiniName.Text = "";
                    _strMiniKey = "0";
                    _strListType = "0";
                }
                else
                {
                    lbl_PrimaryFaxNo.Text = ((Component.faxnoitem)_FaxNoList[System.Convert.ToInt32(pn_FaxNo.Tag)]).FaxNo;
                    lbl_PrimaryMiniName.Text = ((Component.faxnoitem)_FaxNoList[System.Convert.ToInt32(pn_FaxNo.Tag)]).MiniName;
                    // Only this row handler shows the mini name label and shrinks pn_AllFaxNoList
                    // to a height of 50 while keeping its width. The label click handler sets the
                    // texts only.
                    lbl_PrimaryMiniName.Visible = true;
                    pn_AllFaxNoList.Size = new System.Drawing.Size(pn_AllFaxNoList.Width, 50);
                    _strMiniKey = ((Component.faxnoitem)_FaxNoList[System.Convert.ToInt32(pn_FaxNo.Tag)]).MiniKey;
                    _strListType = "1";
                }

                // The receive, shared and send boxes are matched by key here. When a user box is
                // selected, _strBoxKey matches none of them and the user box list is reloaded;
                // search results are left as they are.
                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    // Only the send box passes blnSendBox as true to the thumbnail load. The receive
                    // and shared boxes pass false.
                    LoadSendFaxList();
                    blnSendBox = true;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (!_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    LoadUserFaxBoxFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Colours the row and both of its labels with the same light blue, so the whole row reads
        /// as a single hovered item.
        /// </summary>
        private void pn_FaxNo_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                Component.faxnoitem pn_FaxNo = (Component.faxnoitem)sender;
                pn_FaxNo.BackColor = System.Drawing.Color.FromArgb(232, 244, 255);
                pn_FaxNo.lbl_FaxNo.BackColor = System.Drawing.Color.FromArgb(232, 244, 255);
                pn_FaxNo.lbl_MiniName.BackColor = System.Drawing.Color.FromArgb(232, 244, 255);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Returns the row and both labels to white. This holds even for the row whose number is
        /// currently selected.
        /// </summary>
        private void pn_FaxNo_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                Component.faxnoitem pn_FaxNo = (Component.faxnoitem)sender;
                pn_FaxNo.BackColor = System.Drawing.Color.White;
                pn_FaxNo.lbl_FaxNo.BackColor = System.Drawing.Color.White;
                pn_FaxNo.lbl_MiniName.BackColor = System.Drawing.Color.White;
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Same selection as pn_FaxNo_Click, but fired from the row's label. The label's own Tag
        /// must carry the same -1 or index value as its row.
        /// </summary>
        public void lbl_FaxNo_Click(object sender, System.EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool addToPageList = false;

            try
            {
                pn_FaxNoList.Visible = false;

                btn_FaxNoList.Image = Properties.Resources.btn_Down;

                System.Windows.Forms.Label lbl_List_FaxNo = (System.Windows.Forms.Label)sender;
                addToPageList = true;

                PageClear(addToPageList);
                // -1 selects all numbers. Any other value indexes _FaxNoList and copies that row's
                // number, mini name and key into the header and filter fields.
                if (System.Convert.ToInt32(lbl_List_FaxNo.Tag) == -1)
                {
                    lbl_PrimaryFaxNo.Text = "전체보기";
                    lbl_PrimaryMiniName.Text = "";
                    _strMiniKey = "0";
                    _strListType = "0";
                }
                else
                {
                    lbl_PrimaryFaxNo.Text = ((Component.faxnoitem)_FaxNoList[System.Convert.ToInt32(lbl_List_FaxNo.Tag)]).FaxNo;
                    lbl_PrimaryMiniName.Text = ((Component.faxnoitem)_FaxNoList[System.Convert.ToInt32(lbl_List_FaxNo.Tag)]).MiniName;
                    _strMiniKey = ((Component.faxnoitem)_FaxNoList[System.Convert.ToInt32(lbl_List_FaxNo.Tag)]).MiniKey;
                    _strListType = "1";
                }

                // The same key check as in pn_FaxNo_Click: the receive, shared and send boxes
                // reload their own lists, user boxes reload their list, and search results are
                // left alone.
                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    // The send box is the only branch that sets blnSendBox to true before the
                    // thumbnail request.
                    LoadSendFaxList();
                    blnSendBox = true;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (!_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    LoadUserFaxBoxFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Highlights the row that owns the hovered label. It finds that row by scanning every
        /// entry of _FaxNoList.
        /// </summary>
        private void lbl_FaxNo_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Label lbl_List_FaxNo = (System.Windows.Forms.Label)sender;
                for (int i = 0; i < _FaxNoList.Count; i++)
                {
                    // A match on either label counts. Hovering the mini name label of the third
                    // row, for example, colours that row and both of its labels.
                    if (((Component.faxnoitem)_FaxNoList[i]).lbl_FaxNo == lbl_List_FaxNo
                        || ((Component.faxnoitem)_FaxNoList[i]).lbl_MiniName == lbl_List_FaxNo)
                    {
                        ((Component.faxnoitem)_FaxNoList[i]).BackColor = System.Drawing.Color.FromArgb(232, 244, 255);
                        ((Component.faxnoitem)_FaxNoList[i]).lbl_FaxNo.BackColor = System.Drawing.Color.FromArgb(232, 244, 255);
                        ((Component.faxnoitem)_FaxNoList[i]).lbl_MiniName.BackColor = System.Drawing.Color.FromArgb(232, 244, 255);
                    }
                }
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region pn_FaxBox Functions

        /// <summary>
        /// Handles a click on a box item. Tag -1 selects the receive box and -2 the shared box. Any
        /// other value is an index into _UserFaxBoxList, whose BoxKey becomes _strBoxKey.
        /// </summary>
        public void pn_FaxBox_Click(object sender, System.EventArgs e)
        {
            bool blnPage = false;
            bool blnSendBox = false;
            bool addToPageList = false;
            try
            {
                SearchBoxLostFocus((System.Windows.Forms.Control)sender);

                chk_AllCheck.Checked = false;

                Component.boxitem pn_FaxBox = (Component.boxitem)sender;

                // All user boxes return to the base colour first. The chosen one is then
                // highlighted on its own.
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                }

                // In the receive and shared branches paging restarts by setting _intCurPage and
                // _intPageNo to 1, rather than by calling PageClear as the user box branch does.
                if (System.Convert.ToInt32(pn_FaxBox.Tag) == -1)
                {
                    _strBoxKey = FaxConfig.strReceiveFaxBoxKey;
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                    cb_Year.Enabled = true;
                    cb_Month.Enabled = true;

                    _intCurPage = 1;
                    _intPageNo = 1;

                    LoadReceiveFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (System.Convert.ToInt32(pn_FaxBox.Tag) == -2)
                {
                    _strBoxKey = FaxConfig.strShareFaxBoxKey;
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                    // The date filters are off only in the shared branch. Both other branches
                    // enable them.
                    cb_Year.Enabled = false;
                    cb_Month.Enabled = false;

                    _intCurPage = 1;
                    _intPageNo = 1;

                    LoadShareFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else
                {
                    // The Tag indexes _UserFaxBoxList. A Tag equal to or greater than Count throws
                    // here, before any colour or key changes.
                    _strBoxKey = _UserFaxBoxList[System.Convert.ToInt32(pn_FaxBox.Tag)].BoxKey;
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pn_FaxBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    // The selected index is stored so the MouseLeave handlers leave this box
                    // highlighted.
                    blnPnBox = System.Convert.ToInt32(pn_FaxBox.Tag);

                    cb_Year.Enabled = true;
                    cb_Month.Enabled = true;

                    addToPageList = true;
                    // User box selection clears pages through PageClear(true), then loads that
                    // box's list and requests thumbnails with blnSendBox false.
                    PageClear(addToPageList);
                    LoadUserFaxBoxFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Hover uses the same lighter colour as selection on both the panel and its label.
        /// </summary>
        private void pn_FaxBox_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                Component.boxitem pn_FaxBox = (Component.boxitem)sender;

                pn_FaxBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                pn_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(71, 77, 90);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Clears the hover colour unless the box is the selected user box. For example, with
        /// blnPnBox 2, leaving the box with Tag 2 keeps its highlight and resets the receive and
        /// shared panels, while leaving Tag 0 returns that box to the base colour.
        /// </summary>
        private void pn_FaxBox_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                Component.boxitem pn_FaxBox = (Component.boxitem)sender;

                if (blnPnBox == System.Convert.ToInt32(pn_FaxBox.Tag))
                {
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    return;
                }

                pn_FaxBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                pn_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(51, 57, 71);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// The same selection logic as pn_FaxBox_Click, started from the box's name label. The box
        /// is taken from the label's parent.
        /// </summary>
        public void lbl_BoxName_Click(object sender, System.EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool addToPageList = false;

            try
            {
                SearchBoxLostFocus((System.Windows.Forms.Control)sender);

                chk_AllCheck.Checked = false;

                // The label's parent must be a boxitem. Its Tag decides between receive (-1),
                // shared (-2) and a user box index.
                Component.boxitem pb_FaxBox = (Component.boxitem)((System.Windows.Forms.Label)sender).Parent;

                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                }

                if (System.Convert.ToInt32(pb_FaxBox.Tag) == -1)
                {
                    _strBoxKey = FaxConfig.strReceiveFaxBoxKey;
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                    cb_Year.Enabled = true;
                    cb_Month.Enabled = true;

                    _intCurPage = 1;
                    _intPageNo = 1;

                    LoadReceiveFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (System.Convert.ToInt32(pb_FaxBox.Tag) == -2)
                {
                    _strBoxKey = FaxConfig.strShareFaxBoxKey;
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                    cb_Year.Enabled = false;
                    cb_Month.Enabled = false;

                    _intCurPage = 1;
                    _intPageNo = 1;

                    LoadShareFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else
                {
                    _strBoxKey = _UserFaxBoxList[System.Convert.ToInt32(pb_FaxBox.Tag)].BoxKey;
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pb_FaxBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pb_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    // Storing the index here keeps the highlight through the MouseLeave handlers
                    // of the panel, name label and image.
                    blnPnBox = System.Convert.ToInt32(pb_FaxBox.Tag);

                    cb_Year.Enabled = true;
                    cb_Month.Enabled = true;

                    addToPageList = true;
                    PageClear(addToPageList);
                    LoadUserFaxBoxFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Hovering the name label highlights its parent box exactly as hovering the box itself
        /// does.
        /// </summary>
        private void lbl_BoxName_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                Component.boxitem pb_FaxBox = (Component.boxitem)((System.Windows.Forms.Label)sender).Parent;

                pb_FaxBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                pb_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(71, 77, 90);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Applies the same rule as pn_FaxBox_MouseLeave to the label's parent: the selected user
        /// box keeps its colour and every other box returns to the base colour.
        /// </summary>
        private void lbl_BoxName_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                Component.boxitem pn_FaxBox = (Component.boxitem)((System.Windows.Forms.Label)sender).Parent;

                if (blnPnBox == System.Convert.ToInt32(pn_FaxBox.Tag))
                {
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    return;
                }

                pn_FaxBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                pn_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(51, 57, 71);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// The same selection logic as pn_FaxBox_Click, started from the box's picture. The
        /// picture's parent supplies the Tag.
        /// </summary>
        public void pb_BoxImage_Click(object sender, System.EventArgs e)
        {
            bool blnPage = false;
            bool blnSendBox = false;
            bool addToPageList = false;
            try
            {
                SearchBoxLostFocus((System.Windows.Forms.Control)sender);

                chk_AllCheck.Checked = false;

                // The picture's parent must be a boxitem, or the cast throws and the catch logs
                // the error before anything changes.
                Component.boxitem pb_FaxBox = (Component.boxitem)((System.Windows.Forms.PictureBox)sender).Parent;

                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                }

                if (System.Convert.ToInt32(pb_FaxBox.Tag) == -1)
                {
                    _strBoxKey = FaxConfig.strReceiveFaxBoxKey;
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                    cb_Year.Enabled = true;
                    cb_Month.Enabled = true;

                    // The receive branch restarts paging at page 1 directly, without PageClear.
                    _intCurPage = 1;
                    _intPageNo = 1;

                    LoadReceiveFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (System.Convert.ToInt32(pb_FaxBox.Tag) == -2)
                {
                    _strBoxKey = FaxConfig.strShareFaxBoxKey;
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                    cb_Year.Enabled = false;
                    cb_Month.Enabled = false;

                    _intCurPage = 1;
                    _intPageNo = 1;

                    LoadShareFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else
                {
                    _strBoxKey = _UserFaxBoxList[System.Convert.ToInt32(pb_FaxBox.Tag)].BoxKey;
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pb_FaxBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pb_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    // The selected user box index is kept for the hover and leave handlers.
                    blnPnBox = System.Convert.ToInt32(pb_FaxBox.Tag);

                    cb_Year.Enabled = true;
                    cb_Month.Enabled = true;

                    addToPageList = true;
                    PageClear(addToPageList);
                    LoadUserFaxBoxFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Hovering the picture highlights its parent box and that box's label.
        /// </summary>
        private void pb_BoxImage_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                Component.boxitem pn_FaxBox = (Component.boxitem)((System.Windows.Forms.PictureBox)sender).Parent;

                pn_FaxBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                pn_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(71, 77, 90);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// The selected user box keeps its highlight. Any other box returns to the base colour when
        /// the pointer leaves its picture.
        /// </summary>
        private void pb_BoxImage_MouseLeave(object sender, System.EventArgs e)
        {
            try
            {
                Component.boxitem pb_FaxBox = (Component.boxitem)((System.Windows.Forms.PictureBox)sender).Parent;

                if (blnPnBox == System.Convert.ToInt32(pb_FaxBox.Tag))
                {
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    return;
                }

                pb_FaxBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                pb_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(51, 57, 71);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// The same selection logic as pn_FaxBox_Click, started from the unread count label. The
        /// label's parent supplies the Tag.
        /// </summary>
        public void lbl_BoxUnReadCount_Click(object sender, System.EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool addToPageList = false;

            try
            {
                SearchBoxLostFocus((System.Windows.Forms.Control)sender);

                chk_AllCheck.Checked = false;

                // The label's parent must be a boxitem whose Tag is -1, -2 or a valid index into
                // _UserFaxBoxList.
                Component.boxitem pb_FaxBox = (Component.boxitem)((System.Windows.Forms.Label)sender).Parent;

                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                }

                if (System.Convert.ToInt32(pb_FaxBox.Tag) == -1)
                {
                    _strBoxKey = FaxConfig.strReceiveFaxBoxKey;
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                    cb_Year.Enabled = true;
                    cb_Month.Enabled = true;

                    _intCurPage = 1;
                    _intPageNo = 1;

                    LoadReceiveFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else if (System.Convert.ToInt32(pb_FaxBox.Tag) == -2)
                {
                    _strBoxKey = FaxConfig.strShareFaxBoxKey;
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);

                    cb_Year.Enabled = false;
                    cb_Month.Enabled = false;

                    _intCurPage = 1;
                    _intPageNo = 1;

                    LoadShareFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
                else
                {
                    // For a user box, the key comes from the list entry at the Tag index, and that
                    // index is stored in blnPnBox.
                    _strBoxKey = _UserFaxBoxList[System.Convert.ToInt32(pb_FaxBox.Tag)].BoxKey;
                    pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(51, 57, 71);
                    pb_FaxBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    pb_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                    blnPnBox = System.Convert.ToInt32(pb_FaxBox.Tag);

                    cb_Year.Enabled = true;
                    cb_Month.Enabled = true;

                    addToPageList = true;
                    PageClear(addToPageList);
                    LoadUserFaxBoxFaxList();
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Hovering the unread count highlights its parent box like the other parts of the box.
        /// There is no matching leave handler for this label.
        /// </summary>
        private void lbl_BoxUnReadCount_MouseHover(object sender, System.EventArgs e)
        {
            try
            {
                Component.boxitem pn_FaxBox = (Component.boxitem)((System.Windows.Forms.Label)sender).Parent;

                pn_FaxBox.BackColor = System.Drawing.Color.FromArgb(71, 77, 90);
                pn_FaxBox.lblBackColor = System.Drawing.Color.FromArgb(71, 77, 90);
            }
            catch (System.Exception ex)
            {
                using (CloudFax.Quamevel.Framework.ClsError fex = new CloudFax.Quamevel.Framework.ClsError())
                {
                    fex.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion
    }
}
