using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex;
using CloudFax.Quamevel.Welladex.Component;
using Xunit;

namespace CloudFax.Tests
{
    /// <summary>The login jobs, through frmLogin as Program.Main opens it, against the server replacement.</summary>
    [Collection("windows")]
    public class LoginTests : IDisposable
    {
        /// <summary>
        /// Every test starts with the server running and no CloudFax.ini, so the login window
        /// starts from its defaults.
        /// </summary>
        public LoginTests() { App.StartServer(); File.Delete(Path.Combine(App.Bin, "CloudFax.ini")); }
        // The INI goes too: a SMARTACS login type left in it would start the next test's login window with that login.
        public void Dispose() { App.CloseAll(); App.StopServer(); File.Delete(Path.Combine(App.Bin, "CloudFax.ini")); }

        /// <summary>
        /// Opens the login window as Program.Main would. autoSave and userId stand for what
        /// AUTO_IDSAVE and USER_ID in the INI hold. Pump lets Load run before the test drives the
        /// window.
        /// </summary>
        frmLogin Open(string autoSave = "0", string userId = "")
        {
            var login = new frmLogin(autoSave, userId, "0", ClsUtil.ReadAppSetting("WEBIP"));
            login.Show();
            App.Pump();
            return login;
        }

        [Fact]
        public void IdAndPasswordLoginOpensTheMainWindowWithTheUsersData()
        {
            MainForm main = App.Login("demo", "demo1234");
            Assert.NotNull(main);
            var faxNo = App.Get<ComboBox>(main, "cb_FaxNo");
            // The lists fill after the main window shows, so the test waits for them. The demo
            // user has two fax numbers.
            Assert.True(App.Until(() => faxNo.Items.Count == 2));
            Assert.Contains("0200000001", faxNo.GetItemText(faxNo.Items[0]));
            Assert.True(App.Until(() => App.Get<Label>(main, "lbl_RemainPoint2").Text == "50,000"));
            Assert.Contains("견적서", App.Get<string[]>(main, "_FaxSubjectList"));
        }

        [Fact]
        public void WrongPasswordEmptyFieldsAndTheFifthFailureShowTheirNotices()
        {
            var login = Open();
            var shown = App.Answering(() => App.Click(login, "btn_Login_Click"));
            Assert.Contains(shown, s => s.Contains("아이디를 입력해주세요."));

            App.Type(App.Get<Control>(login, "txt_box_id"), "demo");
            shown = App.Answering(() => App.Click(login, "btn_Login_Click"));
            Assert.Contains(shown, s => s.Contains("비밀번호를 입력해주세요."));

            App.Type(App.Get<Control>(login, "txt_box_pw"), "wrong");
            // The first four wrong passwords each give the plain notice. The fifth click gives the
            // lock notice instead, and no main window opens.
            for (int i = 1; i < 5; i++)
            {
                shown = App.Answering(() => App.Click(login, "btn_Login_Click"));
                Assert.Contains(shown, s => s.Contains("아이디 혹은 비밀번호가 틀렸습니다."));
            }
            shown = App.Answering(() => App.Click(login, "btn_Login_Click"));
            Assert.Contains(shown, s => s.Contains("5회이상 실패하여 홈페이지에서"));
            Assert.DoesNotContain(Application.OpenForms.OfType<MainForm>(), f => f.Visible);
        }

