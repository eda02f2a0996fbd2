/*
 * Renders the pages of an ABCpdf Doc one at a time into fax-sized bitmaps for a forward-only
 * enumeration. Each MoveNext selects the next page and calls FindBestDpi to pick horizontal and
 * vertical DPI. The DPI pair makes the page fit the fax pixel limits while keeping the fax's own
 * X/Y resolution ratio. The page is then rendered, and ResizeCanvasWithAlignCenter centres it on a
 * white 24-bit canvas. Only one bitmap is alive at a time, because the previous one is disposed on
 * the next MoveNext or on Dispose, so callers must copy any page they want to keep. The Doc is
 * never disposed here.
 */
using System;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using WebSupergoo.ABCpdf12;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    internal class PdfBitmapEnumerator : IEnumerator<Bitmap>
    {
        private readonly Doc doc;
        /// <summary>
        /// Captured once in the constructor, so pages added to or removed from the Doc afterwards
        /// are not seen.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// 1-based number of the page held in current; 0 before the first MoveNext.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// Bitmap owned by the enumerator; null before the first page, after the last one and after
        /// Dispose.
        /// </summary>
        private Bitmap current;

        public PdfBitmapEnumerator(Doc doc)
        {
            this.doc = doc;
            this.pageCount = doc.PageCount;
            this.currentPage = 0;
            this.current = null;
        }

        public Bitmap Current
        {
            get
            {
                return this.current;
            }
        }
        object IEnumerator.Current
        {
            get
            {
                return this.current;
            }
        }

        /// <summary>
        /// A bitmap taken from Current becomes invalid on the next call, because it is disposed
        /// first. Past the last page this keeps returning false, and any exception is logged and
        /// also ends the enumeration with false.
        /// </summary>
        public bool MoveNext()
        {
            try
            {
                if (this.current != null)
                {
                    this.current.Dispose();
                    this.current = null;
                }
                this.currentPage++;
                // With pageCount 3 the calls render pages 1, 2 and 3, and the fourth call gets 4 >
                // 3 and stops; a Doc with no pages stops on the first call.
                if (this.currentPage > this.pageCount)
                {
                    return false;
                }

                this.doc.PageNumber = this.currentPage;
                // Setting Rect to the crop box makes both the rendered area and the width and
                // height given to FindBestDpi those of the visible page area.
                this.doc.Rect.String = this.doc.CropBox.String;
                Dpi dpi = this.FindBestDpi(this.doc.Rect.Width, this.doc.Rect.Height, this.doc.Units);
                this.doc.Rendering.DotsPerInchX = dpi.X;
                this.doc.Rendering.DotsPerInchY = dpi.Y;

                // The DPI has to be set on Rendering before GetBitmap, because it fixes the pixel
                // size of the rendered page.
                this.current = doc.Rendering.GetBitmap();
                // If resizing throws, this assignment is skipped and current still holds the
                // unpadded render, which the next MoveNext or Dispose releases.
                this.current = PdfBitmapEnumerator.ResizeCanvasWithAlignCenter(this.current);

                return true;
            }
            catch (Exception ex)
            {
                // Errors from FindBestDpi or ResizeCanvasWithAlignCenter arrive here after those
                // methods have already logged them.
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }

                return false;
            }
        }


        /// <summary>
        /// Example: a portrait Letter page of 612 x 792 points takes the portrait limits, giving
        /// faxDpiRate = (1728/204)/(2292/196) ≈ 0.724. Its rate of 0.773 is larger, so X =
        /// floor(1728 / 8.5) = 203 and Y = 203 * 196 / 204 ≈ 195.04. That renders about 1725 x 2145
        /// pixels.
        /// </summary>
        private Dpi FindBestDpi(double width, double height, UnitType unitType)
        {
            try
            {
                int MAXPIXEL_HORZ;
                double baseDpiX;
                int MAXPIXEL_VERT;
                double baseDpiY;

                //가로 길이가 세로 길이보다 작으면 세로 픽셀 우선
                if (width < height)
                {
                    // Only a page strictly taller than wide uses these portrait limits; a square
                    // page takes the landscape branch below.
                    MAXPIXEL_HORZ = 1728;//팩스가로픽셀최대치       
                    baseDpiX = 204;//1728픽셀이 8.5inch일때, 1728 / 8.5 = 203.2941 > 204         
                    MAXPIXEL_VERT = 2292;//팩스세로픽셀최대치
                    baseDpiY = 196;//2292픽셀이 11.7inch일때, 2292 / 11.7 = 195.89 < 196
                }
                else//가로 길이가 세로 길이와 같거나 크면 가로 픽셀 우선
                {
                    MAXPIXEL_HORZ = 2292;//팩스가로픽셀최대치     
                    baseDpiX = 196;//2292 / 11.7 = 195.8821 < 196     
                    MAXPIXEL_VERT = 1728;//팩스세로픽셀최대치
                    baseDpiY = 204;//1728 / 8.5 = 203.2941 > 204
                }
                //Fax Dpi 해상도
                double faxDpiRate = MAXPIXEL_HORZ / baseDpiX / (MAXPIXEL_VERT / baseDpiY);
                // faxDpiRate is the width-to-height ratio, in inches, of the full fax area at the
                // base DPIs; comparing the page ratio with it shows which side reaches its pixel
                // limit first.
                double rate = width / height;//doc 비율
                Dpi dpi = new Dpi();
                // A page wider in proportion than the fax area is bounded by its width, otherwise
                // by its height. The other axis is derived with the baseDpiY/baseDpiX ratio, so
                // that side also stays within its pixel limit.
                if (rate > faxDpiRate)//doc의 가로 세로 비율이 Fax Dpi 비율보다 크면
                {
                    //페이지 가로 사이즈가 기준에 맞게 Dpi 설정
                    dpi.X = GetNearDpi(MAXPIXEL_HORZ, this.ToInch(width, unitType));
                    dpi.Y = (dpi.X * baseDpiY) / baseDpiX;
                }
                else//doc의 가로 세로 비율이 Fax Dpi 비율보다 작거나 같으면
                {
                    //페이지 세로 사이즈가 기준에 맞게 Dpi 설정
                    dpi.Y = GetNearDpi(MAXPIXEL_VERT, this.ToInch(height, unitType));
                    dpi.X = (dpi.Y * baseDpiX) / baseDpiY;
                }

                return dpi;
            }
            catch (Exception ex)
            {
                // Logs and rethrows, so MoveNext receives and logs the same failure again.
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }

                throw ex;
            }
        }
        /// <summary>
        /// Flooring keeps the rendered side at or below maxPixel: 1728 over 8.5 inches gives 203
        /// instead of 203.29.
        /// </summary>
        private double GetNearDpi(int maxPixel, double inches)
        {
            //이미지가 비율유지되게 하는 dpi 중 최대값을 반환한다.
            return Math.Floor((double)maxPixel / inches);
        }
        /// <summary>
        /// Converts a length in the Doc's unit to inches with one fixed factor per UnitType; a unit
        /// without a case throws, which FindBestDpi logs and rethrows.
        /// </summary>
        private double ToInch(double value, UnitType unitType)
        {
            switch (unitType)
            {
                case UnitType.Point:
                    return value / 72.0;
                case UnitType.Twip:
                    return value / 20.0 / 72.0;
                case UnitType.Pica:
                    return value * 0.0148;
                case UnitType.PostScriptPoint:
                    return value / 72.272;
                case UnitType.TeXPoint:
                    return value / 72.27;
                case UnitType.Millimeter:
                    return value / 25.4;
                case UnitType.PostScriptPica:
                    return value * 12 / 72.0;
                case UnitType.TwipPica:
                    return value * 12 * 0.0148;
                case UnitType.PostScriptTwip:
                    return value * 12 / 72.272;
                case UnitType.TeXTwip:
                    return value * 12 / 72.27;
                case UnitType.DotTwip:
                    return value / 25400.0;
                case UnitType.Centimeter:
                    return value / 2.54;
                case UnitType.DecaPoint:
                    return value / 2.54;
                case UnitType.PointOfPica:
                    return value * 39.37;
                case UnitType.Inch:
                    return value;
                case UnitType.FootOfInch:
                    return value * 12;
                default:
                    throw new Exception("정의되지 않은 UnitType : " + unitType);
            }
        }

        /// <summary>
        /// Takes ownership of src. On success src is disposed and the new canvas is returned; on
        /// failure the partly built canvas is disposed and src is left with the caller. The canvas
        /// is 2292 x 1728 only for a bitmap strictly wider than tall, otherwise 1728 x 2292.
        /// </summary>
        private static Bitmap ResizeCanvasWithAlignCenter(Bitmap src)
        {
            try
            {
                int MAXPIXEL_HORZ, MAXPIXEL_VERT;
                if (src.Width > src.Height)
                {
                    MAXPIXEL_HORZ = 2292;//팩스가로픽셀최대치
                    MAXPIXEL_VERT = 1728;//팩스세로픽셀최대치
                }
                else
                {
                    MAXPIXEL_HORZ = 1728;//팩스가로픽셀최대치
                    MAXPIXEL_VERT = 2292;//팩스세로픽셀최대치
                }

                // Integer halving centres the image: (1728 - 1725) / 2 = 1 leaves 1 pixel on the
                // left and 2 on the right. A bitmap larger than the canvas gives a negative
                // margin, and its overflow is clipped on both sides.
                int marginX = (MAXPIXEL_HORZ - src.Width) / 2;
                int marginY = (MAXPIXEL_VERT - src.Height) / 2;

                Bitmap newBmp = null;
                try
                {
                    //참고 : https://stackoverflow.com/questions/212791/c-sharp-draw-antialiased-line-to-non-antialiased-bitmap
                    //위와 같이 고품질 이미지를 저품질 비트맵에 그리면 계단현상이 발생한다.
                    //따라서 원하는 픽셀포멧의 비트맵에 이미지 캡쳐한다.
                    newBmp = new Bitmap(MAXPIXEL_HORZ, MAXPIXEL_VERT, PixelFormat.Format24bppRgb);
                    using (Graphics g = Graphics.FromImage(newBmp))
                    {
                        // SourceCopy with nearest-neighbour and no smoothing copies pixels rather
                        // than blending them, and the drawn size equals the source size, so
                        // nothing is scaled.
                        g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;

                        // The white fill is what shows in the margins around the centred page.
                        g.FillRectangle(new SolidBrush(Color.White), 0, 0, MAXPIXEL_HORZ, MAXPIXEL_VERT);
                        g.DrawImage(src, marginX, marginY, src.Width, src.Height);
                    }
                    // Disposed only after drawing succeeds, since DrawImage still needs it and on
                    // failure the caller keeps it.
                    src.Dispose();
                }
                catch (Exception ex)
                {
                    if (newBmp != null)
                    {
                        newBmp.Dispose();
                    }
                    throw ex;
                }

                return newBmp;
            }
            catch (Exception ex)
            {
                using (ClsError cls = new ClsError())
                {
                    cls.ErrorLogFileSave(ex);
                }

                throw ex;
            }
        }

        /// <summary>
        /// The enumeration is forward-only; to start over, create a new enumerator over the Doc.
        /// </summary>
        public void Reset()
        {
            throw new NotSupportedException();
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Releases only the current bitmap, not the Doc, and does nothing on calls after the
        /// first.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (this.current != null)
                {
                    this.current.Dispose();
                    this.current = null;
                }

                disposedValue = true;
            }
        }
        ~PdfBitmapEnumerator()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Horizontal and vertical dots per inch handed to the renderer.
        /// </summary>
        private class Dpi
        {
            public Double X { get; set; }
            public Double Y { get; set; }
        }
    }
}
