/*
 * Drives the send window after login, covering: receivers typed into the grid, documents dropped
 * or added through the file dialog, file reordering, preview and deletion, subject and contact
 * suggestions, reservations, points, scanning, printing to the fax printer, the cover, the tray,
 * logout, exit, and the saved sender number. Each test starts from a fresh server, with no
 * CloudFax.ini in the program folder, an empty program temp folder and an empty source folder. The
 * helpers type through the grid's editor, call private handlers with the matching control as
 * sender, and return the notice texts that App.Answering collects. Main waits until the sender
 * numbers and the point balance have arrived. The exit test starts a second xUnit runner with an
 * environment variable set, and that child skips starting a server.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using CloudFax.Quamevel.Framework;
using CloudFax.Quamevel.Welladex;
using CloudFax.Quamevel.Welladex.Component;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CloudFax.Tests
{
    /// <summary>The send window's jobs (MainForm), after login, against the server replacement.</summary>
    [Collection("windows")]
    public class SendTests : IDisposable
    {
        /// <summary>
        /// The program's temp folder: the system drive followed by the TEMPDIR setting. Preview
        /// files such as NOSEND.TIF are written here, and it is emptied for each test.
        /// </summary>
        static string Temp => ClsUtil.GetSystemDrive() + ClsUtil.ReadAppSetting("TEMPDIR");
        /// <summary>
        /// Source documents are written to this folder, which is recreated for each test.
        /// </summary>
        readonly string _src = Path.Combine(Path.GetTempPath(), "sendtests");

        // Set in the runner that ExitFromTheTrayMenuEndsTheProgram starts; it uses the parent's server.
        static readonly bool ExitChild = Environment.GetEnvironmentVariable("CLOUDFAX_EXIT_CHILD") == "1";

        public SendTests()
        {
            if (!ExitChild) App.StartServer();
            // Removing CloudFax.ini means no sender number saved by an earlier test is read. The
            // sender number test then reads the value freshly written.
            File.Delete(Path.Combine(App.Bin, "CloudFax.ini"));
            // Only files at the top level of Temp are removed.
            if (Directory.Exists(Temp)) foreach (var f in Directory.GetFiles(Temp)) File.Delete(f);
            // The source folder is deleted recursively and recreated empty.
            if (Directory.Exists(_src)) Directory.Delete(_src, true);
            Directory.CreateDirectory(_src);
        }
        public void Dispose() { App.CloseAll(); App.StopServer(); }

        MainForm Main()
        {
            var main = App.Login();
            // Tests use the sender numbers and the 50,000 balance, so both are waited for after
            // login.
            App.Until(() => App.Get<ComboBox>(main, "cb_FaxNo").Items.Count > 0 && App.Get<Label>(main, "lbl_RemainPoint2").Text == "50,000");
            return main;
        }

        // Types a value into a cell through the grid's editor, as a user does.
        static List<string> TypeCell(C1FlexGrid grid, int row, int col, string text) => App.Answering(() =>
        {
            // Editing through StartEditing and FinishEditing runs the grid's edit events, so the
            // window's format checks and dash insertion apply. Any notices they raise are
            // returned.
            grid.StartEditing(row, col);
            grid.Editor.Text = text;
            grid.FinishEditing();
        });

        // Clicks a button of the window through its handler, the button as sender.
        static List<string> Press(Form form, string button, string handler) =>
            App.Answering(() => App.Call(form, handler, App.Get<Control>(form, button), EventArgs.Empty));

        // Drops files on the files grid (the program's drop handler).
        static List<string> Drop(MainForm main, params string[] files) => App.Answering(() =>
        {
            var grid = App.Get<C1FlexGrid>(main, "gd_File");
            App.Call(main, "gd_File_DragDrop", null, new ElevatedDragDropArgs { HWnd = grid.Handle, Files = files });
        });

        string Pdf(string name)
        {
            // A minimal hand-written PDF: a catalog, a page tree with Count 2 and an A4 MediaBox
            // (595x842 points), and two page objects. Conversion yields 2 pages from it.
            string p = Path.Combine(_src, name);
            File.WriteAllText(p, "%PDF-1.4\n1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n" +
                "2 0 obj << /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 /MediaBox [0 0 595 842] >> endobj\n" +
                "3 0 obj << /Type /Page /Parent 2 0 R >> endobj\n4 0 obj << /Type /Page /Parent 2 0 R >> endobj\n" +
                "trailer << /Root 1 0 R >>\n%%EOF\n");
            return p;
        }

        /// <summary>
        /// Unlike the Column helper in ReceiverTests, empty cells are dropped, so blank rows are
        /// not counted.
        /// </summary>
        static string[] Rows(C1FlexGrid g, string col) =>
            Enumerable.Range(1, g.Rows.Count - 1).Select(i => g.Rows[i][col]?.ToString() ?? "").Where(s => s != "").ToArray();

        [Fact]
        public void SendingAFaxFillsTheSendBoxTakesPointsAndOffersContactsAsPartners()
        {
            var main = Main();
            var rec = App.Get<C1FlexGrid>(main, "gd_Receiver");
            // Numbers are typed without dashes; the grid shows them with dashes.
            TypeCell(rec, 1, 1, "0311112222");
            TypeCell(rec, 2, 1, "0313334444");
            Drop(main, Pdf("doc.pdf"));
            // Waits until the one file reports 2 pages.
            Assert.True(App.Until(() => Rows(App.Get<C1FlexGrid>(main, "gd_File"), "FilePages").SequenceEqual(new[] { "2" })));
            App.Type(App.Get<Control>(main, "txt_box_FaxSubject"), "발주서");

            // A receiver added while the confirm window is open reaches it when send is pressed again.
            Press(main, "btn_Send_Fax", "btn_Send_Fax_Click");
            TypeCell(rec, 3, 1, "0319990002");   // a contact, not yet a partner
            // The second press updates the confirm window that is still open, so its label now
            // counts row 3.
            Press(main, "btn_Send_Fax", "btn_Send_Fax_Click");
            var confirm = Application.OpenForms.OfType<frmFaxSend>().Single();
            // The label shows the first number and a count of 2 more, three receivers in all.
            Assert.Equal("031-111-2222 외 2건", App.Get<Label>(confirm, "lbl_FaxNo").Text);
            App.Answering(() => App.Click(confirm, "btn_Confirm_Click"));

            var sent = App.SendBox(main, DateTime.Today).Where(f => (string)f["Subject"] == "발주서").ToList();
            // The numbers are sorted before comparing, so the send box order does not matter.
            Assert.Equal(new[] { "0311112222", "0313334444", "0319990002" }, sent.Select(f => (string)f["SendFaxNumber"]).OrderBy(x => x));
            // Every fax carries the document's 2 pages.
            Assert.All(sent, f => Assert.Equal(2, (int)f["Pages"]));
            // Only a change in the balance is checked, not the amount.
            Assert.True(App.Until(() => App.Get<Label>(main, "lbl_RemainPoint2").Text != "50,000"));

            // The after-send panel offers the receiver that is a contact but not yet a partner; saved as a partner, it is one.
            Assert.True(App.Get<Panel>(main, "panel3").Visible);
            var addr = App.Get<C1FlexGrid>(main, "gd_Address");
            Assert.Equal(new[] { "031-999-0002" }, Rows(addr, "FaxNo"));
            // Column 0 ticks the row; company, person and type are filled in for the save.
            addr.Rows[1][0] = true; addr.Rows[1]["ComName"] = "새회사"; addr.Rows[1]["UserName"] = "김새로"; addr.Rows[1]["Type"] = "거래처";
            // Saving raises no notice.
            Assert.Empty(Press(main, "btn_FaxSend_Save", "btn_FaxSend_Save_Click"));
            // SearchTrade now finds the number once as a partner.
            Assert.Equal(1, App.Call(main, "SearchTrade", "031-999-0002"));
            Assert.False(App.Get<Panel>(main, "panel3").Visible);
            // The three sent numbers end up at the top of the recent list; they are compared
            // sorted.
            Assert.True(App.Until(() => App.Get<List<RecvInfo>>(main, "_RecentList").Take(3).Select(r => r.FaxNo).OrderBy(x => x)
                .SequenceEqual(new[] { "031-111-2222", "031-333-4444", "031-999-0002" })));
        }

        [Fact]
        public void TypingASubjectSuggestsTheManagedSubjectsAndPickingOneFillsIt()
        {
            var main = Main();
            var box = App.Get<textbox>(main, "txt_box_FaxSubject");
            var list = App.Get<subjectlist>(main, "pn_SubjectList");
            // Waits until the four managed subjects have loaded.
            Assert.True(App.Until(() => App.Get<string[]>(main, "_FaxSubjectList")?.Length == 4));
            // The first character typed matches all four subjects.
            App.Type(box, "서");
            Assert.True(list.Visible);
            Assert.Equal(4, list.lv_Subject.Items.Count);
            App.Type(box, "계산");
            Assert.Equal(new[] { "세금계산서 사본" }, list.lv_Subject.Items.Cast<ListViewItem>().Select(i => i.Text));
            list.lv_Subject.Items[0].Selected = true;
            // The item click handler copies the selected subject into the box and hides the list.
            App.Call(main, "pn_SubjectList_ItemClick", list, EventArgs.Empty);
            Assert.Equal("세금계산서 사본", box.text);
            Assert.False(list.Visible);
            // Text that matches no subject keeps the list hidden.
            App.Type(box, "없는제목");
            Assert.False(list.Visible);
        }

        // Types into a cell's editor and leaves the editor open, as the suggestions expect.
        static bookmarklist Suggest(MainForm main, int row, string text)
        {
            var rec = App.Get<C1FlexGrid>(main, "gd_Receiver");
            rec.StartEditing(row, 1);
            rec.Editor.Text = text;
            // The suggestion list is a panel on the send window; the caller checks its state.
            return App.Get<bookmarklist>(main, "pn_BookMarkList");
        }

        static void Pick(MainForm main, bookmarklist list)
        {
            App.Get<C1FlexGrid>(main, "gd_Receiver").FinishEditing();
            // Pick always takes the first suggestion, after the edit has been finished.
            list.lv_BookMark.Items[0].Selected = true;
            App.Call(main, "pn_BookMarkList_ItemClick", list, EventArgs.Empty);
        }

        [Fact]
        public void ReceiversAreCheckedDashedCountedPricedSuggestedAndDeleted()
        {
            var main = Main();
            var rec = App.Get<C1FlexGrid>(main, "gd_Receiver");
            Drop(main, Pdf("p.pdf"));
            // lbl_File3 shows the total page count, which is 2 for the one PDF.
            Assert.True(App.Until(() => App.Get<Label>(main, "lbl_File3").Text == "2"));

            TypeCell(rec, 1, 1, "0311112222");
            // The typed digits come back with dashes.
            Assert.Equal("031-111-2222", rec.Rows[1]["FaxNo"]);
            // Typing the same number again is refused with the duplicate notice, and the cell is
            // left empty.
            Assert.Contains(TypeCell(rec, 2, 1, "031-111-2222"), s => s.Contains("팩스번호가 중복되었습니다."));
            Assert.Equal("", rec.Rows[2]["FaxNo"]);
            // Five digits fail the fax format check. Column 4, the mobile number, rejects a
            // 7-digit number and adds dashes to a full 11-digit one.
            Assert.Contains(TypeCell(rec, 2, 1, "12345"), s => s.Contains("팩스번호 형식이 맞지 않습니다."));
            Assert.Contains(TypeCell(rec, 1, 4, "0101234"), s => s.Contains("휴대전화번호 형식이 맞지 않습니다."));
            TypeCell(rec, 1, 4, "01012345678");
            Assert.Equal("010-1234-5678", rec.Rows[1]["MobileNo"]);

            // After login the suggestions come from the recent list; the bookmark tab switches to the bookmarks.
            Assert.True(App.Until(() => App.Get<List<RecvInfo>>(main, "_RecentList").Count == 2 && App.Get<List<RecvInfo>>(main, "_BookMarkList").Count > 0));
            // Row 2's editor gets a person's name, and one recent entry matches it.
            var list = Suggest(main, 2, "신과장");
            Assert.True(list.Visible);
            Assert.All(list.lv_BookMark.Columns.Cast<ColumnHeader>(), c => Assert.True(c.Width > 0));   // the first list has its widths
            Assert.Single(list.lv_BookMark.Items);
            Pick(main, list);
            // Picking fills the fax, company and person columns (1 to 3) of row 2.
            Assert.Equal(new object[] { "032-000-0001", "라마바상사(가상)", "신과장" }, new[] { rec.Rows[2][1], rec.Rows[2][2], rec.Rows[2][3] });
            Suggest(main, 3, "가나다");
            // The same panel switches to bookmarks through its bookmark tab and stays shown.
            App.Call(main, "pn_BookMarkList_BookMarkClick", list, EventArgs.Empty);
            Assert.True(list.Visible);
            Pick(main, list);
            // The first bookmark matching 가나다 gives 02-7000-0001.
            Assert.Equal("02-7000-0001", rec.Rows[3]["FaxNo"]);
            Assert.Equal("3", App.Get<Label>(main, "lbl_Receiver3").Text);
            Assert.Equal("180 P", App.Get<Label>(main, "lbl_Point2").Text);   // 3 receivers x 2 pages x 30

            // Delete with no row ticked gives the select notice.
            Assert.Contains(Press(main, "btn_Delete_Receiver", "btn_Delete_Receiver_Click"), s => s.Contains("삭제할 수신자정보를 선택해주세요."));
            // Ticking rows 1 and 3 leaves only row 2's number, and the price drops to 1 × 2 pages
            // × 30 = 60.
            rec.Rows[1][0] = true; rec.Rows[3][0] = true;
            Press(main, "btn_Delete_Receiver", "btn_Delete_Receiver_Click");
            Assert.Equal(new[] { "032-000-0001" }, Rows(rec, "FaxNo"));
            Assert.Equal("1", App.Get<Label>(main, "lbl_Receiver3").Text);
            Assert.Equal("60 P", App.Get<Label>(main, "lbl_Point2").Text);

            // Clear empties the send screen and hides the window.
            Press(main, "btn_Clear", "btn_Clear_Click");
            Assert.Empty(Rows(rec, "FaxNo"));
            Assert.Empty(Rows(App.Get<C1FlexGrid>(main, "gd_File"), "FileName"));
            Assert.False(main.Visible);
        }

        // Adds a document through btn_Add_Doc, answering Mono's open-file dialog as a user does
        // (types the file's name, clicks Open); other windows that open are closed.
        static List<string> AddDoc(MainForm main, string file) => App.Answering(
            () => App.Call(main, "btn_Add_Doc_Click", App.Get<Control>(main, "btn_Add_Doc"), EventArgs.Empty),
            f =>
            {
                if (f.GetType().Name != "DialogForm") { f.Close(); return; }
                // The dialog form's owner field gives the FileDialog whose private controls are
                // used below.
                var dialog = App.Get<FileDialog>(f, "owner");
                // Mono's dialog draws thumbnails of the folder's images from a thread that calls into
                // the window while holding a lock that Open waits for: clicked while it draws, the two
                // wait for each other. The test stops the drawing and lets it finish first.
                var thumbnails = App.Get<object>(App.Get<object>(dialog, "mwfFileView"), "thumbCreator");
                if (thumbnails != null)
                {
                    // Setting stopped asks the thumbnail thread to end. The wait then polls until
                    // the lock can be taken and released, which shows the thread no longer holds
                    // it.
                    App.Set(thumbnails, "stopped", true);
                    var gate = App.Get<object>(thumbnails, "lockobject");
                    App.Until(() => { if (!System.Threading.Monitor.TryEnter(gate)) return false; System.Threading.Monitor.Exit(gate); return true; });
                }
                // The file's full path goes into the name box, and the private Open handler runs
                // as the Open button would run it.
                App.Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            });

        [Fact]
        public void AddedImageTifAndPdfBecomeFaxRowsWithTheirPagesAndOtherFilesAreRefused()
        {
            var main = Main();
            var files = App.Get<C1FlexGrid>(main, "gd_File");
            string png = Path.Combine(_src, "사진.png");
            // A white 400x300 PNG.
            using (var b = new Bitmap(400, 300)) { using (var g = Graphics.FromImage(b)) g.Clear(Color.White); b.Save(png, ImageFormat.Png); }
            string tif = Path.Combine(_src, "fax.tif");
            // A sample TIF is copied from the tests' server folder.
            File.Copy(Path.Combine(App.Root, "stubs", "server", "fax.tif"), tif, true);

            AddDoc(main, png);
            AddDoc(main, tif);
            AddDoc(main, Pdf("two.pdf"));
            Assert.True(App.Until(() => Rows(files, "FilePages").Length == 3));
            // Each accepted file becomes a row named after its base name with a .TIF extension.
            Assert.Equal(new[] { "사진.TIF", "fax.TIF", "two.TIF" }, Rows(files, "FileName"));
            Assert.Equal(new[] { "1", "1", "2" }, Rows(files, "FilePages"));
            // Total pages are 1 + 1 + 2 = 4.
            Assert.Equal("4", App.Get<Label>(main, "lbl_File3").Text);

            string zip = Path.Combine(_src, "a.zip");
            File.WriteAllText(zip, "zip");
            // A zip file brings up frmFileUploadError and adds no row.
            Assert.Contains(AddDoc(main, zip), s => s.StartsWith("frmFileUploadError"));
            Assert.Equal(3, Rows(files, "FileName").Length);
        }

        // Clicks a files-grid cell at x pixels into its image, as a user does: the grid takes the
        // mouse down (selecting the cell), then the window's click handler runs.
        static List<string> ClickFile(MainForm main, int row, int col, int x)
        {
            var grid = App.Get<C1FlexGrid>(main, "gd_File");
            var cell = grid.GetCellRect(row, col);
            // x counts from the image's left edge, and the image is centred in the cell. For a
            // cell at X=100 that is 60 wide, holding a 40-wide image, x=5 clicks at 100 + 10 + 5 =
            // 115.
            var e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + (cell.Width - grid.GetCellImage(row, col).Width) / 2 + x, cell.Y + cell.Height / 2, 0);
            // OnMouseDown is the grid's protected method, so the grid selects the cell before the
            // window's handler reads it.
            return App.Answering(() => { App.Call(grid, "OnMouseDown", e); App.Call(main, "gd_File_MouseClick", grid, e); });
        }

        [Fact]
        public void FilesAreReorderedDeletedAndPreviewedOneByOneOrAllTogether()
        {
            var main = Main();
            var files = App.Get<C1FlexGrid>(main, "gd_File");
            // Previews leave lines in FaxTools.log. Deleting the log first means the checks see
            // only this test's lines.
            string log = Path.Combine(App.Bin, "Log", "FaxTools.log");
            File.Delete(log);
            Drop(main, Pdf("f1.pdf"), Pdf("f2.pdf"), Pdf("f3.pdf"));
            Assert.True(App.Until(() => Rows(files, "FileName").Length == 3));

            // Column 4's image holds the move arrows, and the x offset picks which one is clicked.
            ClickFile(main, 1, 4, 35);   // down
            Assert.Equal(new[] { "f2.TIF", "f1.TIF", "f3.TIF" }, Rows(files, "FileName"));
            ClickFile(main, 3, 4, 5);    // up
            Assert.Equal(new[] { "f2.TIF", "f3.TIF", "f1.TIF" }, Rows(files, "FileName"));

            // Column 3 previews that row's file alone, f2, and the log line for it ends in 0.
            ClickFile(main, 1, 3, 8);
            Assert.True(App.Until(() => File.Exists(log) && File.ReadAllText(log).Contains("Temp/f2.TIF 0")));
            Press(main, "btn_Preview_all", "btn_Preview_All_Click");
            Assert.True(App.Until(() => File.ReadAllText(log).Contains("Temp/NOSEND.TIF 1")));
            // The combined preview file holds all six pages of the three two-page files.
            using (var tif = new ClsTIF()) Assert.Equal(6, tif.TIFPageCount(Path.Combine(Temp, "NOSEND.TIF")));

            // Column 5 deletes row 2 (f3), which leaves 2 + 2 = 4 pages.
            ClickFile(main, 2, 5, 8);
            Assert.Equal(new[] { "f2.TIF", "f1.TIF" }, Rows(files, "FileName"));
            Assert.Equal("4", App.Get<Label>(main, "lbl_File3").Text);
        }

        [Fact]
        public void AReservationIsSentForItsTimeWithItsLockAndAPastTimeIsRefused()
        {
            var main = Main();
            TypeCell(App.Get<C1FlexGrid>(main, "gd_Receiver"), 1, 1, "0311112222");
            Drop(main, Pdf("r.pdf"));
            Assert.True(App.Until(() => App.Get<Label>(main, "lbl_File3").Text == "2"));
            App.Type(App.Get<Control>(main, "txt_box_FaxSubject"), "예약");
            App.Get<RadioButton>(main, "rbtn_ReservationSend").Checked = true;
            var day = App.Get<DateTimePicker>(main, "dtPicker");
            var time = App.Get<combobox>(main, "cb_TimePicker");
            // Opens the time drop-down, then activates item 26, which the inline comment gives as
            // 13:00.
            App.Call(time, "pn_Display_Click", null, EventArgs.Empty);
            time.lv_Items.Items[26].Selected = true;   // 오후 13:00
            App.Call(time, "lv_Items_ItemActivate", time.lv_Items, EventArgs.Empty);

            // With a day in the past, sending is refused before any confirm window becomes
            // visible.
            day.Value = DateTime.Today.AddDays(-1);
            Assert.Contains(Press(main, "btn_Send_Fax", "btn_Send_Fax_Click"), s => s.Contains("현재 시간 이후로 예약 가능합니다."));
            Assert.DoesNotContain(Application.OpenForms.OfType<frmFaxSend>(), f => f.Visible);

            day.Value = DateTime.Today.AddDays(1);
            App.Get<RadioButton>(main, "rbtn_Lock").Checked = true;
            Press(main, "btn_Send_Fax", "btn_Send_Fax_Click");
            // strSendTime is the date as yyyyMMdd followed by the time as HHmmss, so 13:00 adds
            // 130000.
            Assert.Equal(DateTime.Today.AddDays(1).ToString("yyyyMMdd") + "130000", App.Get<FaxInfo>(main, "_FaxInfo").strSendTime);
            App.Answering(() => App.Click(Application.OpenForms.OfType<frmFaxSend>().Single(), "btn_Confirm_Click"));

            // The send box is read for tomorrow, the reserved day, where the fax is waiting.
            var sent = App.SendBox(main, DateTime.Today.AddDays(1)).Single(f => (string)f["Subject"] == "예약");
            Assert.Equal(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + " 13:00:00", (string)sent["RSDate"]);
            Assert.Equal("대기", (string)sent["FaxStatus"]);
            Assert.Equal("0", (string)sent["FaxImageLock"]);
        }

        [Fact]
        public void RefreshShowsTheServersPointBalance()
        {
            var main = Main();
            var points = App.Get<Label>(main, "lbl_RemainPoint2");
            // The label is zeroed first, so the wait shows that refresh set it again.
            points.Text = "0";
            Press(main, "btn_Refresh_Point", "btn_Refresh_Point_Click");
            Assert.True(App.Until(() => points.Text == "50,000"));
        }

        [Fact]
        public void AScanAndAFilePrintedToTheFaxPrinterAppearOnTheSendScreen()
        {
            var main = Main();
            var files = App.Get<C1FlexGrid>(main, "gd_File");
            Press(main, "btn_Scan", "btn_Scan_Click");
            // Scanning may take up to 30 seconds; the scanned file's name starts with SCAN_.
            Assert.True(App.Until(() => Rows(files, "FileName").Any(n => n.StartsWith("SCAN_")), 30000));

            string memo = Path.Combine(_src, "memo.txt");
            File.WriteAllText(memo, "fax memo");
            // Prints through the lp command to the printer named in PRINTERNAME and waits for lp
            // to exit. The print then has to show up as a second file row within 60 seconds.
            using (var lp = System.Diagnostics.Process.Start("lp", "-d " + ClsUtil.ReadAppSetting("PRINTERNAME") + " " + memo)) lp.WaitForExit();
            Assert.True(App.Until(() => Rows(files, "FileName").Length == 2, 60000));
            Assert.Equal(new[] { "1", "1" }, Rows(files, "FilePages"));
        }

        [Fact]
        public void CoverGoesFirstWhenTickedAndLeavesWhenUnticked()
        {
            var main = Main();
            var files = App.Get<C1FlexGrid>(main, "gd_File");
            Drop(main, Pdf("a.pdf"));
            var chk = App.Get<CheckBox>(main, "chk_SetCover");
            chk.Checked = true;
            // The cover window is confirmed; any other window that opens is closed.
            App.Answering(() => App.Call(main, "chk_SetCover_MouseClick", chk, null), f => { if (f is frmCover) App.Click(f, "btn_Confirm_Click"); else f.Close(); });
            // The cover row comes first and counts as one page.
            Assert.Equal(new[] { "[팩스표지]", "a.TIF" }, Rows(files, "FileName"));
            Assert.Equal(new[] { "1", "2" }, Rows(files, "FilePages"));
            Assert.Equal("1", App.Get<string>(main, "_strCoverUse"));
            chk.Checked = false;
            // Unticking and calling the handler again removes the cover row.
            App.Answering(() => App.Call(main, "chk_SetCover_MouseClick", chk, null));
            Assert.Equal(new[] { "a.TIF" }, Rows(files, "FileName"));
        }

        [Fact]
        public void CloseHidesToTheTrayTheTrayMenuRestoresAndLogoutReturnsToTheLogin()
        {
            MainForm main = App.Login();
            // Close hides the window; the program keeps running.
            App.Click(main, "pb_Close_Click");
            Assert.True(App.Until(() => !main.Visible));
            // The tray menu's first item shows the window again.
            App.Click(main, "menu_01_Click");
            Assert.True(main.Visible);

            // The logout question is answered with its confirm button.
            var shown = App.Answering(() => App.Click(main, "pb_Logout_Click"), f => App.Click(f, "btn_Confirm_Click"));
            Assert.Contains(shown, s => s.Contains("로그아웃 하시겠습니까?"));
            Assert.True(App.Until(() => !main.Visible));
            var login = Application.OpenForms.OfType<frmLogin>().Single();
            Assert.True(login.Visible);
            Assert.True(App.Get<Control>(login, "txt_box_id").Visible);
        }

        // Exit ends the process (Environment.Exit): the test runs itself in a second runner and
        // looks at how that one ended.
        [Fact]
        public void ExitFromTheTrayMenuEndsTheProgram()
        {
            // In the child runner, the test logs in and exits through the tray menu. If the exit
            // returns, "still running" is printed, and the parent fails on that line.
            if (ExitChild)
            {
                var main = App.Login();
                App.Answering(() => App.Click(main, "menu_03_Click"), f => App.Click(f, "btn_Confirm_Click"));
                Console.WriteLine("still running");
                return;
            }
            // The child runs only this method, without shadow copying or parallel runs, in the
            // program folder with its output captured.
            var psi = new System.Diagnostics.ProcessStartInfo("mono", "xunit.console.exe CloudFax.Tests.dll -noshadow -parallel none -method " + typeof(SendTests).FullName + "." + nameof(ExitFromTheTrayMenuEndsTheProgram))
            { WorkingDirectory = App.Bin, UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["CLOUDFAX_EXIT_CHILD"] = "1";
            using (var child = System.Diagnostics.Process.Start(psi))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the child.
                string output = child.StandardOutput.ReadToEnd();
                Assert.True(child.WaitForExit(60000));
                // A zero exit code without the runner's closing "Finished:" line shows the process
                // ended before the runner could report.
                Assert.Equal(0, child.ExitCode);
                Assert.DoesNotContain("still running", output);
                Assert.DoesNotContain("Finished:", output);
            }
        }

        [Fact]
        public void ChosenSenderNumberIsSentAndKeptForTheNextStart()
        {
            var main = Main();
            var faxNo = App.Get<ComboBox>(main, "cb_FaxNo");
            // Choosing the second number updates the send info at once, without dashes, and writes
            // index 1 to WEBFAX/MDM_SEL in CloudFax.ini.
            faxNo.SelectedIndex = 1;
            Assert.Equal("0310000002", App.Get<FaxSendInfo>(main, "_FaxSendInfo").strFaxNo);
            string saved = new ClsINI(Path.Combine(App.Bin, "CloudFax.ini")).INIReadValue("WEBFAX", "MDM_SEL");
            Assert.Equal("1", saved);
            // All windows are closed so that a fresh login can start.
            App.CloseAll();

            // The saved index is passed to a new login window as its third argument.
            var login = new frmLogin("0", "", saved, ClsUtil.ReadAppSetting("WEBIP"));
            login.Show();
            App.Type(App.Get<Control>(login, "txt_box_id"), "demo");
            App.Type(App.Get<Control>(login, "txt_box_pw"), "demo1234");
            App.Answering(() => App.Click(login, "btn_Login_Click"));
            Assert.True(App.Until(() => Application.OpenForms.OfType<MainForm>().Any(f => f.Visible)));
            var again = App.Get<ComboBox>(Application.OpenForms.OfType<MainForm>().First(), "cb_FaxNo");
            // The new send window selects the saved index once its numbers have loaded.
            Assert.True(App.Until(() => again.SelectedIndex == 1));
        }
    }
}
