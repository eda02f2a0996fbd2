/*
 * Builds a little-endian TIFF in memory, laying out each page as its IFD, then its zeroed pixel
 * strip, then two resolution rationals, with each IFD's next pointer aiming just past the previous
 * page's rationals.
 */
using System.IO;

namespace CloudFax.Tests
{
    /// <summary>
    /// Writes a small multi-page TIF (white 1-bit pages, uncompressed, 204x196 dpi), since
    /// libgdiplus under Mono can't save more than one page.
    /// </summary>
    public static class TestTif
    {
        public static byte[] Make(int pages, int width = 64, int height = 32)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            // Rows pad to whole bytes: width 64 gives 8 bytes per row, 256 bytes for 32 rows.
            int rowBytes = (width + 7) / 8, dataLen = rowBytes * height;
            w.Write((byte)'I'); w.Write((byte)'I'); w.Write((short)42); w.Write(8);
            for (int p = 0; p < pages; p++)
            {
                long ifd = ms.Position;
                const short count = 10;
                // Data follows the 2-byte count, ten 12-byte entries and 4-byte next pointer, so
                // page one's data starts at 8+126=134.
                long data = ifd + 2 + count * 12 + 4, res = data + dataLen;
                w.Write(count);
                void Tag(short tag, short type, int n, int value) { w.Write(tag); w.Write(type); w.Write(n); w.Write(value); }
                Tag(256, 4, 1, width);
                Tag(257, 4, 1, height);
                Tag(258, 3, 1, 1);
                Tag(259, 3, 1, 1);
                // Photometric 0 makes zero bits white, so the zeroed strip is blank.
                Tag(262, 3, 1, 0);
                Tag(273, 4, 1, (int)data);
                Tag(278, 4, 1, height);
                Tag(279, 4, 1, dataLen);
                Tag(282, 5, 1, (int)res);
                Tag(283, 5, 1, (int)res + 8);
                long next = res + 16;
                // Zero ends the IFD chain.
                w.Write(p == pages - 1 ? 0 : (int)next);
                w.Write(new byte[dataLen]);
                w.Write(204); w.Write(1); w.Write(196); w.Write(1);
            }
            return ms.ToArray();
        }
    }
}
