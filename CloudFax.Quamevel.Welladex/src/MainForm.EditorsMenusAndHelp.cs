/*
 * Handles the smart-complete popups, tray menu, cover checkbox, file drop and click-to-refocus
 * events for the main fax form. The receiver grid and subject box show filtered dropdown panels
 * (pn_BookMarkList, pn_SubjectList). Arrow keys move focus into these panels, and clicking an item
 * copies it back. Entering or leaving a control hides the other panel, so at most one of the two
 * is left open by these handlers. Every handler wraps its body in try/catch and hands any
 * exception to ClsError.ErrorLogFileSave, so failures are logged rather than propagated to the
 * message loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex.Component;
namespace CloudFax.Quamevel.Welladex;

public partial class MainForm : Form
{
	/// <summary>
	/// Copies the chosen bookmark back into the receiver row that opened the list. The panel is
	/// hidden and the grid refocused so typing resumes there.
	/// </summary>
	private void pn_BookMarkList_ItemClick(object sender, EventArgs e)
	{
		try
		{
			// Sub-items 0 to 3 of the first selected item go to columns 1 to 4 of row
			// _intSmartCompleteRow. With no selection, SelectedItems[0] throws and the catch only
			// logs it, leaving the row unchanged.
			gd_Receiver.Rows[_intSmartCompleteRow][1] = ((bookmarklist)sender).lv_BookMark.SelectedItems[0].SubItems[0].Text;
			gd_Receiver.Rows[_intSmartCompleteRow][2] = ((bookmarklist)sender).lv_BookMark.SelectedItems[0].SubItems[1].Text;
			gd_Receiver.Rows[_intSmartCompleteRow][3] = ((bookmarklist)sender).lv_BookMark.SelectedItems[0].SubItems[2].Text;
			gd_Receiver.Rows[_intSmartCompleteRow][4] = ((bookmarklist)sender).lv_BookMark.SelectedItems[0].SubItems[3].Text;
			pn_BookMarkList.Visible = false;
			gd_Receiver.Focus();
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
	/// Keyboard routing while a receiver cell is being edited. Down jumps into the bookmark list;
	/// Left, Right and Return dismiss it.
	/// </summary>
	private void gd_Receiver_KeyDownEdit(object sender, KeyEditEventArgs e)
	{
		try
		{
			if (e.KeyCode == Keys.Down)
			{
				if (pn_BookMarkList.Visible)
				{
					// Focusing and selecting item 0 lets the user keep navigating with the arrow
					// keys inside the list. Setting Handled stops the grid from also moving its
					// own cursor down; an empty list makes Items[0] throw, which is logged.
					pn_BookMarkList.lv_BookMark.Focus();
					pn_BookMarkList.lv_BookMark.Items[0].Focused = true;
					pn_BookMarkList.lv_BookMark.Items[0].Selected = true;
					e.Handled = true;
				}
			}
			else if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Left) && pn_BookMarkList.Visible)
			{
				pn_BookMarkList.Visible = false;
			}
			else if (e.KeyCode == Keys.Return)
			{
				pn_BookMarkList.Visible = false;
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
	/// Rebuilds the subject suggestion panel on every keystroke. It does nothing while
	/// _frmTimeValid is open.
	/// </summary>
	private void txt_box_FaxSubject_TextChange(object sender, EventArgs e)
	{
		int intMatchCnt = 0;
		int intNextIdx = 0;
		string strTyped = string.Empty;
		string[] arrMatches = null;
		try
		{
			if (_frmTimeValid != null)
			{
				return;
			}
			// An empty box hides the panel instead of listing every subject.
			strTyped = txt_box_FaxSubject.textBox1.Text;
			if (!strTyped.Equals(""))
			{
				// The array is sized to the whole subject list and filled from the front, so
				// entries past intMatchCnt stay null.
				arrMatches = new string[_FaxSubjectList.Length];
				for (int i = 0; i < _FaxSubjectList.Length; i++)
				{
					// Regex.Escape turns the typed text into a literal pattern, so a
					// case-insensitive "contains" test is done and characters such as "." or "("
					// match only themselves.
					if (Regex.IsMatch(_FaxSubjectList[i].ToString(), Regex.Escape(strTyped), RegexOptions.IgnoreCase))
					{
						arrMatches[intNextIdx++] = _FaxSubjectList[i].ToString();
						intMatchCnt++;
					}
				}
				if (intMatchCnt > 0)
				{
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append(strTyped);
					// Each missing row below five shrinks the panel by 20 px, capped at five rows.
					// For example, 3 matches gives a list height of 98 - 2*20 = 58 and a panel
					// height of 60; five or more matches keep 98 and 100.
					if (intMatchCnt < 5)
					{
						pn_SubjectList.lv_Subject.Height = 98 - (5 - intMatchCnt) * 20;
						pn_SubjectList.Height = 100 - (5 - intMatchCnt) * 20;
					}
					else
					{
						pn_SubjectList.lv_Subject.Height = 98;
						pn_SubjectList.Height = 100;
					}
					pn_SubjectList.Subject = arrMatches;
					// The column is kept 20 px narrower than the text box, presumably to leave
					// room for the list's scrollbar.
					pn_SubjectList.SubjectColumnWidth = txt_box_FaxSubject.Width - 20;
					pn_SubjectList.Visible = true;
				}
				else
				{
					pn_SubjectList.Visible = false;
				}
			}
			else
			{
				pn_SubjectList.Visible = false;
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
	/// Puts the clicked subject into the text box and hides the list; no selection throws and is
	/// only logged.
	/// </summary>
	private void pn_SubjectList_ItemClick(object sender, EventArgs e)
	{
		try
		{
			// Setting the text raises txt_box_FaxSubject_TextChange again, which may reopen the
			// panel with the new match before the next line hides it.
			txt_box_FaxSubject.textBox1.Text = ((subjectlist)sender).lv_Subject.SelectedItems[0].SubItems[0].Text;
			pn_SubjectList.Visible = false;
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
	/// Losing focus closes the bookmark dropdown so it never lingers over other controls.
	/// </summary>
	private void pn_BookMarkList_Leave(object sender, EventArgs e)
	{
		try
		{
			pn_BookMarkList.Visible = false;
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void pn_SubjectList_Leave(object sender, EventArgs e)
	{
		try
		{
			pn_SubjectList.Visible = false;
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
	/// Mirrors gd_Receiver_KeyDownEdit for the subject box. Down moves into the suggestion list and
	/// marks the key handled; Return just closes the list.
	/// </summary>
	private void txt_box_FaxSubject_KeyEnter(object sender, KeyEventArgs e)
	{
		try
		{
			if (e.KeyCode == Keys.Down)
			{
				if (pn_SubjectList.Visible)
				{
					pn_SubjectList.lv_Subject.Focus();
					pn_SubjectList.lv_Subject.Items[0].Focused = true;
					pn_SubjectList.lv_Subject.Items[0].Selected = true;
					e.Handled = true;
				}
			}
			else if (e.KeyCode == Keys.Return)
			{
				pn_SubjectList.Visible = false;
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
	/// Entering the subject box closes the receiver bookmark panel, so only one dropdown shows at a
	/// time.
	/// </summary>
	private void txt_box_FaxSubject_Enter(object sender, EventArgs e)
	{
		try
		{
			pn_BookMarkList.Visible = false;
			GetControlFocus((Control)sender);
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
	/// The reverse case of txt_box_FaxSubject_Enter: entering the receiver grid closes the subject
	/// panel.
	/// </summary>
	private void gd_Receiver_Enter(object sender, EventArgs e)
	{
		try
		{
			pn_SubjectList.Visible = false;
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
	/// Shows a hand cursor only while the pointer is over the icon drawn in file-grid columns 3, 4
	/// or 5; elsewhere it returns to the default cursor.
	/// </summary>
	private void gd_File_MouseMove(object sender, MouseEventArgs e)
	{
		try
		{
			int mouseRow = ((C1FlexGrid)sender).MouseRow;
			int mouseCol = ((C1FlexGrid)sender).MouseCol;
			Rectangle cellRect = ((C1FlexGrid)sender).GetCellRect(mouseRow, mouseCol);
			// MouseRow/MouseCol are negative outside any cell, and cells without an image fall to
			// the default cursor.
			if (mouseRow >= 0 && mouseCol >= 0 && ((C1FlexGrid)sender).GetCellImage(mouseRow, mouseCol) != null)
			{
				// The image is assumed horizontally centred in the cell. For a cell at X=100 that
				// is 60 px wide, holding a 16 px image: left = 100 + (60-16)/2 = 122 and right =
				// 138. Only 122 < e.X < 138 counts as a hit; the bounds are strict.
				int intImageLeft = cellRect.Location.X + (cellRect.Size.Width - ((C1FlexGrid)sender).GetCellImage(mouseRow, mouseCol).Size.Width) / 2;
				int intImageRight = intImageLeft + ((C1FlexGrid)sender).GetCellImage(mouseRow, mouseCol).Size.Width;
				switch (mouseCol)
				{
				// Column 3 compares the row's FileName with _strCoverName, yet both branches apply
				// the same horizontal hit test.
				case 3:
					if (((C1FlexGrid)sender).GetCellImage(mouseRow, mouseCol) != null)
					{
						// A row with no FileName value gets the default cursor even though an
						// image is present.
						if (gd_File.Rows[mouseRow]["FileName"] != null)
						{
							if (gd_File.Rows[mouseRow]["FileName"].ToString().Equals(_strCoverName))
							{
								if (intImageLeft < e.X && e.X < intImageRight)
								{
									((C1FlexGrid)sender).Cursor = Cursors.Hand;
								}
								else
								{
									((C1FlexGrid)sender).Cursor = Cursors.Default;
								}
							}
							else if (intImageLeft < e.X && e.X < intImageRight)
							{
								((C1FlexGrid)sender).Cursor = Cursors.Hand;
							}
							else
							{
								((C1FlexGrid)sender).Cursor = Cursors.Default;
							}
						}
						else
						{
							((C1FlexGrid)sender).Cursor = Cursors.Default;
						}
					}
					break;
				// Column 4 skips the cover-name comparison and only needs a FileName value.
				case 4:
					if (((C1FlexGrid)sender).GetCellImage(mouseRow, mouseCol) != null)
					{
						if (gd_File.Rows[mouseRow]["FileName"] != null)
						{
							if (intImageLeft < e.X && e.X < intImageRight)
							{
								((C1FlexGrid)sender).Cursor = Cursors.Hand;
							}
							else
							{
								((C1FlexGrid)sender).Cursor = Cursors.Default;
							}
						}
						else
						{
							((C1FlexGrid)sender).Cursor = Cursors.Default;
						}
					}
					break;
				// Column 5 follows the same rules as column 3. Image cells in any other column
				// leave the cursor as it was.
				case 5:
					if (((C1FlexGrid)sender).GetCellImage(mouseRow, mouseCol) != null)
					{
						if (gd_File.Rows[mouseRow]["FileName"] != null)
						{
							if (gd_File.Rows[mouseRow]["FileName"].ToString().Equals(_strCoverName))
							{
								if (intImageLeft < e.X && e.X < intImageRight)
								{
									((C1FlexGrid)sender).Cursor = Cursors.Hand;
								}
								else
								{
									((C1FlexGrid)sender).Cursor = Cursors.Default;
								}
							}
							else if (intImageLeft < e.X && e.X < intImageRight)
							{
								((C1FlexGrid)sender).Cursor = Cursors.Hand;
							}
							else
							{
								((C1FlexGrid)sender).Cursor = Cursors.Default;
							}
						}
						else
						{
							((C1FlexGrid)sender).Cursor = Cursors.Default;
						}
					}
					break;
				}
			}
			else
			{
				((C1FlexGrid)sender).Cursor = Cursors.Default;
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
	/// Toggles cover-page use; ignored while _frmTimeValid is open.
	/// </summary>
	private void chk_SetCover_MouseClick(object sender, MouseEventArgs e)
	{
		try
		{
			if (_frmTimeValid == null)
			{
				GetControlFocus((Control)sender);
				// The cover dialog is created lazily and recreated after disposal, so its state
				// lives across toggles until it is closed.
				if (_frmCover == null || _frmCover.IsDisposed)
				{
					_frmCover = new frmCover(this);
				}
				_frmCover.StartPosition = FormStartPosition.Manual;
				// Centres the dialog over the main form by offsetting half the size difference
				// from the form's own location.
				Point location = new Point((Size.Width - _frmCover.Size.Width) / 2 + Location.X, (Size.Height - _frmCover.Size.Height) / 2 + Location.Y);
				_frmCover.Location = location;
				// Checking sets mode "0" and use "1", then blocks on the modal dialog.
				if (chk_SetCover.Checked)
				{
					_strCoverMode = "0";
					_strCoverUse = "1";
					_frmCover.ShowDialog();
				}
				else
				{
					// Unchecking clears use and memo and closes the dialog. SubCover runs only
					// when _strCoverDelete is "0".
					_strCoverUse = "0";
					_strCoverMemo = "";
					if (_frmCover != null)
					{
						_frmCover.Close();
					}
					if (_strCoverDelete.Equals("0"))
					{
						SubCover();
					}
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
	/// Closes any open dropdown panel first so it doesn't remain above the logout popup; skipped
	/// while _frmTimeValid is open.
	/// </summary>
	private void pb_Logout_Click(object sender, EventArgs e)
	{
		FaxPopUp faxPopUp = new FaxPopUp();
		string strQuestion = string.Empty;
		try
		{
			if (_frmTimeValid != null)
			{
				return;
			}
			if (pn_BookMarkList.Visible)
			{
				pn_BookMarkList.Visible = false;
			}
			if (pn_SubjectList.Visible)
			{
				pn_SubjectList.Visible = false;
			}
			strQuestion = "로그아웃 하시겠습니까?";
			faxPopUp.ShowLogOutPopUp(this, strQuestion);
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
	/// Tray menu item that restores the window. FaxSendInit(true) runs only when the form was
	/// minimized, so a visible form keeps its current input.
	/// </summary>
	private void menu_01_Click(object sender, EventArgs e)
	{
		try
		{
			Show();
			Activate();
			ShowInTaskbar = true;
			if (WindowState == FormWindowState.Minimized)
			{
				// _strWinState "0" is set together with restoring Normal; the same pair appears in
				// every restore path below.
				_strWinState = "0";
				WindowState = FormWindowState.Normal;
				FaxSendInit(true);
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
	/// Restores the window, clears the send screen and then asks for logout confirmation.
	/// </summary>
	private void menu_02_Click(object sender, EventArgs e)
	{
		string strQuestion = string.Empty;
		FaxPopUp faxPopUp = new FaxPopUp();
		try
		{
			Show();
			Activate();
			ShowInTaskbar = true;
			if (WindowState == FormWindowState.Minimized)
			{
				_strWinState = "0";
				WindowState = FormWindowState.Normal;
				// Shrinking each grid to one row discards every row after the first, and growing
				// it back to five adds blank rows, so each grid ends up with four empty rows. The
				// labels are reset to their zero counts to match.
				gd_Receiver.Rows.Count = 1;
				gd_Receiver.Rows.Count = 5;
				gd_File.Rows.Count = 1;
				gd_File.Rows.Count = 5;
				gd_Address.Rows.Count = 1;
				gd_Address.Rows.Count = 5;
				lbl_Receiver2.Text = "0 명";
				lbl_File2.Text = "0 장";
				lbl_FaxUnit2.Text = "0 P";
				lbl_Point2.Text = "0 P";
				lbl_Receiver3.Text = "0";
				lbl_File3.Text = "0";
			}
			strQuestion = "로그아웃 하시겠습니까?";
			faxPopUp.ShowLogOutPopUp(this, strQuestion);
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
	/// Only shows the exit confirmation; the actual shutdown is left to FaxPopUp.ShowExitPopUp.
	/// </summary>
	private void menu_03_Click(object sender, EventArgs e)
	{
		try
		{
			string strQuestion = string.Empty;
			strQuestion = "프로그램을 종료하시겠습니까?";
			new FaxPopUp().ShowExitPopUp(this, strQuestion);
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
	/// Double-clicking the tray icon behaves exactly like menu_01_Click.
	/// </summary>
	private void IcoQuamevelFax_DoubleClick(object sender, EventArgs e)
	{
		try
		{
			Show();
			Activate();
			ShowInTaskbar = true;
			if (WindowState == FormWindowState.Minimized)
			{
				_strWinState = "0";
				WindowState = FormWindowState.Normal;
				FaxSendInit(true);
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
	/// Handles files dropped onto the file grid through an elevated drag-drop source.
	/// </summary>
	private void gd_File_DragDrop(object sender, ElevatedDragDropArgs e)
	{
		bool blnRejected = false;
		try
		{
			// The drop event can carry any window handle, so drops aimed anywhere other than
			// gd_File are ignored.
			if (e.HWnd != gd_File.Handle)
			{
				return;
			}
			string[] files = e.Files;
			// Accepted files are uploaded one by one as they are met. Rejected ones only set a
			// flag, so a mixed drop still uploads the valid files and then shows a single error
			// popup.
			foreach (string path in files)
			{
				FileInfo fileInfo = new FileInfo(path);
				if (AcceptFileExt(fileInfo.Extension))
				{
					FileUpload(path);
				}
				else
				{
					blnRejected = true;
				}
			}
			if (blnRejected)
			{
				FaxPopUp faxPopUp = new FaxPopUp();
				faxPopUp.ShowFileUploadErrorPopUp(this);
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
	/// Changing the reservation or lock radio buttons closes any smart-complete popup through
	/// SmartCompleteClose.
	/// </summary>
	private void rbtn_ReservationSend_CheckedChanged(object sender, EventArgs e)
	{
		try
		{
			SmartCompleteClose();
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void rbtn_UnLock_CheckedChanged(object sender, EventArgs e)
	{
		try
		{
			SmartCompleteClose();
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void rbtn_Lock_CheckedChanged(object sender, EventArgs e)
	{
		try
		{
			SmartCompleteClose();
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
	/// Swallows the raw key press and opens the editor on the current selection, seeded with the
	/// typed character. Typing on a selected cell therefore starts editing with that character as
	/// the first input.
	/// </summary>
	private void gd_Receiver_KeyPress(object sender, KeyPressEventArgs e)
	{
		// RowSel and ColSel are read before the try, so a sender that is not a C1FlexGrid throws
		// outside the logging block.
		int rowSel = ((C1FlexGrid)sender).RowSel;
		int colSel = ((C1FlexGrid)sender).ColSel;
		try
		{
			e.Handled = true;
			gd_Receiver.StartEditing(rowSel, colSel, e.KeyChar);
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
	/// Moving to another cell hides the bookmark list, since it belongs to the row that opened it.
	/// </summary>
	private void gd_Receiver_AfterSelChange(object sender, RangeEventArgs e)
	{
		try
		{
			if (pn_BookMarkList.Visible)
			{
				pn_BookMarkList.Visible = false;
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
	/// Closes the floating tooltip form when the main form moves, because it would otherwise stay
	/// at the old screen position.
	/// </summary>
	private void MainForm_Move(object sender, EventArgs e)
	{
		try
		{
			if (_frmToolTip != null)
			{
				_frmToolTip.Close();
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

	private void cb_FaxNo_Click(object sender, EventArgs e)
	{
		try
		{
			SmartCompleteClose();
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
	/// When the time dropdown opens, preselects the first entry strictly later than the currently
	/// shown time.
	/// </summary>
	private void combobox1_DropDown(object sender, EventArgs e)
	{
		int intColon = 0;
		int intHour = 0;
		int intMinute = 0;
		int intItemHour = 0;
		int intItemMinute = 0;
		int intNearestIdx = 0;
		int intSeconds = 0;
		int intNearestSeconds = int.MaxValue;
		try
		{
			string strSelected = cb_TimePicker.SelectedText;
			// Parses "HH:mm" from the two characters before and after the colon. Text without a
			// colon or with a one-digit hour throws in Substring or Convert, and the catch only
			// logs it.
			intColon = strSelected.IndexOf(":");
			intHour = Convert.ToInt32(strSelected.Substring(intColon - 2, 2));
			intMinute = Convert.ToInt32(strSelected.Substring(intColon + 1, 2));
			DateTime dateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, intHour, intMinute, 0);
			for (int i = 0; i < cb_TimePicker.lv_Items.Items.Count; i++)
			{
				intColon = cb_TimePicker.lv_Items.Items[i].Text.IndexOf(":");
				intItemHour = Convert.ToInt32(cb_TimePicker.lv_Items.Items[i].Text.Substring(intColon - 2, 2));
				intItemMinute = Convert.ToInt32(cb_TimePicker.lv_Items.Items[i].Text.Substring(intColon + 1, 2));
				// Both times are put on today's date, so only the time of day matters and no entry
				// crosses midnight.
				TimeSpan timeSpan = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, intItemHour, intItemMinute, 0) - dateTime;
				intSeconds = Convert.ToInt32(timeSpan.TotalSeconds);
				// Keeps the smallest positive difference; with >=, a tie goes to the later index.
				// For example, with the selection "10:15" and items 10:00, 10:30 and 11:00, the
				// differences are -900, 900 and 2700 seconds, so index 1 is chosen. If no item is
				// later, intNearestIdx stays 0.
				if (intSeconds > 0 && intNearestSeconds >= intSeconds)
				{
					intNearestSeconds = intSeconds;
					intNearestIdx = i;
				}
			}
			cb_TimePicker.SelectedIndex = intNearestIdx;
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
	/// Clicking empty form space passes the form itself to GetControlFocus, taking focus away from
	/// the input controls.
	/// </summary>
	private void MainForm_MouseClick(object sender, MouseEventArgs e)
	{
		try
		{
			GetControlFocus(this);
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
	/// This handler and all those below send focus to the form when a static label, picture or box
	/// is clicked, just as a click on the form background does.
	/// </summary>
	private void pb_Text1_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void one_Box1_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void pb_Circle1_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_FaxNo_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void pb_Circle2_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_RemainPoint_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_RemainPoint2_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_RemainPoint3_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void pb_Circle3_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_FaxSubject_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_Required1_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_Required2_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void one_Box3_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_Receiver3_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_Receiver4_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void one_Box4_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_File3_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_File4_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void lbl_FileUpload_Error_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void pb_Text2_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void pb_Text3_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}

	private void pb_Text4_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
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
	/// Last of the click-to-refocus handlers; it behaves the same as those above.
	/// </summary>
	private void two_Box1_Click(object sender, EventArgs e)
	{
		try
		{
			GetControlFocus(this);
		}
		catch (Exception ex)
		{
			using (ClsError clsError = new ClsError())
			{
				clsError.ErrorLogFileSave(ex);
			}
		}
	}
}
