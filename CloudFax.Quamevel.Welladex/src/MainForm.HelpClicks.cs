/*
 * Event handlers for MainForm. Clicks on labels, circle images, panels and the custom box
 * components all go to GetControlFocus(this), and any exception is logged through ClsError instead
 * of propagating. A close request is intercepted: the form closes its popups, runs WelladexClose
 * and WelladexInit, and is then minimised and hidden instead of being disposed. Other handlers
 * swap the logout image on hover, copy the time picker's text into _strTime, minimise the window
 * and hide the file upload popup. CalExpPoint counts grid recipients by fax number prefix, then
 * multiplies those counts by unit prices and by the page count shown in lbl_File3 to estimate the
 * points a send will take.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Description of MainForm.
    /// </summary>
    public partial class MainForm : Form
    {

        /// <summary>
        /// Clicks on this and the other decorative controls below send focus back through
        /// GetControlFocus. Errors are only logged, so a click never raises.
        /// </summary>
        private void pb_Circle4_Click(object sender, EventArgs e)
        {
            try
            {
                // The form itself is passed rather than sender, so every click handler in this
                // group behaves the same whichever control raised the event.
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                // A new ClsError is created for each caught exception and disposed by the using
                // block once ErrorLogFileSave returns. The exception is not rethrown, so the event
                // ends normally and the UI keeps running.
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void lbl_RSDate_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void pb_Circle5_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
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
        /// This handler and the two panel handlers after it only call GetControlFocus. Nothing here
        /// changes the radio or lock state.
        /// </summary>
        private void lbl_FaxLock_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void pn_rbtn_Send_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void pn_rbtn_FaxLock_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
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
        /// one_Box2 has both this Click handler and one_Box2_UserClick further down. Whichever of
        /// the two events the component raises, the result is the same focus call.
        /// </summary>
        private void one_Box2_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void pb_Circle6_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void lbl_Receiver1_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void lbl_Receiver2_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void pb_Circle7_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void lbl_File1_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void lbl_File2_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void pb_Circle8_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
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
        /// The fax unit and point labels are display text only. Clicking them reads and changes
        /// nothing, and only triggers the focus call.
        /// </summary>
        private void lbl_FaxUnit1_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void lbl_FaxUnit2_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void pb_Circle9_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void lbl_Point1_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void lbl_Point2_Click(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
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
        /// The UserClick handlers do the same for the custom box components.
        /// </summary>
        private void one_Box1_UserClick(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void one_Box3_UserClick(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void one_Box4_UserClick(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void two_Box1_UserClick(object sender, EventArgs e)
        {
            try
            {
                GetControlFocus(this);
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
        /// This is the UserClick counterpart of one_Box2_Click. Keep the two bodies in step if
        /// either one changes.
        /// </summary>
        private void one_Box2_UserClick(object sender, EventArgs e)
        {

            try
            {
                GetControlFocus(this);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void combobox1_ItemClick(object sender, EventArgs e)
        {
            try
            {
                // The label text is copied exactly as shown, with no parsing or validation.
                // _strTime therefore holds whatever the picker displays when the item is clicked,
                // and can be empty if the label is empty.
                _strTime = this.cb_TimePicker.lbl_DisplayText.Text;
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
        /// This runs on every request to close the form and turns it into a reset followed by a
        /// hide. Because Cancel is set, the form object stays alive and can be shown again.
        /// </summary>
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Cancel is set first, so the form is never closed here, even if a later step
                // throws.
                e.Cancel = true;
                // While the time validation form is open, closing is refused and the window stays
                // as it is.
                if(_frmTimeValid != null)
                    return;
                // Unlike the click handlers, this passes sender cast to Control. If sender is not
                // a Control, the cast throws. The catch then logs the error, and because Cancel is
                // already true, the form stays open and visible.
                GetControlFocus((Control)sender);
                // Puts btn_Clear back to its btn_Close image before the window is hidden.
                this.btn_Clear.Image = CloudFax.Quamevel.Welladex.Properties.Resources.btn_Close;
                // _strWinState is set to the string "1" before any reset runs, so it already holds
                // this value while PopupClose, WelladexClose and WelladexInit execute.
                _strWinState = "1";
                // Popups are closed, then WelladexClose and WelladexInit run in that order, all
                // before hiding.
                PopupClose();
                this.WelladexClose();
                this.WelladexInit();
                // Minimized, taken off the taskbar and hidden, so the process keeps running with
                // no visible window.
                this.WindowState                = FormWindowState.Minimized;
                this.ShowInTaskbar              = false;
                // The form is hidden only after every earlier step succeeds. If one of the resets
                // throws, the catch skips the remaining lines, and the window stays open and
                // visible with partial state.
                this.Hide();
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
        /// Closing runs PopupClose, WelladexClose and WelladexInit, but this minimise button calls
        /// none of them. Popups and state are left exactly as they were.
        /// </summary>
        void pb_Minimum_Click(object sender, EventArgs e)
        {
            try
            {
                // Only minimizes. Unlike closing, the window stays on the taskbar and nothing is
                // reset.
                this.WindowState = FormWindowState.Minimized;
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
        /// MouseHover fires only after the pointer has rested on the control for a moment, so the
        /// _p image appears after a short pause rather than as soon as the pointer enters.
        /// </summary>
        void pb_Logout_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The _p image is shown while hovering; MouseLeave sets it back to _n.
                this.pb_Logout.Image = CloudFax.Quamevel.Welladex.Properties.Resources.img_Logout_p;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        void pb_Logout_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The _n image is restored when the pointer leaves, whether or not MouseHover
                // fired. A quick pass over the control therefore never leaves the hover image
                // showing.
                this.pb_Logout.Image = CloudFax.Quamevel.Welladex.Properties.Resources.img_Logout_n;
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
        /// Estimates the points a fax will cost: each recipient's unit price times the page count
        /// in lbl_File3. Returns -1 on any failure, which callers must tell apart from 0 (no fax
        /// numbers, or unit prices still 0).
        /// </summary>
        private int CalExpPoint(int pages)
        {
            // Every failure in this block ends up in the catch and becomes -1. That includes a fax
            // number shorter than three characters, a missing FaxNo column and page text that
            // cannot be parsed.
            try
            {
                // Despite their names, these two variables count recipients, one for each price
                // group. The unit prices are applied only in the return expression.
                int iFaxPrice   = 0;
                int iFaxPrice2  = 0;
                // Starts at 1, skipping row 0, which is treated as the grid's header row.
                for(int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    // Rows with a null or empty FaxNo are not counted, so blank rows cost nothing.
                    if (gd_Receiver.Rows[i]["FaxNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[i]["FaxNo"].ToString()))
                    {
                        // Numbers starting with 030 or 050 are priced at _intFaxUnitPrice2 and all
                        // others at _intFaxUnitPrice. A number shorter than three characters makes
                        // Substring throw, so the whole estimate becomes -1.
                        if(gd_Receiver.Rows[i]["FaxNo"].ToString().Substring(0, 3).Equals("030") || gd_Receiver.Rows[i]["FaxNo"].ToString().Substring(0, 3).Equals("050"))
                            iFaxPrice2++;
                        else
                            iFaxPrice++;
                    }
                }
                // The page count comes from lbl_File3, not the pages argument. Non-numeric text
                // throws and gives -1. Example: prices 100 and 50, three ordinary numbers, two
                // 030/050 numbers and 4 pages give 100*3*4 + 50*2*4 = 1600.
                return (_intFaxUnitPrice * iFaxPrice) * Convert.ToInt32(lbl_File3.Text) + (_intFaxUnitPrice2 * iFaxPrice2) * Convert.ToInt32(lbl_File3.Text);
            }
            catch (Exception ex)
            {
                // The exception is written to the log before -1 is returned, so the cause of the
                // failure is recorded even though callers see only the sentinel.
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
                // -1 is the failure value; the exception has already been logged.
                return -1;
            }
        }

        void pb_FileUploding_Close_Click(object sender, EventArgs e)
        {
            // Unlike the other handlers in this file, this one has no try/catch. An exception from
            // HideFileUploadLoadingPopup goes to the WinForms event dispatcher instead of being
            // logged through ClsError.
            HideFileUploadLoadingPopup();
        }

    }
}