        [Fact]
        public void RememberedIdIsStoredEncryptedAndShownAtTheNextStart()
        {
            var login = Open();
            App.Get<CheckBox>(login, "chk_IDSave").Checked = true;
            App.Type(App.Get<Control>(login, "txt_box_id"), "demo");
            App.Type(App.Get<Control>(login, "txt_box_pw"), "demo1234");
            App.Answering(() => App.Click(login, "btn_Login_Click"));
            Assert.True(App.Until(() => Application.OpenForms.OfType<MainForm>().Any(f => f.Visible)));
            App.CloseAll();

            var ini = new ClsINI(Path.Combine(App.Bin, "CloudFax.ini"));
            string stored = ini.INIReadValue("WEBFAX", "USER_ID");
            Assert.False(string.IsNullOrEmpty(stored));
            // The ID is saved encrypted, so the INI must not hold it in plain text (see
            // SavedIdRoundTripsThroughAes).
            Assert.NotEqual("demo", stored);
            Assert.Equal("1", ini.INIReadValue("WEBFAX", "AUTO_IDSAVE"));

            // Reopening with the INI's values, as Program.Main passes them, must decrypt the ID
            // into the box and tick the save check box.
            var again = Open(ini.INIReadValue("WEBFAX", "AUTO_IDSAVE"), stored);
            Assert.Equal("demo", App.Get<login_id_tbox>(again, "txt_box_id").text);
            Assert.True(App.Get<CheckBox>(again, "chk_IDSave").Checked);
        }
        [Fact]
        public void QrSecondFactorLogsInOnceScannedAndTimesOutBackToThePasswordLogin()
        {
            var login = Open();
            App.Type(App.Get<Control>(login, "txt_box_id"), "qrdemo");
            App.Type(App.Get<Control>(login, "txt_box_pw"), "qr1234");
            App.Answering(() => App.Click(login, "btn_Login_Click"));
            Assert.True(App.Get<PictureBox>(login, "pb_QRCode").Visible);
            Assert.NotNull(App.Get<PictureBox>(login, "pb_QRCode").Image);
            Assert.False(App.Get<Control>(login, "txt_box_id").Visible);

            // The phone's scan, then the timer's check logs in.
            string scan = ClsUtil.ReadAppSetting("NONWEBIP") + "/auth/qrcode/scanmobile/@@" + App.Get<string>(login, "_strRandomKey") + "@@" + App.Get<string>(login, "_strPortalMemberNo");
            // Requesting the scan address marks this login's random key as scanned. The login
            // window's timer picks that up and opens the main window.
            using (var web = new System.Net.WebClient()) web.DownloadString(scan);
            Assert.True(App.Until(() => Application.OpenForms.OfType<MainForm>().Any(f => f.Visible)));
            App.CloseAll();

            // Unscanned: when the time is up, frmTimeOut takes the user back to the ID/password login.
            login = Open();
            App.Type(App.Get<Control>(login, "txt_box_id"), "qrdemo");
            App.Type(App.Get<Control>(login, "txt_box_pw"), "qr1234");
            App.Answering(() => App.Click(login, "btn_Login_Click"));
            // This shortens the remaining QR wait so that frmTimeOut appears within the 5000 ms
            // wait below.
            App.Set(login, "_intAuthTime", 1);
            Assert.True(App.Until(() => Application.OpenForms.OfType<frmTimeOut>().Any(f => f.Visible), 5000));
            App.Click(Application.OpenForms.OfType<frmTimeOut>().First(), "btn_Confirm_Click");
            Assert.True(App.Get<Control>(login, "txt_box_id").Visible);
            Assert.False(App.Get<PictureBox>(login, "pb_QRCode").Visible);
            Assert.DoesNotContain(Application.OpenForms.OfType<MainForm>(), f => f.Visible);
        }

