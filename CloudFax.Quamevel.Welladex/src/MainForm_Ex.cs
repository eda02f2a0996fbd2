/*
 * Positions and sizes the main form's controls from its current client size, and fits grid columns
 * and rows to the space that is left. Several methods anchor a control at a fixed distance from
 * the bottom or right edge (ClientSize minus a constant). Others shift a control from a base Y by
 * a share of the gap between two controls, scaled by (ClientSize.Height -
 * FaxReSizingConfing.DEFAULT_HEIGHT) / ClientSize.Height. ReSizingGrid reads the Y positions that
 * ReSizingPictureBox3 and ReSizngPanel3 assign, so its row counts match the new layout only when
 * it runs after them; it hands those counts to AddGridRow. AddressGridResizing passes its column
 * widths to SetColumnWith. Every method catches any exception, writes it through
 * ClsError.ErrorLogFileSave and returns without rethrowing, so a failure can leave controls partly
 * moved.
 */
using System;
using System.Drawing;
using CloudFax.Quamevel.Welladex.Properties;
using CloudFax.Quamevel.Framework;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm
    {
        #region AddressGridResizing(그리드 하단부 재조정)
        /// <summary>
        /// Splits the width available to gd_Address among its five data columns. Each column gets a
        /// base width scaled by nFormSizeWidthRate plus one fifth of the leftover, and column 1
        /// then absorbs the remaining difference. Example with rate 1.0, ClientSize.Width 1200 and
        /// grid X 200: available 919, bases 170+170+150+150+134 = 774, leftover 919 - 774 - 35 =
        /// 110, share 22. That gives widths 192, 192, 172, 172 and 159, totalling 887, and column 1
        /// finally gets 192 + 32 - 34 = 190.
        /// </summary>
        public void AddressGridResizing(float nFormSizeWidthRate , float nFormSizeHeightRate)
        {
            int nAlignWidth = 0;
            int nAlignHeight = 0;
            int nResult = 0;
            int nFourthWidth = 0;
            int nFifthWidth = 0;
            int nDefaultWidth = 5;
            int nAddWidth = 0;
            int nTotalWith = 0;
            int nSumWidth = 0;
            try
            {
                // At rate 1.0 the base widths for columns 1 to 5 are 170, 170, 150, 150 and 134.
                // The int cast truncates, so a rate of 1.25 turns 134 into 167.
                nAlignWidth = (int)(170 * nFormSizeWidthRate);
                nAlignHeight = (int)(170 * nFormSizeWidthRate);
                nResult = (int)(150 * nFormSizeWidthRate);
                nFourthWidth = (int)(150 * nFormSizeWidthRate);
                nFifthWidth = (int)(134 * nFormSizeWidthRate);

                // The target is the client width minus the grid's left offset and a further 81
                // pixels; the same value is later passed to SetColumnWith as the grid's own width.
                nSumWidth = ClientSize.Width - (gd_Address.Location.X + 81);
                nAddWidth = nSumWidth - (nAlignWidth + nAlignHeight + nResult + nFourthWidth + nFifthWidth);
                // Another 35 pixels are held back before the leftover is shared. Integer division
                // by nDefaultWidth (5) drops the remainder and truncates toward zero, so 112 gives
                // 22 per column and a narrow window's -13 gives -2.
                nAddWidth = nAddWidth - 35;

                //나온 값에 각자 계산한 위치의 Width를 더한다
                int[] numbers = { (nAlignWidth + (nAddWidth / nDefaultWidth)), 
                    (nAlignHeight + (nAddWidth / nDefaultWidth)),
                    (nResult + (nAddWidth / nDefaultWidth)),
                    (nFourthWidth + (nAddWidth / nDefaultWidth)), 
                    (nFifthWidth + (nAddWidth / nDefaultWidth)) + 3};

                // The total of the five proposed widths is compared below with nSumWidth; the +3
                // on column 5 and the 35 held back both feed into the gap.
                foreach (int i in numbers)
                {
                    nTotalWith += i;
                }

                // When the totals differ, only column 1 takes the difference, so the other four
                // keep their computed widths. The extra amount subtracted is 34, or 51 when the
                // grid is short and _strWinState is not "0".
                if (nTotalWith != nSumWidth)
                {
                    // The threshold is (Rows.Count - 1) * 28 + 26. For example, 10 rows give 278,
                    // so a grid 250 pixels high falls below it and the _strWinState test decides
                    // between 34 and 51.
                    if (gd_Address.Height < (gd_Address.Rows.Count - 1) * 28 + 26)
                    {
                        if (_strWinState.Equals("0"))
                        {
                            numbers[0] = (nAlignWidth + (nAddWidth / nDefaultWidth)) + (nSumWidth - nTotalWith) - 34;
                        }
                        else
                        {
                            numbers[0] = (nAlignWidth + (nAddWidth / nDefaultWidth)) + (nSumWidth - nTotalWith) - 51;
                        }
                    }
                    else
                    {
                        numbers[0] = (nAlignWidth + (nAddWidth / nDefaultWidth)) + (nSumWidth - nTotalWith) - 34;
                    }
                }

                //Grid Colum Width 조정
                SetColumnWith(gd_Address, numbers, nSumWidth);
            }
            catch (Exception ex)
            {
                // Column widths are applied by the last call in the try block, so an earlier
                // failure leaves the previous widths in place.
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
            }
        }

        #endregion

        #region 대량Fax하단부버튼 재조정

        /// <summary>
        /// Moves the attachment block below the receiver area down by a share of the distance from
        /// btn_Get_Receiver to chk_SetCover, and pins the title picture boxes and the cover row to
        /// the right and bottom edges.
        /// </summary>
        public void ReSizingPictureBox3()
        {
            try
            {
                // The rate is the fraction of the current height that lies beyond DEFAULT_HEIGHT.
                // It is 0 when the height equals that value and negative when the window is
                // shorter, in which case the controls move up from their base Y values.
                float nFormSizeHeightRate = ((float)ClientSize.Height - (float)FaxReSizingConfing.DEFAULT_HEIGHT) / (float)ClientSize.Height;
                int NowHeight = btn_Get_Receiver.Location.Y;
                int FinishHeight = chk_SetCover.Location.Y;
                // The gap is read from chk_SetCover's current Y, before this method moves
                // chk_SetCover near the end, so each call uses the position the previous layout
                // left.
                int SumHeight = FinishHeight - NowHeight;
                // These are the base Y values used when the rate is 0, such as 310 for the file
                // buttons and 330 for gd_File. Each one gets the same offset, so their spacing is
                // kept.
                int pb_Text3Y = 310;
                int pb_FaxFileY = 312;
                int btn_Add_DocY = 310;
                int btn_FaxBoxY = 310;
                int btn_ScanY = 310;
                int btn_Preview_allY = 310;
                int btn_Delete_FileY = 310;
                int gd_FileY = 330;
                int one_Box4Y = 333;
                int lbl_File3Y = 341;
                int lbl_File4Y = 341;

                // The offset truncates toward zero. A gap of 200 with a rate of 0.25 adds 50, so
                // pb_Text3 lands at 360.
                pb_Text3Y = pb_Text3Y + (int)(SumHeight * (nFormSizeHeightRate));
                pb_FaxFileY = pb_FaxFileY + (int)(SumHeight * (nFormSizeHeightRate));
                btn_Add_DocY = btn_Add_DocY + (int)(SumHeight * (nFormSizeHeightRate));
                btn_FaxBoxY = btn_FaxBoxY + (int)(SumHeight * (nFormSizeHeightRate));
                btn_ScanY = btn_ScanY + (int)(SumHeight * (nFormSizeHeightRate));
                btn_Preview_allY = btn_Preview_allY + (int)(SumHeight * (nFormSizeHeightRate));
                btn_Delete_FileY = btn_Delete_FileY + (int)(SumHeight * (nFormSizeHeightRate));
                gd_FileY = gd_FileY + (int)(SumHeight * (nFormSizeHeightRate));
                one_Box4Y = one_Box4Y + (int)(SumHeight * (nFormSizeHeightRate));
                lbl_File3Y = lbl_File3Y + (int)(SumHeight * (nFormSizeHeightRate));
                lbl_File4Y = lbl_File4Y + (int)(SumHeight * (nFormSizeHeightRate));

                // The title picture boxes keep a fixed distance from the right edge: X = client
                // width - (control width + 10, 28 or 45).
                Point pt = new Point(ClientSize.Width - (pb_Close.Size.Width + 10), pb_Close.Location.Y);
                pb_Close.Location = pt;

                Point pt3 = new Point(ClientSize.Width - (pb_Minimum.Size.Width + 28), pb_Minimum.Location.Y);
                pb_Minimum.Location = pt3;

                Point pt2 = new Point(ClientSize.Width - (pb_Logout.Size.Width + 45), pb_Logout.Location.Y);
                pb_Logout.Location = pt2;


                Point pt4 = new Point(pb_Text3.Location.X, pb_Text3Y);
                pb_Text3.Location = pt4;

                Point pt5 = new Point(pb_FaxFile.Location.X, pb_FaxFileY);
                pb_FaxFile.Location = pt5;

                Point pt6 = new Point(btn_Add_Doc.Location.X, btn_Add_DocY);
                btn_Add_Doc.Location = pt6;

                Point pt7 = new Point(btn_FaxBox.Location.X, btn_FaxBoxY);
                btn_FaxBox.Location = pt7;

                Point pt8 = new Point(btn_Scan.Location.X, btn_ScanY);
                btn_Scan.Location = pt8;

                Point pt9 = new Point(btn_Preview_all.Location.X, btn_Preview_allY);
                btn_Preview_all.Location = pt9;

                Point pt10 = new Point(btn_Delete_File.Location.X, btn_Delete_FileY);
                btn_Delete_File.Location = pt10;

                Point pt11 = new Point(gd_File.Location.X, gd_FileY);
                gd_File.Location = pt11;

                Point pt12 = new Point(one_Box4.Location.X, one_Box4Y);
                one_Box4.Location = pt12;

                Point pt13 = new Point(lbl_File3.Location.X, lbl_File3Y);
                lbl_File3.Location = pt13;

                Point pt14 = new Point(lbl_File4.Location.X, lbl_File4Y);
                lbl_File4.Location = pt14;

                // These three controls are anchored to the bottom edge (height - 259 and - 262)
                // rather than offset, and chk_SetCover's new Y becomes the gap end used at the
                // next call.
                Point pt15 = new Point(chk_SetCover.Location.X, ClientSize.Height - 259);
                chk_SetCover.Location = pt15;

                Point pt16 = new Point(lbl_FileUpload_Error.Location.X, ClientSize.Height - 259);
                lbl_FileUpload_Error.Location = pt16;

                Point pt17 = new Point(btn_FileUpload_Error.Location.X, ClientSize.Height - 262);
                btn_FileUpload_Error.Location = pt17;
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

        #region 발신정보 하단부 버튼 조정

        /// <summary>
        /// Anchors the sending-options block to the bottom edge: each control's Y becomes
        /// ClientSize.Height minus a fixed distance and its X is kept. With a client height of 800,
        /// pb_Text4 and two_Box1 go to 580 and pn_rbtn_FaxLock to 618.
        /// </summary>
        public void ReSizingPictureBox4()
        {
            try
            {
                int pb_Text4H = 220;
                int two_Box1H = 220;

                int pb_Circle4H = 207;
                int lbl_RSDateH = 207;
                int pn_rbtn_SendH = 214;
                int dtPickerH = 212;
                int pb_Circle5H = 177;
                int lbl_FaxLockH = 177;
                int pb_FaxLockH = 179;
                int pn_rbtn_FaxLockH = 182;

                pb_Text4H = ClientSize.Height - pb_Text4H;
                two_Box1H = ClientSize.Height - two_Box1H;
                pb_Circle4H = ClientSize.Height - pb_Circle4H;
                lbl_RSDateH = ClientSize.Height - lbl_RSDateH;
                pn_rbtn_SendH = ClientSize.Height - pn_rbtn_SendH;
                dtPickerH = ClientSize.Height - dtPickerH;
                pb_Circle5H = ClientSize.Height - pb_Circle5H;
                lbl_FaxLockH = ClientSize.Height - lbl_FaxLockH;
                pb_FaxLockH = ClientSize.Height - pb_FaxLockH;
                pn_rbtn_FaxLockH = ClientSize.Height - pn_rbtn_FaxLockH;

                Point pt = new Point(pb_Text4.Location.X, pb_Text4H);
                pb_Text4.Location = pt;

                Point pt1 = new Point(two_Box1.Location.X, two_Box1H);
                two_Box1.Location = pt1;
                // two_Box1 stretches to the client width minus 212 while keeping its height.
                two_Box1.Size = new System.Drawing.Size(ClientSize.Width - 212, two_Box1.Size.Height);

                Point pt2 = new Point(pb_Circle4.Location.X, pb_Circle4H);
                pb_Circle4.Location = pt2;

                Point pt3 = new Point(lbl_RSDate.Location.X, lbl_RSDateH);
                lbl_RSDate.Location = pt3;

                Point pt4 = new Point(pn_rbtn_Send.Location.X, pn_rbtn_SendH);
                pn_rbtn_Send.Location = pt4;

                Point pt5 = new Point(dtPicker.Location.X, dtPickerH);
                dtPicker.Location = pt5;

                // cb_TimePicker shares dtPicker's Y, so the two pickers stay on one line.
                Point pt6 = new Point(cb_TimePicker.Location.X, dtPickerH);
                cb_TimePicker.Location = pt6;

                Point pt7 = new Point(pb_Circle5.Location.X, pb_Circle5H);
                pb_Circle5.Location = pt7;

                Point pt8 = new Point(lbl_FaxLock.Location.X, lbl_FaxLockH);
                lbl_FaxLock.Location = pt8;

                Point pt9 = new Point(pb_FaxLock.Location.X, pb_FaxLockH);
                pb_FaxLock.Location = pt9;

                Point pt10 = new Point(pn_rbtn_FaxLock.Location.X, pn_rbtn_FaxLockH);
                pn_rbtn_FaxLock.Location = pt10;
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

        #region 수신정보 하단버튼 조정

        /// <summary>
        /// Anchors the receiver summary block, pb_Bottom, pn_bgroup and lbl_Info to the bottom
        /// edge, as ReSizingPictureBox4 does. At height 800, pb_Text5 goes to 685, the circles and
        /// labels to 694 and pb_Bottom to 752.
        /// </summary>
        public void ReSizingPictureBox5()
        {
            try
            {
                int pb_Text5H = 115;
                int one_Box2H = 115;

                int pb_Circle6H = 106;
                int pb_Circle7H = 106;
                int pb_Circle8H = 106;
                int pb_Circle9H = 106;
                int lbl_Receiver1H = 106;
                int lbl_Receiver2H = 106;
                int lbl_File1H = 106;
                int lbl_File2H = 106;
                int lbl_FaxUnit1H = 106;
                int lbl_FaxUnit2H = 106;
                int lbl_Point1H = 106;
                int lbl_Point2H = 106;

                int pb_BottomH = 48;

                pb_Text5H = ClientSize.Height - pb_Text5H;
                one_Box2H = ClientSize.Height - one_Box2H;
                pb_Circle6H = ClientSize.Height - pb_Circle6H;
                pb_Circle7H = ClientSize.Height - pb_Circle7H;
                pb_Circle8H = ClientSize.Height - pb_Circle8H;
                pb_Circle9H = ClientSize.Height - pb_Circle9H;
                lbl_Receiver1H = ClientSize.Height - lbl_Receiver1H;
                lbl_Receiver2H = ClientSize.Height - lbl_Receiver2H;
                lbl_File1H = ClientSize.Height - lbl_File1H;
                lbl_File2H = ClientSize.Height - lbl_File2H;
                lbl_FaxUnit1H = ClientSize.Height - lbl_FaxUnit1H;
                lbl_FaxUnit2H = ClientSize.Height - lbl_FaxUnit2H;
                lbl_Point1H = ClientSize.Height - lbl_Point1H;
                lbl_Point2H = ClientSize.Height - lbl_Point2H;
                pb_BottomH = ClientSize.Height - pb_BottomH;


                Point pt = new Point(pb_Text5.Location.X, pb_Text5H);
                pb_Text5.Location = pt;

                Point pt1 = new Point(one_Box2.Location.X, one_Box2H);
                one_Box2.Location = pt1;
                // one_Box2 uses the same width rule as two_Box1: client width minus 212.
                one_Box2.Size = new System.Drawing.Size(ClientSize.Width - 212, one_Box2.Size.Height);

                Point pt2 = new Point(pb_Circle6.Location.X, pb_Circle6H);
                pb_Circle6.Location = pt2;

                Point pt3 = new Point(pb_Circle7.Location.X, pb_Circle7H);
                pb_Circle7.Location = pt3;

                Point pt4 = new Point(pb_Circle8.Location.X, pb_Circle8H);
                pb_Circle8.Location = pt4;

                Point pt5 = new Point(pb_Circle9.Location.X, pb_Circle9H);
                pb_Circle9.Location = pt5;

                Point pt6 = new Point(lbl_Receiver1.Location.X, lbl_Receiver1H);
                lbl_Receiver1.Location = pt6;

                Point pt7 = new Point(lbl_Receiver2.Location.X, lbl_Receiver2H);
                lbl_Receiver2.Location = pt7;

                Point pt8 = new Point(lbl_File1.Location.X, lbl_File1H);
                lbl_File1.Location = pt8;

                Point pt9 = new Point(lbl_File2.Location.X, lbl_File2H);
                lbl_File2.Location = pt9;

                Point pt10 = new Point(lbl_FaxUnit1.Location.X, lbl_FaxUnit1H);
                lbl_FaxUnit1.Location = pt10;

                Point pt11 = new Point(lbl_FaxUnit2.Location.X, lbl_FaxUnit2H);
                lbl_FaxUnit2.Location = pt11;

                Point pt12 = new Point(lbl_Point1.Location.X, lbl_Point1H);
                lbl_Point1.Location = pt12;

                Point pt13 = new Point(lbl_Point2.Location.X, lbl_Point2H);
                lbl_Point2.Location = pt13;


                // pn_bgroup is centred horizontally and set 42 pixels above the bottom. With width
                // 1200 and a panel width of 400, its X is 400.
                Point pt15 = new Point((ClientSize.Width - pn_bgroup.Width) / 2, ClientSize.Height - 42);
                pn_bgroup.Location = pt15;

                Point pt16 = new Point(pb_Bottom.Location.X, pb_BottomH);
                pb_Bottom.Location = pt16;
                // pb_Bottom spans the client width less 10 pixels.
                pb_Bottom.Size = new System.Drawing.Size(ClientSize.Width - 10, pb_Bottom.Size.Height);

                // lbl_Info ends up 82 pixels above the bottom edge (115 - 33).
                lbl_Info.Location = new System.Drawing.Point(lbl_Info.Location.X, ClientSize.Height - 115 + 33);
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

        #region 팩스저장 사이즈 재조정
        /// <summary>
        /// Sizes panel3 to the client area less 37 by 91 pixels and centres its contents. Each X is
        /// a base value plus half the space left after the control's width and a fixed allowance.
        /// </summary>
        public void ReSizngPanel3()
        {
            try
            {
                float nFormSizeHeightRate = ((float)ClientSize.Height - (float)FaxReSizingConfing.DEFAULT_HEIGHT) / (float)ClientSize.Height;

                int nowHeight = btn_FaxSend_Close.Location.Y;
                int finishHeight = label20.Location.Y;
                int sumHeight = nowHeight - finishHeight;

                int saveX = 242;
                int label20X = 341;
                int label21X = 462;
                int label22X = 473;
                int btn_FaxSend_CloseX = 401;

                // panel3 is resized first because the label positions below are centred on its new
                // width, while pb_save and the buttons are centred on the client width.
                panel3.Width = ClientSize.Width - 37;
                panel3.Height = ClientSize.Height - 91;

                // Example: client width 1200 and pb_save width 100 give 242 + (1200 - 616) / 2 =
                // 534.
                Point pt = new Point(saveX + (ClientSize.Width - (pb_save.Width + 516)) / 2, pb_save.Location.Y);
                pb_save.Location = pt;

                Point pt2 = new Point(label20X + (panel3.Width - (label20.Width + 862)) / 2, label20.Location.Y);
                label20.Location = pt2;

                Point pt3 = new Point(label21X + (panel3.Width - (label21.Width + 972)) / 2, label21.Location.Y);
                label21.Location = pt3;

                // label22 also shifts right by the digit count n of _intAddressCnt, by (n - 1) * 6
                // + n * 3 - 2; a count of 5 adds 1 and a count of 25 adds 10.
                Point pt4 = new Point(label22X + (panel3.Width - (label22.Width + 804)) / 2 + (_intAddressCnt.ToString().Length - 1) * 6 + _intAddressCnt.ToString().Length * 3 - 2, label22.Location.Y);
                label22.Location = pt4;

                // The close button sits 40 pixels above panel3's new bottom edge.
                Point pt5 = new Point(btn_FaxSend_CloseX + (ClientSize.Width - (btn_FaxSend_Close.Width + 935)) / 2, panel3.Height - 40);
                btn_FaxSend_Close.Location = pt5;

                // btn_FaxSend_Save is placed 86 pixels right of btn_FaxSend_Close, so this must
                // follow the line that moves the close button.
                Point pt6 = new Point(btn_FaxSend_Close.Location.X + 86, btn_FaxSend_Close.Location.Y);
                btn_FaxSend_Save.Location = pt6;

                Point pt7 = new Point(btn_FaxSend_CloseX + (ClientSize.Width - (btn_FaxSend_Close.Width + 935)) / 2, btn_SendBox.Location.Y);
                btn_SendBox.Location = pt7;

                // btn_FaxSave_Trans likewise takes its X from btn_SendBox, which is moved just
                // before it.
                Point pt8 = new Point(btn_SendBox.Location.X + 86, btn_FaxSave_Trans.Location.Y);
                btn_FaxSave_Trans.Location = pt8;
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

        #region 문서첨부 그리드 재조정
        /// <summary>
        /// Grows gd_Receiver, gd_File and gd_Address so their rows fill the vertical space,
        /// dividing each height by 28. h1 and h2 are the gaps from a grid's top (plus 10 or 9) to
        /// the control beneath it, floored at 140. h3 is btn_FaxSend_Save's Y less 445, with no
        /// floor.
        /// </summary>
        public void ReSizingGrid()
        {
            try
            {
                int h1 = (pb_Text3.Location.Y - (10 + gd_Receiver.Location.Y)) <= 140 ? 140 : (pb_Text3.Location.Y - (10 + gd_Receiver.Location.Y));
                int h2 = (chk_SetCover.Location.Y - (9 + gd_File.Location.Y)) <= 140 ? 140 : (chk_SetCover.Location.Y - (9 + gd_File.Location.Y));
                int h3 = (btn_FaxSend_Save.Location.Y - 445);

                // Example: h1 = 300 gives 10, so with 6 rows in gd_Receiver, 10 - (6 + 1) = 3 rows
                // are added. AddGridRow ignores zero or negative counts, so this method adds rows
                // but never removes them.
                int rh = h1 / 28;
                int fh = h2 / 28;
                int ah = h3 / 28;

                if (h1 >= 138)
                {
                    AddGridRow(gd_Receiver, rh - (gd_Receiver.Rows.Count + 1), h1);
                }

                if (h2 >= 138)
                {
                    AddGridRow(gd_File, fh - (gd_File.Rows.Count + 1), h2);                    
                }

                // h3 can fall below 138 when btn_FaxSend_Save is high on the form, and gd_Address
                // is then left unchanged.
                if (h3 >= 138)
                {
                    AddGridRow(gd_Address, ah - (gd_Address.Rows.Count + 1), h3);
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

        #region SetColumnWith(Grid Width 계산)
        /// <summary>
        /// Writes ColWidths[i] to column i + 1, leaving column 0 alone, then sets the grid width.
        /// If the array has more entries than data columns, the indexer throws, the error is logged
        /// and gd.Width keeps its old value. A shorter array leaves the remaining columns as they
        /// were.
        /// </summary>
        public void SetColumnWith(C1FlexGrid gd, int[] ColWidths, int GridWidth)
        {
            try
            {
                for (int i = 0; i < ColWidths.Length; i++)
                {
                    gd.Cols[i + 1].Width = ColWidths[i];
                }
                gd.Width = GridWidth;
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
