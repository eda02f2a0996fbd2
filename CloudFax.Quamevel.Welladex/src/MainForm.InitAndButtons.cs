/*
 * Resets, resizes and drives the button clicks of the fax-sending form, working on three grids
 * (receivers, files, addresses) and the labels that show their counts. WelladexInit puts each grid
 * back to a header plus four blank rows and resets the counters. The receiver-delete handler
 * relies on that same five-row shape when it pads the grid and then recounts. MainForm_Resize and
 * the delete handler compute the same two scale factors, so the grid-resizing helpers get matching
 * values. Most click handlers return at once while _frmTimeValid is set, and exceptions are
 * written to the error log and then swallowed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;


using C1.Win.C1FlexGrid;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using CloudFax.Quamevel.Framework;


namespace CloudFax.Quamevel.Welladex
{
	public partial class MainForm : System.Windows.Forms.Form
	{	
        //파일 순서 내리기
        public void OrderDown(int rowIndex)
		{
			// Moves a file entry one row down by swapping its FileName and FilePages values with
			// the row below, then selecting the moved row.
			string str_1 = string.Empty;
			string str_2 = string.Empty;


			try
			{
                // Row 1 is not moved when it holds the cover sheet (_strCoverName), so the cover
                // stays first; the cover-name check is only evaluated when rowIndex is 1.
                if ((rowIndex != 1) || (!(gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))))
                {
                    // rowIndex must be below the last row so a row exists beneath it; moving the
                    // last row down does nothing.
                    if ((rowIndex < gd_File.Rows.Count - 1) && (gd_File.Rows[rowIndex]["FileName"] != null))
                    {
                        str_1 = gd_File.Rows[rowIndex]["FileName"].ToString();
                        // If the row below has no file name, nothing is swapped.
                        if (gd_File.Rows[rowIndex + 1]["FileName"] != null)
                        {
                            gd_File.Rows[rowIndex]["FileName"] = gd_File.Rows[rowIndex + 1]["FileName"].ToString();
                            gd_File.Rows[rowIndex + 1]["FileName"] = str_1;
                        }
                        else { return; }


                        str_2 = gd_File.Rows[rowIndex]["FilePages"].ToString();
                        if (gd_File.Rows[rowIndex + 1]["FileName"] != null)
                        {
                            gd_File.Rows[rowIndex]["FilePages"] = gd_File.Rows[rowIndex + 1]["FilePages"].ToString();
                            gd_File.Rows[rowIndex + 1]["FilePages"] = str_2;
                        }
                        else { return; }

                        // Selects columns 1 through 5 of the row the entry moved to, so the
                        // highlight follows it. For example, with five rows and rowIndex 2, rows 2
                        // and 3 swap and row 3 is selected.
                        gd_File.Select((rowIndex + 1), 1, (rowIndex + 1), 5);
                    }
                }
			}
			catch (Exception ex)
			{
				using(ClsError err = new ClsError()){err.ErrorLogFileSave(ex);}
			}
		}



        /// <summary>
        /// AddTradeAddress Task 결과 풀링
        /// </summary>
        private int CompleteAddTradeAddress(Task<int>[] tasks)
        {
            // Returns -2 as soon as any task that ran to completion returned something other than
            // 1. Faulted, canceled or unfinished tasks are skipped, so an empty array or such
            // tasks still give 1; -1 means an exception was logged.
            try
            {
                foreach (Task<int> t in tasks)
                {
                    // Result is read only after the status check, so this never waits on a task
                    // that is still running.
                    if (t.Status == TaskStatus.RanToCompletion && t.Result != 1)
                    {
                        return -2; //시간초과
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                using (ClsError err = new ClsError()) { err.ErrorLogFileSave(ex); }
                return -1;
            }
        }

        /// <summary>
        /// Puts the form back to its empty state: three grids with a header plus four blank rows,
        /// and zeroed counters.
        /// </summary>
        public void WelladexInit()
		{
			try
			{
                // Setting Count to 1 removes every data row and keeps row 0, the header. Setting
                // it to 5 then adds four blank rows.
                gd_Receiver.Rows.Count = 1;
                gd_Receiver.Rows.Count = 5;

				gd_File.Rows.Count = 1;
				gd_File.Rows.Count = 5;

				gd_Address.Rows.Count = 1;
                gd_Address.Rows.Count = 5;

                lbl_Receiver2.Text = "0 명";
                lbl_File2.Text = "0 장";
                lbl_FaxUnit2.Text = "50 P";
                lbl_Point2.Text = "0 P";

                // These two labels hold bare numbers because other handlers parse them with
                // Convert.ToInt32, so they must stay numeric.
                lbl_Receiver3.Text = "0";
                lbl_File3.Text = "0";
			}
			catch (Exception ex)
			{
				using(ClsError err = new ClsError()){err.ErrorLogFileSave(ex);}
			}
		}


        /// <summary>
        /// Recomputes the layout on every resize: the picture boxes and panels first, then the
        /// three grids and the drop-down lists, using scale factors taken from the client size.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            ReSizingPictureBox3();
            ReSizingPictureBox4();
            ReSizingPictureBox5();
            // 영역 별 panel 개체 홀수 개 기준, 전체 대비 가운데 panel(팩스번호) 사이즈 조정
            ReSizngPanel3();

            // 보냅니다 + 받는사람수 + GroupBox간 간격 사이즈 Resizing
            ReSizingGrid();

            //Resizing 할 때 화면크기에 맞춰서 그리드 사이즈변경
            float var_width = this.ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
            // var_height is the share of the client height above DEFAULT_HEIGHT; it is negative
            // when the window is shorter than that.
            float var_height = (float)(this.ClientSize.Height - FaxReSizingConfing.DEFAULT_HEIGHT)/(float)this.ClientSize.Height;

            int intColumnWidth1 = 0;
            int intColumnWidth2 = 0;
            int intColumnWidth3 = 0;
            int intColumnWidth4 = 0;
            int intSpareWidth = 0;


            // Base column widths scale with var_width. At twice DEFAULT_WIDTH, column 1 becomes
            // 380.
            intColumnWidth1 = (int)(190 * var_width);
            intColumnWidth2 = (int)(193 * var_width);
            intColumnWidth3 = (int)(193 * var_width);
            intColumnWidth4 = (int)(193 * var_width);

            // Usable width is the client width less a fixed 44 px and the receiver grid's left
            // offset. Example: client width 1000 equal to DEFAULT_WIDTH with the grid at X 20
            // gives 936; the columns sum to 769, spare is 936-769-35 = 132, each column gains 33,
            // and the widths become 223, 226, 226, 229.
            int var_usableWidth = this.ClientSize.Width - (44 + this.gd_Receiver.Location.X);
            // intSpareWidth is the width left over after the four scaled columns and a 35 px gap.
            // It is shared evenly across the columns below and can be negative when the window is
            // narrow.
            intSpareWidth = (var_usableWidth - (intColumnWidth1 + intColumnWidth2 + intColumnWidth3 + intColumnWidth4))-35;

            // The last column gets 3 px extra to absorb the leftover from the integer division
            // intSpareWidth/4.
            int[] arrInt = new int[4] 
                                        {
                                            (intColumnWidth1 + (intSpareWidth/4))
                                            , (intColumnWidth2 + (intSpareWidth/4))
                                            , (intColumnWidth3 + (intSpareWidth/4))
                                            , (intColumnWidth4 + (intSpareWidth/4) + 3)
                                        };

            // 받는 사람 그리드 개체 리사이징
            ReceiverGridResizing(var_width, var_height);

            // 보낼 파일 그리드 개체 리사이징
            FileGridResizing(var_width, var_height);

            // 주소 그리드 개체 리사이징
            AddressGridResizing(var_width, var_height);

            // 자동 구성 Combo Width 조정
            pn_BookMarkList.Width = var_usableWidth - 35;
            // The outer bookmark panels use the usable width less 35, and the inner parts use 2 px
            // less than that.
            pn_BookMarkList.pn_TopBack.Width = var_usableWidth - 35;
            pn_BookMarkList.pn_Top.Width = var_usableWidth - 37;
            pn_BookMarkList.pn_Bottom.Width = var_usableWidth - 37;
            pn_BookMarkList.lv_BookMark.Width = var_usableWidth - 37;

            // Indexes the four-entry arrInt, so the bookmark list view can have at most four
            // columns; each column is 6 px narrower than its computed width.
            for (int i = 0; i < pn_BookMarkList.lv_BookMark.Columns.Count; i++)
            {
                pn_BookMarkList.lv_BookMark.Columns[i].Width = arrInt[i] - 6;
            }

            // The subject drop-down matches the subject text box, and each of its columns is 20 px
            // narrower than the box.
            pn_SubjectList.Width = txt_box_FaxSubject.Width;
            pn_SubjectList.lv_Subject.Width = txt_box_FaxSubject.Width - 2;
            for (int i = 0; i < pn_SubjectList.lv_Subject.Columns.Count; i++)
            {
                pn_SubjectList.lv_Subject.Columns[i].Width = txt_box_FaxSubject.Width - 20;
            }
        }
        
		#region EventHandler 및 Click-Function

		#region 수신자정보 관련

		/// <summary>
		/// Removes every checked receiver row, keeps the grid at a header plus four rows, then
		/// recounts receivers and recomputes the expected points.
		/// </summary>
		private void btn_Delete_Receiver_Click(object sender, EventArgs e)
		{

			int int_Rows = 0;
			int int_CheckCnt = 0;
			string str_Message = string.Empty;

			FaxPopUp frm = new FaxPopUp();

			try
			{
                // Same scale factors as MainForm_Resize, passed to ReceiverGridResizing after the
                // rows change.
                float var_width = this.ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float var_height = (float)(this.ClientSize.Height - FaxReSizingConfing.DEFAULT_HEIGHT) / (float)this.ClientSize.Height;

				// Does nothing while _frmTimeValid is set.
				if (_frmTimeValid != null) { return; }

                GetControlFocus(sender as Control);

				int_Rows = GetReceiverCnt();
                int_CheckCnt = GetCheckedReceiverCnt();

                // With no receivers or none checked, a notice is shown and the grid is left as it
                // is.
                if (int_Rows == 0 || int_CheckCnt == 0)
				{
					str_Message = "삭제할 수신자정보를 선택해주세요.";
					frm.ShowNoticePopUp(this, str_Message);
					return;
				}


                // Walks from the bottom up, so removing row i does not shift rows that are still
                // to be checked. A padding row appended at the end lies below i and is not visited
                // again.
                for (int i = (gd_Receiver.Rows.Count - 1); i >= 1; i--)
                {
                    // Column 0 is the check column; a checked cell converts to the string "True".
                    if (gd_Receiver.Rows[i][0] != null && gd_Receiver.Rows[i][0].ToString().Equals("True"))
                    {
                        gd_Receiver.Rows.Remove(i);

                        // 수신자 리스트에서 4줄 보다 작은 줄이 노출 될 때 빈행을 하나 더 추가
                        if (this.gd_Receiver.Rows.Count < 5)
                        {
                            this.gd_Receiver.Rows.Add();
                        }
                    }
                }

                //체크박스 헤더 해제 기능 추가
                if(gd_Receiver.GetCellCheck(0, 0) == CheckEnum.Checked)
                {
                    gd_Receiver.SetCellCheck(0, 0, CheckEnum.Unchecked);
                }

                // Counts only rows with a non-empty FaxNo, so blank padding rows are not counted
                // as receivers.
                int_Rows = 0;
                for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    if (gd_Receiver.Rows[i]["FaxNo"] != null && !string.IsNullOrEmpty(gd_Receiver.Rows[i]["FaxNo"].ToString()))
					{
						int_Rows++;
					}
				}
                
                //Resizing
                ReceiverGridResizing(var_width, var_height);


				lbl_Receiver3.Text = int_Rows.ToString();
				lbl_Receiver2.Text = int_Rows.ToString() + " 명";
				// Expected points are recomputed from the file page count held in lbl_File3.
				_intExpPoint = CalExpPoint(Convert.ToInt32(lbl_File3.Text));
				lbl_Point2.Text = _intExpPoint.ToString() + " P";
			}
			catch (Exception ex)
			{
				using (ClsError err = new ClsError()) { err.ErrorLogFileSave(ex); }
			}
		}

		#endregion

		#region 상단 메뉴버튼 관련

        /// <summary>
        /// Closes popups, clears the class and form state, then minimizes and hides the form and
        /// removes it from the taskbar; the form is hidden, not disposed.
        /// </summary>
        private void btn_Clear_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (_frmTimeValid != null) { return; }
                GetControlFocus(sender as Control);

                btn_Clear.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Close;

                // _strWinState is set before the state is reset and the window is hidden.
                _strWinState = "1";
                
                // Order matters: popups are closed first, WelladexClose clears the class
                // variables, and WelladexInit then resets the grids and labels.
                PopupClose();
                WelladexClose();       // 클래스 변수 초기화
                WelladexInit();        // Form 변수 초기화


                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
                this.Hide();
            }
            catch (Exception ex)
            {
                using (ClsError err = new ClsError()) { err.ErrorLogFileSave(ex); }
            }
        }

        #endregion

		#region 항목관련 버튼 이벤트

		/// <summary>
		/// Toggles the "receiver" tooltip (type 1). With no live tooltip, a new one opens;
		/// otherwise the current one closes, and a new one opens only if the closed one was a
		/// different type. Clicking the same icon twice therefore closes it.
		/// </summary>
		private void pb_Receiver_Click(object sender, EventArgs e)
		{
			string str_1 = string.Empty;
			string str_2 = string.Empty;
			string str_3 = string.Empty;
            string str_4 = string.Empty;

            // The position is given in form client coordinates and converted to screen
            // coordinates, because a Manual start position places the form in screen coordinates.
            System.Drawing.Point pt = new System.Drawing.Point(50, 160);
            Point sc = this.PointToScreen(pt);

			try
			{
				_intToolTipType = 1;
				str_1 = "받는사람이란?";
				str_2 = "팩스를 수신받는 사람을 의미합니다.";
				str_3 = "팩스번호를 직접 입력하거나 검색하여";
				str_4 = "등록 가능합니다.";

				// The bookmark and subject drop-downs are hidden so they do not overlap the
				// tooltip.
				if (pn_BookMarkList.Visible)
				{
					pn_BookMarkList.Visible = false;
				}

                if (pn_SubjectList.Visible)
                {
                    pn_SubjectList.Visible = false;
                }

                

                if (_frmToolTip == null || _frmToolTip.IsDisposed)
				{
                    _frmToolTip = new frmToolTip(this, str_1, str_2, str_3, str_4, string.Empty, _intToolTipType);
                    _frmToolTip.StartPosition = FormStartPosition.Manual;
                   _frmToolTip.Location = sc;

					_frmToolTip.BringToFront();
                    _frmToolTip.Show();
				}
				else
				{
					_frmToolTip.Close();
                    // Compares the type just requested with the type of the tooltip that was
                    // showing, to tell a repeat click from a switch to another icon.
                    if (_intToolTipType != _frmToolTip._intToolTipType)
                    {
                        _frmToolTip = new frmToolTip(this, str_1, str_2, str_3, str_4, string.Empty, _intToolTipType);
                        _frmToolTip.StartPosition = FormStartPosition.Manual;
                        _frmToolTip.Location = sc;

                        _frmToolTip.BringToFront();
                        _frmToolTip.Show();
                    }
				}

			}
			catch (Exception ex)
			{
				using (ClsError err = new ClsError()) { err.ErrorLogFileSave(ex); }
				return;
			}
		}

		/// <summary>
		/// Same toggle as the receiver tooltip, for type 2, the document tooltip, with five text
		/// lines, placed lower on the form.
		/// </summary>
		private void pb_FaxFile_Click(object sender, EventArgs e)
		{
			string str_1 = string.Empty;
			string str_2 = string.Empty;
			string str_3 = string.Empty;
			string str_4 = string.Empty;
			string str_5 = string.Empty;

            System.Drawing.Point pt = new System.Drawing.Point(50, 330);
            Point sc = this.PointToScreen(pt);

            try
			{
				_intToolTipType = 2;
				str_1 = "전송문서란?";
				str_2 = "수신처에 보낼 문서를 선택하여 추가합니다.";
				str_3 = "변환 가능 파일 - doc, docx, xls, xlsx,";
				str_4 = "ppt, pptx, hwp, hwpx, pdf, tif, txt,";
				str_5 = "jpg, jpeg, gif, bmp";
                
                if (pn_BookMarkList.Visible)
                {
                    pn_BookMarkList.Visible = false;
                }

                if (pn_SubjectList.Visible)
                {
                    pn_SubjectList.Visible = false;
                }

                if (_frmToolTip == null || _frmToolTip.IsDisposed)
				{
                    _frmToolTip = new frmToolTip(this, str_1, str_2, str_3, str_4, str_5, _intToolTipType);
                    _frmToolTip.StartPosition = FormStartPosition.Manual;
					_frmToolTip.Location = sc;

					_frmToolTip.BringToFront();
                    _frmToolTip.Show();
				}
				else
				{
                    
					_frmToolTip.Close();
                    if (_intToolTipType != _frmToolTip._intToolTipType)
                    {
                        _frmToolTip = new frmToolTip(this, str_1, str_2, str_3, str_4, str_5, _intToolTipType);
                        _frmToolTip.StartPosition = FormStartPosition.Manual;
                        _frmToolTip.Location = sc;

                        _frmToolTip.BringToFront();
                        _frmToolTip.Show();
                    }
				}

			}
			catch (Exception ex)
			{
				using (ClsError err = new ClsError()) { err.ErrorLogFileSave(ex); }
				return;
			}
		}


		/// <summary>
		/// Same toggle for type 3, the document-lock tooltip; the unused fourth and fifth lines are
		/// passed as empty strings.
		/// </summary>
		private void pb_FaxLock_Click(object sender, EventArgs e)
		{
			string str_1 = string.Empty;
			string str_2 = string.Empty;
			string str_3 = string.Empty;
			string str_4 = string.Empty;

            System.Drawing.Point pt = new System.Drawing.Point(200, 426);
            Point sc = this.PointToScreen(pt);

			try
			{
				_intToolTipType = 3;
				str_1 = "팩스문서잠금이란?";
				str_2 = "보낸 사용자와 관리자만이 확인할 수 있도록";
				str_3 = "팩스문서를 잠그는 설정입니다.";
                
                if (pn_BookMarkList.Visible)
                {
                    pn_BookMarkList.Visible = false;
                }
                if (pn_SubjectList.Visible)
                {
                    pn_SubjectList.Visible = false;
                }

                if (_frmToolTip == null || _frmToolTip.IsDisposed)
				{

                    _frmToolTip = new frmToolTip(this, str_1, str_2, str_3, string.Empty, string.Empty, _intToolTipType);
                    _frmToolTip.StartPosition = FormStartPosition.Manual;
					_frmToolTip.Location = sc;

					_frmToolTip.BringToFront();
                    _frmToolTip.Show();
				}
				else
				{					
					_frmToolTip.Close();
                    if (_intToolTipType != _frmToolTip._intToolTipType)
                    {
                        _frmToolTip = new frmToolTip(this, str_1, str_2, str_3, string.Empty, string.Empty, _intToolTipType);
                        _frmToolTip.StartPosition = FormStartPosition.Manual;
                        _frmToolTip.Location = sc;

                        _frmToolTip.BringToFront();
                        _frmToolTip.Show();
                    }
				}

			}
			catch (Exception ex)
			{
				using (ClsError err = new ClsError()) { err.ErrorLogFileSave(ex); }
				return;
			}
		}


		/// <summary>
		/// Same toggle for type 0, the fax-number tooltip, placed near the top of the form.
		/// </summary>
		private void pb_FaxNo_Click(object sender, EventArgs e)
		{
			string str_1 = string.Empty;
            string str_2 = string.Empty;
            string str_3 = string.Empty;
			string str_4 = string.Empty;
            string str_5 = string.Empty;

            System.Drawing.Point pt = new System.Drawing.Point(50, 65);
            Point sc = this.PointToScreen(pt);

            try
			{
				_intToolTipType = 0;
				str_1 = "팩스번호란?";
                str_2 = "환경설정에 설정된 번호가";
				str_3 = "기본 팩스번호로 설정됩니다.";
				str_4 = "현재 부여받은 팩스번호 중에서 선택하여";
				str_5 = "팩스를 보낼 수 있습니다.";

                if (pn_BookMarkList.Visible)
                {
                    pn_BookMarkList.Visible = false;
                }

                if (pn_SubjectList.Visible)
                {
                    pn_SubjectList.Visible = false;
                }

                if (_frmToolTip == null || _frmToolTip.IsDisposed)
				{
                    _frmToolTip = new frmToolTip(this, str_1, str_2, str_3, str_4, str_5, _intToolTipType);
                    _frmToolTip.StartPosition = FormStartPosition.Manual;
					_frmToolTip.Location = sc;

					_frmToolTip.BringToFront();
					_frmToolTip.Show();
				}
				else
				{
					_frmToolTip.Close();
                    if (_intToolTipType != _frmToolTip._intToolTipType)
                    {
                        _frmToolTip = new frmToolTip(this, str_1, str_2, str_3, str_4, str_5, _intToolTipType);
                        _frmToolTip.StartPosition = FormStartPosition.Manual;
                        _frmToolTip.Location = sc;

                        _frmToolTip.BringToFront();
                        _frmToolTip.Show();
                    }					
				}

			}
			catch (Exception ex)
			{
				using (ClsError err = new ClsError()) { err.ErrorLogFileSave(ex); }
				return;
			}
		}

		#endregion



        #region [Printer Setup 관련 EventHandler]
        /// <summary>
        /// Makes sure the fax printer exists or installs its driver, and only then lets the user
        /// pick a document to upload.
        /// </summary>
        private void btn_Add_Doc_Click(object sender, EventArgs e)
        {
            bool isContinue = false;
            int retval = 0;
            try
            {
                if (_frmTimeValid != null) { return; }

                GetControlFocus(sender as Control);

                // The printer helper is disposed when the check and install steps finish, before
                // the file dialog opens.
                using (ClsPrint printer = new ClsPrint())
                {
                    //프린터 먼저 체크
                    if (!printer.ExistsPrinterName(ClsUtil.ReadAppSetting("PRINTERNAME")))
                    {
                        // If the printer already exists, retval stays 0 and isContinue is already
                        // true. Otherwise the install result decides: 1 continues; 2 asks for
                        // consent; 3 and -2 show a failure message and stop. Any other value also
                        // stops without a message.
                        retval = printer.InstallPrinterDriver();
                    }
                    else
                    {
                        isContinue = true;
                    }
                    
                    // 프린터 드라이버 설치 동의건
                    if (retval == 2)
                    {
                        //동의
                        StringBuilder sb = new StringBuilder();
                        sb.Append("※ QUAMEVEL 팩스(스마트팩스) 서비스 이용을 위해 반드시 Printer Driver를 설치 해야합니다.\n");
                        sb.Append("설치를 계속하시려면 '확인'버튼, 설치없이 진행하시려면 '취소'버튼을 클릭하십시오.\n\n");
                        sb.Append(" - QUAMEVEL 팩스(스마트팩스) Printer Driver 설치 후, '다른 팩스 서비스'가 동작되지 않을 수 있습니다.");
                        sb.Append("(서비스 이용문의: 1600 - 0000)");

                        // OK runs the other install routine but leaves isContinue false, so no
                        // file dialog follows on this click. Cancel continues without the driver.
                        if (MessageBox.Show(sb.ToString(), ClsUtil.ReadAppSetting("SERVICENAME"), MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            //재설치
                            printer.InstallThridPrinterDriver();
                        }
                        else
                        {
                            isContinue = true;
                        }
                    }
                    else if (retval == 3)
                    {
                        //재부팅
                        StringBuilder sb = new StringBuilder();
                        sb.Append("프린터 드라이버를 설치하지 못했습니다.\n");
                        sb.Append("재부팅후 다시 시작해주시기 바랍니다.\n");
                        sb.Append("프린터 목록에 " );
                        sb.Append(ClsUtil.ReadAppSetting("PRINTERNAME"));
                        sb.Append("프린터가 존재하지 않으면서\n");
                        sb.Append("여전히 이 메시지가 나올 경우 고객센터로 연락바랍니다.");
                        MessageBox.Show(sb.ToString(), ClsUtil.ReadAppSetting("SERVICENAME"));
                    }
                    else if (retval == -2)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("프린터 드라이버를 설치하지 못했습니다.\n");
                        MessageBox.Show(sb.ToString(), ClsUtil.ReadAppSetting("SERVICENAME"));
                    }
                    else if (retval == 1)
                    {
                        //프린터 드라이버 설치 완료
                        isContinue = true;
                    }
                }

                if (isContinue)
                {
                    //파일찾기 팝업 -> 파일명 얻어내기
                    StringBuilder sbStr_FilterInfo = new StringBuilder();
                    string str_FileNm = string.Empty;                       //전체 파일경로가 담김.
                    string str_FileName = string.Empty;
                    string str_Message = string.Empty;
                    string str_Ext = string.Empty;

                    // Filter entries come in description|pattern pairs joined by '|', with
                    // patterns split by ';'. FilterIndex is 1-based, so 1 selects the first,
                    // combined entry.
                    sbStr_FilterInfo.Append("변환 가능한 파일(*.doc,*.docx,*.xls,*.xlsx,*.ppt,*.pptx,*.hwp,*.hwpx,*.pdf,*.tif,*.tiff,*.txt,*.jpg,*.jpeg,*.bmp,*.png,*.gif)|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx;*.hwp;*.hwpx;*.pdf;*.tif;*.tiff;*.txt;*.jpg;*.jpeg;*.bmp;*.png;*.gif");
                    sbStr_FilterInfo.Append("|MS 워드 파일(*.doc,*.docx)|*.doc;*.docx");
                    sbStr_FilterInfo.Append("|MS 엑셀 파일(*.xls, *.xlsx)|*.xls;*.xlsx");
                    sbStr_FilterInfo.Append("|MS 파워포인트 파일(*.ppt, *.pptx)|*.ppt;*.pptx");
                    sbStr_FilterInfo.Append("|아래한글 파일(*.hwp, *.hwpx)|*.hwp;*.hwpx");
                    sbStr_FilterInfo.Append("|PDF 파일(*.pdf)|*.pdf");
                    sbStr_FilterInfo.Append("|팩스 파일(*.tif, *tiff)|*.tif;*.tiff");
                    sbStr_FilterInfo.Append("|텍스트 파일(*.txt)|*.txt");
                    sbStr_FilterInfo.Append("|JPG 파일(*.jpg,*.jpeg)|*.jpg;*.jpeg");
                    sbStr_FilterInfo.Append("|PNG 파일(*.png)|*.png");
                    sbStr_FilterInfo.Append("|GIF 파일(*.gif)|*.gif");
                    sbStr_FilterInfo.Append("|BMP 파일(*.bmp)|*.bmp");

                    OpenFileDialog dlg = new OpenFileDialog();

                    dlg.InitialDirectory = "c://";
                    dlg.Filter = sbStr_FilterInfo.ToString();
                    dlg.FilterIndex = 1;
                    // RestoreDirectory puts the process's current directory back after the dialog
                    // closes.
                    dlg.RestoreDirectory = true;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        
                        str_FileNm = dlg.FileName;

                        FileInfo fileInfo = new FileInfo(str_FileNm);
                        // The extension is checked again because a file name typed into the dialog
                        // may not match the filter. FileInfo.Extension includes the leading dot,
                        // such as ".pdf".
                        if (AcceptFileExt(fileInfo.Extension))
                        {
                            //파일 업로드
                            FileUpload(str_FileNm);
                        }
                        else
                        {
                            FaxPopUp frm = new FaxPopUp();
                            frm.ShowFileUploadErrorPopUp(this);
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Any exception here, including one from the printer steps, shows the file-upload
                // error popup before it is logged.
                FaxPopUp frm = new FaxPopUp();
                frm.ShowFileUploadErrorPopUp(this);

                using (ClsError err = new ClsError()) { err.ErrorLogFileSave(ex); }
            }
        }
        #endregion

		#endregion
	}
}