        [Fact]
        public void StartedByAnotherProgramWithTenArgumentsOpensTheMainWindowWithTheReceiver()
        {
            // The tokens come from a login, as the calling program would hold them.
            MainForm first = App.Login();
            string[] tokens = new[] { "_strAccessToken", "_strDeviceToken", "_strCNO", "_strUserID", "_strHashKey" }.Select(n => App.Get<string>(first, n)).ToArray();
            App.CloseAll();
            App.Pump(1000);   // the closed window's folder monitor ends within a pass

            // What Program.Main does with ten arguments before it opens frmLogin.
            string[] args = new[] { "P01", "거래처상사", "김담당", "01012345678", "0311112222" }.Concat(tokens).ToArray();
            var smarta = new ClsINI(Path.Combine(Path.GetTempPath(), ClsUtil.ReadAppSetting("SMARTAINIFILENAME")));
            // The first five arguments go into the "fax send information" section under these
            // keys, index for index.
            for (int i = 0; i < 5; i++)
                smarta.INIWriteValue("fax send information", new[] { "productcode", "companyname", "personname", "mobilephone", "faxnumber" }[i], args[i]);
            // This login type makes frmLogin use the passed tokens. Dispose deletes the INI so
            // that no later test starts this way.
            new ClsINI(Path.Combine(App.Bin, "CloudFax.ini")).INIWriteValue("WEBFAX", "LOGINTYPE", "SMARTACS");

            var login = new frmLogin("0", "0", ClsUtil.ReadAppSetting("WEBIP"), args);
            login.Show();
            Assert.True(App.Until(() => Application.OpenForms.OfType<MainForm>().Any(f => f.Visible)));
            var main = Assert.Single(Application.OpenForms.OfType<MainForm>());
            var grid = App.Get<C1.Win.C1FlexGrid.C1FlexGrid>(main, "gd_Receiver");
            // Row 0 is the header. The grid may show the number with dashes, so they are removed
            // before comparing.
            Assert.True(App.Until(() => Enumerable.Range(1, grid.Rows.Count - 1).Any(r => Convert.ToString(grid.Rows[r][1]).Replace("-", "") == "0311112222")));
        }

        [Fact]
        public void StartedWithATifArgumentPutsTheTifOnTheSendScreenAfterLogin()
        {
            string tif = Path.Combine(Path.GetTempPath(), "arg-" + Guid.NewGuid().ToString("N") + ".tif");
            File.WriteAllBytes(tif, TestTif.Make(2, 1728, 100));
            // The last argument is the TIF path. It is held through the login and loaded into the
            // send screen's file grid afterwards.
            var login = new frmLogin("0", "", "0", ClsUtil.ReadAppSetting("WEBIP"), tif);
            login.Show();
            App.Pump();
            App.Type(App.Get<Control>(login, "txt_box_id"), "demo");
            App.Type(App.Get<Control>(login, "txt_box_pw"), "demo1234");
            App.Answering(() => App.Click(login, "btn_Login_Click"));
            Assert.True(App.Until(() => Application.OpenForms.OfType<MainForm>().Any(f => f.Visible)));
            var files = App.Get<C1.Win.C1FlexGrid.C1FlexGrid>(Application.OpenForms.OfType<MainForm>().First(), "gd_File");
            // Some row after the header has a file name in column 1 once the TIF has been added.
            Assert.True(App.Until(() => files.Rows.Count > 1 && Enumerable.Range(1, files.Rows.Count - 1).Any(r => Convert.ToString(files.Rows[r][1]) != "")));
        }

        [Fact]
        public void ASecondStartWhileOneRunsOnlySendsItsMessage()
        {
            // IsMultipleRun is private, so it is reached by reflection. The first call takes the
            // mutex and reports no other copy; the second, while the mutex is held, reports one.
            var isMultipleRun = typeof(frmLogin).Assembly.GetType("CloudFax.Quamevel.Welladex.Program").GetMethod("IsMultipleRun", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            bool first = (bool)isMultipleRun.Invoke(null, null);
            var mutex = typeof(frmLogin).Assembly.GetType("CloudFax.Quamevel.Welladex.Program").GetField("_Mutex", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            var held = mutex.GetValue(null);
            bool second = (bool)isMultipleRun.Invoke(null, null);
            Assert.False(first);
            Assert.True(second);
            // The running copy's window is looked up through User32 (the stand-in finds none) and nothing throws.
            typeof(frmLogin).Assembly.GetType("CloudFax.Quamevel.Welladex.Program").GetMethod("SendMSG", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            ((System.Threading.Mutex)held).ReleaseMutex();
        }
    }

    /// <summary>
    /// Tests in this collection run one at a time, because they share the open forms, the server
    /// and the INI in App.Bin.
    /// </summary>
    [CollectionDefinition("windows", DisableParallelization = true)]
    public class WindowsCollection { }
}
