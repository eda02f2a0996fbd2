/*
 * Drives the fax box screen's status tabs (failed, waiting, sending, bulk send), the quick and
 * detailed search boxes, key blocking on the search combos, box-name tooltips and the sort panel
 * toggle. A tab click paints its own label and button as active and paints the other tabs white.
 * It sets exactly one of the six bln flags and stores the chosen status and send type in
 * _strSendStatusType and _strFaxSendType. It then calls PageClear, LoadSendFaxList and
 * AsyncGetThumnailImage in that order. Hover and leave handlers share the _img_btn_* and
 * _color_btn_* fields: hover saves the current look before tinting, leave puts the saved look
 * back, and a click overwrites the saved look so that leave restores the click's state. Each
 * handler catches every exception and writes it through ClsError.ErrorLogFileSave, so nothing
 * reaches the form's message loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using System.Net.Sockets;

using System.Web;

using CloudFax.Quamevel.Framework;
using System.IO.Compression;
using Newtonsoft.Json;

namespace CloudFax.Quamevel.Welladex
{
    #region [■ 클 래 스 - 팩스함 ■]
    public partial class frmFaxBoxAdd : Form
    {
        #region [보낸 리스트]
        // 마우스가Leave 이벤트 처리
        private void lbl_Send_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the Send button image and label color that the last hover or tab click
            // saved. The null check skips the restore until some image has been saved. The three
            // stored numbers go to the red, green, blue overload of Color.FromArgb, so the field
            // ending in _a supplies the red channel and the result is always opaque.
            try
            {
                if (_img_btn_Send != null)
                {
                    this.btn_Send.Image = _img_btn_Send;
                    this.lbl_Send.BackColor = Color.FromArgb(_color_btn_Send_a, _color_btn_Send_g, _color_btn_Send_b);
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        #endregion
        #region [실패한 리스트]
        // 팩스함 리스트(실패) 클릭
        private void lbl_Fail_Click(object sender, EventArgs e)
        {
            // Switches the list to failed faxes. The three locals only name the arguments passed
            // to PageClear and AsyncGetThumnailImage further down.
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                // The clicked label goes to SearchBoxLostFocus before anything else changes, as in
                // every tab click and the sort label. If the sender is not a Control, the cast
                // throws, the catch below logs it, and the rest of the switch is skipped.
                SearchBoxLostFocus((Control)sender);
                // The select-all check is cleared on every tab switch and search, so it never
                // carries over into the list that is loaded next.
                this.chk_AllCheck.Checked = false;

                // The active tint is also written into the Fail color fields, so
                // lbl_Fail_MouseLeave repaints this tint, not white, after the pointer crosses the
                // label.
                this.lbl_Fail.BackColor = Color.FromArgb(255, 240, 240);
                this._color_btn_Fail_a = 255;
                this._color_btn_Fail_g = 240;
                this._color_btn_Fail_b = 240;
                this.lbl_All.BackColor = Color.White;
                this.lbl_Send.BackColor = Color.White;
                this.lbl_Wait.BackColor = Color.White;
                this.lbl_Sending.BackColor = Color.White;
                this.lbl_BulkSend.BackColor = Color.White;

                // The other tabs' saved colors are reset to 255,255,255 to match the white
                // backgrounds set just above; otherwise their next MouseLeave would repaint
                // whatever tint was saved before. The Fail fields are left alone because they were
                // just set to the active tint.
                this._color_btn_All_a = 255;
                this._color_btn_All_g = 255;
                this._color_btn_All_b = 255;
                this._color_btn_Sending_a = 255;
                this._color_btn_Sending_g = 255;
                this._color_btn_Sending_b = 255;
                this._color_btn_BulkSend_a = 255;
                this._color_btn_BulkSend_g = 255;
                this._color_btn_BulkSend_b = 255;
                this._color_btn_Wait_a = 255;
                this._color_btn_Wait_g = 255;
                this._color_btn_Wait_b = 255;
                this._color_btn_Send_a = 255;
                this._color_btn_Send_g = 255;
                this._color_btn_Send_b = 255;
                // Each button's image and its _img_btn_* field get the same resource, so
                // MouseLeave restores this state. The other tabs get their base image, Fail gets
                // the variant ending in 3, and the hover handler uses the variant ending in 2.
                this.btn_All.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                this._img_btn_All = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                this.btn_Send.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                this._img_btn_Send = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail3;
                this._img_btn_Fail = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail3;
                this.btn_Wait.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                this._img_btn_Wait = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                this.btn_Sending.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                this._img_btn_Sending = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
                this._img_btn_BulkSend = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

                // Exactly one of the six flags ends up true. The hover handlers test these flags
                // so they leave the active tab's look alone.
                this.blnAll = false;
                this.blnSend = false;
                this.blnSending = false;
                this.blnWait = false;
                this.blnFail = true;
                this.blnBulkSend = false;

                blnClear = true;
                // The order here is PageClear(true), then the two status fields, then
                // LoadSendFaxList, then thumbnails. Every tab click in this file keeps that order.
                PageClear(blnClear);

                // Failed faxes of every send type: the status field carries the tab's state while
                // the send type stays strFaxTypeAll. The bulk send tab is the exception and sets
                // both fields to strBulkSend.
                _strSendStatusType = FaxConfig.strFail;
                _strFaxSendType = FaxConfig.strFaxTypeAll;

                this.LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;
                // Thumbnail loading is requested only after LoadSendFaxList returns, with both the
                // send box flag and the paging flag true.
                this.AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception exp)
            {
                // An exception in any step above is logged and swallowed. Colors and flags already
                // changed keep their new values, and later steps such as the list load or the
                // thumbnails do not run.
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 마우스 오버시 이벤트 처리
        private void lbl_Fail_MouseHover(object sender, EventArgs e)
        {
            // Acts only while Fail is not the active tab, so the active look set by the click is
            // never replaced by the hover look. The current image and color are saved into the
            // shared fields before the tint is applied, and lbl_Fail_MouseLeave reads them back.
            try
            {
                if (!this.blnFail)
                {
                    this._img_btn_Fail = this.btn_Fail.Image;
                    // The first saved number is the color's alpha, which MouseLeave then passes as
                    // red. For the white label of an inactive tab both are 255, so leaving gives
                    // white back: A 255, G 255, B 255 becomes 255,255,255.
                    this._color_btn_Fail_a = this.lbl_Fail.BackColor.A;
                    this._color_btn_Fail_g = this.lbl_Fail.BackColor.G;
                    this._color_btn_Fail_b = this.lbl_Fail.BackColor.B;
                    this.lbl_Fail.BackColor = Color.FromArgb(255, 240, 240);
                    this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail2;
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 마우스가Leave 이벤트 처리
        private void lbl_Fail_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores whatever the last hover or click saved. While Fail is active the hover
                // handler skips saving, so this puts back the active tint and the image ending in
                // 3 that the click stored.
                if (_img_btn_Fail != null)
                {
                    this.btn_Fail.Image = _img_btn_Fail;
                    this.lbl_Fail.BackColor = Color.FromArgb(_color_btn_Fail_a, _color_btn_Fail_g, _color_btn_Fail_b);
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        #endregion
        #region [대기 리스트]
        // 팩스함 리스트(대기) 클릭
        private void lbl_Wait_Click(object sender, EventArgs e)
        {
            // Same sequence as the failed tab, this time for waiting faxes.
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                SearchBoxLostFocus((Control)sender);
                this.chk_AllCheck.Checked = false;

                // Here the saved color is read back from the label instead of written as
                // constants. A three-value FromArgb is opaque, so A is 255, which equals this
                // tint's red. MouseLeave therefore rebuilds 255,243,223.
                this.lbl_Wait.BackColor = Color.FromArgb(255, 243, 223);
                this._color_btn_Wait_a = lbl_Wait.BackColor.A;
                this._color_btn_Wait_g = lbl_Wait.BackColor.G;
                this._color_btn_Wait_b = lbl_Wait.BackColor.B;
                this.lbl_All.BackColor = Color.White;
                this.lbl_Send.BackColor = Color.White;
                this.lbl_Fail.BackColor = Color.White;
                this.lbl_Sending.BackColor = Color.White;
                this.lbl_BulkSend.BackColor = Color.White;

                // Fail and Send are reset in the separate group below, so all five tabs other than
                // Wait end at 255.
                this._color_btn_All_a = 255;
                this._color_btn_All_g = 255;
                this._color_btn_All_b = 255;
                this._color_btn_Sending_a = 255;
                this._color_btn_Sending_g = 255;
                this._color_btn_Sending_b = 255;
                this._color_btn_BulkSend_a = 255;
                this._color_btn_BulkSend_g = 255;
                this._color_btn_BulkSend_b = 255;

                this._color_btn_Fail_a = 255;
                this._color_btn_Fail_g = 255;
                this._color_btn_Fail_b = 255;
                this._color_btn_Send_a = 255;
                this._color_btn_Send_g = 255;
                this._color_btn_Send_b = 255;
                this.btn_All.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                this._img_btn_All = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                this.btn_Send.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                this._img_btn_Send = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                this._img_btn_Fail = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                // Only Wait gets the variant ending in 3. Every other button returns to its base
                // image.
                this.btn_Wait.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait3;
                this._img_btn_Wait = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait3;
                this.btn_Sending.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                this._img_btn_Sending = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
                this._img_btn_BulkSend = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

                this.blnAll = false;
                this.blnSend = false;
                this.blnSending = false;
                this.blnWait = true;
                this.blnFail = false;
                this.blnBulkSend = false;

                blnClear = true;
                PageClear(blnClear);

                // Waiting faxes of any send type.
                _strSendStatusType = FaxConfig.strWait;
                _strFaxSendType = FaxConfig.strFaxTypeAll;

                this.LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;
                this.AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 마우스가Leave 이벤트 처리
        private void lbl_Wait_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Same restore as the other leave handlers. While Wait is active it repaints
                // 255,243,223 and the image ending in 3.
                if (_img_btn_Wait != null)
                {
                    this.btn_Wait.Image = _img_btn_Wait;
                    this.lbl_Wait.BackColor = Color.FromArgb(_color_btn_Wait_a, _color_btn_Wait_g, _color_btn_Wait_b);
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 마우스 오버시 이벤트 처리
        private void lbl_Wait_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Skips the hover look when Wait is the active tab. Otherwise it saves the current
                // image and color for lbl_Wait_MouseLeave first.
                if (!this.blnWait)
                {
                    this._img_btn_Wait = this.btn_Wait.Image;
                    this._color_btn_Wait_a = lbl_Wait.BackColor.A;
                    this._color_btn_Wait_g = lbl_Wait.BackColor.G;
                    this._color_btn_Wait_b = lbl_Wait.BackColor.B;
                    this.lbl_Wait.BackColor = Color.FromArgb(255, 243, 223);
                    this.btn_Wait.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait2;
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        #endregion
        #region [전송중 리스트]
        // 전송중 리스트(발송중) 클릭
        private void lbl_Sending_Click(object sender, EventArgs e)
        {
            // Same sequence as the other tabs, for faxes currently being sent.
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                SearchBoxLostFocus((Control)sender);
                this.chk_AllCheck.Checked = false;

                // The tint's red, 235, is stored directly in the _a field. MouseLeave uses that
                // field as red, so leaving the active Sending tab repaints 235,237,240.
                this.lbl_Sending.BackColor = Color.FromArgb(235, 237, 240);
                this._color_btn_Sending_a = 235;
                this._color_btn_Sending_g = 237;
                this._color_btn_Sending_b = 240;
                this.lbl_All.BackColor = Color.White;
                this.lbl_Send.BackColor = Color.White;
                this.lbl_Fail.BackColor = Color.White;
                this.lbl_Wait.BackColor = Color.White;
                this.lbl_BulkSend.BackColor = Color.White;

                this._color_btn_All_a = 255;
                this._color_btn_All_g = 255;
                this._color_btn_All_b = 255;
                // Wait, BulkSend, Fail and Send fields all return to 255 here, matching their
                // white labels.
                this._color_btn_Wait_a = 255;
                this._color_btn_Wait_g = 255;
                this._color_btn_Wait_b = 255;
                this._color_btn_BulkSend_a = 255;
                this._color_btn_BulkSend_g = 255;
                this._color_btn_BulkSend_b = 255;

                this._color_btn_Fail_a = 255;
                this._color_btn_Fail_g = 255;
                this._color_btn_Fail_b = 255;
                this._color_btn_Send_a = 255;
                this._color_btn_Send_g = 255;
                this._color_btn_Send_b = 255;
                this.btn_All.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                this._img_btn_All = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                this.btn_Send.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                this._img_btn_Send = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                this._img_btn_Fail = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                this.btn_Wait.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                this._img_btn_Wait = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                // Sending is the only button given the variant ending in 3.
                this.btn_Sending.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending3;
                this._img_btn_Sending = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending3;
                this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
                this._img_btn_BulkSend = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

                this.blnAll = false;
                this.blnSend = false;
                this.blnSending = true;
                this.blnWait = false;
                this.blnFail = false;
                this.blnBulkSend = false;

                blnClear = true;
                PageClear(blnClear);

                // Faxes in the sending state, any send type.
                _strSendStatusType = FaxConfig.strSending;
                _strFaxSendType = FaxConfig.strFaxTypeAll;

                this.LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;
                this.AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 마우스 오버시 이벤트 처리
        private void lbl_Sending_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // An inactive Sending label is white, so the alpha saved into _a (255) equals
                // white's red. Leaving then restores 255,255,255 rather than the 235 used while
                // active.
                if (!this.blnSending)
                {
                    this._img_btn_Sending = this.btn_Sending.Image;
                    this._color_btn_Sending_a = lbl_Sending.BackColor.A;
                    this._color_btn_Sending_g = lbl_Sending.BackColor.G;
                    this._color_btn_Sending_b = lbl_Sending.BackColor.B;
                    this.lbl_Sending.BackColor = Color.FromArgb(235, 237, 240);
                    this.btn_Sending.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending2;
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 마우스가Leave 이벤트 처리
        private void lbl_Sending_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The restore depends on the hover or click having run first. Until then the null
                // check leaves the button as it is.
                if (_img_btn_Sending != null)
                {
                    this.btn_Sending.Image = _img_btn_Sending;
                    this.lbl_Sending.BackColor = Color.FromArgb(_color_btn_Sending_a, _color_btn_Sending_g, _color_btn_Sending_b);
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        #endregion
        #region [대량 발송 리스트]
        // 대량전송(BulkSend) 클릭
        private void lbl_BulkSend_Click(object sender, EventArgs e)
        {
            // Same sequence as the other tabs, for the bulk send list.
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                SearchBoxLostFocus((Control)sender);
                this.chk_AllCheck.Checked = false;

                // Red 243 goes into the _a field, which MouseLeave uses as red, so leaving the
                // active tab keeps 243,234,245.
                this.lbl_BulkSend.BackColor = Color.FromArgb(243, 234, 245);
                this._color_btn_BulkSend_a = 243;
                this._color_btn_BulkSend_g = 234;
                this._color_btn_BulkSend_b = 245;
                this.lbl_All.BackColor = Color.White;
                this.lbl_Send.BackColor = Color.White;
                this.lbl_Fail.BackColor = Color.White;
                this.lbl_Wait.BackColor = Color.White;
                this.lbl_Sending.BackColor = Color.White;

                this._color_btn_All_a = 255;
                this._color_btn_All_g = 255;
                this._color_btn_All_b = 255;
                this._color_btn_Wait_a = 255;
                this._color_btn_Wait_g = 255;
                this._color_btn_Wait_b = 255;
                this._color_btn_Sending_a = 255;
                this._color_btn_Sending_g = 255;
                this._color_btn_Sending_b = 255;

                this._color_btn_Fail_a = 255;
                this._color_btn_Fail_g = 255;
                this._color_btn_Fail_b = 255;
                this._color_btn_Send_a = 255;
                this._color_btn_Send_g = 255;
                this._color_btn_Send_b = 255;
                this.btn_All.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                this._img_btn_All = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
                this.btn_Send.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                this._img_btn_Send = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
                this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                this._img_btn_Fail = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
                this.btn_Wait.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                this._img_btn_Wait = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
                this.btn_Sending.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                this._img_btn_Sending = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
                // BulkSend alone gets the variant ending in 3.
                this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend3;
                this._img_btn_BulkSend = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend3;

                this.blnAll = false;
                this.blnSend = false;
                this.blnSending = false;
                this.blnWait = false;
                this.blnFail = false;
                this.blnBulkSend = true;

                blnClear = true;
                PageClear(blnClear);

                // Unlike the other tab clicks, both the status field and the send type are set to
                // strBulkSend rather than pairing a status with strFaxTypeAll.
                _strSendStatusType = FaxConfig.strBulkSend;
                _strFaxSendType = FaxConfig.strBulkSend;

                this.LoadSendFaxList();

                blnSendBox = true;
                blnPage = true;
                this.AsyncGetThumnailImage(blnSendBox, blnPage);
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 마우스 오버시 이벤트 처리
        private void lbl_BulkSend_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Skipped while bulk send is active. Otherwise it saves the current look before
                // applying the hover tint and the image ending in 2.
                if (!this.blnBulkSend)
                {
                    this._img_btn_BulkSend = this.btn_BulkSend.Image;
                    this._color_btn_BulkSend_a = lbl_BulkSend.BackColor.A;
                    this._color_btn_BulkSend_g = lbl_BulkSend.BackColor.G;
                    this._color_btn_BulkSend_b = lbl_BulkSend.BackColor.B;
                    this.lbl_BulkSend.BackColor = Color.FromArgb(243, 234, 245);
                    this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend2;
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 마우스가Leave 이벤트 처리
        private void lbl_BulkSend_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Restores the saved bulk send image and tint, using the _a field as the red
                // channel.
                if (_img_btn_BulkSend != null)
                {
                    this.btn_BulkSend.Image = _img_btn_BulkSend;
                    this.lbl_BulkSend.BackColor = Color.FromArgb(_color_btn_BulkSend_a, _color_btn_BulkSend_g, _color_btn_BulkSend_b);
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        #endregion
        #region [리스트 검색]
        // 엔터키 이벤트
        private void txt_box_Search_KeyEnter(object sender, KeyEventArgs e)
        {
            // Handles only the Return key; any other key leaves the screen unchanged.
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // These changes happen before the empty check. Even an empty search hides the
                    // status panel, clears select-all and shows the heading 검색결과 (search results),
                    // and then the popup opens.
                    this.pn_FaxStatus.Visible = false;
                    this.chk_AllCheck.Checked = false;

                    this.lbl_FaxBoxName.Text = "검색결과";
                    // The keyword is stored even when it is empty.
                    _strSearchKeyword = this.txt_box_Search.text;
                    // A null or empty keyword opens the search popup with this form passed in, and
                    // no search runs. A keyword made only of spaces is not empty and goes on to
                    // FaxSearch.
                    if (string.IsNullOrEmpty(_strSearchKeyword))
                    {
                        FaxPopUp faxPopUp = new FaxPopUp();
                        faxPopUp.ShowSearchPopUp(this);
                    }
                    else
                    {
                        // The order here is FaxBoxInit, then PageClear, then FaxSearch. The detail
                        // handlers below call PageClear before FaxBoxInit.
                        FaxBoxInit();
                        blnClear = true;
                        PageClear(blnClear);
                        FaxSearch();

                        blnSendBox = false;
                        // Search passes blnSendBox false, while the tab clicks pass true.
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);
                    }
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // 상세 검색
        #region [상세검색]
        private void txt_box_Subject_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the subject field runs the detailed search. The user name, company name and
            // fax number handlers below repeat this body step for step.
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                //검색창에 Enter키가 눌리면
                if (e.KeyCode == Keys.Return)
                {
                    // The detail search panel is hidden in addition to the status panel that the
                    // quick search hides.
                    this.pn_FaxStatus.Visible = false;
                    this.chk_AllCheck.Checked = false;
                    this.pn_Detail_Search.Visible = false;
                    this.lbl_FaxBoxName.Text = "검색결과";
                    // The condition tests txt_box_Search, the same box the quick search reads, not
                    // the subject field. When it is empty the popup opens and the detail fields
                    // keep their values.
                    if (string.IsNullOrEmpty(this.txt_box_Search.text))
                    {
                        FaxPopUp faxPopUp = new FaxPopUp();
                        faxPopUp.ShowSearchPopUp(this);
                    }
                    else
                    {
                        // Runs PageClear, then FaxBoxInit, then FaxSearchDetail, and then asks for
                        // thumbnails with the send box flag false, as the quick search does.
                        blnClear = true;
                        PageClear(blnClear);
                        FaxBoxInit();
                        FaxSearchDetail();

                        blnSendBox = false;
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);

                        // 상세검색바 초기화
                        this.txt_box_ComName.Text = "";
                        this.txt_box_UserName.Text = "";
                        this.txt_box_FaxNo.Text = "";
                        this.txt_box_Subject.Text = "";
                        // The reset comes only after FaxSearchDetail and the thumbnail call, so
                        // anything those calls read from these controls still holds the typed
                        // values.
                        this.chk_IsDelete.Checked = false;

                        // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException when a
                        // combo has no items. The catch logs it and leaves the remaining combos
                        // and both date pickers unreset.
                        this.cb_ComName.SelectedIndex = 0;
                        this.cb_FaxBox.SelectedIndex = 0;
                        this.cb_UserName.SelectedIndex = 0;
                        this.cb_FaxNo.SelectedIndex = 0;
                        // Both pickers get the same current date and time.
                        this.dt_BeginDate.Value = DateTime.Now;
                        this.dt_EndDate.Value = DateTime.Now;
                    }
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        /// <summary>
        /// Enter in the user name field: the same checks, search and reset as the subject field
        /// handler, in the same order.
        /// </summary>
        private void txt_box_UserName_KeyDown(object sender, KeyEventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                //검색창에 Enter키가 눌리면
                if (e.KeyCode == Keys.Return)
                {
                    this.pn_FaxStatus.Visible = false;
                    this.chk_AllCheck.Checked = false;
                    this.pn_Detail_Search.Visible = false;
                    this.lbl_FaxBoxName.Text = "검색결과";
                    // Again the main search box decides between the popup and the search,
                    // whichever detail field has focus.
                    if (string.IsNullOrEmpty(this.txt_box_Search.text))
                    {
                        FaxPopUp faxPopUp = new FaxPopUp();
                        faxPopUp.ShowSearchPopUp(this);
                    }
                    else
                    {
                        blnClear = true;
                        PageClear(blnClear);
                        FaxBoxInit();
                        FaxSearchDetail();

                        blnSendBox = false;
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);

                        // 상세검색바 초기화
                        this.txt_box_ComName.Text = "";
                        this.txt_box_UserName.Text = "";
                        this.txt_box_FaxNo.Text = "";
                        this.txt_box_Subject.Text = "";
                        this.chk_IsDelete.Checked = false;

                        this.cb_ComName.SelectedIndex = 0;
                        this.cb_FaxBox.SelectedIndex = 0;
                        this.cb_UserName.SelectedIndex = 0;
                        this.cb_FaxNo.SelectedIndex = 0;
                        this.dt_BeginDate.Value = DateTime.Now;
                        this.dt_EndDate.Value = DateTime.Now;
                    }
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        /// <summary>
        /// Enter in the company name field: the same checks, search and reset as the subject field
        /// handler.
        /// </summary>
        private void txt_box_ComName_KeyDown(object sender, KeyEventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                //검색창에 Enter키가 눌리면
                if (e.KeyCode == Keys.Return)
                {
                    this.pn_FaxStatus.Visible = false;
                    this.chk_AllCheck.Checked = false;
                    this.pn_Detail_Search.Visible = false;
                    this.lbl_FaxBoxName.Text = "검색결과";
                    if (string.IsNullOrEmpty(this.txt_box_Search.text))
                    {
                        FaxPopUp faxPopUp = new FaxPopUp();
                        faxPopUp.ShowSearchPopUp(this);
                    }
                    else
                    {
                        blnClear = true;
                        PageClear(blnClear);
                        FaxBoxInit();
                        FaxSearchDetail();

                        blnSendBox = false;
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);

                        // 상세검색바 초기화
                        this.txt_box_ComName.Text = "";
                        this.txt_box_UserName.Text = "";
                        this.txt_box_FaxNo.Text = "";
                        this.txt_box_Subject.Text = "";
                        this.chk_IsDelete.Checked = false;

                        this.cb_ComName.SelectedIndex = 0;
                        this.cb_FaxBox.SelectedIndex = 0;
                        this.cb_UserName.SelectedIndex = 0;
                        this.cb_FaxNo.SelectedIndex = 0;
                        this.dt_BeginDate.Value = DateTime.Now;
                        this.dt_EndDate.Value = DateTime.Now;
                    }
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        /// <summary>
        /// Enter in the fax number field: the same checks, search and reset as the subject field
        /// handler.
        /// </summary>
        private void txt_box_FaxNo_KeyDown(object sender, KeyEventArgs e)
        {
            bool blnSendBox = false;
            bool blnPage = false;
            bool blnClear = false;
            try
            {
                //검색창에 Enter키가 눌리면
                if (e.KeyCode == Keys.Return)
                {
                    this.pn_FaxStatus.Visible = false;
                    this.chk_AllCheck.Checked = false;
                    this.pn_Detail_Search.Visible = false;
                    this.lbl_FaxBoxName.Text = "검색결과";
                    if (string.IsNullOrEmpty(this.txt_box_Search.text))
                    {
                        FaxPopUp faxPopUp = new FaxPopUp();
                        faxPopUp.ShowSearchPopUp(this);
                    }
                    else
                    {
                        blnClear = true;
                        PageClear(blnClear);
                        FaxBoxInit();
                        FaxSearchDetail();

                        blnSendBox = false;
                        blnPage = true;
                        this.AsyncGetThumnailImage(blnSendBox, blnPage);

                        // 상세검색바 초기화
                        this.txt_box_ComName.Text = "";
                        this.txt_box_UserName.Text = "";
                        this.txt_box_FaxNo.Text = "";
                        this.txt_box_Subject.Text = "";
                        this.chk_IsDelete.Checked = false;

                        this.cb_ComName.SelectedIndex = 0;
                        this.cb_FaxBox.SelectedIndex = 0;
                        this.cb_UserName.SelectedIndex = 0;
                        this.cb_FaxNo.SelectedIndex = 0;
                        this.dt_BeginDate.Value = DateTime.Now;
                        this.dt_EndDate.Value = DateTime.Now;
                    }
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        // Combobox KeyPress 방지 이벤트
        private void cb_Year_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every KeyPress handled drops typed characters, so nothing can be typed into
            // this combo's text. Arrow keys raise KeyDown, not KeyPress, so they can still change
            // the selection.
            try
            {
                e.Handled = true;
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        /// <summary>
        /// Same typing block for the month combo. Neither the year nor the month combo is reset by
        /// the detail search handlers.
        /// </summary>
        private void cb_Month_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        /// <summary>
        /// Same typing block for the fax box combo, which the detail search reset sets back to
        /// index 0.
        /// </summary>
        private void cb_FaxBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        /// <summary>
        /// Same typing block for the user name combo.
        /// </summary>
        private void cb_UserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        /// <summary>
        /// Same typing block for the company name combo.
        /// </summary>
        private void cb_ComName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        /// <summary>
        /// Same typing block for the fax number combo.
        /// </summary>
        private void cb_FaxNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                e.Handled = true;
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        #endregion
        #endregion
        #region [ToolTip]
        //팩스함 ToolTip
        private void lbl_RecvBoxName_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text is read from the label on every hover, so a box name changed after
            // load shows its current text. All three labels share the ttBoxName tooltip component.
            try
            {
                this.ttBoxName.SetToolTip(this.lbl_RecvBoxName, this.lbl_RecvBoxName.Text);
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        //공유함 ToolTip
        private void lbl_ShareBoxName_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Same as the receive box label, for the shared box name.
                this.ttBoxName.SetToolTip(this.lbl_ShareBoxName, this.lbl_ShareBoxName.Text);
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        //발송함 ToolTip
        private void lbl_SendBoxName_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Same as the receive box label, for the send box name.
                this.ttBoxName.SetToolTip(this.lbl_SendBoxName, this.lbl_SendBoxName.Text);
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        #endregion
        #region [정렬 클릭 이벤트]
        /// <summary>
        /// Shows or hides the sort options panel on each click. SearchBoxLostFocus runs first, as
        /// in the tab clicks.
        /// </summary>
        private void lbl_SortValue_Click(object sender, EventArgs e)
        {
            try
            {
                SearchBoxLostFocus((Control)sender);
                // A straight toggle: two clicks return the panel to where it started, and nothing
                // else here changes its visibility.
                if (this.pn_SortValue.Visible == true)
                {
                    this.pn_SortValue.Visible = false;
                }
                else
                {
                    this.pn_SortValue.Visible = true;
                }
            }
            catch (Exception exp)
            {
                using (ClsError clsErr = new ClsError())
                {
                    clsErr.ErrorLogFileSave(exp);
                }
            }
        }
        #endregion
    }
    #endregion
}
