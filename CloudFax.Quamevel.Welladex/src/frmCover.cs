/*
 * Lets the user pick a fax cover page, preview its PNG image and type a memo of at most 255 EUC-KR
 * bytes. On Confirm it writes a use flag, the cover key and the memo onto the MainForm given to
 * the constructor, then calls that form's AddCover. The combo's text is looked up in dic_cover to
 * get a key, and the key plus ".png" in the startup folder is the image shown in the preview box.
 * The memo box shows a grey placeholder text that Enter, Leave and Load swap with user text, and
 * Confirm treats that text as an empty memo. Cancel and Close change the main window only when its
 * cover mode is "0". Every event handler catches its exceptions and logs them through ClsError
 * rather than rethrowing.
 */
using CloudFax.Quamevel.Framework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// Borderless dialog that picks a cover page and memo and passes them to MainForm. MainForm is
    /// only set through the MainForm constructor, and the handlers below rely on it.
    /// </summary>
    public class frmCover : Form
    {
        #region property

        /// <summary>
        /// Key of the cover now shown in the preview. The constructor's selection fills it; it
        /// starts empty.
        /// </summary>
        public string _strCoverKey = string.Empty;
        public string _strCoverUse = string.Empty;

        /// <summary>
        /// Maps the combo's display text to a cover key, and that key is also the base name of the
        /// preview PNG. Both SelectedIndexChanged and Confirm index it with cb_fax_list.Text, so
        /// that text must match a key exactly or the lookup throws.
        /// </summary>
        public Dictionary<string, string> dic_cover;

        /// <summary>
        /// Win32 SendMessage, used by frmCover_MouseDown to send a non-client mouse message to this
        /// form's own handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Sent with HT_CAPTION as wParam, WM_NCLBUTTONDOWN tells Windows the left button went down
        /// on the caption, so Windows starts moving the window.
        /// </summary>
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        /// <summary>
        /// Main window that receives the chosen cover. It is null when the parameterless
        /// constructor is used.
        /// </summary>
        private MainForm _form;
        /// <summary>
        /// Guard for rtxt_box_TextChanged. Setting Text inside that handler raises TextChanged
        /// again, and while the flag is true the nested call does nothing.
        /// </summary>
        private bool _isTextChanged;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cb_fax_list;
        private System.Windows.Forms.RichTextBox rtxt_box;
        private System.Windows.Forms.PictureBox pb_cover;
        private System.Windows.Forms.PictureBox btn_Confirm;
        private System.Windows.Forms.PictureBox btn_Cancel;
        private System.Windows.Forms.PictureBox btn_Close;

        #endregion

        #region constructor

        /// <summary>
        /// Builds the controls only. It does not fill dic_cover or set the main window.
        /// </summary>
        public frmCover()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the cover list, selects its one entry so the preview loads, and then stores the
        /// main window.
        /// </summary>
        public frmCover(MainForm form)
        {
            InitializeComponent();

            this.dic_cover = new Dictionary<string, string>();
            this.dic_cover.Add("기본팩스 표지", "333AB71868D54D3DB4A822FCAEB30DCB");

            // The selection below overwrites this with the default cover's key through
            // SelectedIndexChanged.
            _strCoverKey = "";

            // Keeps the designer width of 625 and sets the height to 30 instead of 23.
            this.cb_fax_list.Size = new Size(625, 30);
            this.cb_fax_list.SelectedValue = "기본팩스 표지";
            this.cb_fax_list.Text = "기본팩스 표지";
            // Only one item is added here, so the count check below is true when this constructor
            // runs.
            this.cb_fax_list.Items.Add("기본팩스 표지");
            if (this.cb_fax_list.Items.Count == 1)
            {
                // Selecting index 0 raises SelectedIndexChanged, which loads the preview.
                // dic_cover must already be filled by then.
                this.cb_fax_list.SelectedIndex = 0;
            }
            // _form is set only after the selection above, so SelectedIndexChanged reads only
            // dic_cover and the combo, never the main window.
            this._form = form;
        }
        #endregion

        #region event

        /// <summary>
        /// MouseDown on the form fires only for presses on the form's own surface, not on its child
        /// controls.
        /// </summary>
        private void frmCover_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The top 28 pixels act as a title bar for this borderless form. Releasing capture
                // and then sending WM_NCLBUTTONDOWN with HT_CAPTION hands the drag to Windows as
                // if the caption were pressed.
                if (e.Y <= 28 && e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    ReleaseCapture();

                    SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
                }
            }
            catch (Exception ex)
            {
                // The error goes to the log file only; the user sees no message.
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        /// <summary>
        /// Closes without storing a cover key or memo on the main window.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // In cover mode "0", cancelling turns cover use off on the main window. In other
                // modes, the main window's state is left as it was.
                if (this._form._strCoverMode.Equals("0")) //팩스발송 css에서 팩스표지 지정과 동일
                {
                    this._form._strCoverUse = "0";
                    this._form.chk_SetCover.Checked = false;
                }
                this.Close();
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
        /// Has the same effect as btn_Cancel_Click, for the small close image in the top-right
        /// corner.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._form._strCoverMode.Equals("0")) //팩스발송 css에서 팩스표지 지정과 동일
                {
                    this._form._strCoverUse = "0";
                    this._form.chk_SetCover.Checked = false;
                }
                this.Close();
            }
            catch (Exception exception)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(exception);
                }
            }
        }

        private void rtxt_box_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the box clears the placeholder so the user starts from empty text.
                if (this.rtxt_box.Text == "팩스표지에 입력할 내용을 입력하세요.")
                {
                    this.rtxt_box.Text = "";
                }
                // Black is set even when user text is kept, so the box is always in the user-text
                // colour while it has focus.
                this.rtxt_box.ForeColor = Color.Black;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        private void rtxt_box_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box empty restores the grey placeholder. Grey (117,117,117) marks
                // placeholder text, and black marks user text.
                if (this.rtxt_box.Text == "")
                {
                    this.rtxt_box.Text = "팩스표지에 입력할 내용을 입력하세요.";
                    this.rtxt_box.ForeColor = Color.FromArgb(117, 117, 117);
                }
                else
                {
                    this.rtxt_box.ForeColor = Color.Black;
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

        private void frmCover_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Control locations are in the form's client coordinates, which e.Graphics draws
                // in. With the memo box at (137,100) and a 266x418 client area, the inflated frame
                // is 268x420 at (136,99).
                Rectangle rectscrn1 = new Rectangle(this.rtxt_box.Location.X, this.rtxt_box.Location.Y, this.rtxt_box.ClientSize.Width, this.rtxt_box.ClientSize.Height);
                // The memo box has no border of its own. The frame is drawn one pixel outside its
                // client area, blue while it has focus and grey otherwise.
                rectscrn1.Inflate(1, 1);

                if (this.rtxt_box.Focused == true)
                {
                    ControlPaint.DrawBorder(e.Graphics, rectscrn1, Color.FromArgb(33, 150, 243), ButtonBorderStyle.Solid);
                }
                else
                {
                    ControlPaint.DrawBorder(e.Graphics, rectscrn1, Color.FromArgb(219, 219, 219), ButtonBorderStyle.Solid);
                }
                // The preview box always gets the grey frame, whichever control has focus.
                Rectangle rectscrn2 = new Rectangle(this.pb_cover.Location.X, this.pb_cover.Location.Y, this.pb_cover.ClientSize.Width, this.pb_cover.ClientSize.Height);
                rectscrn2.Inflate(1, 1);
                ControlPaint.DrawBorder(e.Graphics, rectscrn2, Color.FromArgb(219, 219, 219), ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            // Same 255-byte limit as in the KeyPress and TextChanged handlers.
            int MAX_COVER_BYTES = 255;
            string cover_note_memo = string.Empty;

            try
            {
                this._form._strCoverUse = "1";
                // Throws KeyNotFoundException if the combo text is not a dic_cover key. The catch
                // below logs it, and the dialog stays open.
                this._form._strCoverKey = this.dic_cover[this.cb_fax_list.Text];

                // The placeholder text counts as "no memo". A memo typed to match it exactly is
                // also sent as empty.
                if (this.rtxt_box.Text.Equals("팩스표지에 입력할 내용을 입력하세요."))
                {
                    this._form._strCoverMemo = "";
                }
                else
                {
                    // Works on a copy so the box is rewritten only if trimming is needed.
                    cover_note_memo = this.rtxt_box.Text;

                    // Pasted text never raises KeyPress, so the 255-byte limit is enforced again
                    // here. EUC-KR takes 2 bytes per Hangul syllable and 1 per ASCII character.
                    var rtnByte = Encoding.GetEncoding("euc-kr").GetBytes(cover_note_memo); //euc-kr로 변환
                    if (rtnByte.Length > MAX_COVER_BYTES)
                    {
                        // Drops one character at a time, so a double-byte character is never
                        // split. For example, 130 Hangul syllables (260 bytes) become 127
                        // syllables (254 bytes), not 255.
                        while (rtnByte.Length > MAX_COVER_BYTES)
                        {
                            cover_note_memo = cover_note_memo.Substring(0, cover_note_memo.Length - 1);
                            rtnByte = Encoding.GetEncoding("euc-kr").GetBytes(cover_note_memo); //euc-kr로 변환
                        }
                        // The trimmed text is written back, so the user sees what was sent. The
                        // next line reads the memo from the box.
                        this.rtxt_box.Text = cover_note_memo;
                    }

                    this._form._strCoverMemo = this.rtxt_box.Text;
                }
                // AddCover runs only after the cover key and memo have been stored on the main
                // window, and before Close.
                this._form.AddCover();
                this.Close();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        private void cb_fax_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the key on this dialog only. Confirm looks the key up again from the
                // combo text.
                this._strCoverKey = this.dic_cover[this.cb_fax_list.Text];

                ///fax 사본 보여지는 곳
                Image t = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, this._strCoverKey + ".png"));
                // Copies and scales the image to the 353x418 preview size. The copy lets the
                // source be disposed, which releases the file lock that Image.FromFile holds. If
                // the PNG is missing, the error is logged and the img_No background remains.
                Bitmap new_image = new Bitmap(t, new Size(353, 418));
                // The scaled 353x418 copy matches the preview box size, so the image fills it.
                this.pb_cover.Image = new_image;


                t.Dispose();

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
        /// Runs when the form is first shown, after the constructor, and reads _strCoverMode and
        /// _strCoverMemo from the main window.
        /// </summary>
        private void frmCover_Load(object sender, EventArgs e)
        {
            try
            {
                // A previous memo is restored only in cover mode "1". Otherwise the designer
                // placeholder stays.
                if (this._form._strCoverMode.Equals("1"))
                {
                    // An empty or null stored memo falls back to the placeholder, and its grey
                    // colour is set again here.
                    if (!string.IsNullOrEmpty(this._form._strCoverMemo))
                    {
                        this.rtxt_box.ForeColor = Color.Black;
                        this.rtxt_box.Text = this._form._strCoverMemo;
                    }
                    else
                    {
                        this.rtxt_box.Text = "팩스표지에 입력할 내용을 입력하세요.";
                        this.rtxt_box.ForeColor = Color.FromArgb(117, 117, 117);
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

        /// <summary>
        /// KeyPress fires before the character is inserted. The count therefore covers the text
        /// before this key, and text just under the limit still accepts one more character.
        /// </summary>
        private void rtxt_box_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The count comes from ClsUtil.GetByte and not from the EUC-KR encoder that
                // Confirm and TextChanged use.
                int input_text_byte = ClsUtil.GetByte(this.rtxt_box.Text);

                // Rejects further keystrokes other than Backspace once the byte count reaches 255.
                // Pasted text is trimmed at Confirm.
                if (input_text_byte >= 255 && e.KeyChar != '\b')
                {
                    e.Handled = true;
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
        /// Trims the memo to 255 EUC-KR bytes when its text changes, with the same
        /// one-character-at-a-time loop as Confirm, and places the caret at the end.
        /// </summary>
        private void rtxt_box_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int MAX_COVER_BYTES = 255;
                string cover_note_memo = this.rtxt_box.Text;

                if (!this._isTextChanged)
                {
                    this._isTextChanged = true;
                    // Empty text is under the limit, so encoding is skipped.
                    if (this.rtxt_box.Text.Length > 0)
                    {
                        byte[] rtnByte = Encoding.GetEncoding("euc-kr").GetBytes(this.rtxt_box.Text);
                        if (rtnByte.Length > MAX_COVER_BYTES)
                        {
                            while (rtnByte.Length > MAX_COVER_BYTES)
                            {
                                cover_note_memo = cover_note_memo.Substring(0, cover_note_memo.Length - 1);
                                rtnByte = Encoding.GetEncoding("euc-kr").GetBytes(cover_note_memo);
                            }
                            // Setting Text raises TextChanged again. The guard is still true here,
                            // so that nested call returns without trimming.
                            this.rtxt_box.Text = cover_note_memo;
                            // Puts the caret after the last character of the trimmed text.
                            this.rtxt_box.SelectionStart = this.rtxt_box.Text.Length;
                            this.rtxt_box.Focus();
                            this.rtxt_box.KeyPress += new KeyPressEventHandler(rtxt_box_KeyPress);
                        }
                    }
                    // Cleared once the check is done, whether or not text was trimmed, so the next
                    // change is checked again.
                    this._isTextChanged = false;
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

        private void cb_fax_list_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typing into the combo is ignored, so its Text changes only by list selection and
                // stays a dic_cover key.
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
        #endregion

        #region method

        /// <summary>
        /// With disposing true, frees the designer container; the base Form then disposes its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls, places them on the 798x620 borderless form, and wires the form and
        /// control events to the handlers above. The memo box starts with the grey placeholder
        /// text, and the preview shows the img_No background until a PNG loads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCover));
            this.cb_fax_list = new System.Windows.Forms.ComboBox();
            this.rtxt_box = new System.Windows.Forms.RichTextBox();
            this.pb_cover = new System.Windows.Forms.PictureBox();
            this.btn_Confirm = new System.Windows.Forms.PictureBox();
            this.btn_Cancel = new System.Windows.Forms.PictureBox();
            this.btn_Close = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_cover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Confirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // cb_fax_list
            // 
            this.cb_fax_list.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cb_fax_list.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_fax_list.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.cb_fax_list.FormattingEnabled = true;
            this.cb_fax_list.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.cb_fax_list.Location = new System.Drawing.Point(138, 63);
            this.cb_fax_list.MaxDropDownItems = 10;
            this.cb_fax_list.Name = "cb_fax_list";
            this.cb_fax_list.Size = new System.Drawing.Size(625, 23);
            this.cb_fax_list.TabIndex = 0;
            this.cb_fax_list.SelectedIndexChanged += new System.EventHandler(this.cb_fax_list_SelectedIndexChanged);
            this.cb_fax_list.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_fax_list_KeyPress);
            // 
            // rtxt_box
            // 
            this.rtxt_box.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxt_box.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rtxt_box.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(117)))), ((int)(((byte)(117)))));
            this.rtxt_box.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.rtxt_box.Location = new System.Drawing.Point(137, 100);
            this.rtxt_box.Name = "rtxt_box";
            this.rtxt_box.Size = new System.Drawing.Size(266, 418);
            this.rtxt_box.TabIndex = 1;
            this.rtxt_box.Text = "팩스표지에 입력할 내용을 입력하세요.";
            this.rtxt_box.Enter += new System.EventHandler(this.rtxt_box_Enter);
            this.rtxt_box.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rtxt_box_KeyPress);
            this.rtxt_box.Leave += new System.EventHandler(this.rtxt_box_Leave);
            // 
            // pb_cover
            // 
            this.pb_cover.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_No;
            this.pb_cover.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_cover.ImageLocation = "";
            this.pb_cover.Location = new System.Drawing.Point(409, 100);
            this.pb_cover.Name = "pb_cover";
            this.pb_cover.Size = new System.Drawing.Size(353, 418);
            this.pb_cover.TabIndex = 6;
            this.pb_cover.TabStop = false;
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Confirm.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Confirm;
            this.btn_Confirm.Location = new System.Drawing.Point(400, 571);
            this.btn_Confirm.Name = "btn_Confirm";
            this.btn_Confirm.Size = new System.Drawing.Size(64, 21);
            this.btn_Confirm.TabIndex = 7;
            this.btn_Confirm.TabStop = false;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(335, 571);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(64, 21);
            this.btn_Cancel.TabIndex = 8;
            this.btn_Cancel.TabStop = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Close;
            this.btn_Close.Location = new System.Drawing.Point(778, 10);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(10, 10);
            this.btn_Close.TabIndex = 9;
            this.btn_Close.TabStop = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frmCover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_FaxCover2;
            this.ClientSize = new System.Drawing.Size(798, 620);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Confirm);
            this.Controls.Add(this.pb_cover);
            this.Controls.Add(this.rtxt_box);
            this.Controls.Add(this.cb_fax_list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCover";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "팩스표지";
            this.Load += new System.EventHandler(this.frmCover_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmCover_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmCover_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pb_cover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Confirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
