/*
 * Logs in and drives the receiver picker, fax+SMS, callback number, cover and help bubble windows
 * that open from the send window, then checks the send window's grids, labels and fields and the
 * server's send box. The tests call private handlers and feed mouse events to grid cells rather
 * than clicking on screen. ClickCell feeds a click to a grid, and WhileOpen waits until a modal
 * window has settled, runs a drive action on it and then closes it. WithReceiver and OpenFaxSms
 * build on these to set up the windows most tests start from. xUnit creates the class once per
 * test, so the constructor starts a server for every test and Dispose closes all windows and stops
 * the server.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>The receiver, fax+SMS, callback number, cover and tool tip windows, opened from the send window.</summary>
    [Collection("windows")]
    public class ReceiverTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so every test starts its own server here.
        /// </summary>
        public ReceiverTests() { App.StartServer(); }
        /// <summary>
        /// Runs after each test, including a failed one, so windows that a failed assertion left
        /// open are closed before the server stops.
        /// </summary>
        public void Dispose() { App.CloseAll(); App.StopServer(); }

        /// <summary>A left click on a grid cell, as the mouse gives it (the grid's own check toggling, then Click handlers).</summary>
        static void ClickCell(C1FlexGrid grid, int row, int col)
        {
            var r = grid.GetCellRect(row, col, true);
            // The event is aimed at the cell's centre. For a cell at X=40 that is 20 wide, x is 40
            // + 10 = 50.
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            // The protected On* methods are looked up on Control but invoked on the grid, so the
            // grid's overrides run. The order is the one a real click produces: down, up, click,
            // mouse click.
            foreach (var m in new[] { "OnMouseDown", "OnMouseUp", "OnClick", "OnMouseClick" })
                typeof(Control).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
        }

        /// <summary>
        /// Row 0 is the header row and is skipped. Null cells become empty strings instead of being
        /// dropped, so blank rows keep their place and list indexes stay aligned with each other;
        /// the UserName lookup by the FaxNo index relies on this.
        /// </summary>
        static List<string> Column(C1FlexGrid grid, string col) =>
            Enumerable.Range(1, grid.Rows.Count - 1).Select(i => grid.Rows[i][col]?.ToString() ?? "").ToList();

        /// <summary>
        /// Opens a modal window with <paramref name="open"/> and, once it has settled (its Load and idle work
        /// done), runs <paramref name="drive"/> on it; modal notices opened meanwhile are closed and their
        /// texts returned. A failure is thrown once the window is closed.
        /// </summary>
        static List<string> WhileOpen<T>(Action open, Action<T> drive) where T : Form
        {
            // Drive runs later from a timer tick inside App.Answering, so its exception is stored
            // here and rethrown only after Answering returns.
            Exception failed = null;
            var shown = App.Answering(open, f =>
            {
                // Any window of another type that opens first is closed so the wait for T can go
                // on.
                if (!(f is T w)) { f.Close(); return; }
                // A 500 ms WinForms timer gives the window time for its Load and idle work. The
                // timer ticks on the UI thread, so drive can touch controls directly.
                var later = new Timer { Interval = 500 };
                later.Tick += (s, e) =>
                {
                    // The timer is stopped and disposed on its first tick, so drive runs once even
                    // when it takes longer than the interval.
                    later.Stop(); later.Dispose();
                    // The finally closes the window unless drive already closed it, for example
                    // through a confirm or cancel button. Closing it ends the modal call that open
                    // is blocked in.
                    try { drive(w); } catch (Exception ex) { failed = ex; }
                    finally { if (!w.IsDisposed && w.Visible) w.Close(); }
                };
                later.Start();
            });
            // The original exception is kept as the inner exception, and the message names the
            // window type.
            if (failed != null) throw new Exception("while " + typeof(T).Name + " was open", failed);
            // These are the texts collected by App.Answering, for tests that look for a notice.
            return shown;
        }

        /// <summary>
        /// Opens the receiver window through the send window's receiver button handler.
        /// </summary>
        static List<string> WithReceiver(MainForm main, Action<frmReceiver> drive) =>
            WhileOpen(() => App.Click(main, "btn_Get_Receiver_Click"), drive);

        [Fact]
        public void ReceiverWindowListsTheServersReceiversAndHandsTheChosenOnesToTheSendWindow()
        {
            MainForm main = App.Login();
            // This is the send window's own receiver grid. It is read after the receiver window
            // closes, to see what that window handed over.
            var mainGrid = App.Get<C1FlexGrid>(main, "gd_Receiver");
            WithReceiver(main, r =>
            {
                var book = App.Get<C1FlexGrid>(r, "gd_BookMark");
                var recv = App.Get<C1FlexGrid>(r, "gd_Receiver");
                var trade = App.Get<C1FlexGrid>(r, "gd_Trade");
                // favourites: contacts marked favourite and the bookmarked partners' fax numbers
                Assert.Equal(new[] { "강담당", "강담당", "강담당", "신과장", "신과장", "윤테스트", "정샘플", "최가상" }, Column(book, "UserName").OrderBy(x => x));
                // The recent tab replaces the favourites in the same gd_BookMark grid.
                App.Click(r, "btn_Recent_Click");
                Assert.Equal(new[] { "02-9999-0001", "032-000-0001" }, Column(book, "FaxNo"));

                // The address tab also reuses gd_BookMark. Its contacts are compared in server
                // order, not sorted as the favourites were.
                App.Click(r, "btn_Address_Click");
                Assert.Equal(new[] { "최가상", "정샘플", "한예시", "오더미", "윤테스트" }, Column(book, "UserName"));
                var search = App.Get<textbox>(r, "txt_box_Search");
                var suggest = App.Get<addresslist>(r, "pn_AddressList");
                // The first list after the window opens already has its column widths. "99" suggests every
                // contact: the list draws them and then stays idle. An endless repaint is cut short by hiding
                // the list, so that the test fails instead of hanging.
                int draws = 0;
                suggest.lv_Address.DrawSubItem += (s, e) => { if (++draws > 500) suggest.Visible = false; };
                App.Type(search, "9");
                Assert.All(suggest.lv_Address.Columns.Cast<ColumnHeader>(), c => Assert.True(c.Width > 0));
                App.Type(search, "99");
                // Pumps messages for 500 ms so the suggestion list gets to draw.
                App.Pump(500);
                Assert.True(suggest.Visible && draws > 0);
                Assert.True(suggest.Top >= search.Bottom - 3);     // under the search box, not behind it
                // Draws are reset and counted over another 500 ms. A count of zero shows the list
                // has stopped repainting.
                draws = 0;
                App.Pump(500);
                Assert.Equal(0, draws);
                // A longer prefix narrows the suggestions to a single contact.
                App.Type(search, "정샘");
                Assert.True(suggest.Visible);
                Assert.Equal("정샘플", suggest.lv_Address.Items.Cast<ListViewItem>().Single().Text);
                App.Type(search, "정샘플");
                // Return in the search box runs the search, and gd_BookMark then shows only that
                // contact's fax number.
                App.Call(r, "txt_box_Search_KeyDown", search, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "031-999-0002" }, Column(book, "FaxNo"));
                // Ticks the check column of the first data row. Add then copies the ticked rows
                // into the receiver grid, whose blank rows are filtered out before comparing.
                ClickCell(book, 1, 0);
                App.Click(r, "btn_Add_Click");
                Assert.Equal(new[] { "031-999-0002" }, Column(recv, "FaxNo").Where(x => x != ""));

                App.Click(r, "btn_Trade_Click");
                // Partners are compared in server order.
                Assert.Equal(new[] { "사아자유통(가상)", "가나다물산(가상)", "라마바상사(가상)" }, Column(trade, "ComName"));
                Assert.Equal(App.Get<Panel>(r, "pn_Trade_Header").Top, trade.Top);   // the panel covers the header row, not row 1
                ClickCell(trade, 2, 0);       // ticking a partner shows its detail
                var detail = App.Get<trademiniInfolist>(r, "pn_Trade_Detail");
                // The detail panel lists the ticked partner's fax numbers and managers.
                Assert.Equal(new[] { "02-7000-0001", "02-7000-0009" }, detail._lstTradeFaxNoList.Select(x => x.FaxNo));
                Assert.Equal("강담당", detail._lstTradeManagerList.Single().UserName);
                ClickCell(trade, 3, 0);       // a second partner ticked
                // Add appends both ticked partners' numbers after the contact that was already
                // added.
                App.Click(r, "btn_Add_Click");
                Assert.Equal(new[] { "031-999-0002", "02-7000-0001", "02-7000-0009", "02-7000-0002", "032-000-0001", "032-000-0002" },
                    Column(recv, "FaxNo").Where(x => x != ""));
                // A partner's own fax takes no person from the partner before it (가나다's manager 강담당).
                Assert.Equal("", Column(recv, "UserName")[Column(recv, "FaxNo").IndexOf("032-000-0001")]);

                // Ticks the first receiver row, which holds the contact added first.
                ClickCell(recv, 1, 0);        // remove the contact again
                App.Click(r, "btn_Remove_Click");
                Assert.DoesNotContain("031-999-0002", Column(recv, "FaxNo"));
                // Confirm hands the receiver grid to the send window and closes the receiver
                // window, which ends WithReceiver.
                App.Click(r, "btn_Confirm_Click");
            });
            // The send window keeps the five partner numbers; the removed contact is not among
            // them.
            Assert.Equal(new[] { "02-7000-0001", "02-7000-0009", "02-7000-0002", "032-000-0001", "032-000-0002" },
                Column(mainGrid, "FaxNo").Where(x => x != ""));

            // The same numbers again: frmAddressValid lists the repeated ones, and its confirm adds only the new one.
            WithReceiver(main, r =>
            {
                // On the second visit, the recent list includes 032-000-0001, which the send
                // window already holds.
                App.Click(r, "btn_Recent_Click");
                var book = App.Get<C1FlexGrid>(r, "gd_BookMark");
                ClickCell(book, 0, 0);        // all
                App.Click(r, "btn_Add_Click");
                App.Click(r, "btn_Confirm_Click");
                // The check window is looked up through Application.OpenForms; Single fails unless
                // exactly one is open.
                var valid = Application.OpenForms.OfType<frmAddressValid>().Single();
                // The repeated number may appear in the window's text or in lb_Repetitive, so both
                // are joined before searching.
                Assert.Contains("032-000-0001", App.TextOf(valid) + string.Join(",", App.Get<ListBox>(valid, "lb_Repetitive").Items.Cast<object>()));
                App.Click(valid, "btn_Confirm_Click");
            });
            // Of the recent numbers, only 02-9999-0001 was not present yet, so it is the only one
            // appended.
            Assert.Equal(new[] { "02-7000-0001", "02-7000-0009", "02-7000-0002", "032-000-0001", "032-000-0002", "02-9999-0001" },
                Column(mainGrid, "FaxNo").Where(x => x != ""));
        }

        /// <summary>
        /// The send window with a one-page document and one receiver who has a mobile number (최가상, typed
        /// into the grid), and its fax+SMS button pressed: the frmFaxSMSSend it shows.
        /// </summary>
        static frmFaxSMSSend OpenFaxSms(MainForm main)
        {
            // Waits for the balance read at login, so that later price and balance checks start
            // from 50,000.
            App.Until(() => App.Get<Label>(main, "lbl_RemainPoint2").Text == "50,000");
            var rec = App.Get<C1FlexGrid>(main, "gd_Receiver");
            // Row 1 is set through the grid's indexer rather than through its editor.
            rec.Rows[1]["FaxNo"] = "02-9999-0001"; rec.Rows[1]["UserName"] = "최가상"; rec.Rows[1]["MobileNo"] = "010-9999-0001";
            // A GUID in the file name keeps runs from colliding. The blank 400x300 PNG is the
            // one-page document.
            string doc = Path.Combine(Path.GetTempPath(), "sms-" + Guid.NewGuid().ToString("N") + ".png");
            using (var b = new System.Drawing.Bitmap(400, 300)) b.Save(doc, System.Drawing.Imaging.ImageFormat.Png);
            var files = App.Get<C1FlexGrid>(main, "gd_File");
            // Calls the drop handler directly with the files grid's window handle and the file
            // list.
            App.Answering(() => App.Call(main, "gd_File_DragDrop", null, new ElevatedDragDropArgs { HWnd = files.Handle, Files = new[] { doc } }));
            // Waits until conversion reports one page for the file.
            Assert.True(App.Until(() => Column(files, "FilePages").Contains("1")));
            // Single fails unless exactly one frmFaxSMSSend is open after the button is pressed.
            App.Answering(() => App.Call(main, "btn_Send_FaxSms_Click", App.Get<Control>(main, "btn_Send_FaxSms"), EventArgs.Empty));
            return Application.OpenForms.OfType<frmFaxSMSSend>().Single();
        }

        [Fact]
        public void FaxSmsSendShowsCallbackNumbersAndPriceAndSendsTheFaxWithItsText()
        {
            MainForm main = App.Login();
            var sms = OpenFaxSms(main);
            var callback = App.Get<ComboBox>(sms, "cb_CallbackNo");
            // The server's twelve callback numbers fill the combo box, and the one shown is
            // 010-0000-0001.
            Assert.Equal(12, callback.Items.Count);
            Assert.Equal("010-0000-0001", callback.Text);
            // The notice text is over 90 bytes, so the one mobile number is charged at the LMS price (40) on top of the 1 page fax (30).
            string text = App.Get<RichTextBox>(sms, "rtxt_box").Text;
            // label3 shows the text's byte count with thousands separators. Carriage returns are
            // removed before counting, so a CRLF line break counts as its LF alone.
            Assert.Equal(ClsUtil.AddComma(ClsUtil.GetByte(text.Replace("\r", "")).ToString()), App.Get<Label>(sms, "label3").Text);
            Assert.Equal("70 포인트", App.Get<Label>(sms, "lbl_UsePoint").Text);
            // Replacing the notice with a short message changes the price used at send.
            App.Get<RichTextBox>(sms, "rtxt_box").Text = "팩스 보냈습니다.";
            App.Answering(() => App.Click(sms, "btn_Confirm_Click"));

            // The message is looked up in today's send box. Single fails if the send was recorded
            // twice or not at all.
            var sent = App.SendBox(main, DateTime.Today).Where(f => (string)f["SendMsg"] == "팩스 보냈습니다.").Single();
            // The send box stores numbers without dashes, so 02-9999-0001 appears as 0299990001.
            Assert.Equal("0299990001", (string)sent["SendFaxNumber"]);
            Assert.Equal("01099990001", (string)sent["MobileNo"]);
            Assert.Equal("01000000001", (string)sent["CallbackNo"]);
            // The balance goes from 50,000 to 50,000 − (30 + 15) = 49,955. The short text is
            // charged 15 instead of the 40 shown before the text was replaced.
            Assert.True(App.Until(() => App.Get<Label>(main, "lbl_RemainPoint2").Text == "49,955"));   // 30 a page + 15 for the short text
        }

        [Fact]
        public void CallbackNumbersPageSearchKeepMemosOpenTheAddPageAndGoBackToTheFaxSmsWindow()
        {
            MainForm main = App.Login();
            var sms = OpenFaxSms(main);
            WhileOpen<frmCallbackNo>(() => App.Click(sms, "btn_CallbackNo_Click"), cb =>
            {
                // The window's private list of number rows is read by field name. It holds the
                // rows of the current page.
                var items = App.Get<List<mobilenoitem>>(cb, "_MobileNoList");
                string[] Numbers() => items.Select(x => x.MobileNo).ToArray();
                // Ten rows fit on a page, so twelve numbers give page labels 1 and 2 in _ctl.
                Assert.Equal(10, items.Count);
                Assert.Equal(new[] { "1", "2" }, App.Get<System.Collections.ArrayList>(cb, "_ctl").Cast<Label>().Select(l => l.Text));
                // Next moves to page 2, which holds the last two numbers.
                App.Call(cb, "btn_Next_Click", App.Get<Control>(cb, "btn_Next"), EventArgs.Empty);
                Assert.Equal(new[] { "010-0000-0011", "010-0000-0012" }, Numbers());
                // Clicking page label 1 returns to the first page.
                App.Call(cb, "btn_Page_Click", App.Get<System.Collections.ArrayList>(cb, "_ctl")[0], EventArgs.Empty);
                Assert.Equal("010-0000-0001", Numbers()[0]);

                var search = App.Get<textbox>(cb, "txt_box_CallbackNo");
                App.Type(search, "0005");
                // A search by number for 0005 leaves one row.
                App.Click(cb, "btn_Search_Click");
                Assert.Equal(new[] { "010-0000-0005" }, Numbers());
                // Its page label pages through the search, not the whole list.
                App.Call(cb, "btn_Page_Click", App.Get<System.Collections.ArrayList>(cb, "_ctl")[0], EventArgs.Empty);
                Assert.Equal(new[] { "010-0000-0005" }, Numbers());
                App.Get<ComboBox>(cb, "cb_SearchType").SelectedIndex = 1;   // by alias
                App.Type(search, "영업");
                // Return in the search box runs the alias search, and two numbers match.
                App.Call(cb, "txt_box_CallbackNo_KeyEnter", search, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "010-0000-0002", "010-0000-0003" }, Numbers());

                // items was read once, so every later check sees the window's rows only as long as
                // the window keeps refilling this same list object.
                App.Click(cb, "btn_Refresh_Click");
                items[3].txt_Memo.Text = "신규 지점";
                // The memo is saved through the row's update button, then read back after another
                // refresh to show that the server kept it.
                App.Click(items[3], "btn_Update_Click");
                App.Click(cb, "btn_Refresh_Click");
                Assert.Equal("신규 지점", items[3].Memo);

                // "add" hands CALLBACKNOADD + the server's auth key to the shell (Mono here can't open a URL that way,
                // so only the page itself is checked).
                App.Call(cb, "btn_CallbackNo_add_Click", App.Get<Control>(cb, "btn_CallbackNo_add"), EventArgs.Empty);
                // The add handler fetches the auth key, which is appended to the CALLBACKNOADD
                // address for the page download.
                Assert.NotEqual("", cb._strAuthKey);
                using (var web = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                    Assert.Contains("회신번호 등록", web.DownloadString(ClsUtil.ReadAppSetting("CALLBACKNOADD") + cb._strAuthKey));

                // items is 0-based, so items[4] is the fifth row, 010-0000-0005; confirm hands it
                // back to the fax+SMS window.
                items[4].rbtn_MobileNo.Checked = true;
                App.Click(cb, "btn_Confirm_Click");
            });
            Assert.Equal("010-0000-0005", App.Get<ComboBox>(sms, "cb_CallbackNo").Text);
            // The chosen number reaches both the combo box and the fax+SMS window's callback
            // field.
            Assert.Equal("010-0000-0005", sms._strMobileCallbackNo);
        }

        [Fact]
        public void CoverShowsItsPreviewAndKeepsTheMemoTo255Bytes()
        {
            MainForm main = App.Login();
            // The box is ticked before the handler is called, as a mouse click would have done
            // first; the handler then opens frmCover.
            main.chk_SetCover.Checked = true;
            WhileOpen<frmCover>(() => App.Call(main, "chk_SetCover_MouseClick", main.chk_SetCover, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)), c =>
            {
                // The cover preview image has a fixed size of 353x418.
                Assert.Equal(new System.Drawing.Size(353, 418), App.Get<PictureBox>(c, "pb_cover").Image.Size);
                var memo = App.Get<RichTextBox>(c, "rtxt_box");
                // At 255 bytes a typed key is refused, but Backspace still deletes.
                memo.Text = new string('a', 255);
                var key = new KeyPressEventArgs('a');
                var back = new KeyPressEventArgs('\b');
                App.Call(c, "rtxt_box_KeyPress", memo, key);
                App.Call(c, "rtxt_box_KeyPress", memo, back);
                // Handled true means the key is swallowed. At the limit, a typed key must be
                // swallowed and Backspace let through.
                Assert.True(key.Handled);
                Assert.False(back.Handled);
                memo.Text = new string('가', 130);   // 260 bytes in EUC-KR (pasted): confirm cuts it to 127 syllables (254 bytes)
                App.Click(c, "btn_Confirm_Click");
            });
            // Confirm stores the shortened memo in the send window.
            Assert.Equal(new string('가', 127), main._strCoverMemo);
            // The cover becomes row 1 of the files grid, under the cover's name.
            Assert.Equal(main._strCoverName, App.Get<C1FlexGrid>(main, "gd_File").Rows[1]["FileName"]);
        }

        [Fact]
        public void EachHelpIconOpensAndClosesItsBubble()
        {
            MainForm main = App.Login();
            // Each pair is a click handler and the expected window text. An empty text skips the
            // text check for that icon.
            var icons = new[] { ("pb_FaxNo_Click", "팩스번호란?"), ("pb_Receiver_Click", "받는사람이란?"), ("pb_FaxFile_Click", ""), ("pb_FaxLock_Click", "") };
            foreach (var (handler, title) in icons)
            {
                App.Click(main, handler);
                // Exactly one visible tooltip must be open, and its title label ends with a
                // question mark.
                var tip = Application.OpenForms.OfType<frmToolTip>().Single(f => f.Visible);
                Assert.EndsWith("?", App.Get<Label>(tip, "lbl_Title").Text);
                if (title != "") Assert.Equal(title, tip.Text);
                // A second click on the same icon closes its bubble, either by disposing it or by
                // hiding it.
                App.Click(main, handler);
                Assert.True(tip.IsDisposed || !tip.Visible);
            }
            App.Click(main, "pb_FaxNo_Click");
            App.Click(main, "pb_Receiver_Click");   // another icon's bubble takes its place
            Assert.Equal("받는사람이란?", Application.OpenForms.OfType<frmToolTip>().Single(f => f.Visible).Text);
            // The bubble's own close button leaves no visible tooltip.
            App.Click(Application.OpenForms.OfType<frmToolTip>().Single(f => f.Visible), "btn_Close_Click");
            Assert.Empty(Application.OpenForms.OfType<frmToolTip>().Where(f => f.Visible));
        }

        [Fact]
        public void ReceiverRulesRefuseThe501stPartnerRepeatedNumbersAndAnEmptySearch()
        {
            MainForm main = App.Login();
            // shown collects the notices raised during the whole session; they are checked after
            // the window closes.
            var shown = WithReceiver(main, r =>
            {
                var book = App.Get<C1FlexGrid>(r, "gd_BookMark");
                ClickCell(book, 1, 0);
                App.Click(r, "btn_Add_Click");
                App.Click(r, "btn_Add_Click");   // the same favourite again
                // After the second Add, only one non-empty receiver row remains.
                Assert.Single(Column(App.Get<C1FlexGrid>(r, "gd_Receiver"), "FaxNo").Where(x => x != ""));

                App.Click(r, "btn_Address_Click");
                // Return with an empty search box brings up frmSearchValid, which the shown list
                // records.
                App.Call(r, "txt_box_Search_KeyDown", App.Get<textbox>(r, "txt_box_Search"), new KeyEventArgs(Keys.Return));

                App.Click(r, "btn_Trade_Click");
                var trade = App.Get<C1FlexGrid>(r, "gd_Trade");
                var ticked = App.Get<List<RecvInfo>>(r, "_CheckedTradeList");
                // The ticked-partner list is filled to 500 directly, so the next tick is the
                // 501st.
                ticked.AddRange(Enumerable.Range(0, 500).Select(i => new RecvInfo { CompanyKey = "K" + i }));
                ClickCell(trade, 1, 0);
                // The tick is undone, leaving the cell false, and the list stays at 500.
                Assert.Equal(false, trade.Rows[1][0]);
                Assert.Equal(500, ticked.Count);
            });
            // Each of the three refusals left its notice in shown.
            Assert.Contains(shown, s => s.Contains("팩스번호가 중복되었습니다."));
            Assert.Contains(shown, s => s.StartsWith("frmSearchValid"));
            Assert.Contains(shown, s => s.Contains("최대 500건까지 선택할 수 있습니다."));
        }

        [Fact]
        public void FaxSmsNeedsAMobileNumberAndCancellingTheCoverTurnsItOff()
        {
            MainForm main = App.Login();
            var rec = App.Get<C1FlexGrid>(main, "gd_Receiver");
            // The row gets a fax number but no mobile number.
            rec.Rows[1]["FaxNo"] = "02-9999-0001";
            // Fax+SMS is refused with the mobile number notice, and no frmFaxSMSSend stays open.
            var shown = App.Answering(() => App.Call(main, "btn_Send_FaxSms_Click", App.Get<Control>(main, "btn_Send_FaxSms"), EventArgs.Empty));
            Assert.Contains(shown, s => s.Contains("휴대전화번호를 입력해주세요."));
            Assert.Empty(Application.OpenForms.OfType<frmFaxSMSSend>());

            main.chk_SetCover.Checked = true;
            // The cover window is cancelled at once; this unticks the box and sets _strCoverUse to
            // "0".
            WhileOpen<frmCover>(() => App.Call(main, "chk_SetCover_MouseClick", main.chk_SetCover, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)),
                c => App.Click(c, "btn_Cancel_Click"));
            Assert.False(main.chk_SetCover.Checked);
            Assert.Equal("0", main._strCoverUse);
        }
    }
}
