/*
 * Converts an image, TIF or PDF attachment into a fax TIF. Each source page is drawn onto a white
 * 24-bit bitmap, thresholded to 1 bit, and encoded with CCITT T.6 two-dimensional coding. The
 * encoded pages are then written by hand as a little-endian multi-page TIFF. The public Convert
 * methods collect FaxPage objects through EncodePage, and SaveFaxTIF writes them to the temporary
 * file and moves it to its final name. Everything except the Convert methods is static, and
 * failures are logged and reported as return codes rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using WebSupergoo.ABCpdf12;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 첨부파일(이미지, TIF, PDF)을 팩스 TIF로 변환한다.
    /// The fax TIF is 1728 pixels wide, 204 x 196 dpi, 1 bit, CCITT G4, one page per source page.
    /// It is first written to NOADD.TIF in TEMPDIR (the folder monitor skips that name) and then
    /// moved to "title.TIF" (ClsUtil.GetTIFFileName). The G4 encoding and the TIF file are written
    /// here, because Mono's libgdiplus saves neither 1-bit nor multi-page TIFs.
    /// </summary>
    internal class TIFConverter : IDisposable
    {
        #region 변수
        /// <summary>
        /// Target width of every scaled page. The height formula in EncodePage combines it with
        /// FAX_DPI_Y / FAX_DPI_X.
        /// </summary>
        private const int FAX_WIDTH = 1728;         //팩스 가로 픽셀
        private const int FAX_DPI_X = 204;          //팩스 가로 해상도
        private const int FAX_DPI_Y = 196;          //팩스 세로 해상도 (Fine)
        #endregion

        /// <summary>
        /// The class holds no instance fields. Dispose only suppresses finalization, which lets
        /// callers wrap the class in a using block.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #region IsFileFormat : 이미지 파일 형식 확인
        /// <summary>
        /// 파일 내용이 지정한 이미지 형식인지 확인
        /// </summary>
        /// <returns>1 : 일치, 0 : 불일치, -1 : 이미지가 아니거나 오류</returns>
        public static int IsFileFormat(string strFilePath, ImageFormat imageFormat)
        {
            try
            {
                // FileShare.ReadWrite allows opening a file that another process still has open
                // for writing.
                using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Image img = Image.FromStream(fs))
                {
                    // Compares the decoded image's container format by GUID. A file
                    // Image.FromStream cannot decode throws and yields -1.
                    return img.RawFormat.Guid.Equals(imageFormat.Guid) ? 1 : 0;
                }
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                return -1;
            }
        }
        #endregion

        #region ConvertImage : 이미지(jpg, bmp, png, gif) -> TIF
        /// <summary>
        /// 이미지 파일을 팩스 TIF로 변환
        /// </summary>
        /// <param name="strSrcFilePath">원본 이미지 경로</param>
        /// <param name="strAddFilePath">변환 중 임시 TIF 경로 (TEMPDIR\NOADD.TIF)</param>
        /// <param name="strFileTitle">변환 파일 이름</param>
        /// <param name="strFileExt">원본 확장자</param>
        /// <param name="strConvertFilePath">변환된 TIF 경로</param>
        /// <returns>0 : 성공, -1 : 실패</returns>
        public int ConvertImage(string strSrcFilePath, string strAddFilePath, string strFileTitle, string strFileExt, out string strConvertFilePath)
        {
            List<FaxPage> pages = new List<FaxPage>();
            strConvertFilePath = string.Empty;

            try
            {
                // The file is read into a memory stream so the image decodes from memory. Only the
                // active frame is encoded, so the result is one page.
                using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(strSrcFilePath))))
                {
                    // Scaled to fax width with the source's shape kept (see EncodePage).
                    pages.Add(EncodePage(img, true));
                }

                // Unlike ConvertTIF and ConvertPDF, this method takes the temporary path from the
                // caller.
                strConvertFilePath = SaveFaxTIF(pages, strAddFilePath, strFileTitle);

                return 0;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                // Any failure, including an unreadable image or a failed move, returns -1 after
                // logging.
                return -1;
            }
        }
        #endregion

        #region ConvertTIF : TIF -> 팩스 TIF
        /// <summary>
        /// TIF 파일을 팩스 TIF로 변환 (모든 페이지)
        /// </summary>
        /// <returns>0 : 성공, 100 : TIF 파일이 아님, 300 : 변환/저장 실패</returns>
        public int ConvertTIF(string strSrcFilePath, string strFileTitle, string strFileExt, out string strConvertFilePath)
        {
            List<FaxPage> pages = new List<FaxPage>();
            strConvertFilePath = string.Empty;

            try
            {
                // Both a non-TIF image (0) and an undecodable file (-1) return 100.
                if (IsFileFormat(strSrcFilePath, ImageFormat.Tiff) != 1)
                {
                    return 100;
                }

                using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(strSrcFilePath))))
                {
                    // A three-page TIF, for example, yields three FaxPages, selected and encoded
                    // in order.
                    int intPageCnt = img.GetFrameCount(FrameDimension.Page);

                    for (int i = 0; i < intPageCnt; i++)
                    {
                        // SelectActiveFrame changes which page the DrawImage call inside
                        // EncodePage renders.
                        img.SelectActiveFrame(FrameDimension.Page, i);
                        pages.Add(EncodePage(img, true));
                    }
                }

                strConvertFilePath = SaveFaxTIF(pages, GetAddFilePath(), strFileTitle);

                return 0;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                // 300 covers decode, encode, write and move failures alike.
                return 300;
            }
        }
        #endregion

        #region ConvertPDF : PDF -> 팩스 TIF
        /// <summary>
        /// PDF 파일을 팩스 TIF로 변환 (PdfBitmapEnumerator로 페이지별 렌더링)
        /// </summary>
        /// <returns>0 : 성공, -3 : 페이지 수 0, -4 : 변환 오류</returns>
        public int ConvertPDF(string strSrcFilePath, string strFileTitle, out string strConvertFilePath)
        {
            List<FaxPage> pages = new List<FaxPage>();
            strConvertFilePath = string.Empty;

            try
            {
                using (Doc doc = new Doc())
                {
                    doc.Read(strSrcFilePath);

                    // An empty document returns -3 before any rendering happens.
                    if (doc.PageCount <= 0)
                    {
                        return -3;
                    }

                    using (PdfBitmapEnumerator pdfPages = new PdfBitmapEnumerator(doc))
                    {
                        while (pdfPages.MoveNext())
                        {
                            // Pages come at fax size (1728 x 2292, or 2292 x 1728 when landscape):
                            // a landscape page is turned upright, nothing is scaled.
                            if (pdfPages.Current.Width > pdfPages.Current.Height)
                            {
                                // RotateFlip turns the bitmap in place, so the EncodePage call
                                // below sees the upright page.
                                pdfPages.Current.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }
                            // No scaling: the rendered page is encoded at its own pixel size.
                            pages.Add(EncodePage(pdfPages.Current, false));
                        }
                    }

                    // The enumerator stops at the first page it cannot render.
                    if (pages.Count < doc.PageCount)
                    {
                        // The pages rendered so far are dropped and no file is written.
                        return -4;
                    }
                }

                // Reached only once every PDF page has produced a FaxPage.
                strConvertFilePath = SaveFaxTIF(pages, GetAddFilePath(), strFileTitle);

                return 0;
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError())
                {
                    clsError.ErrorLogFileSave(ex);
                }
                return -4;
            }
        }
        #endregion

        #region 팩스 TIF 저장
        /// <summary>
        /// 변환 중 임시 TIF 경로 (TEMPDIR\NOADD.TIF)
        /// </summary>
        private static string GetAddFilePath()
        {
            // Same TEMPDIR folder that SaveFaxTIF moves the result into, so the final move stays
            // within one folder.
            return string.Format(@"{0}\NOADD.TIF", ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"));
        }

        /// <summary>
        /// 페이지들을 임시 TIF에 쓰고 TEMPDIR\제목.TIF (중복 시 제목_n.TIF)로 옮긴다.
        /// </summary>
        /// <returns>변환된 TIF 경로</returns>
        private static string SaveFaxTIF(List<FaxPage> pages, string strAddFilePath, string strFileTitle)
        {
            string strConvertFilePath = string.Empty;

            // WriteTIF opens with FileMode.Create, so a NOADD.TIF left from an earlier run is
            // overwritten.
            WriteTIF(pages, strAddFilePath);

            // GetTIFFileName picks the final name in TEMPDIR from the title. File.Move then
            // renames the temporary file, and it throws if a file with that name already exists.
            strConvertFilePath = ClsUtil.GetTIFFileName(ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR"), strFileTitle);

            File.Move(strAddFilePath, strConvertFilePath);

            return strConvertFilePath;
        }

        /// <summary>
        /// G4 페이지들을 TIF 파일로 저장 (little-endian, 페이지당 IFD 1개, strip 1개)
        /// </summary>
        private static void WriteTIF(List<FaxPage> pages, string strFilePath)
        {
            using (FileStream fs = new FileStream(strFilePath, FileMode.Create, FileAccess.ReadWrite))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                long lngNextIFDPos;

                // Header: byte order "II" (little-endian), magic 42, then the 4-byte offset of the
                // first IFD. That offset is written as 0 and patched once the first IFD's position
                // is known.
                bw.Write((byte)'I');
                bw.Write((byte)'I');
                bw.Write((ushort)42);
                // lngNextIFDPos always points at the 4-byte slot waiting for the next IFD's
                // offset: first the header slot at offset 4, later each IFD's trailing pointer.
                lngNextIFDPos = fs.Position;
                bw.Write((uint)0);

                for (int i = 0; i < pages.Count; i++)
                {
                    // Each page's G4 data is written before its IFD, so its offset is already
                    // known when StripOffsets is written.
                    uint uiStripOffset = (uint)fs.Position;
                    bw.Write(pages[i].Data);

                    // IFDs start on a word boundary.
                    if ((fs.Position & 1) != 0)
                    {
                        bw.Write((byte)0);
                    }

                    // Example: a first page of 5001 bytes starts at 8 and ends at 5009, so it gets
                    // one pad byte. The IFD then sits at 5010, its next-IFD slot at 5228, and the
                    // resolutions at 5232 and 5240.
                    uint uiIFDOffset = (uint)fs.Position;
                    // 18 entries, then the next-IFD offset, then the two resolutions.
                    uint uiResOffset = uiIFDOffset + 2 + 18 * 12 + 4;

                    // Back-patch: jump to the pending slot, store this IFD's offset there, then
                    // return to write the IFD itself.
                    fs.Position = lngNextIFDPos;
                    bw.Write(uiIFDOffset);
                    fs.Position = uiIFDOffset;

                    // The count 18 must match the number of WriteTag calls below, and uiResOffset
                    // assumes exactly that many 12-byte entries.
                    bw.Write((ushort)18);
                    // Type codes follow TIFF: 3 is SHORT, 4 is LONG and 5 is RATIONAL. The count
                    // is the number of values of that type.
                    WriteTag(bw, 254, 4, 1, 2);                             //NewSubfileType : page
                    WriteTag(bw, 256, 4, 1, (uint)pages[i].Width);          //ImageWidth
                    WriteTag(bw, 257, 4, 1, (uint)pages[i].Height);         //ImageLength
                    WriteTag(bw, 258, 3, 1, 1);                             //BitsPerSample
                    WriteTag(bw, 259, 3, 1, 4);                             //Compression : CCITT G4
                    // WhiteIsZero matches GetBlackBits, where a set bit means black.
                    WriteTag(bw, 262, 3, 1, 0);                             //Photometric : WhiteIsZero
                    WriteTag(bw, 266, 3, 1, 1);                             //FillOrder
                    // One strip per page: RowsPerStrip equals the page height and StripByteCounts
                    // is the whole encoded length.
                    WriteTag(bw, 273, 4, 1, uiStripOffset);                 //StripOffsets
                    WriteTag(bw, 274, 3, 1, 1);                             //Orientation
                    WriteTag(bw, 277, 3, 1, 1);                             //SamplesPerPixel
                    WriteTag(bw, 278, 4, 1, (uint)pages[i].Height);         //RowsPerStrip
                    WriteTag(bw, 279, 4, 1, (uint)pages[i].Data.Length);    //StripByteCounts
                    WriteTag(bw, 282, 5, 1, uiResOffset);                   //XResolution
                    WriteTag(bw, 283, 5, 1, uiResOffset + 8);               //YResolution
                    WriteTag(bw, 284, 3, 1, 1);                             //PlanarConfiguration
                    WriteTag(bw, 293, 4, 1, 0);                             //T6Options
                    WriteTag(bw, 296, 3, 1, 2);                             //ResolutionUnit : inch
                    // Two SHORTs are packed into the 4-byte value field. Little-endian order puts
                    // the page index in the first two bytes and the page count in the last two, so
                    // the second of three pages is 1 | 3 << 16.
                    WriteTag(bw, 297, 3, 2, (uint)i | ((uint)pages.Count << 16)); //PageNumber

                    // This IFD's next pointer is written as 0. It is patched if another page
                    // follows; otherwise the 0 ends the chain.
                    lngNextIFDPos = fs.Position;
                    bw.Write((uint)0);

                    // Two RATIONALs, 204/1 and 196/1, written at the offsets stored in the
                    // XResolution and YResolution entries.
                    bw.Write((uint)FAX_DPI_X);
                    bw.Write((uint)1);
                    bw.Write((uint)FAX_DPI_Y);
                    bw.Write((uint)1);
                }
            }
        }

        /// <summary>
        /// Every entry is 12 bytes: tag, type, count, and a 4-byte value or offset.
        /// </summary>
        private static void WriteTag(BinaryWriter bw, ushort usTag, ushort usType, uint uiCount, uint uiValue)
        {
            bw.Write(usTag);
            bw.Write(usType);
            bw.Write(uiCount);
            // A single SHORT sits in the first two bytes of the value field.
            bw.Write(uiValue);
        }
        #endregion

        #region 페이지 변환 (1 bit, CCITT G4)
        /// <summary>
        /// G4로 부호화된 한 페이지
        /// </summary>
        private class FaxPage
        {
            public int Width;
            public int Height;
            public byte[] Data;
        }

        /// <summary>
        /// 이미지(현재 프레임)를 흑백으로 바꾸어 G4로 부호화한다.
        /// </summary>
        /// <param name="img">원본 이미지</param>
        /// <param name="blnScale">true : 가로 1728로 비율 유지 확대/축소 (세로 196 dpi 기준)</param>
        private static FaxPage EncodePage(Image img, bool blnScale)
        {
            // Without scaling, the page keeps the source's pixel size.
            int intWidth = img.Width;
            int intHeight = img.Height;

            if (blnScale)
            {
                // Keeps the page's shape: the source's own dpi ratio, then 204 x 196 dpi. A
                // 204 x 98 dpi (standard) fax page comes out twice as tall.
                double dblRatio = 1.0;
                // When either resolution is zero, the ratio stays 1.
                if (img.HorizontalResolution > 0 && img.VerticalResolution > 0)
                {
                    dblRatio = img.HorizontalResolution / img.VerticalResolution;
                }

                intWidth = FAX_WIDTH;
                // Height = source height × 1728 / width × 196 / 204 × the dpi ratio, at least 1.
                // For example, a 1000 × 1000 image with equal dpi becomes 1728 × 1660 (1728 ×
                // 0.9608 ≈ 1660.2).
                intHeight = Math.Max(1, (int)Math.Round(img.Height * (double)FAX_WIDTH / img.Width * FAX_DPI_Y / FAX_DPI_X * dblRatio));
            }

            // A 24-bit RGB bitmap fixes the three-bytes-per-pixel layout that GetBlackBits reads.
            using (Bitmap bmp = new Bitmap(intWidth, intHeight, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Transparent parts end up white.
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(img, new Rectangle(0, 0, intWidth, intHeight));
                }

                FaxPage page = new FaxPage();
                page.Width = intWidth;
                page.Height = intHeight;
                // Each row takes (width + 7) / 8 bytes, e.g. 216 for 1728 pixels. GetBlackBits
                // uses the same formula, so EncodeG4 can cut rows out of the packed bits.
                page.Data = EncodeG4(GetBlackBits(bmp), (intWidth + 7) / 8, intWidth, intHeight);
                return page;
            }
        }

        /// <summary>
        /// 24 bit 비트맵을 1 bit 행들로 (1 = 검정, 밝기 128 미만)
        /// </summary>
        private static byte[] GetBlackBits(Bitmap bmp)
        {
            int intStride = (bmp.Width + 7) / 8;
            // Rows are packed with no padding, unlike the bitmap's own stride, and start all zero,
            // i.e. white.
            byte[] bits = new byte[intStride * bmp.Height];

            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            try
            {
                // Stride can be negative for bottom-up bitmaps. Its absolute value sizes the
                // buffer, while Scan0 + y × Stride still finds row y.
                byte[] row = new byte[Math.Abs(data.Stride)];

                for (int y = 0; y < bmp.Height; y++)
                {
                    Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), row, 0, row.Length);

                    for (int x = 0; x < bmp.Width; x++)
                    {
                        // B, G, R
                        int intLuma = (row[x * 3 + 2] * 299 + row[x * 3 + 1] * 587 + row[x * 3] * 114) / 1000;
                        // Integer luma uses weights of 299, 587 and 114 per thousand. For example,
                        // (100, 100, 100) gives 100 and turns black, while (128, 128, 128) gives
                        // 128 and stays white.
                        if (intLuma < 128)
                        {
                            // Pixel x goes to byte x / 8, bit 7 - x % 8, so the leftmost pixel is
                            // the high bit; x = 10 sets 0x20 in byte 1.
                            bits[y * intStride + (x >> 3)] |= (byte)(0x80 >> (x & 7));
                        }
                    }
                }
            }
            finally
            {
                // Unlocked in finally so the bitmap is released even if a copy throws.
                bmp.UnlockBits(data);
            }

            return bits;
        }

        #region CCITT T.6 (G4) 부호화
        // Run-length codes of ITU-T T.4: terminating 0-63, make-up 64-1728 (x 64), and the extended
        // make-up 1792-2560 shared by both colours.
        private static readonly string[] WhiteTerm = {
            "00110101", "000111", "0111", "1000", "1011", "1100", "1110", "1111", "10011", "10100",
            "00111", "01000", "001000", "000011", "110100", "110101", "101010", "101011", "0100111", "0001100",
            "0001000", "0010111", "0000011", "0000100", "0101000", "0101011", "0010011", "0100100", "0011000", "00000010",
            "00000011", "00011010", "00011011", "00010010", "00010011", "00010100", "00010101", "00010110", "00010111", "00101000",
            "00101001", "00101010", "00101011", "00101100", "00101101", "00000100", "00000101", "00001010", "00001011", "01010010",
            "01010011", "01010100", "01010101", "00100100", "00100101", "01011000", "01011001", "01011010", "01011011", "01001010",
            "01001011", "00110010", "00110011", "00110100" };
        /// <summary>
        /// Index k - 1 is used by PutSpan for a run of k × 64, with k from 1 to 27.
        /// </summary>
        private static readonly string[] WhiteMakeup = {
            "11011", "10010", "010111", "0110111", "00110110", "00110111", "01100100", "01100101", "01101000", "01100111",
            "011001100", "011001101", "011010010", "011010011", "011010100", "011010101", "011010110", "011010111", "011011000", "011011001",
            "011011010", "011011011", "010011000", "010011001", "010011010", "011000", "010011011" };
        private static readonly string[] BlackTerm = {
            "0000110111", "010", "11", "10", "011", "0011", "0010", "00011", "000101", "000100",
            "0000100", "0000101", "0000111", "00000100", "00000111", "000011000", "0000010111", "0000011000", "0000001000", "00001100111",
            "00001101000", "00001101100", "00000110111", "00000101000", "00000010111", "00000011000", "000011001010", "000011001011", "000011001100", "000011001101",
            "000001101000", "000001101001", "000001101010", "000001101011", "000011010010", "000011010011", "000011010100", "000011010101", "000011010110", "000011010111",
            "000001101100", "000001101101", "000011011010", "000011011011", "000001010100", "000001010101", "000001010110", "000001010111", "000001100100", "000001100101",
            "000001010010", "000001010011", "000000100100", "000000110111", "000000111000", "000000100111", "000000101000", "000001011000", "000001011001", "000000101011",
            "000000101100", "000001011010", "000001100110", "000001100111" };
        /// <summary>
        /// Indexed like WhiteMakeup, k - 1 for a black run of k × 64.
        /// </summary>
        private static readonly string[] BlackMakeup = {
            "0000001111", "000011001000", "000011001001", "000001011011", "000000110011", "000000110100", "000000110101", "0000001101100", "0000001101101", "0000001001010",
            "0000001001011", "0000001001100", "0000001001101", "0000001110010", "0000001110011", "0000001110100", "0000001110101", "0000001110110", "0000001110111", "0000001010010",
            "0000001010011", "0000001010100", "0000001010101", "0000001011010", "0000001011011", "0000001100100", "0000001100101" };
        /// <summary>
        /// Index k - 28 covers k from 28 to 40, shared by both colours.
        /// </summary>
        private static readonly string[] ExtMakeup = {
            "00000001000", "00000001100", "00000001101", "000000010010", "000000010011", "000000010100", "000000010101", "000000010110", "000000010111", "000000011100",
            "000000011101", "000000011110", "000000011111" };
        // Vertical mode codes by b1 - a1 + 3: VR3, VR2, VR1, V0, VL1, VL2, VL3.
        private static readonly string[] VerticalCode = { "0000011", "000011", "011", "1", "010", "000010", "0000010" };
        /// <summary>
        /// Pass mode moves a0 under b2 without coding a run.
        /// </summary>
        private const string PassCode = "0001";
        private const string HorizontalCode = "001";
        /// <summary>
        /// Used only twice, at the end, to form the end-of-block mark; the rows themselves carry no
        /// EOL.
        /// </summary>
        private const string EOL = "000000000001";

        /// <summary>
        /// 1 bit 행들을 T.6 2차원 부호화 (기준행 : 첫 행은 흰색 가상행)
        /// </summary>
        private static byte[] EncodeG4(byte[] bits, int intStride, int intWidth, int intHeight)
        {
            FaxBitWriter writer = new FaxBitWriter();
            // The reference line starts all white, as the imaginary row above the first. After
            // each row the buffers swap, so the row just coded becomes the reference without
            // copying.
            byte[] refLine = new byte[intStride];
            byte[] curLine = new byte[intStride];

            for (int y = 0; y < intHeight; y++)
            {
                Buffer.BlockCopy(bits, y * intStride, curLine, 0, intStride);

                // a0 starts at 0 with an assumed white colour. a1 is 0 if the first pixel is
                // black; otherwise it is the first black pixel, or intWidth if there is none.
                int a0 = 0;
                int a1 = Pixel(curLine, 0, intWidth) != 0 ? 0 : FindDiff(curLine, 0, intWidth, 0);
                // b1 follows the same rule on the reference row: 0 if that row begins black,
                // otherwise its first black pixel or intWidth.
                int b1 = Pixel(refLine, 0, intWidth) != 0 ? 0 : FindDiff(refLine, 0, intWidth, 0);
                int a2, b2;

                while (true)
                {
                    // b2 is the next change after b1 on the reference row.
                    b2 = FindDiff2(refLine, b1, intWidth, Pixel(refLine, b1, intWidth));

                    // Pass mode applies only when b2 lies left of a1; otherwise a1 is coded in
                    // vertical or horizontal mode.
                    if (b2 >= a1)
                    {
                        int d = b1 - a1;

                        // Vertical mode needs b1 and a1 within 3 of each other. For example, b1 =
                        // 40 and a1 = 42 give d = -2, which selects VerticalCode[1].
                        if (d < -3 || d > 3)
                        {
                            //수평 모드
                            a2 = FindDiff2(curLine, a1, intWidth, Pixel(curLine, a1, intWidth));
                            writer.Put(HorizontalCode);

                            // The first run takes a0's colour. At the row start with a black first
                            // pixel (a0 = a1 = 0), it counts as white, so a white run of length 0
                            // is coded first.
                            if (a0 + a1 == 0 || Pixel(curLine, a0, intWidth) == 0)
                            {
                                PutSpan(writer, a1 - a0, true);
                                PutSpan(writer, a2 - a1, false);
                            }
                            else
                            {
                                PutSpan(writer, a1 - a0, false);
                                PutSpan(writer, a2 - a1, true);
                            }
                            // Horizontal mode codes two runs, a0 to a1 and a1 to a2, and then
                            // moves a0 to a2.
                            a0 = a2;
                        }
                        else
                        {
                            //수직 모드
                            writer.Put(VerticalCode[d + 3]);
                            a0 = a1;
                        }
                    }
                    else
                    {
                        //패스 모드
                        writer.Put(PassCode);
                        a0 = b2;
                    }

                    // The row ends once a0 reaches the width; positions past the width read as
                    // white through Pixel.
                    if (a0 >= intWidth)
                    {
                        break;
                    }

                    // a1 is the next pixel at or after a0 whose colour differs from the pixel at
                    // a0.
                    a1 = FindDiff(curLine, a0, intWidth, Pixel(curLine, a0, intWidth));
                    // b1 is found in two steps. First, reference pixels of the opposite colour are
                    // skipped to reach a0's colour; then that colour is skipped, landing on the
                    // next change to the opposite colour.
                    b1 = FindDiff(refLine, a0, intWidth, 1 - Pixel(curLine, a0, intWidth));
                    b1 = FindDiff(refLine, b1, intWidth, Pixel(curLine, a0, intWidth));
                }

                byte[] tmp = refLine;
                refLine = curLine;
                curLine = tmp;
            }

            // EOFB
            writer.Put(EOL);
            writer.Put(EOL);

            return writer.ToArray();
        }

        private static int Pixel(byte[] line, int x, int intWidth)
        {
            // Positions at or past the width read as white (0), so the searches stop at intWidth
            // without indexing past the row.
            if (x >= intWidth) return 0;
            return (line[x >> 3] >> (7 - (x & 7))) & 1;
        }

        /// <summary>
        /// x부터 색이 color가 아닌 첫 위치 (없으면 intWidth)
        /// </summary>
        private static int FindDiff(byte[] line, int x, int intWidth, int color)
        {
            // Returns intWidth when the colour runs to the end of the row.
            while (x < intWidth && Pixel(line, x, intWidth) == color)
            {
                x++;
            }
            return x;
        }

        private static int FindDiff2(byte[] line, int x, int intWidth, int color)
        {
            // Guards positions at or past the width, e.g. b1 = intWidth gives b2 = intWidth.
            return x < intWidth ? FindDiff(line, x, intWidth, color) : intWidth;
        }

        private static void PutSpan(FaxBitWriter writer, int span, bool blnWhite)
        {
            // 2624 is the smallest run that still leaves at least 64 after 2560 is removed. A run
            // of 2600 is therefore left to the branch below (k = 40, ExtMakeup[12], remainder 40).
            // Pages 1728 wide never reach this loop.
            while (span >= 2624)
            {
                writer.Put(ExtMakeup[12]);      // 2560
                span -= 2560;
            }

            if (span >= 64)
            {
                // k = span / 64. For example, 100 gives k = 1 (the 64 code) and leaves 36 for the
                // terminating code; 1800 gives k = 28, ExtMakeup[0] for 1792, and leaves 8.
                int k = span >> 6;
                if (k <= 27)
                {
                    writer.Put(blnWhite ? WhiteMakeup[k - 1] : BlackMakeup[k - 1]);
                }
                else
                {
                    writer.Put(ExtMakeup[k - 28]);
                }
                span -= k << 6;
            }

            // Every run ends with a terminating code, even a run of 0, which uses entry 0.
            writer.Put(blnWhite ? WhiteTerm[span] : BlackTerm[span]);
        }

        /// <summary>
        /// 비트 단위 출력 (MSB 먼저, FillOrder 1)
        /// </summary>
        private class FaxBitWriter
        {
            /// <summary>
            /// Bits collect in _intByte until 8 have arrived, then the byte is written. The first
            /// bit of a code therefore becomes the most significant bit.
            /// </summary>
            private MemoryStream _ms = new MemoryStream();
            private int _intByte = 0;
            private int _intBitCnt = 0;

            public void Put(string strCode)
            {
                for (int i = 0; i < strCode.Length; i++)
                {
                    _intByte = (_intByte << 1) | (strCode[i] == '1' ? 1 : 0);
                    _intBitCnt++;

                    if (_intBitCnt == 8)
                    {
                        _ms.WriteByte((byte)_intByte);
                        _intByte = 0;
                        _intBitCnt = 0;
                    }
                }
            }

            public byte[] ToArray()
            {
                if (_intBitCnt > 0)
                {
                    // A partial last byte is padded with zero bits on the right, so the bits 1011
                    // become 0xB0.
                    _ms.WriteByte((byte)(_intByte << (8 - _intBitCnt)));
                    _intByte = 0;
                    _intBitCnt = 0;
                }
                return _ms.ToArray();
            }
        }
        #endregion
        #endregion
    }
}
