/*
 * Merges, overlays, splits and counts the pages of TIFF images using System.Drawing. TIFOverlay
 * draws two image files onto one white canvas and saves it as a single black-and-white CCITT Group
 * 4 TIFF. TIFMerge writes several files as the pages of one multi-frame TIFF, and TIFSplit writes
 * each page of a TIFF to its own file. TIFPageCount returns the number of pages. Every public
 * method catches its own exceptions, logs them through ClsError and returns false or -1 instead of
 * throwing. GetEncoderInfo supplies the TIFF encoder that the first two methods save with.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;


namespace CloudFax.Quamevel.Framework
{
    /// <summary>
    /// QUAMEVEL TIF 관련 메소드 모음
    /// </summary>
    /// <remarks>
    /// QUAMEVEL TIF 관련 메소드 모음
    /// </remarks>
    public class ClsTIF : IDisposable
    {
        /// <summary>
        /// Class 생성자
        /// </summary>
        public ClsTIF()
        { }

        public void Dispose()
        {
            // The class has no fields, so Dispose only suppresses finalization, which lets
            // instances sit in a using block.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// TIF 파일 이미지 옆으로 이어붙이기
        /// </summary>
        /// <param name="SourceImageName">Source 이미지 경로 및 이미지명</param>
        /// <param name="DestImageName">Destination 이미지 경로 및 이미지명</param>
        /// <param name="OutputImageName">Output 이미지 경로 및 이미지명</param>
        /// <param name="X">이어붙일 기준 X 좌표</param>
        /// <param name="Y">이어붙일 기준 Y 좌표</param>
        public bool TIFOverlay(string SourceImageName, string DestImageName, string OutputImageName, int X, int Y)
        {
            try
            {
                // Both inputs are checked before any image is opened, so a missing file returns
                // false without writing an error log.
                using (var io = new ClsIO())
                {
                    if (!io.IsFileExists(SourceImageName))
                    {
                        return false;
                    }
                    if (!io.IsFileExists(DestImageName))
                    {
                        return false;
                    }
                }

                var imgSource = Image.FromFile(SourceImageName);
                var imgDest = Image.FromFile(DestImageName);

                // The width is fixed at 1728 pixels whatever the input widths are, so drawing
                // beyond it is clipped. The height is the taller of the two inputs: heights 2200
                // and 1100 give 2200.
                var width = 1728;
                var height = imgSource.Height >= imgDest.Height ? imgSource.Height : imgDest.Height;

                var codec = GetEncoderInfo("image/tiff");
                var encoder = Encoder.Compression;
                var parameters = new EncoderParameters(1);
                // CCITT4 compression is accepted by the TIFF encoder only for 1-bit images, which
                // is why the canvas is converted at the Clone call before saving.
                parameters.Param[0] = new EncoderParameter(encoder, (long)EncoderValue.CompressionCCITT4);

                var outputImage = new Bitmap(width, height);
                outputImage.SetResolution(204f, 196f);

                using (var graph = Graphics.FromImage(outputImage))
                {
                    // A new Bitmap starts fully transparent, so clearing it to white keeps the
                    // areas neither image covers from turning dark after conversion to 1-bit.
                    graph.Clear(Color.White);

                    var sourceRect = new Rectangle(0, 0, imgSource.Width, imgSource.Height);
                    var destRect = new Rectangle(X, Y, imgDest.Width, imgDest.Height);

                    // Source is drawn at the origin first and Dest at (X, Y) after it, so Dest
                    // covers Source where they overlap. Passing a Rectangle draws each image at
                    // its pixel size rather than scaling by its resolution.
                    graph.DrawImage(imgSource, sourceRect);
                    graph.DrawImage(imgDest, destRect);
                }

                // Cloning to Format1bppIndexed reduces the colour canvas to black and white. The
                // resolution is set again on this copy so that the saved file carries it.
                using (var faxImage = outputImage.Clone(new Rectangle(0, 0, width, height), PixelFormat.Format1bppIndexed))
                {
                    faxImage.SetResolution(204f, 196f);
                    faxImage.Save(OutputImageName, codec, parameters);
                }

                parameters.Dispose();
                outputImage.Dispose();
                imgSource.Dispose();
                imgDest.Dispose();

                return true;
            }
            catch (Exception ex)
            {
                // The exception is written to the error log and the caller only sees false.
                using (var cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }

                return false;
            }
        }

        /// <summary>
        /// TIF 파일 이미지 포개어 붙이기
        /// </summary>
        /// <param name="SourceImageNames">이미지명 배열</param>
        /// <param name="OutputImageName">Output 이미지 경로 및 이미지명</param>
        public bool TIFMerge(string[] SourceImageNames, string OutputImageName)
        {
            try
            {
                var codec = GetEncoderInfo("image/tiff");
                var encoder = Encoder.SaveFlag;
                var parameters = new EncoderParameters(2);
                // The first page is saved with MultiFrame to create the file, and later pages are
                // added with FrameDimensionPage. Flush then closes the file. Only Param[0] is
                // replaced at each step, while Param[1] keeps the CCITT4 compression for every
                // page.
                parameters.Param[0] = new EncoderParameter(encoder, (long)EncoderValue.MultiFrame);
                parameters.Param[1] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionCCITT4);

                Bitmap tiffMergedImage = null;

                for (int i = 0; i < SourceImageNames.Length; i += 1)
                {
                    if (i == 0)
                    {
                        // This first bitmap holds the open multi-frame encoder session, so it must
                        // stay alive until the Flush and Dispose below.
                        tiffMergedImage = (Bitmap)Image.FromFile(SourceImageNames[i]);
                        tiffMergedImage.Save(OutputImageName, codec, parameters);
                    }
                    else
                    {
                        parameters.Param[0] = new EncoderParameter(encoder, (long)EncoderValue.FrameDimensionPage);
                        var img = (Bitmap)Image.FromFile(SourceImageNames[i]);
                        tiffMergedImage.SaveAdd(img, parameters);
                        img.Dispose();
                    }

                    // With a single file the page is saved and flushed in the same pass. With an
                    // empty array the loop never runs and true is returned without any file being
                    // written.
                    if (i == (SourceImageNames.Length - 1))
                    {
                        parameters.Param[0] = new EncoderParameter(encoder, (long)EncoderValue.Flush);
                        tiffMergedImage.SaveAdd(parameters);

                        parameters.Dispose();
                        tiffMergedImage.Dispose();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                using (var cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }

                return false;
            }
        }

        /// <summary>
        /// TIF 파일 이미지 Page 단위로 분리
        /// </summary>
        /// <param name="SourceImageName">원본 이미지 경로 및 이미지명</param>
        /// <param name="OutputImagePath">분리된 이미지 출력 경로</param>
        /// <param name="OutputImageName">분리된 이미지 출력 이미지명</param>
        public bool TIFSplit(string SourceImageName, string OutputImagePath, string OutputImageName)
        {
            try
            {
                var img = Image.FromFile(SourceImageName);
                int count = img.GetFrameCount(FrameDimension.Page);

                for (int i = 0; i < count; i += 1)
                {
                    img.SelectActiveFrame(FrameDimension.Page, i);
                    // Pages are numbered from 1 and joined with a backslash: OutputImageName "fax"
                    // with 3 pages gives fax_1.tif, fax_2.tif and fax_3.tif in OutputImagePath.
                    img.Save(OutputImagePath + "\\" + OutputImageName + "_" + (i + 1).ToString() + ".tif");
                }
                img.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                using (var cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }

                return false;
            }
        }

        /// <summary>
        /// TIF 파일 이미지 Page 수 반환
        /// </summary>
        /// <param name="SourceImageName">원본 이미지 경로 및 이미지명</param>
        public int TIFPageCount(string SourceImageName)
        {
            // The result is the page count, or -1 on any failure, so callers can tell a failure
            // apart from a real count.
            var intPageCount = 0;

            try
            {
                // Read through a stream: under Mono, Image.FromFile opens the path natively and misses a backslash path.
                var img = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(SourceImageName)));
                intPageCount = img.GetFrameCount(FrameDimension.Page);
                img.Dispose();
                return intPageCount;
            }
            catch (Exception ex)
            {
                using (var cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }

                intPageCount = -1;
                return intPageCount;
            }
        }

        /// <summary>
        /// Get Encoder Information
        /// </summary>
        /// <param name="mimeType">image/tiff</param>
        /// <returns>ImageCodecInfo</returns>
        private ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                // The comparison is exact and case-sensitive. The first matching encoder is
                // returned, and null is returned if none matches.
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }
    }
}
