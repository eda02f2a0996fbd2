using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CloudFax.Quamevel.Framework;
using Xunit;

namespace CloudFax.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Each call gives a new path under the temp folder, so no test reads a file left by
        /// another test or an earlier run.
        /// </summary>
        static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void IniValueWrittenIsReadBackAndReplaced()
        {
            string path = TempFile(".ini");
            var ini = new ClsINI(path);
            ini.INIWriteValue("WEBFAX", "AUTO_IDSAVE", "1");
            ini.INIWriteValue("WEBFAX", "USER_ID", "abc");
            ini.INIWriteValue("fax send information", "faxnumber", "0212345678");
            // Writing USER_ID a second time must replace the value, not add a second key. The
            // read-back below expects "xyz".
            ini.INIWriteValue("WEBFAX", "USER_ID", "xyz");

            var again = new ClsINI(path);
            Assert.Equal("1", again.INIReadValue("WEBFAX", "AUTO_IDSAVE"));
            Assert.Equal("xyz", again.INIReadValue("WEBFAX", "USER_ID"));
            Assert.Equal("0212345678", again.INIReadValue("fax send information", "faxnumber"));
            // A key that was never written reads as an empty string. A file that does not exist
            // (next line) reads the same way, without throwing.
            Assert.Equal("", again.INIReadValue("WEBFAX", "MDM_SEL"));
            Assert.Equal("", new ClsINI(TempFile(".ini")).INIReadValue("WEBFAX", "USER_ID"));
        }

        [Fact]
        public void SavedIdRoundTripsThroughAes()
        {
            // frmLogin stores the ID with its own 16-character key.
            string stored = ClsAES.Encrypt("tester01", "AES_KEY_16_CHARS");
            Assert.NotEqual("tester01", stored);
            Assert.Equal("tester01", ClsAES.Decrypt(stored, "AES_KEY_16_CHARS"));
        }

        [Fact]
        public void NumberChecksAndDashes()
        {
            Assert.True(ClsUtil.FaxNoCheck("0212345678"));
            Assert.False(ClsUtil.FaxNoCheck("12345"));
            Assert.True(ClsUtil.MobileNoCheck("01012345678"));
            Assert.False(ClsUtil.MobileNoCheck("010-1234-5678"));
            Assert.Equal("02-1234-5678", "0212345678".AddDash());
            Assert.Equal("031-123-4567", "0311234567".AddDash());
            // A string that fits no area-code pattern only loses its dashes.
            Assert.Equal("12345", "123-45".AddDash());
        }

        [Fact]
        public void TifPageCountCountsEachPage()
        {
            string path = TempFile(".tif");
            File.WriteAllBytes(path, TestTif.Make(2));
            using (var tif = new ClsTIF())
            {
                Assert.Equal(2, tif.TIFPageCount(path));
                // A path with no file gives -1, not an exception.
                Assert.Equal(-1, tif.TIFPageCount(TempFile(".tif")));
            }
        }
    }
}
