/*
 * Event handlers for the fax box window: the left-hand box panels, the fax-number dropdown panels,
 * the load and refresh buttons, and the send-status filter buttons. Most click handlers update
 * shared selection state (_strBoxKey, blnPnBox, the receive/share flags, the status flags and
 * _strSendStatusType), then call PageClear(true), then a list load chosen by _strBoxKey, then
 * AsyncGetThumnailImage with blnPage true. Each status button keeps an _img_btn_* field and three
 * _color_btn_* fields that hold its resting look. Click handlers write these fields, hover
 * handlers overwrite them with the current look before showing a hover look, and leave handlers
 * restore from them. Every handler catches any exception and logs it through ClsError, so a
 * failure ends the handler without a message to the user.
 */
using System;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CloudFax.Quamevel.Welladex.Component;
using CloudFax.Quamevel.Framework;
using C1.Win.C1FlexGrid;
using CloudFax.Quamevel.Welladex;
using Newtonsoft.Json.Linq;



namespace CloudFax.Quamevel.Welladex
{
    public partial class frmFaxBoxAdd
    {
        /**
         *  박스 아이템 Mouse Leave
         */
        private void lbl_BoxUnReadCount_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The sender must be a label whose Parent is a boxitem. Any other parent throws
                // InvalidCastException, which the catch below logs, and no color changes.
                boxitem _pn = (boxitem)((Label)sender).Parent;
                // Convert.ToInt32 turns a null Tag into 0. A Tag that is a non-numeric string
                // throws FormatException, which is logged.
                int _TAG = Convert.ToInt32(_pn.Tag);
                // blnPnBox holds the Tag of the selected box item. The receive and share click
                // handlers set it to -1, so after one of them runs only an item whose Tag converts
                // to -1 takes this branch. For the selected item, the receive and share panels are
                // repainted dark and the item keeps its own highlight.
                if (blnPnBox == _TAG)
                {
                    pn_ReceiveBox.BackColor = Color.FromArgb(51, 57, 71); ;
                    pn_ShareBox.BackColor = Color.FromArgb(51, 57, 71); ;
                    return;
                }
                // For an unselected item, both the panel background and its label background go
                // back to the dark idle color (51, 57, 71). The idle color must match the one the
                // receive and share click handlers paint on every box item.
                _pn.BackColor = Color.FromArgb(51, 57, 71); ;
                _pn.lblBackColor = Color.FromArgb(51, 57, 71);
            }
            catch (Exception ex)
            {
                // The using block disposes ClsError once the exception is written. UI changes made
                // before the throw stay in place.
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        #region 우측 수신함, 공유함, 보낸함 리스트 등등
        /// <summary>
        /// Clicking a fax-number panel hides the number dropdown, clears paging and reloads
        /// whichever box is current. It loads nothing when the box key is the search key.
        /// </summary>
        private void pn_AllFaxNo_Click(object sender, EventArgs e)
        {
            // Locals passed to AsyncGetThumnailImage. They start false and each branch sets them
            // before the call.
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;

            try
            {
                // The dropdown is closed first and its arrow image reset to the down arrow, so the
                // list is hidden whichever branch follows.
                pn_FaxNoList.Visible = false;
                btn_FaxNoList.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Down;

                // The sender must be a Panel; a cast failure is logged by the catch.
                Panel pnAll = (Panel)sender;

                // Paging is reset before any load so the reload starts from the first page.
                _blnPageReset = true;
                PageClear(_blnPageReset);

                // A Tag of -1 marks the show-all entry. It resets _strMiniKey and _strListType to
                // "0" and the header labels to the show-all text. Any other Tag leaves those
                // fields as they are and only reloads the current box.
                if (Convert.ToInt32(pnAll.Tag) == -1)
                {
                    _strMiniKey = "0";
                    _strListType = "0";
                    lbl_PrimaryFaxNo.Text = "전체보기";
                    lbl_PrimaryMiniName.Text = "";
                }


                // The box keys are tested in a fixed order: receive, share, sent, then search.
                // Each matched branch returns, so at most one list is loaded.
                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();

                    blnSendBox = false;
                    blnPage = true;
                    // blnPage rebuilds the page labels. blnSendBox is true only for the sent box in
                    // this handler.
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }

                if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();

                    blnSendBox = false;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }
                if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();

                    blnSendBox = true;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }
                // A box key that is none of the four known keys is treated as a user-created fax
                // box. The search key falls through with nothing loaded, even though paging was
                // already cleared above.
                if (!_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    LoadUserFaxBoxFaxList();

                    blnSendBox = false;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);
                }

            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Hover paints the panel light blue (232, 244, 255). MouseLeave below resets it to white
        /// (255, 255, 255) rather than to a saved color.
        /// </summary>
        private void pn_AllFaxNo_MouseHover(object sender, EventArgs e)
        {
            try
            {
                ((Panel)sender).BackColor = Color.FromArgb(232, 244, 255);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void pn_AllFaxNo_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                ((Panel)sender).BackColor = Color.FromArgb(255, 255, 255);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        /**
         * 수신함 , 공유함 이벤트
         */
        #region 수신함 , 공유함 이벤트
        private void pn_ReceiveBox_Click(object sender, EventArgs e)
        {
            // Same locals as the other load handlers: the sent-box flag, the page-label flag and
            // the page-reset flag passed to PageClear.
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;
            try
            {
                // SearchBoxLostFocus is given the clicked control before anything else, and the
                // select-all checkbox is cleared so no earlier selection carries into the new
                // list.
                SearchBoxLostFocus((Control)sender);
                chk_AllCheck.Checked = false;

                // -1 deselects every user box item, so lbl_BoxUnReadCount_MouseLeave no longer
                // treats any of them as selected.
                blnPnBox = -1;

                Panel _pn = (Panel)sender;

                // Every user box item in _UserFaxBoxList is repainted with the dark idle color.
                // With an empty list nothing is repainted.
                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = Color.FromArgb(51, 57, 71);
                }

                // _strBoxKey is the state read later by btn_Load_Click, btn_Refresh_Click and
                // pn_AllFaxNo_Click to decide which list to reload.
                _strBoxKey = FaxConfig.strReceiveFaxBoxKey;

                // The selected panel gets the lighter shade (71, 77, 90) and the other fixed panel
                // the idle shade (51, 57, 71).
                pn_ReceiveBox.BackColor = Color.FromArgb(71, 77, 90);
                pn_ShareBox.BackColor = Color.FromArgb(51, 57, 71);

                // The receive box enables the year and month filters; pn_ShareBox_Click disables
                // them.
                cb_Year.Enabled = true;
                cb_Month.Enabled = true;

                // blnReceiveBox and blnShareBox are set as a pair, so at most one of them is true
                // after either click handler.
                blnReceiveBox = true;
                blnShareBox = false;

                // PageClear runs after the box key and flags are set and before
                // LoadReceiveFaxList, so the load sees the new box with reset paging.
                _blnPageReset = true;
                PageClear(_blnPageReset);

                LoadReceiveFaxList();

                blnSendBox = false;
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Mirrors pn_ReceiveBox_Click for the share box. The differences are the key, which panel
        /// is highlighted, the disabled year and month filters, and that PageClear runs before the
        /// user box items are repainted.
        /// </summary>
        private void pn_ShareBox_Click(object sender, EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;
            try
            {
                SearchBoxLostFocus((Control)sender);
                chk_AllCheck.Checked = false;
                blnPnBox = -1;
                Panel _pn = (Panel)sender;

                _blnPageReset = true;
                PageClear(_blnPageReset);

                for (int i = 0; i < _UserFaxBoxList.Count; i++)
                {
                    _UserFaxBoxList[i].BackColor = Color.FromArgb(51, 57, 71);
                    _UserFaxBoxList[i].lblBackColor = Color.FromArgb(51, 57, 71);
                }
                _strBoxKey = FaxConfig.strShareFaxBoxKey;

                pn_ShareBox.BackColor = Color.FromArgb(71, 77, 90);
                pn_ReceiveBox.BackColor = Color.FromArgb(51, 57, 71);

                // The year and month combos are disabled while the share box is shown.
                // pn_ReceiveBox_Click enables them again.
                cb_Year.Enabled = false;
                cb_Month.Enabled = false;

                blnReceiveBox = false;
                blnShareBox = true;

                LoadShareFaxList();

                blnSendBox = false;
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        /**
         * 주요기능 버튼
         */
        #region 주요기능 버튼
        private void btn_Load_Click(object sender, EventArgs e)
        {
            // Reloads whatever box is current without changing the selection. Only paging and the
            // select-all checkbox are reset.
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;


            try
            {
                SearchBoxLostFocus((Control)sender);
                chk_AllCheck.Checked = false;

                _blnPageReset = true;
                PageClear(_blnPageReset);

                // The receive, share and sent keys each load their list and return. Only the sent
                // box passes blnSendBox as true.
                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();

                    blnSendBox = false;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }
                if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();

                    blnSendBox = false;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }
                if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();

                    blnSendBox = true;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }
                // For the search key, _strSearchType picks the reload: "0" reruns FaxSearch and
                // "1" reruns FaxSearchDetail. Both pass blnSendBox false.
                if (_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    if (_strSearchType.Equals("0"))
                    {
                        FaxSearch();

                        blnSendBox = false;
                        blnPage = true;
                        AsyncGetThumnailImage(blnSendBox, blnPage);

                        return;
                    }
                    else if (_strSearchType.Equals("1"))
                    {
                        FaxSearchDetail();

                        blnSendBox = false;
                        blnPage = true;
                        AsyncGetThumnailImage(blnSendBox, blnPage);

                        return;
                    }

                    // A search type other than "0" or "1" returns with paging cleared and nothing
                    // reloaded.
                    return;
                }

                // Reached only when _strBoxKey is none of the four known keys, so the current user
                // box list is loaded.
                LoadUserFaxBoxFaxList();

                blnSendBox = false;
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Works like btn_Load_Click, but first resets the year and month combos to the current
        /// date and empties _FaxList before the reload.
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;

            string _strYear = string.Empty;
            string _strMonth = string.Empty;

            // DateTime.Now is read once, so the year and month both come from the same instant.
            DateTime now = DateTime.Now;


            try
            {
                SearchBoxLostFocus((Control)sender);
                _strYear = now.Year.ToString();
                _strMonth = now.Month.ToString();

                // Each year item is compared with its text minus the last character. The loop does
                // not break, so if several items match, the last match is selected; if none match,
                // the selection stays as it was. An empty item text makes Substring throw, and the
                // catch logs it before any reload.
                for (int i = 0; i < this.cb_Year.Items.Count; i++)
                {
                    if (_strYear.Equals(cb_Year.Items[i].ToString().Substring(0, cb_Year.Items[i].ToString().Length - 1)))
                    {
                        cb_Year.SelectedIndex = i;
                    }
                }

                // Month.ToString() has no zero padding, so month 3 gives "3". Only an item whose
                // text minus its last character is exactly "3" is selected; an item built from
                // "03" would not match.
                for (int i = 0; i < this.cb_Month.Items.Count; i++)
                {
                    if (_strMonth.Equals(cb_Month.Items[i].ToString().Substring(0, cb_Month.Items[i].ToString().Length - 1)))
                    {
                        cb_Month.SelectedIndex = i;
                    }
                }

                chk_AllCheck.Checked = false;

                _blnPageReset = true;
                PageClear(_blnPageReset);

                // _FaxList is emptied here, after PageClear and before the box-specific load, so
                // the reload fills an empty list.
                _FaxList.Clear();

                if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey))
                {
                    LoadReceiveFaxList();

                    blnSendBox = false;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }
                if (_strBoxKey.Equals(FaxConfig.strShareFaxBoxKey))
                {
                    LoadShareFaxList();

                    blnSendBox = false;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }
                if (_strBoxKey.Equals(FaxConfig.strSendFaxBoxKey))
                {
                    LoadSendFaxList();

                    blnSendBox = true;
                    blnPage = true;
                    AsyncGetThumnailImage(blnSendBox, blnPage);

                    return;
                }
                // Same search dispatch as btn_Load_Click. An unknown search type returns after the
                // combos were reset and _FaxList was cleared, leaving the list empty.
                if (_strBoxKey.Equals(FaxConfig.strSearchFaxBoxKey))
                {
                    if (_strSearchType.Equals("0"))
                    {
                        FaxSearch();

                        blnSendBox = false;
                        blnPage = true;
                        AsyncGetThumnailImage(blnSendBox, blnPage);

                        return;
                    }
                    else if (_strSearchType.Equals("1"))
                    {
                        FaxSearchDetail();

                        // Here the detailed search reloads with blnSendBox set to true, while Reload
                        // passes false for the same case.
                        blnSendBox = true;
                        blnPage = true;
                        AsyncGetThumnailImage(blnSendBox, blnPage);

                        return;
                    }

                    return;
                }

                // Reached only for a user-created box key, as in btn_Load_Click.
                blnSendBox = false;
                LoadUserFaxBoxFaxList();

                blnSendBox = false;
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        /**
         * 전송 상태 버튼
         */
        #region 전송 상태 버튼
        private void btn_All_Click(object sender, EventArgs e)
        {
            // Selects the show-all status filter. It writes the resting look of all six status
            // buttons, sets the status flags so only blnAll is true, and reloads the sent list.
            // _strBoxKey is not changed.
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;
            try
            {
                SearchBoxLostFocus((Control)sender);
                chk_AllCheck.Checked = false;

                // The three values are later passed to Color.FromArgb(int, int, int) as red, green
                // and blue, so the selected All label becomes (227, 242, 255). That is the same
                // color btn_All_MouseHover shows.
                _color_btn_All_a = 227;
                _color_btn_All_g = 242;
                _color_btn_All_b = 255;

                // The stored values are the A, G and B channels of Color.White, each 255. FromArgb
                // reads them as red, green and blue, giving white (255, 255, 255) for every
                // unselected label.
                _color_btn_Send_a = Convert.ToInt32(Color.White.A);
                _color_btn_Send_g = Convert.ToInt32(Color.White.G);
                _color_btn_Send_b = Convert.ToInt32(Color.White.B);

                _color_btn_Sending_a = Convert.ToInt32(Color.White.A);
                _color_btn_Sending_g = Convert.ToInt32(Color.White.G);
                _color_btn_Sending_b = Convert.ToInt32(Color.White.B);

                _color_btn_BulkSend_a = Convert.ToInt32(Color.White.A);
                _color_btn_BulkSend_g = Convert.ToInt32(Color.White.G);
                _color_btn_BulkSend_b = Convert.ToInt32(Color.White.B);

                _color_btn_Wait_a = Convert.ToInt32(Color.White.A);
                _color_btn_Wait_g = Convert.ToInt32(Color.White.G);
                _color_btn_Wait_b = Convert.ToInt32(Color.White.B);

                _color_btn_Fail_a = Convert.ToInt32(Color.White.A);
                _color_btn_Fail_g = Convert.ToInt32(Color.White.G);
                _color_btn_Fail_b = Convert.ToInt32(Color.White.B);

                // The labels are repainted from the fields just written, so each label's current
                // color matches the value its MouseLeave handler will restore.
                lbl_All.BackColor = System.Drawing.Color.FromArgb(_color_btn_All_a, _color_btn_All_g, _color_btn_All_b);
                lbl_Send.BackColor = System.Drawing.Color.FromArgb(_color_btn_Send_a, _color_btn_Send_g, _color_btn_Send_b);
                lbl_Fail.BackColor = System.Drawing.Color.FromArgb(_color_btn_Fail_a, _color_btn_Fail_g, _color_btn_Fail_b);
                lbl_Wait.BackColor = System.Drawing.Color.FromArgb(_color_btn_Wait_a, _color_btn_Wait_g, _color_btn_Wait_b);
                lbl_Sending.BackColor = System.Drawing.Color.FromArgb(_color_btn_Sending_a, _color_btn_Sending_g, _color_btn_Sending_b);
                lbl_BulkSend.BackColor = System.Drawing.Color.FromArgb(_color_btn_BulkSend_a, _color_btn_BulkSend_g, _color_btn_BulkSend_b);

                // The selected button gets its "3" image, and the _img_btn_* field gets the same
                // image so MouseLeave restores the selected look. Every other button and its field
                // get the plain image.
                btn_All.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All3;
                _img_btn_All = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All3;

                btn_Send.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                _img_btn_Send = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;

                btn_Fail.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                _img_btn_Fail = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;

                btn_Wait.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                _img_btn_Wait = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;

                btn_Sending.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                _img_btn_Sending = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;

                btn_BulkSend.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
                _img_btn_BulkSend = CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

                // Exactly one status flag is true after a status click. The hover handlers read
                // these flags to skip the selected button.
                blnAll = true;
                blnSend = false;
                blnSending = false;
                blnWait = false;
                blnFail = false;
                blnBulkSend = false;

                // _strSendStatusType carries the chosen filter into LoadSendFaxList, and
                // _strFaxSendType is reset to the all-types value on every status click.
                _strSendStatusType = FaxConfig.strAll;
                _strFaxSendType = FaxConfig.strFaxTypeAll;

                // Paging is reset so the filtered sent list starts at its first page.
                _blnPageReset = true;
                PageClear(_blnPageReset);

                // Status clicks always load the sent list and pass blnSendBox true, whatever box
                // was shown before.
                LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Shows the hover look only when All is not the selected filter. The resting look is saved
        /// first so MouseLeave can put it back.
        /// </summary>
        private void btn_All_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // For the selected button nothing is saved or changed. MouseLeave then restores
                // the values btn_All_Click wrote, which match what is already shown.
                if (this.blnAll == true)
                {
                    return;
                }

                // The first value read is the alpha channel, and MouseLeave passes it to FromArgb
                // as red. The two agree for the white label an unselected button has here, where
                // both are 255.
                _img_btn_All = (Image)this.btn_All.Image;
                _color_btn_All_a = Convert.ToInt32(this.lbl_All.BackColor.A);
                _color_btn_All_g = Convert.ToInt32(this.lbl_All.BackColor.G);
                _color_btn_All_b = Convert.ToInt32(this.lbl_All.BackColor.B);

                // The hover color is the same (227, 242, 255) used for the selected All label; the
                // hover image is the "2" variant.
                this.lbl_All.BackColor = Color.FromArgb(227, 242, 255);
                this.btn_All.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All2;
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Restores the look saved by the last click or hover of the All button.
        /// </summary>
        private void btn_All_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // _img_btn_All is null until a click or hover has written it, so a leave before
                // either changes nothing.
                if (_img_btn_All != null)
                {
                    this.btn_All.Image = _img_btn_All;
                    this.lbl_All.BackColor = Color.FromArgb(_color_btn_All_a, _color_btn_All_g, _color_btn_All_b);
                }
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Selects the sent-status filter. Same steps as btn_All_Click, with Send highlighted in
        /// (235, 250, 243) and _strSendStatusType set to FaxConfig.strSend.
        /// </summary>
        private void btn_Send_Click(object sender, EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;
            try
            {
                SearchBoxLostFocus((Control)sender);
                chk_AllCheck.Checked = false;

                // The selected Send label color, also used by btn_Send_MouseHover, written as red,
                // green and blue.
                _color_btn_Send_a = 235;
                _color_btn_Send_g = 250;
                _color_btn_Send_b = 243;

                _color_btn_All_a = Convert.ToInt32(Color.White.A);
                _color_btn_All_g = Convert.ToInt32(Color.White.G);
                _color_btn_All_b = Convert.ToInt32(Color.White.B);

                _color_btn_Sending_a = Convert.ToInt32(Color.White.A);
                _color_btn_Sending_g = Convert.ToInt32(Color.White.G);
                _color_btn_Sending_b = Convert.ToInt32(Color.White.B);

                _color_btn_BulkSend_a = Convert.ToInt32(Color.White.A);
                _color_btn_BulkSend_g = Convert.ToInt32(Color.White.G);
                _color_btn_BulkSend_b = Convert.ToInt32(Color.White.B);

                _color_btn_Wait_a = Convert.ToInt32(Color.White.A);
                _color_btn_Wait_g = Convert.ToInt32(Color.White.G);
                _color_btn_Wait_b = Convert.ToInt32(Color.White.B);

                _color_btn_Fail_a = Convert.ToInt32(Color.White.A);
                _color_btn_Fail_g = Convert.ToInt32(Color.White.G);
                _color_btn_Fail_b = Convert.ToInt32(Color.White.B);

                lbl_Send.BackColor = System.Drawing.Color.FromArgb(_color_btn_Send_a, _color_btn_Send_g, _color_btn_Send_b);
                lbl_All.BackColor = System.Drawing.Color.FromArgb(_color_btn_All_a, _color_btn_All_g, _color_btn_All_b);
                lbl_Fail.BackColor = System.Drawing.Color.FromArgb(_color_btn_Fail_a, _color_btn_Fail_g, _color_btn_Fail_b);
                lbl_Wait.BackColor = System.Drawing.Color.FromArgb(_color_btn_Wait_a, _color_btn_Wait_g, _color_btn_Wait_b);
                lbl_Sending.BackColor = System.Drawing.Color.FromArgb(_color_btn_Sending_a, _color_btn_Sending_g, _color_btn_Sending_b);
                lbl_BulkSend.BackColor = System.Drawing.Color.FromArgb(_color_btn_BulkSend_a, _color_btn_BulkSend_g, _color_btn_BulkSend_b);

                btn_All.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                _img_btn_All = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;

                // The "3" image marks Send as selected, and _img_btn_Send keeps it so a later
                // MouseLeave shows the selected look again.
                btn_Send.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send3;
                _img_btn_Send = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send3;

                btn_Fail.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                _img_btn_Fail = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;

                btn_Wait.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                _img_btn_Wait = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;

                btn_Sending.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                _img_btn_Sending = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;

                btn_BulkSend.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
                _img_btn_BulkSend = CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

                blnAll = false;
                blnSend = true;
                blnSending = false;
                blnWait = false;
                blnFail = false;
                blnBulkSend = false;

                // Only the status type differs from the other status clicks; the fax type is reset
                // to all.
                _strSendStatusType = FaxConfig.strSend;
                _strFaxSendType = FaxConfig.strFaxTypeAll;

                _blnPageReset = true;
                PageClear(_blnPageReset);

                LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Hover for Send, with the same save-then-highlight steps as btn_All_MouseHover. It shows
        /// the "2" image and (235, 250, 243).
        /// </summary>
        private void btn_Send_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The selected Send button keeps its look and its saved fields are not
                // overwritten.
                if (this.blnSend == true)
                {
                    return;
                }

                // Saves the current image and the label's A, G and B channels. For an unselected
                // white label these are 255, 255 and 255, which MouseLeave turns back into white.
                _img_btn_Send = (Image)this.btn_Send.Image;
                _color_btn_Send_a = Convert.ToInt32(this.lbl_Send.BackColor.A);
                _color_btn_Send_g = Convert.ToInt32(this.lbl_Send.BackColor.G);
                _color_btn_Send_b = Convert.ToInt32(this.lbl_Send.BackColor.B);
                this.lbl_Send.BackColor = Color.FromArgb(235, 250, 243);
                this.btn_Send.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send2;
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Puts back the image and color saved by the last Send click or hover.
        /// </summary>
        private void btn_Send_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Skips the restore until a click or hover has set _img_btn_Send.
                if (_img_btn_Send != null)
                {
                    this.btn_Send.Image = _img_btn_Send;
                    this.lbl_Send.BackColor = Color.FromArgb(_color_btn_Send_a, _color_btn_Send_g, _color_btn_Send_b);
                }
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

        #region 대기, 전송중

        /// <summary>
        /// Selects the waiting-status filter. Same steps as the other status clicks, with Wait
        /// highlighted and _strSendStatusType set to FaxConfig.strWait.
        /// </summary>
        private void btn_Wait_Click(object sender, EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;
            try
            {
                SearchBoxLostFocus((Control)sender);
                chk_AllCheck.Checked = false;

                // Unlike the other click handlers, the label is painted first and its channels are
                // then read back. FromArgb(255, 243, 223) has alpha 255, so the fields become 255,
                // 243 and 223, and repainting from them gives the same (255, 243, 223).
                lbl_Wait.BackColor = System.Drawing.Color.FromArgb(255, 243, 223);
                _color_btn_Wait_a = Convert.ToInt32(lbl_Wait.BackColor.A);
                _color_btn_Wait_g = Convert.ToInt32(lbl_Wait.BackColor.G);
                _color_btn_Wait_b = Convert.ToInt32(lbl_Wait.BackColor.B);

                _color_btn_All_a = Convert.ToInt32(Color.White.A);
                _color_btn_All_g = Convert.ToInt32(Color.White.G);
                _color_btn_All_b = Convert.ToInt32(Color.White.B);

                _color_btn_Sending_a = Convert.ToInt32(Color.White.A);
                _color_btn_Sending_g = Convert.ToInt32(Color.White.G);
                _color_btn_Sending_b = Convert.ToInt32(Color.White.B);

                _color_btn_BulkSend_a = Convert.ToInt32(Color.White.A);
                _color_btn_BulkSend_g = Convert.ToInt32(Color.White.G);
                _color_btn_BulkSend_b = Convert.ToInt32(Color.White.B);

                _color_btn_Fail_a = Convert.ToInt32(Color.White.A);
                _color_btn_Fail_g = Convert.ToInt32(Color.White.G);
                _color_btn_Fail_b = Convert.ToInt32(Color.White.B);

                _color_btn_Send_a = Convert.ToInt32(Color.White.A);
                _color_btn_Send_g = Convert.ToInt32(Color.White.G);
                _color_btn_Send_b = Convert.ToInt32(Color.White.B);

                // The labels are repainted from the stored fields, so each later MouseLeave
                // restores exactly these colors.
                lbl_Wait.BackColor = System.Drawing.Color.FromArgb(_color_btn_Wait_a, _color_btn_Wait_g, _color_btn_Wait_b);
                lbl_All.BackColor = System.Drawing.Color.FromArgb(_color_btn_All_a, _color_btn_All_g, _color_btn_All_b);
                lbl_Send.BackColor = System.Drawing.Color.FromArgb(_color_btn_Send_a, _color_btn_Send_g, _color_btn_Send_b);
                lbl_Fail.BackColor = System.Drawing.Color.FromArgb(_color_btn_Fail_a, _color_btn_Fail_g, _color_btn_Fail_b);
                lbl_Sending.BackColor = System.Drawing.Color.FromArgb(_color_btn_Sending_a, _color_btn_Sending_g, _color_btn_Sending_b);
                lbl_BulkSend.BackColor = System.Drawing.Color.FromArgb(_color_btn_BulkSend_a, _color_btn_BulkSend_g, _color_btn_BulkSend_b);

                btn_All.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                _img_btn_All = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;

                btn_Send.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                _img_btn_Send = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;

                btn_Fail.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                _img_btn_Fail = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;

                // The "3" image marks Wait as selected, and it is stored in _img_btn_Wait for
                // MouseLeave.
                btn_Wait.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait3;
                _img_btn_Wait = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait3;

                btn_Sending.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                _img_btn_Sending = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;

                btn_BulkSend.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
                _img_btn_BulkSend = CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

                blnAll = false;
                blnSend = false;
                blnSending = false;
                blnWait = true;
                blnFail = false;
                blnBulkSend = false;

                // The waiting status is passed to LoadSendFaxList through _strSendStatusType.
                _strSendStatusType = FaxConfig.strWait;
                _strFaxSendType = FaxConfig.strFaxTypeAll;

                _blnPageReset = true;
                PageClear(_blnPageReset);

                LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Hover for Wait. It is skipped while Wait is selected; otherwise it saves the resting
        /// look and shows the "2" image with (255, 243, 223).
        /// </summary>
        private void btn_Wait_MouseHover(object sender, EventArgs e)
        {
            try
            {
                if (this.blnWait == true)
                {
                    return;
                }

                // As in the other hover handlers, the saved first value is the label's alpha. For
                // the unselected white label that is 255, the same as its red.
                _img_btn_Wait = (Image)this.btn_Wait.Image;
                _color_btn_Wait_a = Convert.ToInt32(this.lbl_Wait.BackColor.A);
                _color_btn_Wait_g = Convert.ToInt32(this.lbl_Wait.BackColor.G);
                _color_btn_Wait_b = Convert.ToInt32(this.lbl_Wait.BackColor.B);
                this.lbl_Wait.BackColor = Color.FromArgb(255, 243, 223);
                this.btn_Wait.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait2;
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Restores the Wait button from the fields written by the last click or hover.
        /// </summary>
        private void btn_Wait_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Nothing is restored until _img_btn_Wait has been set.
                if (_img_btn_Wait != null)
                {
                    this.btn_Wait.Image = _img_btn_Wait;
                    this.lbl_Wait.BackColor = Color.FromArgb(_color_btn_Wait_a, _color_btn_Wait_g, _color_btn_Wait_b);
                }
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Selects the in-progress status filter. Same steps as the other status clicks, with
        /// Sending highlighted in (235, 237, 240) and _strSendStatusType set to
        /// FaxConfig.strSending.
        /// </summary>
        private void btn_Sending_Click(object sender, EventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool _blnPageReset = false;

            try
            {
                SearchBoxLostFocus((Control)sender);
                chk_AllCheck.Checked = false;

                // The selected Sending label color, also used by btn_Sending_MouseHover.
                _color_btn_Sending_a = 235;
                _color_btn_Sending_g = 237;
                _color_btn_Sending_b = 240;

                _color_btn_All_a = Convert.ToInt32(Color.White.A);
                _color_btn_All_g = Convert.ToInt32(Color.White.G);
                _color_btn_All_b = Convert.ToInt32(Color.White.B);

                _color_btn_Wait_a = Convert.ToInt32(Color.White.A);
                _color_btn_Wait_g = Convert.ToInt32(Color.White.G);
                _color_btn_Wait_b = Convert.ToInt32(Color.White.B);

                _color_btn_BulkSend_a = Convert.ToInt32(Color.White.A);
                _color_btn_BulkSend_g = Convert.ToInt32(Color.White.G);
                _color_btn_BulkSend_b = Convert.ToInt32(Color.White.B);

                _color_btn_Fail_a = Convert.ToInt32(Color.White.A);
                _color_btn_Fail_g = Convert.ToInt32(Color.White.G);
                _color_btn_Fail_b = Convert.ToInt32(Color.White.B);

                _color_btn_Send_a = Convert.ToInt32(Color.White.A);
                _color_btn_Send_g = Convert.ToInt32(Color.White.G);
                _color_btn_Send_b = Convert.ToInt32(Color.White.B);

                lbl_Sending.BackColor = System.Drawing.Color.FromArgb(_color_btn_Sending_a, _color_btn_Sending_g, _color_btn_Sending_b);
                lbl_All.BackColor = System.Drawing.Color.FromArgb(_color_btn_All_a, _color_btn_All_g, _color_btn_All_b);
                lbl_Wait.BackColor = System.Drawing.Color.FromArgb(_color_btn_Wait_a, _color_btn_Wait_g, _color_btn_Wait_b);
                lbl_Fail.BackColor = System.Drawing.Color.FromArgb(_color_btn_Fail_a, _color_btn_Fail_g, _color_btn_Fail_b);
                lbl_Send.BackColor = System.Drawing.Color.FromArgb(_color_btn_Send_a, _color_btn_Send_g, _color_btn_Send_b);
                lbl_BulkSend.BackColor = System.Drawing.Color.FromArgb(_color_btn_BulkSend_a, _color_btn_BulkSend_g, _color_btn_BulkSend_b);

                btn_All.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                _img_btn_All = CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;

                btn_Send.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                _img_btn_Send = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;

                btn_Fail.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                _img_btn_Fail = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;

                btn_Wait.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                _img_btn_Wait = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;

                // The "3" image marks Sending as selected, and _img_btn_Sending keeps it for
                // MouseLeave.
                btn_Sending.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending3;
                _img_btn_Sending = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending3;

                btn_BulkSend.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
                _img_btn_BulkSend = CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

                blnAll = false;
                blnSend = false;
                blnSending = true;
                blnWait = false;
                blnFail = false;
                blnBulkSend = false;

                // The status value is read by LoadSendFaxList; the fax type is reset to all as in
                // every status click.
                _strSendStatusType = FaxConfig.strSending;
                _strFaxSendType = FaxConfig.strFaxTypeAll;

                _blnPageReset = true;
                PageClear(_blnPageReset);

                LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;
                AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Hover for Sending, with the same pattern as the other status hovers: the "2" image and
        /// (235, 237, 240).
        /// </summary>
        private void btn_Sending_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // While Sending is selected, hover leaves both its look and its saved fields
                // untouched.
                if (this.blnSending == true)
                {
                    return;
                }

                // Saves the resting image and the label's A, G and B channels before the hover
                // look replaces them.
                _img_btn_Sending = (Image)this.btn_Sending.Image;
                _color_btn_Sending_a = Convert.ToInt32(this.lbl_Sending.BackColor.A);
                _color_btn_Sending_g = Convert.ToInt32(this.lbl_Sending.BackColor.G);
                _color_btn_Sending_b = Convert.ToInt32(this.lbl_Sending.BackColor.B);
                this.lbl_Sending.BackColor = Color.FromArgb(235, 237, 240);
                this.btn_Sending.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending2;
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Restores the Sending button from the fields written by the last click or hover.
        /// </summary>
        private void btn_Sending_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // A leave before any click or hover finds _img_btn_Sending null and does nothing.
                if (_img_btn_Sending != null)
                {
                    this.btn_Sending.Image = _img_btn_Sending;
                    this.lbl_Sending.BackColor = Color.FromArgb(_color_btn_Sending_a, _color_btn_Sending_g, _color_btn_Sending_b);
                }
            }
            catch (Exception ex)
            {
                using (ClsError _cls = new ClsError())
                {
                    _cls.ErrorLogFileSave(ex);
                }
            }
        }
        #endregion

    }
}
