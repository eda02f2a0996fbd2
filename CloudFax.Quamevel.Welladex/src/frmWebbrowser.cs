/*
 * Shows a web page inside a borderless window that can be dragged by its top strip. On Load the
 * embedded browser navigates to the URL given to the constructor; the parameterless constructor
 * leaves it as an empty string. A left press on the form within 28 pixels of the top is passed to
 * Windows as a title-bar click, which starts a normal window move. The close image swaps between
 * two pictures on hover and leave, and closes the form on click.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    public partial class frmWebbrowser : Form
    {
        #region _ Private Field _
        private string _strURL = string.Empty;
        #endregion

        #region _ DLLImport _
        /// <summary>
        /// Win32 message for a mouse press in a window's non-client area, and the hit-test code
        /// that marks that press as being on the title bar.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        #endregion

        #region _ Construction _
        public frmWebbrowser()
        {
            this.InitializeComponent();
        }

        public frmWebbrowser(string strURL)
        {
            this.InitializeComponent();

            this._strURL = strURL;
        }
        #endregion

        #region _ Event _
        private void frmWebbrowser_Load(object sender, EventArgs e)
        {
            try
            {
                this.CallbackNoBrowser.Navigate(this._strURL);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void frmWebbrowser_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only presses on the form's own surface reach this handler; the embedded browser,
                // which starts at y 26, receives its own mouse input, so in practice the drag
                // strip is the band above it.
                if (e.Y <= 28)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        // The mouse capture taken by the press is released first, so the caption
                        // press sent next is handled by the system's window move, which follows
                        // the mouse until the button is released.
                        ReleaseCapture();
                        SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Close_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The alternate image acts as a hover highlight, and MouseLeave restores the
                // normal one.
                this.btn_Close.Image = Properties.Resources.img_WebbrowserClose2;

            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Close_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                this.btn_Close.Image = Properties.Resources.img_WebbrowserClose;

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
