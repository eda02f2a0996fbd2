/*
 * Maintains the main form's receiver and attachment grids and toggles _tifMoniter's monitoring
 * flag. The row-adding helpers grow a grid only by positive counts. The Set*Grid methods check
 * InvokeRequired, re-run themselves on the UI thread through Invoke, and then write a row,
 * appending a trailing row when they fill the last one. DeleteFileGridRow either clears the cover
 * state or removes one attachment, then recounts pages and refreshes the page and point labels.
 * Every method logs exceptions through ClsError.ErrorLogFileSave and does not rethrow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CloudFax.Quamevel.Welladex.Properties;
using CloudFax.Quamevel.Framework;
using C1.Win.C1FlexGrid;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm
    {
        #region AddGridRow(Grid Row 추가)
        /// <summary>
        /// Appends AddRowCnt rows only when the count is positive and not 1154. Zero and negative
        /// counts, such as those ReSizingGrid can pass, leave the grid as it is.
        /// </summary>
        public void AddGridRow(C1.Win.C1FlexGrid.C1FlexGrid gd, int AddRowCnt, int GridHeight)
        {
            try
            {
                if (AddRowCnt > 0 && AddRowCnt != 1154)
                {
                    gd.Rows.Add(AddRowCnt);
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
        #endregion

        #region AddGridRow(Grid Row 추가)
        /// <summary>
        /// Same as the three-argument form but without the 1154 exclusion; here it adds the single
        /// trailing row when the last row gets filled.
        /// </summary>
        public void AddGridRow(C1.Win.C1FlexGrid.C1FlexGrid gd, int AddRowCnt)
        {
            try
            {
                if (AddRowCnt > 0)
                {
                    gd.Rows.Add(AddRowCnt);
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
        #endregion

        #region DeleteFileGridRow(첨부문서 그리드 Delete)

        /// <summary>
        /// When blnCover is true, drops the cover. Otherwise it deletes the attachment at rowIndex
        /// from the temp folder and from the grid, then recomputes the page total, the file grid
        /// layout and the expected points.
        /// </summary>
        public void DeleteFileGridRow(int rowIndex, bool blnCover)
        {
            try
            {
                // The width rate is client width divided by DEFAULT_WIDTH, and the height rate
                // matches the layout methods; both are passed on to FileGridResizing.
                float nFormSizeWidthRate = (float)ClientSize.Width / (float)FaxReSizingConfing.DEFAULT_WIDTH;
                float nFormSizeHeightRate = ((float)ClientSize.Height - (float)FaxReSizingConfing.DEFAULT_HEIGHT) / (float)ClientSize.Height;
                string strFileName = string.Empty;
                bool blnDelete = false;
                int intFilePages = 0;

                if (blnCover)
                {
                    _strCoverUse = "0";
                    _strCoverKey = "";
                    _strCoverDelete = "0";
                    chk_SetCover.Checked = false;

                    // _frmCover is closed only when it exists; the field itself is not cleared
                    // here.
                    if (_frmCover != null)
                    {
                        _frmCover.Close();
                    }


                    // _strCoverDelete was set to "0" just above, so SubCover runs on this path.
                    if (_strCoverDelete.Equals("0"))
                    {
                        SubCover();
                    }
                }
                else
                {
                    using (ClsIO clsIO = new ClsIO())
                    {
                        strFileName = gd_File.Rows[rowIndex]["FileName"].ToString();
                        // The name comes from the FileName column, and DeleteFileEx reports
                        // whether the file under system drive plus TEMPDIR was deleted.
                        blnDelete = clsIO.DeleteFileEx(ClsUtil.GetSystemDrive() + "\\" + ClsUtil.ReadAppSetting("TEMPDIR"), strFileName);
                    }

                    if (blnDelete)
                    {
                        // Only a file that was actually deleted is removed from TIFMoniter's
                        // ignore list.
                        TIFMoniter.DeleteIgnoreList(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR") + @"\" + strFileName);
                        blnDelete = false;
                    }

                    // The grid row is removed even when the file delete failed.
                    gd_File.Rows.Remove(rowIndex);

                    // One blank row is appended when fewer than 5 rows remain, replacing the one
                    // just removed.
                    if (gd_File.Rows.Count < 5)
                    {
                        gd_File.Rows.Add();
                    }

                    // Sums FilePages over every row from 1 whose FileName is non-null. A null or
                    // non-numeric FilePages throws, so the labels and points keep their old
                    // values.
                    for (int i = 1; i < gd_File.Rows.Count; i++)
                    {
                        if (gd_File.Rows[i]["FileName"] != null)
                        {
                            intFilePages += Convert.ToInt32(gd_File.Rows[i]["FilePages"].ToString());
                        }
                    }

                    OrderInit();
                    FileGridResizing(nFormSizeWidthRate, nFormSizeHeightRate);

                    lbl_File3.Text = intFilePages.ToString();
                    lbl_File2.Text = intFilePages.ToString() + " 장";

                    // Expected points come from CalExpPoint applied to the new total. For example,
                    // 12 pages set lbl_File3 to 12, lbl_File2 to 12 장, and lbl_Point2 to the
                    // result followed by P.
                    _intExpPoint = CalExpPoint(intFilePages);

                    lbl_Point2.Text = _intExpPoint.ToString() + " P";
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

        #endregion

        #region SetReceiverGrid(수신자 그리드 Bind)
        /// <summary>
        /// Writes a receiver's fax number, company, user name and mobile number into columns 1 to 4
        /// of rowIndex.
        /// </summary>
        public void SetReceiverGrid(string strFaxNo, string strComName, string strUserName, string strMobileNo, int rowIndex)
        {
            try
            {
                // When called off the UI thread, it re-runs itself synchronously on the UI thread
                // through SetReceiveGridCallback, and the else branch does the write there.
                if (this.InvokeRequired)
                {
                    SetReceiveGridCallback d = new SetReceiveGridCallback(SetReceiverGrid);
                    this.Invoke(d, new object[] { strFaxNo, strComName, strUserName, strMobileNo, rowIndex });
                }
                else
                {
                    // Filling the last row first appends one, so a blank row stays at the end for
                    // the next entry.
                    if ((gd_Receiver.Rows.Count - 1) == rowIndex)
                    {
                        AddGridRow(gd_Receiver, 1);
                    }

                    gd_Receiver.Rows[rowIndex][1] = strFaxNo;
                    gd_Receiver.Rows[rowIndex][2] = strComName;
                    gd_Receiver.Rows[rowIndex][3] = strUserName;
                    gd_Receiver.Rows[rowIndex][4] = strMobileNo;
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
        #endregion

        #region SetFileGrid(첨부파일 그리드 Bind)
        /// <summary>
        /// Writes an attachment's name and page count into columns 1 and 2, and puts the preview
        /// and delete images into columns 3 and 5.
        /// </summary>
        public void SetFileGrid(string strFileName, string strFilePages, int rowIndex)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    SetFileGridCallback d = new SetFileGridCallback(SetFileGrid);
                    this.Invoke(d, new object[] { strFileName, strFilePages, rowIndex });
                    // This return keeps the Select and OrderInit calls below from running on the
                    // calling thread; they run inside the invoked call instead.
                    return;
                }
                else
                {
                    GetFileCnt();

                    // When row 1 holds the cover (its FileName equals _strCoverName), a row is
                    // appended when rowIndex is the second-to-last row; in the other branches only
                    // when rowIndex is the last row.
                    if (gd_File.Rows[1]["FileName"] != null)
                    {
                        if (gd_File.Rows[1]["FileName"].ToString().Equals(_strCoverName))
                        {
                            if ((gd_File.Rows.Count - 1) == rowIndex + 1)
                            {
                                AddGridRow(gd_File, 1);
                            }

                            gd_File.SetCellImage(rowIndex, 3, Resources.btn_Preview);
                            gd_File.SetCellImage(rowIndex, 5, Resources.img_Delete);

                            gd_File.Rows[rowIndex][1] = strFileName;
                            gd_File.Rows[rowIndex][2] = strFilePages;

                        }
                        else
                        {
                            if ((gd_File.Rows.Count - 1) == rowIndex)
                            {
                                AddGridRow(gd_File, 1);
                            }

                            gd_File.SetCellImage(rowIndex, 3, Resources.btn_Preview);
                            gd_File.SetCellImage(rowIndex, 5, Resources.img_Delete);

                            gd_File.Rows[rowIndex][1] = strFileName;
                            gd_File.Rows[rowIndex][2] = strFilePages;
                        }
                    }
                    else
                    {
                        if ((gd_File.Rows.Count - 1) == rowIndex)
                        {
                            AddGridRow(gd_File, 1);
                        }

                        gd_File.SetCellImage(rowIndex, 3, Resources.btn_Preview);
                        gd_File.SetCellImage(rowIndex, 5, Resources.img_Delete);

                        gd_File.Rows[rowIndex][1] = strFileName;
                        gd_File.Rows[rowIndex][2] = strFilePages;

                    }
                }

                // The selection covers columns 1 to 5 of the row just written, before OrderInit
                // runs.
                gd_File.Select(rowIndex, 1, rowIndex, 5);

                OrderInit();
                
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

        #region AddReceiverGrid(수신자 추가기능)
        /// <summary>
        /// Appends receivers after the last non-empty row rather than filling empty rows above it.
        /// </summary>
        public void AddReceiverGrid(List<RecvInfo> addReceiverList)
        {
            int RowIndex = 0;
            int lastRow = 0;
            try
            {
                // lastRow becomes the highest row from 1 with a non-empty FaxNo, ComName, UserName
                // or MobileNo. If all are empty it stays 0, and the additions then start at row 1.
                for (int i = 1; i < gd_Receiver.Rows.Count; i++)
                {
                    if (gd_Receiver.Rows[i]["FaxNo"] != null)
                    {
                        if (!string.IsNullOrEmpty(gd_Receiver.Rows[i]["FaxNo"].ToString()))
                        {
                            RowIndex = i;
                        }
                    }

                    if (gd_Receiver.Rows[i]["ComName"] != null)
                    {
                        if (!string.IsNullOrEmpty(gd_Receiver.Rows[i]["ComName"].ToString()))
                        {
                            RowIndex = i;
                        }
                    }

                    if (gd_Receiver.Rows[i]["UserName"] != null)
                    {
                        if (!string.IsNullOrEmpty(gd_Receiver.Rows[i]["UserName"].ToString()))
                        {
                            RowIndex = i;
                        }
                    }

                    if (gd_Receiver.Rows[i]["MobileNo"] != null)
                    {
                        if (!string.IsNullOrEmpty(gd_Receiver.Rows[i]["MobileNo"].ToString()))
                        {
                            RowIndex = i;
                        }
                    }

                    if (lastRow < RowIndex)
                    {
                        lastRow = RowIndex;
                    }

                }

                // Example: with rows 1 to 3 filled and 5 rows in total, the first entry goes to
                // row 4. lastRow 4 then equals Rows.Count - 1, so a row is added and the second
                // entry goes to row 5. An empty list changes nothing.
                for (int j = 0; j < addReceiverList.Count; j++)
                {
                    if ((gd_Receiver.Rows.Count - 1) == lastRow)
                    {
                        gd_Receiver.Rows.Add(1);
                    }

                    gd_Receiver.Rows[(lastRow + 1)]["FaxNo"] = addReceiverList[j].FaxNo;
                    // Null or empty mobile, user and company values are stored as empty strings,
                    // while FaxNo is stored exactly as given.
                    gd_Receiver.Rows[(lastRow + 1)]["MobileNo"] = !string.IsNullOrEmpty(addReceiverList[j].MobileNo) ? addReceiverList[j].MobileNo : "";
                    gd_Receiver.Rows[(lastRow + 1)]["UserName"] = !string.IsNullOrEmpty(addReceiverList[j].UserName) ? addReceiverList[j].UserName : "";
                    gd_Receiver.Rows[(lastRow + 1)]["ComName"] = !string.IsNullOrEmpty(addReceiverList[j].ComName) ? addReceiverList[j].ComName : "";
                    lastRow++;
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
        #endregion

        #region ThreadSuspend(스레드 정지)
        /// <summary>
        /// Clears blnMonitering and drops _tifMoniter's thread reference; nothing here waits for or
        /// aborts that thread.
        /// </summary>
        public void ThreadSuspend()
        {
            try
            {
                _tifMoniter.blnMonitering = false;
                _tifMoniter.thread = null;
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

        #region ThreadReStart(스레드 재가동)
        /// <summary>
        /// blnMonitering is set back to true before TIFMoniterInit, so the monitor is already
        /// flagged as running when initialisation starts.
        /// </summary>
        public void ThreadReStart()
        {
            try
            {
                _tifMoniter.blnMonitering = true;
                TIFMoniterInit();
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
    }
}
