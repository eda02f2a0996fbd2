/*
 * Shows a small borderless popup with a title and up to four lines of text. The constructor stores
 * the texts. The Load handler copies them into the designer's labels and grows the form by 20
 * pixels for each optional line present. Paint draws a grey one-pixel border, and clicking the
 * close image closes the form. Each handler logs its exceptions instead of letting them propagate.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    public partial class frmToolTip : Form
    {
        #region _ Public Field _
        public int _intToolTipType;
        #endregion

        #region _ Private Field _
        private MainForm _form;

        private string _strTitle = string.Empty;
        private string _strContent1 = string.Empty;
        private string _strContent2 = string.Empty;
        private string _strContent3 = string.Empty;
        private string _strContent4 = string.Empty;
        #endregion

        #region _ Construction _
        public frmToolTip(MainForm form, string strTitle, string strContent1, string strContent2, string strContent3, string strContent4, int intToolTipType)
        {
            this.InitializeComponent();

            this._form = form;
            this._strTitle = strTitle;
            this._strContent1 = strContent1;
            this._strContent2 = strContent2;
            this._strContent3 = strContent3;
            this._strContent4 = strContent4;
            this._intToolTipType = intToolTipType;
        }
        #endregion

        #region _ Event _
        private void frmToolTip_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // One less than the size because a one-pixel DrawRectangle covers width + 1
                // pixels; with Width 280 the right edge lands on x = 279, the last visible column.
                int _intWidth = this.Width - 1;
                int _intHeight = this.Height - 1;

                Pen p = new Pen(Color.FromArgb(180, 180, 180), 1);

                e.Graphics.DrawRectangle(p, 0, 0, _intWidth, _intHeight);
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }
            }
        }

        private void frmToolTip_Load(object sender, EventArgs e)
        {
            try
            {
                this.lbl_Title.Text = this._strTitle;
                this.Text = this._strTitle;
                this.lbl_Content1.Text = this._strContent1;
                this.lbl_Content2.Text = this._strContent2;

                // Labels sit 20 pixels apart starting at y 45, so 90 fits the title and two lines;
                // the third line needs 110 and the fourth 130, replacing the designer's height.
                this.Height = 90;

                if (!string.IsNullOrEmpty(_strContent3))
                {
                    this.lbl_Content3.Visible = true;
                    this.lbl_Content3.Text = this._strContent3;
                    this.Height = 110;
                }

                // Checked independently of the third line, so with only the fourth set the height
                // becomes 130 and the hidden third label leaves an empty row at y 85.
                if (!string.IsNullOrEmpty(_strContent4))
                {
                    this.lbl_Content4.Visible = true;
                    this.lbl_Content4.Text = this._strContent4;
                    this.Height = 130;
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
        #endregion
    }
}
