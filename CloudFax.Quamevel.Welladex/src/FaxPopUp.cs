/*
 * Shows the application's popup windows, each centred over a given form or, for the exit prompt,
 * over the primary screen. Every method follows the same path: it takes the form cached in its
 * field (reusing it or building a new one), switches StartPosition to Manual, computes a centred
 * Location, then displays the form. The notice and browser popups are rebuilt on every call, and
 * the others reuse an instance that has not been disposed. Any exception inside a method is
 * written through ClsError.ErrorLogFileSave and swallowed, so callers never see a failure.
 */
using System;

// 사용자 정의 참조
using System.Windows.Forms;
using System.Drawing;
using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Holds one instance of each popup so repeated calls reuse the same window. Except where a
    /// call rebuilds its form with new text, a form is rebuilt only when it is null or has been
    /// disposed.
    /// </summary>
    class FaxPopUp
    {
        /// <summary>
        /// A notice shown with ShowDialog is hidden, not disposed, when it closes. Each notice call
        /// therefore disposes it and builds a new one with the given text.
        /// </summary>
        public frmNoticeValid _frmNoticeValid;
        /// <summary>
        /// Each of these fields is read and written only by its own Show method. A form closed
        /// after ShowDialog is not disposed by that close, so its next call reuses the same
        /// instance with its old state.
        /// </summary>
        public frmCover _frmCover;
        public frmDeployeeValid _frmDeployeeValid;
        public frmSearchValid _frmSearchValid;
        public frmLogOutValid _frmLogOutValid;
        public frmFileUploadError _frmFileUploadError;
        public frmWebbrowser _frmWebbrowser;

        /// <summary>
        /// This form is positioned against the primary screen rather than the calling form; see
        /// ShowExitPopUp.
        /// </summary>
        public frmExitValid _frmExitValid;
        
        public void ShowNoticePopUp(Form form, string strNoticeText)
        {
            try
            {
                // The text reaches the dialog only through its constructor, so the cached form is
                // disposed and rebuilt with strNoticeText.
                if (_frmNoticeValid != null)
                    _frmNoticeValid.Dispose();
                _frmNoticeValid = new frmNoticeValid(strNoticeText);

                // Centres the notice on the owner in screen coordinates. For example, with the
                // owner at (100, 50) sized 800x600 and the notice sized 300x200, the location is
                // ((800-300)/2+100, (600-200)/2+50) = (350, 250). Integer division drops any odd
                // pixel.
                Point point = new Point(( form.Size.Width - _frmNoticeValid.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmNoticeValid.Size.Height) / 2 + form.Location.Y);
                // Manual must be set for the Location assigned next to be honoured. Under the
                // default start position, WinForms picks its own place when the form is shown.
                _frmNoticeValid.StartPosition = FormStartPosition.Manual;
                _frmNoticeValid.Location = point;
                _frmNoticeValid.BringToFront();
                // ShowDialog blocks until the notice is closed, so the caller resumes only after
                // the user dismisses it.
                _frmNoticeValid.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. A null form, for instance, throws at the
                // centring step, and the notice is never shown.
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// This overload follows the same flow as the single-text one, passing two texts to the
        /// constructor.
        /// </summary>
        public void ShowNoticePopUp(Form form, string strNoticeText1, string strNoticeText2)
        {
            try
            {
                if (_frmNoticeValid != null)
                    _frmNoticeValid.Dispose();
                _frmNoticeValid = new frmNoticeValid(strNoticeText1, strNoticeText2);

                Point point = new Point((form.Size.Width - _frmNoticeValid.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmNoticeValid.Size.Height) / 2 + form.Location.Y);
                _frmNoticeValid.StartPosition = FormStartPosition.Manual;
                _frmNoticeValid.Location = point;
                _frmNoticeValid.ShowDialog();
                _frmNoticeValid.BringToFront();
            }
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// This overload follows the same flow again, with three texts passed to the constructor.
        /// </summary>
        public void ShowNoticePopUp(Form form, string strNoticeText1, string strNoticeText2, string strNoticeText3)
        {
            try
            {
                if (_frmNoticeValid != null)
                    _frmNoticeValid.Dispose();
                _frmNoticeValid = new frmNoticeValid(strNoticeText1, strNoticeText2, strNoticeText3);

                Point point = new Point((form.Size.Width - _frmNoticeValid.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmNoticeValid.Size.Height) / 2 + form.Location.Y);
                _frmNoticeValid.StartPosition = FormStartPosition.Manual;
                _frmNoticeValid.Location = point;
                _frmNoticeValid.ShowDialog();
                _frmNoticeValid.BringToFront();
            }
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }
        
        /// <summary>
        /// strQuestionText reaches the form only through its constructor, which runs only when no
        /// live form is cached. A reused form keeps the text it was first built with.
        /// </summary>
        public void ShowExitPopUp(MainForm form, string strQuestionText)
        {
            try
            {
                if (_frmExitValid == null || _frmExitValid.IsDisposed)
                    _frmExitValid = new frmExitValid(form, strQuestionText);

                // This popup is centred on the primary screen rather than on form. With a
                // 1920x1080 screen and a 400x200 dialog, the location is (960-200, 540-100) =
                // (760, 440). Only the primary screen's Bounds are used.
                Point point = new Point(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - (_frmExitValid.Width / 2), System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - (_frmExitValid.Height / 2));
                _frmExitValid.StartPosition = FormStartPosition.Manual;
                _frmExitValid.Location = point;
                _frmExitValid.ShowDialog();
                _frmExitValid.BringToFront();
            }
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// The cover is shown modelessly, so Show returns at once and the caller keeps running
        /// while it stays up. A second call while it is open reuses and repositions the same
        /// window.
        /// </summary>
        public void ShowCoverPopUp(MainForm form)
        {
            try
            {
                if (_frmCover == null || _frmCover.IsDisposed)
                    _frmCover = new frmCover(form);

                _frmCover.StartPosition = FormStartPosition.Manual;
                // Here StartPosition is set before Location is computed. Either order works as
                // long as both come before Show.
                Point point = new Point((form.Size.Width - _frmCover.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmCover.Size.Height) / 2 + form.Location.Y);
                _frmCover.Location = point;
                _frmCover.BringToFront();
                _frmCover.Show();
            }
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }

        public void ShowDeployeeServicePopUp(MainForm form)
        {
            try
            {
                if (_frmDeployeeValid == null || _frmDeployeeValid.IsDisposed)
                    _frmDeployeeValid = new frmDeployeeValid(form);

                // ShowDialog throws InvalidOperationException on a form that is already visible,
                // so a reused instance is hidden first.
                _frmDeployeeValid.Visible = false;
                _frmDeployeeValid.StartPosition = FormStartPosition.Manual;
                Point point = new Point((form.Size.Width - _frmDeployeeValid.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmDeployeeValid.Size.Height) / 2 + form.Location.Y);
                _frmDeployeeValid.Location = point;
                _frmDeployeeValid.ShowDialog();
                _frmDeployeeValid.BringToFront();
                _frmDeployeeValid.Owner = (Form)form;
            }
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// frmSearchValid is built with no arguments, so nothing from the caller reaches it apart
        /// from the position.
        /// </summary>
        public void ShowSearchPopUp(Form form)
        {
            try
            {
                if (_frmSearchValid == null || _frmSearchValid.IsDisposed)
                    _frmSearchValid = new frmSearchValid();

                _frmSearchValid.StartPosition = FormStartPosition.Manual;

                Point point = new Point((form.Size.Width - _frmSearchValid.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmSearchValid.Size.Height) / 2 + form.Location.Y);
                _frmSearchValid.Location = point;
                _frmSearchValid.BringToFront();
                _frmSearchValid.ShowDialog();
            }
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// As with the exit prompt, strQuestionText1 is applied only when a new form is built. A
        /// cached, undisposed form keeps its earlier text.
        /// </summary>
        public void ShowLogOutPopUp(MainForm form, string strQuestionText1)
        {
            try
            {
                if (_frmLogOutValid == null || _frmLogOutValid.IsDisposed)
                    _frmLogOutValid = new frmLogOutValid(form, strQuestionText1);

                _frmLogOutValid.StartPosition = FormStartPosition.Manual;
                Point point = new Point((form.Size.Width - _frmLogOutValid.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmLogOutValid.Size.Height) / 2 + form.Location.Y);
                _frmLogOutValid.Location = point;
                _frmLogOutValid.ShowDialog();
                _frmLogOutValid.BringToFront();
            }     
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// This popup takes the main form but no text, so a cached instance is shown again
        /// unchanged.
        /// </summary>
        public void ShowFileUploadErrorPopUp(MainForm form)
        {
            try
            {
                if (_frmFileUploadError == null || _frmFileUploadError.IsDisposed)
                    _frmFileUploadError = new frmFileUploadError(form);

                _frmFileUploadError.StartPosition = FormStartPosition.Manual;

                Point point = new Point((form.Size.Width - _frmFileUploadError.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmFileUploadError.Size.Height) / 2 + form.Location.Y);
                _frmFileUploadError.Location = point;
                _frmFileUploadError.BringToFront();
                _frmFileUploadError.ShowDialog();
            }
            catch (Exception ex)
            {
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }

        public void ShowWebbrowserPopUp(Form form, string strURL)
        {
            try
            {
                // The URL is passed only through the constructor, so the cached browser form is
                // disposed and rebuilt with strURL.
                if (_frmWebbrowser != null)
                    _frmWebbrowser.Dispose();
                _frmWebbrowser = new frmWebbrowser(strURL);

                _frmWebbrowser.StartPosition = FormStartPosition.Manual;
                // The offset can be negative when the browser form is larger than the owner. A
                // 600-wide owner at X=100 with a 1000-wide browser gives (600-1000)/2+100 = -100,
                // which places the browser partly left of the owner.
                Point point = new Point((form.Size.Width - _frmWebbrowser.Size.Width) / 2 + form.Location.X, (form.Size.Height - _frmWebbrowser.Size.Height) / 2 + form.Location.Y);
                _frmWebbrowser.Location = point;
                _frmWebbrowser.BringToFront();
                _frmWebbrowser.ShowDialog();
            }
            catch (Exception ex)
            {
                // As in every method here, the failure is only logged, and the caller cannot tell
                // that the browser did not open.
                using (ClsError error = new ClsError())
                {
                    error.ErrorLogFileSave(ex);
                }
            }
        }
    }
}
