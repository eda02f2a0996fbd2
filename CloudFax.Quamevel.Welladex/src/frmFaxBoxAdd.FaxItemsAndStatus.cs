/*
 * Event handlers for the fax box form. They switch the sent-fax status filter, give buttons hover
 * feedback, and handle clicks on fax items. Each status click highlights its own label and button
 * image, resets every other filter button to white and its base image, raises one selection flag,
 * sets the status and send-type filter strings, clears paging, reloads the sent-fax list and
 * requests thumbnails. Hover handlers save the current image and colour into the _img_btn_* and
 * _color_btn_* fields and leave handlers restore them, so click handlers write those fields too.
 * Each handler wraps its work in a try block whose catch logs the exception through ClsError.
 */
namespace CloudFax.Quamevel.Welladex
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.Net.Sockets;
	using System.Windows.Forms;
	using CloudFax.Quamevel.Framework;
	using CloudFax.Quamevel.Welladex.Component;
	using Newtonsoft.Json.Linq;
	using C1.Win.C1FlexGrid;

	public partial class frmFaxBoxAdd : System.Windows.Forms.Form
	{
		#region EventMethod

		/// <summary>
		/// Shows the bulk-send filter. It applies the same highlight, reset, flag and reload
		/// sequence as the other status buttons, but it is the only one shown that sets the send
		/// type to something other than strFaxTypeAll.
		/// </summary>
		private void btn_BulkSend_Click(object sender, EventArgs e)
		{
			bool blnSendBox = false;
			bool blnPage = false;
			bool bPageClear = false;

			try
			{
				SearchBoxLostFocus(((Control)sender));

				// 체크박스 전체 선택 해제
				this.chk_AllCheck.Checked = false;

				// The highlight colour is also copied into the saved colour fields below. A later
				// MouseLeave on this button then restores the selected look rather than the colour
				// it had before the click.
				this.lbl_BulkSend.BackColor = Color.FromArgb(243, 234, 245);

				this._color_btn_BulkSend_a = 243;
				this._color_btn_BulkSend_g = 234;
				this._color_btn_BulkSend_b = 245;

				// Every other filter label goes back to white, and its saved colour is set to
				// 255,255,255. Otherwise a stale hover snapshot could bring back an old highlight
				// on that button's MouseLeave.
				this.lbl_All.BackColor = Color.White;
				this.lbl_Send.BackColor = Color.White;
				this.lbl_Fail.BackColor = Color.White;
				this.lbl_Wait.BackColor = Color.White;
				this.lbl_Sending.BackColor = Color.White;

				this._color_btn_All_a = 255;
				this._color_btn_All_g = 255;
				this._color_btn_All_b = 255;

				// 3.예약
				this._color_btn_Wait_a = 255;
				this._color_btn_Wait_g = 255;
				this._color_btn_Wait_b = 255;

				// 5.발송중
				this._color_btn_Sending_a = 255;
				this._color_btn_Sending_g = 255;
				this._color_btn_Sending_b = 255;

				// 6.실패
				this._color_btn_Fail_a = 255;
				this._color_btn_Fail_g = 255;
				this._color_btn_Fail_b = 255;

				// 7.완료
				this._color_btn_Send_a = 255;
				this._color_btn_Send_g = 255;
				this._color_btn_Send_b = 255;

				// Each button's image and its saved image are assigned together, for the same
				// reason as the colours. Only the clicked button gets its "3" image and the rest
				// get their base image.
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


				this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend3;
				this._img_btn_BulkSend = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend3;

				// Exactly one selection flag is left true. The hover handlers check these flags
				// and return early for the selected button, so its highlight is not overwritten on
				// hover.
				blnAll = false;
				blnSend = false;
				blnSending = false;
				blnWait = false;
				blnFail = false;
				blnBulkSend = true;

				// Both the status filter and the send type are set to strBulkSend. The filter
				// fields are assigned before LoadSendFaxList is called.
				this._strSendStatusType = FaxConfig.strBulkSend;
				this._strFaxSendType = FaxConfig.strBulkSend;

				// PageClear runs with true before the list is loaded again, so the new filter
				// starts from a cleared page state.
				bPageClear = true;
				PageClear(bPageClear);

				LoadSendFaxList();
				blnSendBox = true;
				blnPage = true;

				// Thumbnails are requested only after LoadSendFaxList has returned, with both the
				// send-box flag and the page flag set to true.
				AsyncGetThumnailImage(blnSendBox, blnPage);
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Hover effect for the bulk-send button. It does nothing while bulk-send is the selected
		/// filter. Otherwise it snapshots the current image and label colour, then shows the hover
		/// colour and the "2" image.
		/// </summary>
		private void btn_BulkSend_MouseHover(object sender, EventArgs e)
		{
			try
			{
				if (blnBulkSend)
				{
					return;
				}

				// The snapshot has to be taken before the hover look is applied, or MouseLeave
				// would restore the hover look itself.
				this._img_btn_BulkSend = this.btn_BulkSend.Image;
				this._color_btn_BulkSend_a = this.lbl_BulkSend.BackColor.A;
				this._color_btn_BulkSend_g = this.lbl_BulkSend.BackColor.G;
				this._color_btn_BulkSend_b = this.lbl_BulkSend.BackColor.B;

				this.lbl_BulkSend.BackColor = Color.FromArgb(243, 234, 245);
				this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend2;
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Restores the snapshot taken on hover or written on click. While the saved image is still
		/// null, neither image nor colour is changed.
		/// </summary>
		private void btn_BulkSend_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				if (this._img_btn_BulkSend != null)
				{
					this.btn_BulkSend.Image = this._img_btn_BulkSend;
					this.lbl_BulkSend.BackColor = Color.FromArgb(this._color_btn_BulkSend_a, this._color_btn_BulkSend_g, this._color_btn_BulkSend_b);
				}
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Shows failed faxes. It uses the light red 255,240,240 and the btn_Fail3 image as the
		/// selected look, sets the status filter to strFail and leaves the send type at
		/// strFaxTypeAll.
		/// </summary>
		private void btn_Fail_Click(object sender, EventArgs e)
		{
			bool blnSendBox = false;
			bool blnPage = false;
			bool bPageClear = false;

			try
			{
				SearchBoxLostFocus(((Control)sender));

				// 체크박스 전체 선택 해제
				this.chk_AllCheck.Checked = false;

				// 5.실패 버튼 배경색
				this.lbl_Fail.BackColor = Color.FromArgb(255, 240, 240);

				// 6.실패 버튼 배경색
				this._color_btn_Fail_a = 255;
				this._color_btn_Fail_g = 240;
				this._color_btn_Fail_b = 240;

				this.lbl_All.BackColor = Color.White;
				this.lbl_Send.BackColor = Color.White;
				this.lbl_Wait.BackColor = Color.White;
				this.lbl_Sending.BackColor = Color.White;
				this.lbl_BulkSend.BackColor = Color.White;

				// 1.전체
				this._color_btn_All_a = 255;
				this._color_btn_All_g = 255;
				this._color_btn_All_b = 255;

				// 5.발송중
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

				blnAll = false;
				blnSend = false;
				blnSending = false;
				blnWait = false;
				blnFail = true;
				blnBulkSend = false;

				this._strSendStatusType = FaxConfig.strFail;
				this._strFaxSendType = FaxConfig.strFaxTypeAll;

				bPageClear = true;
				PageClear(bPageClear);

				LoadSendFaxList();
				blnSendBox = true;
				blnPage = true;

				AsyncGetThumnailImage(blnSendBox, blnPage);
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Hover effect for the fail button. It is skipped while the fail filter is selected, and
		/// otherwise saves the current image and colour before applying the "2" image and the light
		/// red.
		/// </summary>
		private void btn_Fail_MouseHover(object sender, EventArgs e)
		{
			try
			{
				if (blnFail)
				{
					return;
				}

				this._img_btn_Fail = this.btn_Fail.Image;
				this._color_btn_Fail_a = this.lbl_Fail.BackColor.A;
				this._color_btn_Fail_g = this.lbl_Fail.BackColor.G;
				this._color_btn_Fail_b = this.lbl_Fail.BackColor.B;

				this.lbl_Fail.BackColor = Color.FromArgb(255, 240, 240);
				this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail2;
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Puts back the fail button's saved image and colour. A selected button gets back the look
		/// its click handler stored, because its hover handler returned without taking a new
		/// snapshot.
		/// </summary>
		private void btn_Fail_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				if (this._img_btn_Fail != null)
				{
					this.btn_Fail.Image = this._img_btn_Fail;
					this.lbl_Fail.BackColor = Color.FromArgb(this._color_btn_Fail_a, this._color_btn_Fail_g, this._color_btn_Fail_b);
				}
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Passes the clicked control on to ShowSendBox, which does all the work for the sent-box
		/// panel.
		/// </summary>
		private void pn_SendBox_Click(object sender, EventArgs e)
		{
			try
			{
				ShowSendBox((Control)sender);
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Lightens the receive-box panel to 71,77,90 on hover. There is no selection check here;
		/// the leave handler decides whether the colour stays.
		/// </summary>
		private void pn_ReceiveBox_MouseHover(object sender, EventArgs e)
		{
			try
			{
				this.pn_ReceiveBox.BackColor = Color.FromArgb(71, 77, 90);
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// While the receive box is the selected box (blnReceiveBox), the panel keeps its current
		/// colour. Otherwise it returns to the dark 51,57,71 background.
		/// </summary>
		private void pn_ReceiveBox_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				if (blnReceiveBox)
				{
					return;
				}

				// 받은팩스함 선택 해제시 배경색
				this.pn_ReceiveBox.BackColor = Color.FromArgb(51, 57, 71);
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Same hover colour as the receive-box panel, applied to the share-box panel.
		/// </summary>
		private void pn_ShareBox_MouseHover(object sender, EventArgs e)
		{
			try
			{
				this.pn_ShareBox.BackColor = Color.FromArgb(71, 77, 90);

			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Returns the share-box panel to its dark background unless blnShareBox marks it as
		/// selected.
		/// </summary>
		private void pn_ShareBox_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				if (blnShareBox)
				{
					return;
				}

				// 공유팩스함 선택 해제시 배경색
				this.pn_ShareBox.BackColor = Color.FromArgb(51, 57, 71);
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Maps the text chosen in the fax box combo to the box key used for searching. The "전체"
		/// entry maps to the literal "A", and the receive and share box names map to their
		/// FaxConfig keys.
		/// </summary>
		private void cb_FaxBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (cb_FaxBox.Text.Equals("전체"))
				{
					_strSearchBoxKey = "A";
				}
				else if (cb_FaxBox.Text.Equals("받은팩스함"))
				{
					_strSearchBoxKey = FaxConfig.strReceiveFaxBoxKey;
				}
				else if (cb_FaxBox.Text.Equals("공유팩스함"))
				{
					_strSearchBoxKey = FaxConfig.strShareFaxBoxKey;
				}
				else
				{
					// For any other text, the user's box list is scanned by name. The loop does
					// not stop at the first match, so with duplicate names the last match sets the
					// key. If no name matches, _strSearchBoxKey keeps its previous value.
					for (int i = 0; i < _UserFaxBoxList.Count; i++)
					{
						if (cb_FaxBox.Text.Equals(_UserFaxBoxList[i].BoxName))
						{
							_strSearchBoxKey = _UserFaxBoxList[i].BoxKey;
						}
					}
				}
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Handles a fax item's check change. For the user's own fax it keeps the select-all box
		/// consistent and marks an unread fax as read. For a fax the user does not own, it shows a
		/// dialog naming the holder of the lock.
		/// </summary>
		private void faxitem_CheckedChange(object sender, EventArgs e)
		{
			string strBoxName = string.Empty;
			string strPopUpMsg = string.Empty;
			// The popup is created before the try block, and it is used only when marking a fax as
			// read fails.
			FaxPopUp frmFaxPopUp = new FaxPopUp();

			try
			{
				if (((faxitem)sender).IsOwner)
				{
					// Unchecking a single item while select-all is on clears select-all. Setting
					// Checked from code does not raise MouseClick, so chk_AllCheck_MouseClick does
					// not run and the other items keep their checks.
					if (chk_AllCheck.Checked && !((faxitem)sender).chk_Check.Checked)
					{
						chk_AllCheck.Checked = false;
					}

					// Read is a string flag where "0" means unread. FaxRead takes the item's fax
					// key, box key and box year, and a return value of 1 counts as success.
					if (((faxitem)sender).Read.Equals("0"))
					{
						if (FaxRead(((faxitem)sender).FaxKey, ((faxitem)sender).BoxKey, ((faxitem)sender).BoxYear) == 1)
						{
							((faxitem)sender).pb_FaxNew.Visible = false;

							// The unread count is decremented on the box whose key equals
							// _strBoxKey, the box being viewed, rather than on the item's own
							// BoxKey.
							for (int i = 0; i < _UserFaxBoxList.Count; i++)
							{
								if (_UserFaxBoxList[i].BoxKey.Equals(_strBoxKey))
								{
									_UserFaxBoxList[i].FaxCount = _UserFaxBoxList[i].FaxCount - 1;
								}
							}

							// The receive-box counter is decremented only while it shows a number.
							// For example, "5" becomes "4", and "New" is left alone. Any other
							// non-numeric text makes Convert.ToInt32 throw, and the catch logs it.
							if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey) && !(lbl_RecvBoxCount.Text.Equals("New")))
							{
								lbl_RecvBoxCount.Text = (Convert.ToInt32(lbl_RecvBoxCount.Text) - 1).ToString();
							}

							((faxitem)sender).Read = "1";
							((faxitem)sender).faximage.Invalidate();
						}
						else
						{
							// 읽음처리 실패 - 메시지 호출
							strPopUpMsg = "팩스읽음처리가 실패하였습니다.";
							frmFaxPopUp.ShowNoticePopUp(this, strPopUpMsg);
						}
					}
				}
				else
				{
					// An empty lock holder number falls back to the "알수없음" label instead of
					// calling GetUserInfo.
					if (String.IsNullOrEmpty(((faxitem)sender).FaxLockImageEmployeeNo))
					{
						strBoxName = "알수없음";
					}
					else
					{
						strBoxName = GetUserInfo(((faxitem)sender).FaxLockImageEmployeeNo);
					}

					// The previous dialog is disposed and a new one is created, since the name is
					// passed only when it is created.
					if (_frmFaxImageLockValid != null)
					{
						_frmFaxImageLockValid.Dispose();
					}
					// The dialog is centred over this form. For example, a form 800 wide at X 100
					// and a dialog 300 wide give (800-300)/2+100 = 350, and the same formula is
					// used vertically. ShowDialog blocks until the user closes it.
					_frmFaxImageLockValid = new frmFaxImageLockValid(strBoxName);

					_frmFaxImageLockValid.StartPosition = FormStartPosition.Manual;
					Point pCenter = new Point(((Size.Width - _frmFaxImageLockValid.Size.Width) / 2) + this.Location.X, ((this.Size.Height - _frmFaxImageLockValid.Size.Height) / 2) + this.Location.Y);
					_frmFaxImageLockValid.Location = pCenter;
					_frmFaxImageLockValid.BringToFront();
					_frmFaxImageLockValid.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Applies select-all to every loaded fax item. If even one item is not owned by the user,
		/// it refuses, clears the box and shows the second lock dialog.
		/// </summary>
		private void chk_AllCheck_MouseClick(object sender, MouseEventArgs e)
		{
			bool bIsAlienFax = false;

			try
			{
				// The scan does not stop early; one non-owned item is enough to block select-all.
				// With an empty _FaxList, none of the loops run and nothing changes.
				for (int i = 0; i < _FaxList.Count; i++)
				{
					if (!((faxitem)_FaxList[i]).IsOwner)
					{
						bIsAlienFax = true;
					}
				}

				if (bIsAlienFax)
				{
					chk_AllCheck.Checked = false;
					// Unlike the first lock dialog, this one takes no constructor argument, so the
					// existing instance is reused unless it is null or has been disposed.
					if (_frmFaxImageLockValid2 == null || _frmFaxImageLockValid2.IsDisposed)
					{
						_frmFaxImageLockValid2 = new frmFaxImageLockValid2();
					}

					_frmFaxImageLockValid2.StartPosition = FormStartPosition.Manual;
					Point pCenter = new Point(((Size.Width - _frmFaxImageLockValid2.Size.Width) / 2) + this.Location.X, ((this.Size.Height - _frmFaxImageLockValid2.Size.Height) / 2) + this.Location.Y);
					_frmFaxImageLockValid2.Location = pCenter;
					_frmFaxImageLockValid2.BringToFront();
					_frmFaxImageLockValid2.ShowDialog();
					return;
				}

				// The Check string is set to "1" or "0" on each item to match the state the click
				// has left on the select-all box.
				if (chk_AllCheck.Checked)
				{
					for (int i = 0; i < _FaxList.Count; i++)
					{
						((faxitem)_FaxList[i]).Check = "1";
					}
				}
				else
				{
					for (int i = 0; i < _FaxList.Count; i++)
					{
						((faxitem)_FaxList[i]).Check = "0";
					}
				}
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Handles a click on a fax thumbnail. For the user's own fax it moves the selection marker
		/// and marks an unread fax as read, using the same steps as faxitem_CheckedChange. Other
		/// faxes show the lock holder dialog.
		/// </summary>
		private void faxitem_ImageClick(object sender, EventArgs e)
		{
			string strBoxName = string.Empty;
			string strPopUpMsg = string.Empty;
			FaxPopUp frmFaxPopUp = new FaxPopUp();

			try
			{
				if (((faxitem)sender).IsOwner)
				{
					// lbl_Back is hidden on every item first, so afterwards only the clicked item
					// shows it.
					for (int i = 0; i < _FaxList.Count; i++)
					{
						((faxitem)_FaxList[i]).lbl_Back.Visible = false;
					}

					((faxitem)sender).lbl_Back.Visible = true;

					// The read handling matches the check handler. On success, Read becomes "1"
					// and Invalidate makes faxitem_ImagePaint redraw the item with the read
					// layout.
					if (((faxitem)sender).Read.Equals("0"))
					{
						if (FaxRead(((faxitem)sender).FaxKey, ((faxitem)sender).BoxKey, ((faxitem)sender).BoxYear) == 1)
						{
							((faxitem)sender).pb_FaxNew.Visible = false;

							for (int i = 0; i < _UserFaxBoxList.Count; i++)
							{
								if (_UserFaxBoxList[i].BoxKey.Equals(_strBoxKey))
								{
									_UserFaxBoxList[i].FaxCount = _UserFaxBoxList[i].FaxCount - 1;
								}
							}

							if (_strBoxKey.Equals(FaxConfig.strReceiveFaxBoxKey) && !(lbl_RecvBoxCount.Text.Equals("New")))
							{
								lbl_RecvBoxCount.Text = (Convert.ToInt32(lbl_RecvBoxCount.Text) - 1).ToString();
							}

							((faxitem)sender).Read = "1";
							((faxitem)sender).faximage.Invalidate();
						}
						else
						{
							// 읽음처리 실패 - 메시지 호출
							strPopUpMsg = "팩스읽음처리가 실패하였습니다.";
							frmFaxPopUp.ShowNoticePopUp(this, strPopUpMsg);
						}
					}
				}
				else
				{
					// With no lock holder number recorded, the dialog gets the "알수없음" label.
					if (string.IsNullOrEmpty(((faxitem)sender).FaxLockImageEmployeeNo))
					{
						strBoxName = "알수없음";
					}
					else
					{
						strBoxName = GetUserInfo(((faxitem)sender).FaxLockImageEmployeeNo);
					}

					// The previous dialog is disposed and a new one is created, because the holder
					// name is passed only to the constructor.
					if (_frmFaxImageLockValid != null)
					{
						_frmFaxImageLockValid.Dispose();
					}
					_frmFaxImageLockValid = new frmFaxImageLockValid(strBoxName);

					_frmFaxImageLockValid.StartPosition = FormStartPosition.Manual;
					Point pCenter = new Point(((Size.Width - _frmFaxImageLockValid.Size.Width) / 2) + this.Location.X, ((this.Size.Height - _frmFaxImageLockValid.Size.Height) / 2) + this.Location.Y);
					_frmFaxImageLockValid.Location = pCenter;
					_frmFaxImageLockValid.BringToFront();
					_frmFaxImageLockValid.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Draws a fax thumbnail in one of two layouts chosen by the Read flag. Both clear to the
		/// background colour 243,246,248 and then draw the image if one is set; with no image, only
		/// the cleared background remains.
		/// </summary>
		private void faxitem_ImagePaint(object sender, PaintEventArgs e)
		{
			try
			{
				// The unread layout is larger, 143x212 at (19,29), and draws the image 8 pixels
				// down.
				if (((faxitem)sender).Read.Equals("0"))
				{
					((faxitem)sender).faximage.Size = new System.Drawing.Size(143, 212);
					((faxitem)sender).faximage.Location = new System.Drawing.Point(19, 29);

					e.Graphics.Clear(Color.FromArgb(243, 246, 248));
					Point point = new Point(0, 8);

					if (((faxitem)sender).faximage.Image != null)
					{
						e.Graphics.DrawImage(((faxitem)sender).faximage.Image, point);
					}
				}
				else
				{
					// The read layout is smaller, 131x204, and draws the image at the origin. Its
					// vertical position comes from DEFAULT_BOX_PANEL_LOCATION_X.
					e.Graphics.Clear(Color.FromArgb(243, 246, 248));
					((faxitem)sender).faximage.Location = new System.Drawing.Point(19, DEFAULT_BOX_PANEL_LOCATION_X);
					((faxitem)sender).faximage.Size = new System.Drawing.Size(131, 204);
					Point point = new Point(0, 0);

					if (((faxitem)sender).faximage.Image != null)
					{
						e.Graphics.DrawImage(((faxitem)sender).faximage.Image, point);
					}
				}
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Shows every sent fax. It uses the light blue 227,242,255 and the btn_All3 image as the
		/// selected look, with status strAll and send type strFaxTypeAll.
		/// </summary>
		private void lbl_All_Click(object sender, EventArgs e)
		{
			bool blnSendBox = false;
			bool blnPage = false;
			bool bPageClear = false;

			try
			{
				SearchBoxLostFocus(((Control)sender));

				// 체크박스 전체 선택 해제
				this.chk_AllCheck.Checked = false;

				// 1.전체
				this.lbl_All.BackColor = Color.FromArgb(227, 242, 255);

				// 전체 버튼 배경색
				this._color_btn_All_a = 227;
				this._color_btn_All_g = 242;
				this._color_btn_All_b = 255;

				this.lbl_Send.BackColor = Color.White;
				this.lbl_Fail.BackColor = Color.White;
				this.lbl_Wait.BackColor = Color.White;
				this.lbl_Sending.BackColor = Color.White;
				this.lbl_BulkSend.BackColor = Color.White;

				// 4.완료
				this._color_btn_Send_a = 255;
				this._color_btn_Send_g = 255;
				this._color_btn_Send_b = 255;

				this._color_btn_Sending_a = 255;
				this._color_btn_Sending_g = 255;
				this._color_btn_Sending_b = 255;

				this._color_btn_BulkSend_a = 255;
				this._color_btn_BulkSend_g = 255;
				this._color_btn_BulkSend_b = 255;

				this._color_btn_Wait_a = 255;
				this._color_btn_Wait_g = 255;
				this._color_btn_Wait_b = 255;

				this._color_btn_Fail_a = 255;
				this._color_btn_Fail_g = 255;
				this._color_btn_Fail_b = 255;

				this.btn_All.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All3;
				this._img_btn_All = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All3;

				this.btn_Send.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
				this._img_btn_Send = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;

				this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
				this._img_btn_Fail = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;

				this.btn_Wait.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
				this._img_btn_Wait = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;

				this.btn_Sending.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
				this._img_btn_Sending = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;

				this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
				this._img_btn_BulkSend = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

				blnAll = true;
				blnSend = false;
				blnSending = false;
				blnWait = false;
				blnFail = false;
				blnBulkSend = false;

				bPageClear = true;
				// Here PageClear runs before the filter fields are set, but both steps still
				// finish before LoadSendFaxList is called.
				PageClear(bPageClear);

				this._strSendStatusType = FaxConfig.strAll;
				this._strFaxSendType = FaxConfig.strFaxTypeAll;

				LoadSendFaxList();
				blnSendBox = true;
				blnPage = true;

				AsyncGetThumnailImage(blnSendBox, blnPage);
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Hover effect for the all button. It is skipped while the all filter is selected, and
		/// otherwise snapshots the current look before showing the "2" image.
		/// </summary>
		private void lbl_All_MouseHover(object sender, EventArgs e)
		{
			try
			{
				if (blnAll)
				{
					return;
				}

				this._img_btn_All = this.btn_All.Image;
				this._color_btn_All_a = this.lbl_All.BackColor.A;
				this._color_btn_All_g = this.lbl_All.BackColor.G;
				this._color_btn_All_b = this.lbl_All.BackColor.B;

				this.lbl_All.BackColor = Color.FromArgb(227, 242, 255);
				this.btn_All.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All2;
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Restores the saved image and colour of the all button, once a saved image exists.
		/// </summary>
		private void lbl_All_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				if (this._img_btn_All != null)
				{
					this.btn_All.Image = this._img_btn_All;
					this.lbl_All.BackColor = Color.FromArgb(this._color_btn_All_a, this._color_btn_All_g, this._color_btn_All_b);

				}
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Shows completed sends. It uses the light green 235,250,243 and the btn_Send3 image as
		/// the selected look, with status strSend and send type strFaxTypeAll.
		/// </summary>
		private void lbl_Send_Click(object sender, EventArgs e)
		{
			bool blnSendBox = false;
			bool blnPage = false;
			bool bPageClear = false;

			try
			{
				SearchBoxLostFocus(((Control)sender));

				// 체크박스 전체 선택 해제
				this.chk_AllCheck.Checked = false;

				// 2.발송버튼 배경색
				this.lbl_Send.BackColor = Color.FromArgb(235, 250, 243);

				// 4. 완료 버튼 배경색
				this._color_btn_Send_a = 235;
				this._color_btn_Send_g = 250;
				this._color_btn_Send_b = 243;

				this.lbl_All.BackColor = Color.White;
				this.lbl_Fail.BackColor = Color.White;
				this.lbl_Wait.BackColor = Color.White;
				this.lbl_Sending.BackColor = Color.White;
				this.lbl_BulkSend.BackColor = Color.White;

				// 1.전체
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

				this._color_btn_Fail_a = 255;
				this._color_btn_Fail_g = 255;
				this._color_btn_Fail_b = 255;

				this.btn_All.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
				this._img_btn_All = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;

				this.btn_Send.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send3;
				this._img_btn_Send = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send3;

				this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
				this._img_btn_Fail = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;

				this.btn_Wait.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
				this._img_btn_Wait = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;

				this.btn_Sending.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
				this._img_btn_Sending = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;

				this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
				this._img_btn_BulkSend = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;

				blnAll = false;
				blnSend = true;
				blnSending = false;
				blnWait = false;
				blnFail = false;
				blnBulkSend = false;

				bPageClear = true;
				PageClear(bPageClear);

				this._strSendStatusType = FaxConfig.strSend;
				this._strFaxSendType = FaxConfig.strFaxTypeAll;

				LoadSendFaxList();
				blnSendBox = true;
				blnPage = true;

				AsyncGetThumnailImage(blnSendBox, blnPage);
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		/// <summary>
		/// Hover effect for the send button. It is skipped while the send filter is selected, and
		/// otherwise saves the current image and colour before applying the green and the "2"
		/// image.
		/// </summary>
		private void lbl_Send_MouseHover(object sender, EventArgs e)
		{
			try
			{
				if (blnSend)
				{
					return;
				}

				this._img_btn_Send = this.btn_Send.Image;
				this._color_btn_Send_a = this.lbl_Send.BackColor.A;
				this._color_btn_Send_g = this.lbl_Send.BackColor.G;
				this._color_btn_Send_b = this.lbl_Send.BackColor.B;

				this.lbl_Send.BackColor = Color.FromArgb(235, 250, 243);
				this.btn_Send.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send2;
			}
			catch (Exception ex)
			{
				using (ClsError Err = new ClsError())
				{
					Err.ErrorLogFileSave(ex);
				}
			}
		}

		#endregion
	}
}
