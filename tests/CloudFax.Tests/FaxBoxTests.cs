/*
 * xUnit tests that drive the fax box window (frmFaxBoxAdd) against a test server, using App
 * helpers to log in, read and set private fields by name, call event handlers directly, pump
 * messages and answer the windows that pop up. Each test gets a new instance, so the constructor
 * starts the server and clears leftovers, and Dispose closes every form and stops the server. The
 * helpers build the window from MainForm's own fields, and Click always waits for the list and its
 * thumbnails to settle before a test reads the cards. The tests cover paging, boxes, status and
 * number filters, sorting, search, read marking, locks, adding faxes to the send screen, and
 * server failures.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex;
using CloudFax.Quamevel.Welladex.Component;
using Xunit;

namespace CloudFax.Tests
{
    /// <summary>The fax box window's jobs (frmFaxBoxAdd), opened after login as MainForm's fax box button opens it.</summary>
    [Collection("windows")]
    public class FaxBoxTests : IDisposable
    {
        /// <summary>
        /// Temp folder path: the system drive followed by the TEMPDIR app setting. The constructor
        /// empties it, and the add test looks for the written TIF files there.
        /// </summary>
        static string Temp => ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR");

        /// <summary>
        /// Runs before every test, because xUnit makes a new instance per test; the "windows"
        /// collection keeps these tests from running in parallel with one another.
        /// </summary>
        public FaxBoxTests()
        {
            App.StartServer();
            // Every test starts with no CloudFax.ini in the bin folder.
            File.Delete(Path.Combine(App.Bin, "CloudFax.ini"));
            // Only files are deleted; subfolders of Temp stay.
            if (Directory.Exists(Temp)) foreach (var f in Directory.GetFiles(Temp)) File.Delete(f);
        }
        /// <summary>
        /// Forms are closed first, while the server they talk to is still up.
        /// </summary>
        public void Dispose() { App.CloseAll(); App.StopServer(); }

        // The window as btn_FaxBox_Click builds it (shown here without its modal loop).
        static frmFaxBoxAdd Open(MainForm main)
        {
            // Reads MainForm's eight private session strings in the exact order of frmFaxBoxAdd's
            // constructor parameters, so a[0] is the web address and a[7] the hash key; changing
            // one order without the other passes wrong values.
            string[] a = new[] { "_strWEBIP", "_strAccessToken", "_strUserID", "_strCNO", "_strDeviceToken", "_strSecurityKey", "_strServiceCode", "_strHashKey" }
                .Select(n => App.Get<string>(main, n)).ToArray();
            var box = new frmFaxBoxAdd(main, a[0], a[1], a[2], a[3], a[4], a[5], a[6], a[7]);
            // Show rather than ShowDialog, so the test keeps control; Idle then waits for the
            // first list load.
            box.Show();
            Idle(box);
            return box;
        }

        /// <summary>
        /// Logs in with the default demo account and builds the window from that MainForm.
        /// </summary>
        static frmFaxBoxAdd Open(string id = "demo", string pw = "demo1234") => Open(App.Login(id, pw));

        // Waits until the thumbnail load that every list load starts is over.
        static void Idle(frmFaxBoxAdd box)
        {
            // Two rounds of pumping and waiting for pbFaxBoxAddLoading to hide, so a load that
            // begins after the first wait ends (the thumbnail load a list load starts) is also
            // awaited; Assert.True fails the test if App.Until gives up.
            for (int i = 0; i < 2; i++)
            {
                App.Pump(150);
                Assert.True(App.Until(() => !App.Get<PictureBox>(box, "pbFaxBoxAddLoading").Visible));
            }
        }

        static void Click(frmFaxBoxAdd box, string handler, object sender = null)
        {
            // Handlers get the given sender and EventArgs.Empty; a null sender is enough for
            // handlers that don't read it, such as the sort handlers.
            App.Call(box, handler, sender, EventArgs.Empty);
            Idle(box);
        }

        /// <summary>
        /// _FaxList holds the faxitem cards of the page shown, and _ctl the page number labels of
        /// the paging bar.
        /// </summary>
        static List<faxitem> Cards(frmFaxBoxAdd box) => App.Get<ArrayList>(box, "_FaxList").Cast<faxitem>().ToList();
        static string[] Keys(frmFaxBoxAdd box) => Cards(box).Select(c => c.FaxKey).ToArray();
        static string[] Pages(frmFaxBoxAdd box) => App.Get<List<Label>>(box, "_ctl").Select(l => l.Text).ToArray();
        /// <summary>
        /// Empty needs all three: no cards, pb_Empty placed inside pn_FaxList, and pb_Empty
        /// visible.
        /// </summary>
        static bool Empty(frmFaxBoxAdd box) => Cards(box).Count == 0 && App.Get<Panel>(box, "pn_FaxList").Controls.Contains(App.Get<PictureBox>(box, "pb_Empty")) && App.Get<PictureBox>(box, "pb_Empty").Visible;
        static string Text(frmFaxBoxAdd box, string label) => App.Get<Label>(box, label).Text;

        [Fact]
        public void TheReceivedBoxListsTheMonthTenToAPageWithPagingMonthChoiceAndRefresh()
        {
            var box = Open();
            // Ten cards on page one, newest first by ordinal date string, and two page labels: the
            // month holds twelve received faxes at ten to a page.
            string[] first = Keys(box);
            Assert.Equal(10, first.Length);
            Assert.Equal(Cards(box).Select(c => c.RSDate).OrderByDescending(d => d, StringComparer.Ordinal), Cards(box).Select(c => c.RSDate));
            Assert.Equal(new[] { "1", "2" }, Pages(box));

            Click(box, "btn_Next_Click");
            string[] last = Keys(box);
            // Both pages together hold R0001 to R0012 exactly once each ("0000" pads 1 to R0001):
            // ten on page one and two on page two.
            Assert.Equal(Enumerable.Range(1, 12).Select(i => "R" + i.ToString("0000")), first.Concat(last).OrderBy(k => k));
            Click(box, "btn_Prev_Click");
            Assert.Equal(first, Keys(box));
            // Label index 1 is page "2", so clicking it shows the same two cards as Next did.
            Click(box, "btn_Page_Click", App.Get<List<Label>>(box, "_ctl")[1]);
            Assert.Equal(last, Keys(box));

            // First and last jump by five page numbers: with two to a page there are six pages.
            App.Set(box, "_intListCount", 2);
            Click(box, "btn_Load_Click");
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Pages(box));
            Click(box, "btn_Rear_next_Click");
            Assert.Equal(new[] { "6" }, Pages(box));
            Assert.Equal(last, Keys(box));
            Click(box, "btn_Front_Prev_Click");
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Pages(box));
            Assert.Equal(first.Take(2), Keys(box));
            // Set back to ten so the later loads list ten to a page again.
            App.Set(box, "_intListCount", 10);

            // Last year's January holds no faxes: the empty picture shows.
            App.Get<ComboBox>(box, "cb_Year").SelectedIndex = 1;
            Idle(box);
            Assert.Equal("1월", App.Get<ComboBox>(box, "cb_Month").Text);
            Assert.True(Empty(box));

            // Refresh returns both combo boxes to the current year and month and lists ten cards
            // again.
            Click(box, "btn_Refresh_Click");
            Assert.Equal(DateTime.Now.Year + "년", App.Get<ComboBox>(box, "cb_Year").Text);
            Assert.Equal(DateTime.Now.Month + "월", App.Get<ComboBox>(box, "cb_Month").Text);
            Assert.Equal(10, Cards(box).Count);
        }

        [Fact]
        public void TheSharedBoxAndEachUserBoxListTheirFaxesAndShowTheirUnreadCounts()
        {
            var box = Open();
            // _UserFaxBoxList holds one boxitem per user box; each shows one unread fax, and the
            // received box shows five.
            var boxes = App.Get<List<boxitem>>(box, "_UserFaxBoxList");
            Assert.Equal(new[] { "거래처 보관함", "개인 보관함" }, boxes.Select(b => b.lbl_BoxName.Text));
            Assert.Equal(new[] { "1", "1" }, boxes.Select(b => b.lbl_BoxUnReadCount.Text));
            Assert.Equal("5", Text(box, "lbl_RecvBoxCount"));
            // The box choice for detail search lists the three fixed entries, then the user boxes
            // in the same order.
            Assert.Equal(new[] { "전체", "받은팩스함", "공유팩스함", "거래처 보관함", "개인 보관함" }, App.Get<ComboBox>(box, "cb_FaxBox").Items.Cast<string>());

            Click(box, "ShareBoxName_Click", App.Get<Label>(box, "lbl_ShareBoxName"));
            Assert.Equal(new[] { "H0001", "H0002", "H0003" }, Keys(box).OrderBy(k => k));
            // A box opens from its name label or from its whole boxitem panel as sender; both ways
            // are checked.
            Click(box, "lbl_BoxName_Click", boxes[0].lbl_BoxName);
            Assert.Equal(new[] { "B0001", "B0002" }, Keys(box).OrderBy(k => k));
            Click(box, "pn_FaxBox_Click", boxes[1]);
            Assert.Equal(new[] { "B0003" }, Keys(box));
        }

        [Fact]
        public void TheSentBoxCountsEachStatusFiltersByItAndShowsAFaxSentFromTheSendWindow()
        {
            var main = App.Login();
            // Waits until MainForm has loaded its fax numbers and shows the 50,000 point balance
            // before sending.
            App.Until(() => App.Get<ComboBox>(main, "cb_FaxNo").Items.Count > 0 && App.Get<Label>(main, "lbl_RemainPoint2").Text == "50,000");
            var rec = App.Get<C1FlexGrid>(main, "gd_Receiver");
            // Answering runs the action, answers any window it opens and returns what was shown;
            // the receiver number goes into row 1 of the receiver grid.
            App.Answering(() => { rec.StartEditing(1, 1); rec.Editor.Text = "0311112222"; rec.FinishEditing(); });
            // A one-page PDF, so the file grid's FilePages for row 1 should read "1".
            string pdf = Path.Combine(Path.GetTempPath(), "faxbox-send.pdf");
            File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 /MediaBox [0 0 595 842] >> endobj\n" +
                "3 0 obj << /Type /Page /Parent 2 0 R >> endobj\ntrailer << /Root 1 0 R >>\n%%EOF\n");
            // The drop is raised through the handler with the file grid's window handle and the
            // PDF path.
            App.Answering(() => App.Call(main, "gd_File_DragDrop", null, new ElevatedDragDropArgs { HWnd = App.Get<C1FlexGrid>(main, "gd_File").Handle, Files = new[] { pdf } }));
            Assert.True(App.Until(() => Convert.ToString(App.Get<C1FlexGrid>(main, "gd_File").Rows[1]["FilePages"]) == "1"));
            App.Type(App.Get<Control>(main, "txt_box_FaxSubject"), "팩스함 확인");
            App.Answering(() => App.Call(main, "btn_Send_Fax_Click", App.Get<Control>(main, "btn_Send_Fax"), EventArgs.Empty));
            // The send window asks for confirmation before the fax goes out.
            App.Answering(() => App.Click(Application.OpenForms.OfType<frmFaxSend>().Single(), "btn_Confirm_Click"));

            var box = Open(main);
            Click(box, "pb_SendBox_Click", App.Get<PictureBox>(box, "pb_SendBox"));
            // The typed receiver 0311112222 comes back hyphenated as 031-111-2222 on the new sent
            // card.
            Assert.Contains(Cards(box), c => c.Subject == "팩스함 확인" && c.SendFaxNo == "031-111-2222");
            Assert.Equal("10", Text(box, "lbl_All"));
            // Of the ten sent faxes, two failed and one waits; sent and sending are checked only
            // as a sum, 7, so 2 + 1 + 7 = 10 whichever way the new fax stands. Bulk faxes are not
            // added into this sum.
            Assert.Equal(new[] { "2", "1", "2" }, new[] { "lbl_Fail", "lbl_Wait", "lbl_BulkSend" }.Select(l => Text(box, l)));
            Assert.Equal(7, int.Parse(Text(box, "lbl_Send")) + int.Parse(Text(box, "lbl_Sending")));

            var shows = new[] { ("btn_Send_Click", "lbl_Send", "전송완료"), ("btn_Fail_Click", "lbl_Fail", "전송실패"), ("btn_Wait_Click", "lbl_Wait", "대기"), ("btn_Sending_Click", "lbl_Sending", "전송중"), ("lbl_BulkSend_Click", "lbl_BulkSend", null), ("lbl_All_Click", "lbl_All", null) };
            foreach (var (handler, count, status) in shows)
            {
                // The sender is the control named by the handler without "_Click", e.g. btn_Send
                // for btn_Send_Click.
                Click(box, handler, App.Get<Control>(box, handler.Replace("_Click", "")));
                // Each filter lists as many cards as its count label shows, and the four status
                // filters list only cards of that status.
                Assert.Equal(int.Parse(Text(box, count)), Cards(box).Count);
                if (status != null) Assert.All(Cards(box), c => Assert.Equal(status, c.FaxStatus));
            }
            Click(box, "btn_BulkSend_Click", App.Get<Control>(box, "btn_BulkSend"));
            // The bulk button lists the two bulk faxes, S0007 and S0008.
            Assert.Equal(new[] { "S0007", "S0008" }, Keys(box).OrderBy(k => k));
        }

        [Fact]
        public void TheOwnNumberFilterListsOnlyTheFaxesOfTheChosenNumber()
        {
            var box = Open();
            Click(box, "btn_FaxNoList_Click", App.Get<PictureBox>(box, "btn_FaxNoList"));
            Assert.True(App.Get<Panel>(box, "pn_FaxNoList").Visible);
            // Index 1 of _FaxNoList is the second own number, 0310000002, which becomes the shown
            // number.
            Click(box, "pn_FaxNo_Click", App.Get<ArrayList>(box, "_FaxNoList")[1]);
            Assert.Equal("0310000002", Text(box, "lbl_PrimaryFaxNo"));
            Assert.Equal(new[] { "R0002", "R0005", "R0007", "R0010" }, Keys(box).OrderBy(k => k));
            // The number filter stays on when moving to the sent box.
            Click(box, "pb_SendBox_Click", App.Get<PictureBox>(box, "pb_SendBox"));
            Assert.Equal(new[] { "S0002", "S0005", "S0009" }, Keys(box).OrderBy(k => k));

            // Passing pn_FaxNo as sender chooses 전체보기, which lists all nine sent faxes again.
            Click(box, "pn_AllFaxNo_Click", App.Get<Panel>(box, "pn_FaxNo"));
            Assert.Equal("전체보기", Text(box, "lbl_PrimaryFaxNo"));
            Assert.Equal(9, Cards(box).Count);

            // In a user box a number lists the box's faxes of that number, and 전체보기 all of them again.
            Click(box, "lbl_BoxName_Click", App.Get<List<boxitem>>(box, "_UserFaxBoxList")[0].lbl_BoxName);
            // In a user box the same number filter narrows B0001 and B0002 to B0002.
            Click(box, "pn_FaxNo_Click", App.Get<ArrayList>(box, "_FaxNoList")[1]);
            Assert.Equal(new[] { "B0002" }, Keys(box));
            Click(box, "pn_AllFaxNo_Click", App.Get<Panel>(box, "pn_FaxNo"));
            Assert.Equal(new[] { "B0001", "B0002" }, Keys(box).OrderBy(k => k));
        }

        [Fact]
        public void SortingByDateSubjectCompanyOrNumberGoesEitherWay()
        {
            var box = Open();
            // Each sort: its handler, the card field it sorts and the order to check with. Dates
            // and numbers compare ordinally, text by current culture; fax numbers lose their
            // hyphens first.
            var by = new (string, Func<faxitem, string>, IComparer<string>)[]
            {
                ("lbl_SortRSDate_Click", c => c.RSDate, StringComparer.Ordinal),
                ("pn_SortSubject_Click", c => c.Subject, StringComparer.CurrentCulture),
                ("pn_SortComName_Click", c => c.RSComName, StringComparer.CurrentCulture),
                ("pn_SortFaxNo_Click", c => c.SendFaxNo.Replace("-", ""), StringComparer.Ordinal),
            };
            foreach (var (handler, field, cmp) in by)
            {
                // The first click on a sort field sorts descending.
                Click(box, handler, null);
                var down = Cards(box).Select(field).ToList();
                Assert.Equal(down.OrderByDescending(x => x, cmp), down);
                // lbl_SortType flips the direction to ascending; the second flip below restores
                // descending before the next field.
                Click(box, "lbl_SortType_Click", App.Get<Label>(box, "lbl_SortType"));
                var up = Cards(box).Select(field).ToList();
                Assert.Equal(up.OrderBy(x => x, cmp), up);
                // Guards against a field whose values are all equal, where both orders would pass.
                Assert.NotEqual(down, up);
                Click(box, "lbl_SortType_Click", App.Get<Label>(box, "lbl_SortType"));
            }
        }

        [Fact]
        public void KeywordAndDetailSearchFindFaxesAndAnEmptyKeywordShowsTheNotice()
        {
            var box = Open();
            var search = App.Get<textbox>(box, "txt_box_Search");
            // An empty keyword brings up frmSearchValid instead of searching.
            App.Type(search, "");
            var shown = App.Answering(() => Click(box, "btn_Search_Click", App.Get<PictureBox>(box, "btn_Search")));
            Assert.Contains(shown, s => s.StartsWith("frmSearchValid"));

            App.Type(search, "견적");
            Click(box, "btn_Search_Click", App.Get<PictureBox>(box, "btn_Search"));
            // A search replaces the box name with 검색결과 and lists R0001 and R0009.
            Assert.Equal("검색결과", Text(box, "lbl_FaxBoxName"));
            Assert.Equal(new[] { "R0001", "R0009" }, Keys(box).OrderBy(k => k));

            Click(box, "btn_Detail_Search_Click", App.Get<PictureBox>(box, "btn_Detail_Search"));
            Assert.True(App.Get<Panel>(box, "pn_Detail_Search").Visible);
            App.Get<DateTimePicker>(box, "dt_BeginDate").Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            App.Get<TextBox>(box, "txt_box_ComName").Text = "가나다";
            App.Get<ComboBox>(box, "cb_FaxBox").SelectedItem = "받은팩스함";
            // Detail search from the first of this month, company 가나다, received box only; no
            // notice window appears and three faxes match.
            Assert.Empty(App.Answering(() => Click(box, "btn_Search_Detail_Click", App.Get<PictureBox>(box, "btn_Search_Detail"))));
            Assert.Equal(new[] { "R0001", "R0005", "R0009" }, Keys(box).OrderBy(k => k));

            // A fax in the trash is found only with the trash included.
            foreach (var withTrash in new[] { false, true })
            {
                Click(box, "btn_Detail_Search_Click", App.Get<PictureBox>(box, "btn_Detail_Search"));
                App.Get<DateTimePicker>(box, "dt_BeginDate").Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                App.Get<TextBox>(box, "txt_box_FaxNo").Text = "070-000-0000";
                App.Get<CheckBox>(box, "chk_IsDelete").Checked = withTrash;
                Click(box, "btn_Search_Detail_Click", App.Get<PictureBox>(box, "btn_Search_Detail"));
                Assert.Equal(withTrash ? new[] { "R0013" } : new string[0], Keys(box));
            }
        }

        [Fact]
        public void ThumbnailsShowAndOpeningOrTickingAnUnreadFaxMarksItReadAndLowersTheCounts()
        {
            var box = Open();
            // Thumbnails arrive after the list, so the test waits until every card has an image.
            Assert.True(App.Until(() => Cards(box).All(c => c.faximage.Image != null)));
            var first = Cards(box).First(c => c.FaxKey == "R0001");
            // Image holds the page bytes; they decode to a bitmap 262 pixels wide.
            using (var page = new System.Drawing.Bitmap(new MemoryStream(first.Image)))
                Assert.Equal(262, page.Width);

            // Opening an unread fax sets Read to "1" and lowers the received count from 5 to 4.
            App.Call(first, "faximage_Click", first.faximage, EventArgs.Empty);
            Assert.Equal("1", first.Read);
            Assert.Equal("4", Text(box, "lbl_RecvBoxCount"));
            var second = Cards(box).First(c => c.FaxKey == "R0002");
            // Checked is set before the MouseClick handler is called, as a real click would;
            // ticking R0002 lowers the count to 3.
            second.chk_Check.Checked = true;
            App.Call(second, "chk_Check_MouseClick", second.chk_Check, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.Equal("3", Text(box, "lbl_RecvBoxCount"));

            // The server keeps them read; a user box's count goes down the same way.
            Click(box, "btn_Load_Click", App.Get<PictureBox>(box, "btn_Load"));
            Assert.Equal("3", Text(box, "lbl_RecvBoxCount"));
            Assert.Equal("1", Cards(box).First(c => c.FaxKey == "R0001").Read);
            var boxes = App.Get<List<boxitem>>(box, "_UserFaxBoxList");
            Click(box, "lbl_BoxName_Click", boxes[0].lbl_BoxName);
            var b1 = Cards(box).First(c => c.FaxKey == "B0001");
            App.Call(b1, "faximage_Click", b1.faximage, EventArgs.Empty);
            // Opening B0001 in the first user box takes its unread count from 1 to 0.
            Assert.Equal("0", boxes[0].lbl_BoxUnReadCount.Text);
        }

        [Fact]
        public void AFaxLockedByAnotherEmployeeShowsItsOwnerUnlessTheUserIsAManager()
        {
            var box = Open();
            var locked = Cards(box).First(c => c.FaxKey == "R0005");
            // R0005 is locked by another employee; opening it shows frmFaxImageLockValid naming
            // its owner.
            var shown = App.Answering(() => App.Call(locked, "faximage_Click", locked.faximage, EventArgs.Empty));
            Assert.Contains(shown, s => s.StartsWith("frmFaxImageLockValid:") && s.Contains("박잠금(lockowner)"));
            var all = App.Get<CheckBox>(box, "chk_AllCheck");
            all.Checked = true;
            // Ticking all shows frmFaxImageLockValid2 and leaves every card unticked.
            shown = App.Answering(() => App.Call(box, "chk_AllCheck_MouseClick", all, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Contains(shown, s => s.StartsWith("frmFaxImageLockValid2"));
            Assert.DoesNotContain(Cards(box), c => c.chk_Check.Checked);
            // All windows close so the manager can log in fresh.
            App.CloseAll();

            // A manager (the QR user) opens it.
            var login = new frmLogin("0", "", "0", ClsUtil.ReadAppSetting("WEBIP"));
            login.Show();
            App.Type(App.Get<Control>(login, "txt_box_id"), "qrdemo");
            App.Type(App.Get<Control>(login, "txt_box_pw"), "qr1234");
            App.Answering(() => App.Click(login, "btn_Login_Click"));
            using (var web = new System.Net.WebClient())
                web.DownloadString(ClsUtil.ReadAppSetting("NONWEBIP") + "/auth/qrcode/scanmobile/@@" + App.Get<string>(login, "_strRandomKey") + "@@" + App.Get<string>(login, "_strPortalMemberNo"));
            Assert.True(App.Until(() => Application.OpenForms.OfType<MainForm>().Any(f => f.Visible)));
            box = Open(Application.OpenForms.OfType<MainForm>().First());
            // _blnIsManager is set after the window opens, so the test waits for it and then
            // reloads.
            Assert.True(App.Until(() => App.Get<bool>(box, "_blnIsManager")));
            Click(box, "btn_Load_Click", App.Get<PictureBox>(box, "btn_Load"));
            locked = Cards(box).First(c => c.FaxKey == "R0005");
            Assert.True(locked.IsOwner);
            // For a manager R0005 counts as owned, and opening it shows no window.
            Assert.Empty(App.Answering(() => App.Call(locked, "faximage_Click", locked.faximage, EventArgs.Empty)));
        }

        [Fact]
        public void AddPutsTheTickedFaxesOnTheSendScreenAndCancelOrCloseRestartTheTifMonitor()
        {
            var main = App.Login();
            // The callback gets the modal fax box the button opens, ticks R0001 and R0003 and adds
            // them.
            App.Answering(() => App.Click(main, "btn_FaxBox_Click"), f =>
            {
                var box = (frmFaxBoxAdd)f;
                Idle(box);
                foreach (var c in Cards(box).Where(c => c.FaxKey == "R0001" || c.FaxKey == "R0003")) c.chk_Check.Checked = true;
                App.Click(box, "btn_FaxAdd_Click");
            });
            var files = App.Get<C1FlexGrid>(main, "gd_File");
            // Skips row 0, the header, and rows without a file name.
            string[] Names() => Enumerable.Range(1, files.Rows.Count - 1).Select(i => Convert.ToString(files.Rows[i]["FileName"])).Where(n => n != "").ToArray();
            Assert.True(App.Until(() => Names().Length == 2));
            // Pumps two more seconds before the names and the written file are checked.
            App.Pump(2000);
            Assert.Equal(new[] { "거래명세서.TIF", "견적서 송부.TIF" }, Names().OrderBy(n => n));
            Assert.True(File.Exists(Path.Combine(Temp, "견적서 송부.TIF")));

            // A fax that can't be written to NOADD.TIF (a folder stands there) closes the window without OK.
            Directory.CreateDirectory(Path.Combine(Temp, "NOADD.TIF"));
            var result = DialogResult.None;
            try
            {
                App.Answering(() => App.Click(main, "btn_FaxBox_Click"), f =>
                {
                    Idle((frmFaxBoxAdd)f);
                    Cards((frmFaxBoxAdd)f).First(c => c.FaxKey == "R0002").chk_Check.Checked = true;
                    App.Click(f, "btn_FaxAdd_Click");
                    // DialogResult is read inside the callback, while the form is still at hand.
                    result = f.DialogResult;
                });
            }
            finally { Directory.Delete(Path.Combine(Temp, "NOADD.TIF")); }
            Assert.NotEqual(DialogResult.OK, result);

            var monitor = App.Get<object>(main, "_tifMoniter");
            foreach (var button in new[] { "btn_Cancel_Click", "btn_Close_Click" })
            {
                // The TIF monitor is suspended before each opening, and Cancel and Close must both
                // leave it monitoring with a thread.
                main.ThreadSuspend();
                App.Answering(() => App.Click(main, "btn_FaxBox_Click"), f => App.Click(f, button));
                Assert.True(App.Get<bool>(monitor, "blnMonitering"));
                Assert.NotNull(App.Get<object>(monitor, "thread"));
            }
        }

        [Fact]
        public void AReadThatFailsKeepsTheFaxUnreadAndAnExpiredSessionShowsTheTimeOutNotice()
        {
            var box = Open();
            var first = Cards(box).First(c => c.FaxKey == "R0001");
            // With the server stopped, opening R0001 shows the read failure message, Read stays
            // "0" and the count stays 5.
            App.StopServer();
            var shown = App.Answering(() => App.Call(first, "faximage_Click", first.faximage, EventArgs.Empty));
            Assert.Contains(shown, s => s.Contains("팩스읽음처리가 실패하였습니다."));
            Assert.Equal("0", first.Read);
            Assert.Equal("5", Text(box, "lbl_RecvBoxCount"));

            // A new server knows no session: the box list answers 401.
            App.StartServer();
            Click(box, "btn_Load_Click", App.Get<PictureBox>(box, "btn_Load"));
            Assert.True(App.Until(() => Application.OpenForms.OfType<frmTimeValid>().Any(f => f.Visible)));
        }
    }
}
