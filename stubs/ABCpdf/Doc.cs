// Stand-in for WebSupergoo.ABCpdf12 (a commercial PDF renderer), which can't be had here: it
// reads a PDF's page count and page boxes with a plain text scan of the file and renders every
// page as a white bitmap of the page's size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace WebSupergoo.ABCpdf12
{
    public enum UnitType
    {
        Point, Twip, Pica, PostScriptPoint, TeXPoint, Millimeter, PostScriptPica, TwipPica,
        PostScriptTwip, TeXTwip, DotTwip, Centimeter, DecaPoint, PointOfPica, Inch, FootOfInch
    }

    /// <summary>A rectangle in points; String is "left bottom right top".</summary>
    public class XRect
    {
        private double _l, _b, _r, _t;

        public double Width { get { return _r - _l; } }
        public double Height { get { return _t - _b; } }

        public string String
        {
            get { return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", _l, _b, _r, _t); }
            set
            {
                string[] s = value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                _l = double.Parse(s[0], CultureInfo.InvariantCulture);
                _b = double.Parse(s[1], CultureInfo.InvariantCulture);
                _r = double.Parse(s[2], CultureInfo.InvariantCulture);
                _t = double.Parse(s[3], CultureInfo.InvariantCulture);
            }
        }
    }

    public class XRendering
    {
        private readonly Doc _doc;
        internal XRendering(Doc doc) { _doc = doc; }

        public double DotsPerInchX { get; set; } = 72;
        public double DotsPerInchY { get; set; } = 72;

        /// <summary>A white bitmap of Doc.Rect at the set DPI.</summary>
        public Bitmap GetBitmap()
        {
            int w = Math.Max(1, (int)Math.Round(_doc.Rect.Width / 72.0 * DotsPerInchX));
            int h = Math.Max(1, (int)Math.Round(_doc.Rect.Height / 72.0 * DotsPerInchY));
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            bmp.SetResolution((float)DotsPerInchX, (float)DotsPerInchY);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
            }
            return bmp;
        }
    }

    public class Doc : IDisposable
    {
        // Media box and crop box of each page, in file order.
        private readonly List<string[]> _pages = new List<string[]>();
        private int _pageNumber;

        public Doc()
        {
            Rendering = new XRendering(this);
            Clear();
        }

        public XRect Rect { get; } = new XRect();
        public XRect CropBox { get; } = new XRect();
        public UnitType Units { get; set; } = UnitType.Point;
        public XRendering Rendering { get; }
        public int PageCount { get { return _pages.Count; } }

        public int PageNumber
        {
            get { return _pageNumber; }
            set
            {
                _pageNumber = value;
                Rect.String = _pages[value - 1][0];
                CropBox.String = _pages[value - 1][1];
            }
        }

        public void Read(string path)
        {
            Clear();
            string pdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(path));
            Dictionary<string, string> objs = new Dictionary<string, string>();
            List<string> pageIds = new List<string>();
            foreach (Match m in Regex.Matches(pdf, @"(\d+)\s+\d+\s+obj\b(.*?)endobj", RegexOptions.Singleline))
            {
                string body = Regex.Replace(m.Groups[2].Value, @"stream\r?\n.*?endstream", "", RegexOptions.Singleline);
                string id = m.Groups[1].Value;
                if (!objs.ContainsKey(id) && Regex.IsMatch(body, @"/Type\s*/Page(?![A-Za-z])"))
                {
                    pageIds.Add(id);
                }
                objs[id] = body;
            }
            foreach (string id in pageIds)
            {
                string media = FindBox(objs, id, "MediaBox") ?? "0 0 612 792";
                _pages.Add(new[] { media, FindBox(objs, id, "CropBox") ?? media });
            }
            if (_pages.Count > 0)
            {
                PageNumber = 1;
            }
        }

        // The box from the object, else from its /Parent chain.
        private static string FindBox(Dictionary<string, string> objs, string id, string name)
        {
            for (int depth = 0; depth < 32 && objs.ContainsKey(id); depth++)
            {
                Match box = Regex.Match(objs[id], @"/" + name + @"\s*\[([-+\d.\s]+)\]");
                if (box.Success)
                {
                    return box.Groups[1].Value.Trim();
                }
                Match parent = Regex.Match(objs[id], @"/Parent\s+(\d+)\s+\d+\s+R");
                if (!parent.Success)
                {
                    break;
                }
                id = parent.Groups[1].Value;
            }
            return null;
        }

        public void Clear()
        {
            _pages.Clear();
            _pageNumber = 0;
            Rect.String = "0 0 612 792";
            CropBox.String = "0 0 612 792";
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
