// A small working replacement for the fax cloud server, which can't be had.
// It serves what the client sends and reads (shared/server-api.md, stubs/server/CONTRACT.md),
// from the state in data.json, kept in memory from start to stop.
// Run: mono FaxServer.exe <port> <data.json>   (prints "listening on http://127.0.0.1:<port>/")
// HTTP is handled on a plain TcpListener: Mono's HttpListener answers 411 to a POST without
// Content-Length, which is what the client's P6 requests are.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FaxServer
{
    /// <summary>Values matched against the client's FaxConfig constants; keep both in line.</summary>
    static class Cfg
    {
        /// <summary>
        /// Loads its state from the data file once, turns the day offsets into dates, and answers
        /// each connection on its own background thread until the client closes it or asks to
        /// close. A request without Content-Length is read as having no body, and Expect:
        /// 100-continue gets an interim reply before the body is read. Dispatch looks up a handler
        /// by method and path; apart from the sign-in and QR paths, a handler runs only with a
        /// session found by the bearer token that Issue handed out. The phone's scan and the web
        /// pages are served before that lookup and need no token. All handlers run one at a time
        /// under the Gate lock, so the data, tokens, QR sessions and thumbnail cache are shared
        /// without further locking. A send's status comes from the clock: it is waiting until its
        /// due time, sending for a few seconds after that, and then sent.
        /// </summary>
        public const string ReceiveBoxKey = "F0000000000000000000000000000001";
        public const string ShareBoxKey = "F0000000000000000000000000000004";
        public const string SendBoxKey = "F0000000000000000000000000000002";        // sent or failed
        public const string BulkBoxKey = "F0000000000000000000000000000003";        // bulk sends
        public const string ReservationBoxKey = "F0000000000000000000000000000008"; // waiting
        public const string SendingBoxKey = "F0000000000000000000000000000010";     // being sent
        public const string SearchAllBoxes = "A";                                   // FaxDetailSearch SearchBoxKey
        // SendStatusType (FaxConfig.strAll … strBulkSend) and FaxSendType (strFaxTypeAll or strBulkSend)
        public const string All = "ALL", Send = "SUCCESS", Fail = "FAIL", Wait = "WAIT", Sending = "SENDING", BulkSend = "BULK";
        public const string FaxTypeAll = "ALL";
        public const int BulkFrom = 10;       // a send to this many receivers or more is a bulk send
        public const int SmsMaxBytes = 90;    // longer messages are charged as LMS
        public const int LockoutAfter = 5;    // failed logins before 403
        public const int QrSeconds = 180;
        public const int SendingSeconds = 5;  // a send shows "sending" this long, then "sent"
    }

    #region data
    class Data
    {
        public Company Company = new Company();
        public List<User> Users = new List<User>();
        public List<FaxNumber> FaxNumbers = new List<FaxNumber>();
        public Prices Prices = new Prices();
        public long Points;
        public List<string> Subjects = new List<string>();
        public List<Contact> Contacts = new List<Contact>();
        public List<Partner> Partners = new List<Partner>();
        public List<Callback> Callbacks = new List<Callback>();
        public List<Box> UserBoxes = new List<Box>();
        public List<Recent> Recent = new List<Recent>();
        public List<Fax> Faxes = new List<Fax>();
    }
    class Company { public string CNO = "", ComName = ""; }
    class User { public string PortalId, Password, MemberNo, CNO, HashKey, EmployeeNo, UserName; public bool QR, Manager; [JsonIgnore] public int Failures; }
    class FaxNumber { public string FaxNo, MiniKey, MiniName; }
    class Prices { public int FaxPrice, SMSPrice, LMSPrice; }
    class Contact { public string Name = "", Fax = "", Mobile = ""; public bool Favorite; }
    class Partner
    {
        public string Key, Name = "", Fax = "", Tel = "", CompanyType = "0"; public bool Bookmark; public int InsertDaysAgo, UpdateDaysAgo;
        public List<PContact> Contacts = new List<PContact>(); public List<Manager> Managers = new List<Manager>();
        [JsonIgnore] public DateTime Inserted, Updated;
    }
    class PContact { public string Type = "", Label = "", Contact = ""; }
    class Manager { public string Name = "", Fax = "", Phone = ""; public bool Primary; }
    class Callback { public string CallbackNo, Memo = ""; }
    class Box { public string BoxKey, BoxName; }
    class Recent { public string FaxNo = "", MobileNo = "", UserName = "", ComName = ""; }
    class Fax
    {
        public string FaxKey, Box, Subject = "", ComName = "", UserName = "", FaxNo = "", MiniKey = "", Time = "09:00";
        public int DaysAgo, Pages = 1;
        public string IsRead = "0", Lock = "1", LockEmp = "", File = "fax.tif", Status = "sent", Type = "국내";
        public string MobileNo = "", SendMsg = "", CallbackNo = "";   // a fax+SMS send: the text goes to MobileNo from CallbackNo
        public bool Trash;
        [JsonIgnore] public DateTime Date; [JsonIgnore] public DateTime? DueAt; [JsonIgnore] public byte[] Tif;
        [JsonIgnore] public string TiffFileName => FaxKey + ".tif";
    }
    class Session { public User U; public string DeviceToken = "", SecurityKey, AuthKey; }
    class QrSession { public string Key, Member, Uid; public DateTime Created; }
    #endregion

    class Req
    {
        public string Method, Path, RawQuery = "";
        public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public byte[] Body = new byte[0];
        public string Text => Encoding.UTF8.GetString(Body);
        public string Header(string n) => Headers.TryGetValue(n, out var v) ? v : "";
    }
    class Resp { public int Status = 200; public string Type = "application/json"; public byte[] Body = new byte[0]; }

    static class Program
    {
        static Data D;
        static string Dir;
        static readonly object Gate = new object();
        static readonly Dictionary<string, Session> Tokens = new Dictionary<string, Session>();
        static readonly Dictionary<string, QrSession> Qr = new Dictionary<string, QrSession>();
        static readonly Dictionary<string, string> Thumbs = new Dictionary<string, string>();
        static readonly Dictionary<string, Func<Req, Session, Resp>> Routes = new Dictionary<string, Func<Req, Session, Resp>>();
        static readonly Random Rnd = new Random();
        static int Seq = 1;

        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            string data = Path.GetFullPath(args.Length > 1 ? args[1] : "data.json");
            Dir = Path.GetDirectoryName(data);
            D = JsonConvert.DeserializeObject<Data>(File.ReadAllText(data, Encoding.UTF8));
            Prepare();
            AddRoutes();
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"listening on http://127.0.0.1:{port}/");
            Console.Out.Flush();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>Turns the day offsets of the data file into dates inside the current month.</summary>
        static void Prepare()
        {
            DateTime now = DateTime.Now, first = new DateTime(now.Year, now.Month, 1);
            var tifs = new Dictionary<string, byte[]>();
            DateTime Day(int ago) { var d = DateTime.Today.AddDays(-ago); return d < first ? first : d; }
            foreach (var f in D.Faxes)
            {
                var t = TimeSpan.TryParse(f.Time, out var ts) ? ts : TimeSpan.FromHours(9);
                f.Date = Day(f.DaysAgo) + t;
                if (f.Date > now) f.Date = now;
                f.Tif = tifs.TryGetValue(f.File, out var b) ? b : tifs[f.File] = File.ReadAllBytes(Path.Combine(Dir, f.File));
            }
            Seq = D.Faxes.Count + 1;
            foreach (var p in D.Partners) { p.Inserted = Day(p.InsertDaysAgo); p.Updated = Day(p.UpdateDaysAgo); }
        }

        #region HTTP
        static void Serve(TcpClient client)
        {
            using (client)
            {
                client.ReceiveTimeout = 300000;
                var net = client.GetStream();
                var input = new BufferedStream(net);
                try
                {
                    while (true)
                    {
                        var req = Read(input, net);
                        if (req == null) return;
                        Resp resp;
                        try { resp = Dispatch(req); }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine(ex);
                            resp = Env("500", ex.Message, "", 500);
                        }
                        Console.Error.WriteLine($"{req.Method} {req.Path} -> {resp.Status}");
                        bool close = req.Header("Connection").Equals("close", StringComparison.OrdinalIgnoreCase);
                        var head = $"HTTP/1.1 {resp.Status} {Reason(resp.Status)}\r\nContent-Type: {resp.Type}; charset=utf-8\r\n" +
                                   $"Content-Length: {resp.Body.Length}\r\nConnection: {(close ? "close" : "keep-alive")}\r\n\r\n";
                        var hb = Encoding.ASCII.GetBytes(head);
                        net.Write(hb, 0, hb.Length);
                        net.Write(resp.Body, 0, resp.Body.Length);
                        net.Flush();
                        if (close) return;
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        static string Reason(int s) => s == 200 ? "OK" : s == 401 ? "Unauthorized" : s == 404 ? "Not Found" : s == 400 ? "Bad Request" : "Internal Server Error";

        static string ReadLine(Stream s)
        {
            var sb = new List<byte>();
            int b;
            while ((b = s.ReadByte()) != -1)
            {
                if (b == '\n') break;
                if (b != '\r') sb.Add((byte)b);
            }
            if (b == -1 && sb.Count == 0) return null;
            return Encoding.UTF8.GetString(sb.ToArray());
        }

        static Req Read(Stream input, Stream net)
        {
            string line = ReadLine(input);
            while (line == "") line = ReadLine(input);
            if (line == null) return null;
            var parts = line.Split(' ');
            if (parts.Length < 2) return null;
            var req = new Req { Method = parts[0].ToUpperInvariant() };
            string target = parts[1];
            int q = target.IndexOf('?');
            req.Path = q < 0 ? target : target.Substring(0, q);
            if (q >= 0) req.RawQuery = target.Substring(q + 1);
            req.Path = Uri.UnescapeDataString(req.Path);
            if (req.Path.Length > 1) req.Path = req.Path.TrimEnd('/');
            string h;
            while (!string.IsNullOrEmpty(h = ReadLine(input)))
            {
                int c = h.IndexOf(':');
                if (c > 0) req.Headers[h.Substring(0, c).Trim()] = h.Substring(c + 1).Trim();
            }
            long len = long.TryParse(req.Header("Content-Length"), out var l) ? l : 0;   // P6 sends none: no body
            if (len > 0)
            {
                if (req.Header("Expect").Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                {
                    var cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                    net.Write(cont, 0, cont.Length);
                    net.Flush();
                }
                req.Body = new byte[len];
                int read = 0;
                while (read < len)
                {
                    int n = input.Read(req.Body, read, (int)len - read);
                    if (n <= 0) throw new IOException("short body");
                    read += n;
                }
            }
            return req;
        }

        static Resp Dispatch(Req req)
        {
            if (req.Method == "GET" && req.Path.StartsWith("/auth/qrcode/scanmobile/")) return Locked(() => ScanMobile(req));
            if (req.Method == "GET" && req.Path.StartsWith("/page/")) return Locked(() => Page(req));
            if (!Routes.TryGetValue(req.Method + " " + req.Path, out var handler))
                return Env("404", "not found: " + req.Method + " " + req.Path, "", 404);
            bool open = req.Path == "/get_token" || req.Path == "/auth/login" || req.Path == "/auth/login/qrcode" || req.Path.StartsWith("/auth/qrcode/");
            Session s = null;
            if (!open)
            {
                var auth = req.Header("Authorization");
                var token = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : "";
                lock (Gate) Tokens.TryGetValue(token, out s);
                if (s == null) return Env("401", "인증이 만료되었습니다.", "", 401);
            }
            return Locked(() => handler(req, s));
        }

        static Resp Locked(Func<Resp> f) { lock (Gate) return f(); }
        #endregion

        #region helpers
        static Resp Raw(string text, string type = "application/json", int status = 200) => new Resp { Status = status, Type = type, Body = Encoding.UTF8.GetBytes(text) };
        static Resp Env(string code, string msg, JToken data, int status = 200) =>
            Raw(new JObject { ["resultCode"] = code, ["resultMsg"] = msg, ["resultData"] = data ?? JValue.CreateNull() }.ToString(Formatting.None), status: status);
        static Resp Ok(JToken data) => Env("200", "success", data);
        static Resp Fail(string msg) => Env("500", msg, "");

        static JObject Json(Req r) { var t = r.Text; return string.IsNullOrWhiteSpace(t) ? new JObject() : JObject.Parse(t); }
        static NameValueCollection Form(Req r) => HttpUtility.ParseQueryString(r.Text, Encoding.UTF8);
        static string S(JObject o, string k) => o[k]?.ToString() ?? "";

        /// <summary>The query as the client wrote it: values unencoded (Mono escapes only what it must).</summary>
        static NameValueCollection Query(Req r)
        {
            var nv = new NameValueCollection();
            foreach (var pair in r.RawQuery.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int e = pair.IndexOf('=');
                string k = e < 0 ? pair : pair.Substring(0, e), v = e < 0 ? "" : pair.Substring(e + 1);
                if (nv[k] == null) nv[k] = Unescape(v);
            }
            return nv;
        }
        static string Unescape(string v) { try { return Uri.UnescapeDataString(v); } catch { return v; } }
        static string Decoded(string v) => v.Contains("%") ? HttpUtility.UrlDecode(v) : v;

        static string Digits(string s) => new string((s ?? "").Where(char.IsDigit).ToArray());
        static bool Has(string field, string term) => string.IsNullOrEmpty(term) || (field ?? "").IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0;
        static bool HasNo(string field, string term) => string.IsNullOrEmpty(Digits(term)) ? string.IsNullOrEmpty(term) : Digits(field).Contains(Digits(term));
        static int Int(string s, int dflt) => int.TryParse(s, out var v) ? v : dflt;
        static string NewKey() => Guid.NewGuid().ToString("N").ToUpperInvariant();
        #endregion

        static void AddRoutes()
        {
            // sign-in (NONWEBIP)
            Routes["GET /get_token"] = (r, s) => Raw(new JObject { ["cur_date"] = DateTime.Now.ToString("yyyyMMddHHmmss"), ["token"] = NewKey() }.ToString(Formatting.None));
            Routes["POST /auth/login"] = (r, s) => Login(Form(r));
            Routes["GET /auth/qrcode/randomkey"] = (r, s) =>
            {
                foreach (var k in Qr.Where(x => (DateTime.Now - x.Value.Created).TotalSeconds > Cfg.QrSeconds + 60).Select(x => x.Key).ToList()) Qr.Remove(k);
                var q = new QrSession { Key = NewKey(), Created = DateTime.Now };
                Qr[q.Key] = q;
                return Ok(new JObject { ["random_key"] = q.Key });
            };
            Routes["POST /auth/qrcode/checkscan"] = (r, s) =>
            {
                var f = Form(r);
                if (!Qr.TryGetValue(f["random_key"] ?? "", out var q) || q.Uid == null || q.Member != f["portal_member_no"]) return Ok("");
                return Ok(new JObject { ["decryptUID"] = q.Uid });
            };
            Routes["POST /auth/login/qrcode"] = (r, s) =>
            {
                var f = Form(r);
                var q = Qr.Values.FirstOrDefault(x => x.Uid != null && x.Uid == f["mobile_auth_id"] && x.Member == f["portal_member_no"]);
                var u = D.Users.FirstOrDefault(x => x.MemberNo == f["portal_member_no"]);
                if (q == null || (DateTime.Now - q.Created).TotalSeconds > Cfg.QrSeconds + 10) return Env("401", "QR 인증이 유효하지 않습니다.", "");
                if (u == null || u.Password != f["portal_password"]) return Env("401", "아이디 혹은 비밀번호가 틀렸습니다.", "");
                Qr.Remove(q.Key);
                var rd = Issue(u);
                rd["portal_id"] = u.PortalId;
                return Ok(rd);
            };
            // WEBIP: every call below carries a bearer token
            Routes["POST /auth/fromsoftware/settingUserDeviceInfo"] = (r, s) =>
            {
                // device_id is the first network interface's MAC, empty where that is the loopback (Linux).
                s.DeviceToken = "DT" + NewKey();
                return Ok(new JObject { ["thirdparty_a_token"] = s.DeviceToken });
            };
            Routes["POST /fax/Welladex/SmartACSAuth"] = (r, s) => Ok("");
            Routes["POST /fax/Common/GetSecurityKey"] = (r, s) => Ok(new JObject { ["security_key"] = s.SecurityKey, ["service_code"] = "fax" });
            Routes["POST /fax/Welladex/GetFaxNo"] = (r, s) => Ok(new JArray(D.FaxNumbers.Select(n => new JObject { ["FaxNo"] = n.FaxNo, ["MiniKey"] = n.MiniKey, ["MiniName"] = n.MiniName })));
            Routes["GET /common/point/interface/remaining"] = (r, s) =>
                Query(r)["security_key"] != s.SecurityKey ? Fail("invalid security_key") : Ok(new JObject { ["total_point"] = D.Points.ToString() });
            Routes["GET /fax/Welladex/GetPayment"] = (r, s) => Ok(new JObject { ["FaxPrice"] = D.Prices.FaxPrice, ["SMSPrice"] = D.Prices.SMSPrice, ["LMSPrice"] = D.Prices.LMSPrice });
            Routes["POST /fax/Welladex/GetManagementFaxSubject"] = (r, s) => Ok(new JArray(D.Subjects.Select(x => new JObject { ["faxsubject"] = x })));
            Routes["POST /fax/Welladex/GetRecentList"] = (r, s) => Ok(new JArray(D.Recent.Select(x => new JObject { ["faxno"] = x.FaxNo, ["mobileno"] = x.MobileNo, ["username"] = x.UserName, ["comname"] = x.ComName })));
            Routes["POST /fax/Welladex/GetEmployeeNo"] = (r, s) => Ok(new JObject { ["Employee_no"] = s.U.EmployeeNo });
            Routes["GET /common/service/ismanager"] = (r, s) => Ok(new JObject { ["isServiceManager"] = s.U.Manager ? "T" : "F" });
            Routes["POST /common/service/user/userinfo/list"] = (r, s) =>
                Ok(new JArray(D.Users.Where(u => u.EmployeeNo == Query(r)["employee_no"]).Select(u => new JObject { ["user_name"] = u.UserName, ["portal_id"] = u.PortalId, ["employee_no"] = u.EmployeeNo })));
            // contacts and trading partners
            Routes["POST /contacts/list"] = (r, s) => ContactList(Form(r));
            Routes["POST /contacts/address/addressinfo/insert"] = (r, s) => ContactInsert(r);
            Routes["GET /accounts/trade"] = (r, s) => TradeList(Query(r));
            Routes["POST /accounts/trade"] = (r, s) => TradeInsert(Form(r));
            Routes["GET /accounts/service/trade/list"] = (r, s) =>
            {
                var q = Query(r);
                var list = SortPartners(D.Partners, q["column_kind"], q["sort_type"]);
                return Ok(new JObject { ["companyTradeList"] = new JArray(list.Select(p => new JObject { ["trade_connect_key"] = p.Key, ["trade_name"] = p.Name, ["company_type"] = p.CompanyType })), ["totalRecordCount"] = list.Count.ToString() });
            };
            Routes["GET /accounts/trade/detail"] = (r, s) =>
            {
                var p = D.Partners.FirstOrDefault(x => x.Key == Query(r)["trade_connect_key"]);
                return p == null ? Fail("no such trade_connect_key") : Ok(new JObject { ["tradeDetail"] = PartnerJson(p) });
            };
            Routes["POST /accounts/trade/list/key"] = (r, s) =>
            {
                var keys = (Query(r)["trade_connect_key"] ?? "").Split(',');
                var list = D.Partners.Where(p => keys.Contains(p.Key)).ToList();
                return Ok(new JObject { ["companyTradeList"] = new JArray(list.Select(PartnerJson)), ["totalRecordCount"] = list.Count.ToString() });
            };
            // fax boxes
            Routes["POST /fax/Welladex/GetReceiveFaxList"] = (r, s) => BoxList(Json(r), "receive", "ReceiveFaxList");
            Routes["POST /fax/Welladex/GetShareFaxList"] = (r, s) => BoxList(Json(r), "share", "ShareFaxList");
            Routes["POST /fax/Welladex/GetUserFaxBoxFaxList"] = (r, s) => BoxList(Json(r), S(Json(r), "BoxKey"), "UserBoxFaxList");
            Routes["POST /fax/Welladex/GetSendFaxList"] = (r, s) => SendList(Json(r));
            Routes["POST /fax/Welladex/GetFaxThumnailImage"] = (r, s) => Files(Json(r), true);
            Routes["POST /fax/Welladex/GetFaxFileAdd"] = (r, s) => Files(Json(r), false);
            Routes["POST /fax/Welladex/GetUserFaxBoxList"] = (r, s) =>
                Ok(new JArray(D.UserBoxes.Select(b => new JObject { ["BoxKey"] = b.BoxKey, ["BoxName"] = b.BoxName, ["FaxCount"] = D.Faxes.Count(f => f.Box == b.BoxKey && !f.Trash && f.IsRead == "0").ToString() })));
            Routes["POST /fax/Welladex/BoxUnReadRowCount"] = (r, s) =>
            {
                var b = Json(r);
                var boxes = new[] { "receive", "share" }.Concat(D.UserBoxes.Select(x => x.BoxKey));
                return Ok(new JArray(boxes.Select(box => new JObject
                {
                    ["BoxKey"] = BoxKeyOf(box),
                    ["UnReadRowCount"] = InRange(D.Faxes.Where(f => f.Box == box && !f.Trash && f.IsRead == "0"), b).Count().ToString()
                })));
            };
            Routes["POST /fax/Welladex/FaxRead"] = (r, s) =>
            {
                var f = D.Faxes.FirstOrDefault(x => x.FaxKey == S(Json(r), "FaxKey"));
                if (f == null) return Fail("no such FaxKey");
                f.IsRead = "1";
                return Ok("");
            };
            Routes["POST /fax/Welladex/FaxDetailSearch"] = (r, s) => Search(Json(r));
            Routes["POST /fax/Welladex/FaxSend"] = (r, s) => FaxSend(r, s);
            // callback numbers
            Routes["POST /fax/Welladex/GetAllCallbackNoList"] = (r, s) =>
                Ok(new JArray(D.Callbacks.Where(c => HasNo(c.CallbackNo, S(Json(r), "CallbackNo"))).Select(c => new JObject { ["CallbackNo"] = c.CallbackNo })));
            Routes["POST /fax/Welladex/GetCallbackNoAuth"] = (r, s) => Ok(new JObject { ["AuthKey"] = s.AuthKey });
            Routes["POST /fax/Welladex/GetCallbackNoList"] = (r, s) => CallbackPage(D.Callbacks, Json(r));
            Routes["POST /fax/Welladex/SearchCallbackNoMemo"] = (r, s) =>
            {
                var b = Json(r);
                var v = HttpUtility.UrlDecode(S(b, "SearchValue"));
                return CallbackPage(D.Callbacks.Where(c => S(b, "Type") == "1" ? Has(c.Memo, v) : HasNo(c.CallbackNo, v)), b);
            };
            Routes["POST /fax/Welladex/UpdateCallbackNoMemo"] = (r, s) =>
            {
                var b = Json(r);
                var c = D.Callbacks.FirstOrDefault(x => Digits(x.CallbackNo) == Digits(S(b, "CallbackNo")));
                if (c == null) return Fail("no such CallbackNo");
                c.Memo = HttpUtility.UrlDecode(S(b, "Memo"));
                return Ok("");
            };
        }

        #region sign-in
        static Resp Login(NameValueCollection f)
        {
            var u = D.Users.FirstOrDefault(x => x.PortalId == f["portal_id"]);
            if (u == null) return Env("401", "아이디 혹은 비밀번호가 틀렸습니다.", "");
            if (u.Failures >= Cfg.LockoutAfter) return Env("403", "로그인 실패 횟수를 초과했습니다.", "");
            if (u.Password != f["portal_password"])
            {
                u.Failures++;
                return u.Failures >= Cfg.LockoutAfter ? Env("403", "로그인 실패 횟수를 초과했습니다.", "") : Env("401", "아이디 혹은 비밀번호가 틀렸습니다.", "");
            }
            u.Failures = 0;
            if (u.QR) return Ok(new JObject { ["viewType"] = "qrcode", ["portal_member_no"] = u.MemberNo });
            var rd = Issue(u);
            rd["viewType"] = "main";
            return Ok(rd);
        }

        static JObject Issue(User u)
        {
            var token = "AT" + NewKey();
            Tokens[token] = new Session { U = u, SecurityKey = "SK" + NewKey(), AuthKey = "AK" + NewKey() };
            return new JObject { ["AUTH_A_TOKEN"] = token, ["last_access_company_no"] = u.CNO, ["HASH_KEY"] = u.HashKey };
        }

        /// <summary>What the phone calls after reading the QR code: /auth/qrcode/scanmobile/@@key@@member.</summary>
        static Resp ScanMobile(Req r)
        {
            var p = r.Path.Substring("/auth/qrcode/scanmobile/".Length).Split(new[] { "@@" }, StringSplitOptions.None);
            if (p.Length < 3 || !Qr.TryGetValue(p[1], out var q) || (DateTime.Now - q.Created).TotalSeconds > Cfg.QrSeconds)
                return Env("500", "QR 코드가 유효하지 않습니다.", "");
            if (!D.Users.Any(u => u.MemberNo == p[2])) return Env("500", "회원이 없습니다.", "");
            q.Member = p[2];
            q.Uid = "UID" + NewKey();
            return Ok(new JObject { ["scanned"] = "Y" });
        }
        #endregion

        #region contacts and partners
        static Resp ContactList(NameValueCollection f)
        {
            string kw = f["keyword_name"] ?? "";
            var list = D.Contacts.Where(c => f["groupIdx"] != "-2" || c.Favorite)
                                 .Where(c => kw == "" || HasNo(c.Fax, kw) || HasNo(c.Mobile, kw) || Has(c.Name, kw)).ToList();
            int total = list.Count, off = Int(f["offsetNum"], 0), lim = f["limit_count"] == "all" ? int.MaxValue : Int(f["limit_count"], int.MaxValue);
            var page = list.Skip(off).Take(lim).Select(c =>
            {
                var phones = new JArray();
                if (c.Fax != "") phones.Add(new JObject { ["phone_type"] = "004", ["phone_number"] = c.Fax });
                if (c.Mobile != "") phones.Add(new JObject { ["phone_type"] = "001", ["phone_number"] = c.Mobile });
                return new JObject { ["address_name"] = c.Name, ["phoneinfolist"] = phones };
            });
            var rd = new JObject { ["contactsList"] = new JArray(page), ["totalCount"] = total.ToString() };
            return kw != "" && total > 0 ? Env("201", "success", rd) : Ok(rd);   // a keyword search that finds answers 201
        }

        static Resp ContactInsert(Req r)
        {
            var parts = Multipart(r);
            if (!parts.TryGetValue("baseInfo", out var bi)) return Fail("baseInfo is missing");
            var c = new Contact { Name = S(JObject.Parse(Encoding.UTF8.GetString(bi.Data)), "address_name") };
            if (parts.TryGetValue("phoneInfoList", out var pl))
                foreach (JObject p in JArray.Parse(Encoding.UTF8.GetString(pl.Data)))
                {
                    if (S(p, "phone_type") == "004" && c.Fax == "") c.Fax = Digits(S(p, "phone_number"));
                    if (S(p, "phone_type") == "001" && c.Mobile == "") c.Mobile = Digits(S(p, "phone_number"));
                }
            if (c.Name == "" && c.Fax == "") return Fail("address_name or a fax number is needed");
            D.Contacts.Add(c);
            return Ok("");
        }

        static JObject PartnerJson(Partner p) => new JObject
        {
            ["trade_connect_key"] = p.Key, ["trade_name"] = p.Name, ["trade_fax"] = p.Fax, ["trade_tel"] = p.Tel, ["company_type"] = p.CompanyType,
            ["trade_user_bookmark"] = p.Bookmark ? "Y" : "N",
            ["contact_list"] = new JArray(p.Contacts.Select(c => new JObject { ["contact_type"] = c.Type, ["contact_label"] = c.Label, ["contact"] = c.Contact })),
            ["trade_manager_list"] = new JArray(p.Managers.Select(m => new JObject { ["is_primary_manager"] = m.Primary ? "T" : "F", ["manager_name"] = m.Name, ["manager_fax"] = m.Fax, ["manager_phone"] = m.Phone })),
        };

        static List<Partner> SortPartners(IEnumerable<Partner> src, string column, string sort)
        {
            Func<Partner, IComparable> key = column == "trade_name" ? p => p.Name : column == "insert_timestamp" ? p => p.Inserted : (Func<Partner, IComparable>)(p => p.Updated);
            return (sort == "ASC" ? src.OrderBy(key).ThenBy(p => p.Key) : src.OrderByDescending(key).ThenByDescending(p => p.Key)).ToList();
        }

        static Resp TradeList(NameValueCollection q)
        {
            string v = q["search_value"] ?? "";
            var list = SortPartners(D.Partners.Where(p => q["trade_user_bookmark"] != "Y" || p.Bookmark)
                .Where(p => v == "" || HasNo(p.Fax, v) || p.Contacts.Any(c => HasNo(c.Contact, v)) || p.Managers.Any(m => HasNo(m.Fax, v))), q["column_kind"], q["sort_type"]);
            int rec = Int(q["record"], int.MaxValue), page = Math.Max(1, Int(q["page"], 1));
            var shown = list.Skip(rec == int.MaxValue ? 0 : (page - 1) * rec).Take(rec);
            return Ok(new JObject { ["companyTradeList"] = new JArray(shown.Select(PartnerJson)), ["totalRecordCount"] = list.Count.ToString() });
        }

        static Resp TradeInsert(NameValueCollection f)
        {
            var p = new Partner { Key = "T" + (D.Partners.Count + 1).ToString("0000"), Name = f["trade_name"] ?? "", Tel = f["trade_tel"] ?? "", CompanyType = f["company_type"] ?? "0", Inserted = DateTime.Now, Updated = DateTime.Now };
            while (D.Partners.Any(x => x.Key == p.Key)) p.Key += "X";
            if (p.Name == "") return Fail("trade_name is missing");
            foreach (JObject c in JArray.Parse(string.IsNullOrEmpty(f["tContactList"]) ? "[]" : f["tContactList"]))
            {
                p.Contacts.Add(new PContact { Type = S(c, "contact_type"), Label = S(c, "contact_label"), Contact = S(c, "contact") });
                if (S(c, "contact_type") == "006" && p.Fax == "") p.Fax = S(c, "contact");
                if (S(c, "contact_type") == "005" && p.Tel == "") p.Tel = S(c, "contact");
            }
            foreach (JObject m in JArray.Parse(string.IsNullOrEmpty(f["tTradeManagerList"]) ? "[]" : f["tTradeManagerList"]))
                p.Managers.Add(new Manager { Name = S(m, "manager_name"), Phone = S(m, "manager_contact"), Primary = S(m, "is_primary_manager") == "T" });
            D.Partners.Add(p);
            return Env("201", "success", new JObject { ["trade_connect_key"] = p.Key });
        }
        #endregion

        #region fax lists
        static string BoxKeyOf(string box) => box == "receive" ? Cfg.ReceiveBoxKey : box == "share" ? Cfg.ShareBoxKey : box;

        static string StatusOf(Fax f)
        {
            if (f.DueAt.HasValue && f.Status != "fail")
            {
                var now = DateTime.Now;
                f.Status = now < f.DueAt ? "wait" : now < f.DueAt.Value.AddSeconds(Cfg.SendingSeconds) ? "sending" : "sent";
                if (f.Status == "sent") f.DueAt = null;
            }
            return f.Status;
        }

        static string KeyOf(Fax f)
        {
            if (f.Box != "send") return BoxKeyOf(f.Box);
            if (f.Type == "대량") return Cfg.BulkBoxKey;
            var st = StatusOf(f);
            return st == "wait" ? Cfg.ReservationBoxKey : st == "sending" ? Cfg.SendingBoxKey : Cfg.SendBoxKey;
        }

        static string Label(string status) => status == "sent" ? "전송완료" : status == "fail" ? "전송실패" : status == "wait" ? "대기" : "전송중";

        static JObject Item(Fax f)
        {
            var o = new JObject
            {
                ["FaxKey"] = f.FaxKey, ["BoxKey"] = KeyOf(f), ["BoxYear"] = f.Date.Year.ToString(), ["FaxImageLock"] = f.Lock, ["FaxImageLockEmployee_no"] = f.LockEmp,
                ["TiffFileName"] = f.TiffFileName, ["Subject"] = f.Subject, ["RSDate"] = f.Date.ToString("yyyy-MM-dd HH:mm:ss"), ["IsRead"] = f.IsRead, ["Pages"] = f.Pages,
                ["RSComName"] = f.ComName, ["RSUserName"] = f.UserName, ["SendFaxNumber"] = f.FaxNo, ["RecvFaxNumber"] = f.FaxNo,
            };
            if (f.Box == "send")
            {
                var st = StatusOf(f);
                o["FaxType"] = f.Type;
                o["FaxStatus"] = Label(st);
                o["FaxCount"] = 1;
                o["FaxSuccessCount"] = st == "sent" ? 1 : 0;
                o["FaxFailCount"] = st == "fail" ? 1 : 0;
                if (f.SendMsg != "") { o["MobileNo"] = f.MobileNo; o["SendMsg"] = f.SendMsg; o["CallbackNo"] = f.CallbackNo; }
            }
            return o;
        }

        static IEnumerable<Fax> InRange(IEnumerable<Fax> src, JObject b)
        {
            DateTime d;
            if (DateTime.TryParseExact(S(b, "BeginDate"), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d)) { var from = d; src = src.Where(f => f.Date >= from); }
            if (DateTime.TryParseExact(S(b, "EndDate"), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d)) { var to = d.AddDays(1); src = src.Where(f => f.Date < to); }
            return src;
        }

        static IEnumerable<Fax> Line(IEnumerable<Fax> src, JObject b) => S(b, "ListType") == "1" ? src.Where(f => f.MiniKey == S(b, "MiniKey")) : src;

        static List<Fax> SortPage(IEnumerable<Fax> src, JObject b)
        {
            Func<Fax, IComparable> key;
            switch (S(b, "SortValue"))
            {
                case "Subject": key = f => f.Subject; break;
                case "RSComName": key = f => f.ComName; break;
                case "SendFaxNumber": key = f => f.FaxNo; break;
                default: key = f => f.Date; break;
            }
            var sorted = S(b, "SortType") == "0" ? src.OrderBy(key).ThenBy(f => f.FaxKey) : src.OrderByDescending(key).ThenByDescending(f => f.FaxKey);
            int count = Math.Max(1, Int(S(b, "ListCount"), 10)), page = Math.Max(1, Int(S(b, "PageNumber"), 1));
            return sorted.Skip((page - 1) * count).Take(count).ToList();
        }

        static Resp BoxList(JObject b, string box, string listName)
        {
            var all = Line(InRange(D.Faxes.Where(f => f.Box == box && !f.Trash), b), b).ToList();
            return Ok(new JObject { ["AllRowCount"] = all.Count.ToString(), [listName] = new JArray(SortPage(all, b).Select(Item)) });
        }

        static Resp SendList(JObject b)
        {
            var all = Line(InRange(D.Faxes.Where(f => f.Box == "send" && !f.Trash), b), b).ToList();
            string st = S(b, "SendStatusType");
            var shown = all.Where(f =>
                    st == Cfg.Send ? StatusOf(f) == "sent" : st == Cfg.Fail ? StatusOf(f) == "fail" : st == Cfg.Wait ? StatusOf(f) == "wait" :
                    st == Cfg.Sending ? StatusOf(f) == "sending" : st == Cfg.BulkSend ? f.Type == "대량" : true)
                .Where(f => S(b, "FaxSendType") != Cfg.BulkSend || f.Type == "대량");
            return Ok(new JObject
            {
                ["AllRowCount"] = all.Count.ToString(),
                ["SuccessRowCount"] = all.Count(f => StatusOf(f) == "sent").ToString(),
                ["FailRowCount"] = all.Count(f => StatusOf(f) == "fail").ToString(),
                ["WaitRowCount"] = all.Count(f => StatusOf(f) == "wait").ToString(),
                ["SendingRowCount"] = all.Count(f => StatusOf(f) == "sending").ToString(),
                ["BulkRowCount"] = all.Count(f => f.Type == "대량").ToString(),
                ["SendFaxList"] = new JArray(SortPage(shown, b).Select(Item)),
            });
        }

        static Resp Search(JObject b)
        {
            var src = D.Faxes.Where(f => f.Box != "send");
            if (S(b, "SearchType") == "1")
            {
                string box = S(b, "SearchBoxKey");
                if (box != "" && box != Cfg.SearchAllBoxes) src = src.Where(f => BoxKeyOf(f.Box) == box);
                if (S(b, "TrashYN") != "Y") src = src.Where(f => !f.Trash);
                string sub = Decoded(S(b, "Subject")), user = Decoded(S(b, "UserName")), com = Decoded(S(b, "ComName")), no = S(b, "FaxNo");
                src = src.Where(f => Has(f.Subject, sub) && Has(f.UserName, user) && Has(f.ComName, com) && HasNo(f.FaxNo, no));
            }
            else
            {
                string kw = Decoded(S(b, "Keyword"));
                src = src.Where(f => !f.Trash && (Has(f.Subject, kw) || Has(f.ComName, kw) || Has(f.UserName, kw) || (Digits(kw) != "" && HasNo(f.FaxNo, kw))));
            }
            var all = InRange(src, b).ToList();
            return Ok(new JObject { ["AllRowCount"] = all.Count.ToString(), ["SearchFaxList"] = new JArray(SortPage(all, b).Select(Item)) });
        }
        #endregion

        #region files
        /// <summary>Thumbnails (PNG) or the TIFs themselves, as the raw array ["b64","b64"].</summary>
        static Resp Files(JObject b, bool thumbs)
        {
            var names = S(b, "TiffFileName").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var items = names.Select(n =>
            {
                var f = D.Faxes.FirstOrDefault(x => x.TiffFileName == n);
                var tif = f?.Tif ?? File.ReadAllBytes(Path.Combine(Dir, "fax.tif"));
                return "\"" + (thumbs ? Thumb(f?.TiffFileName ?? "", tif) : Convert.ToBase64String(tif)) + "\"";
            });
            return Raw("[" + string.Join(",", items) + "]");
        }

        static string Thumb(string name, byte[] tif)
        {
            if (Thumbs.TryGetValue(name, out var cached)) return cached;
            string b64;
            try
            {
                using (var src = new Bitmap(new MemoryStream(tif)))
                {
                    int w = 262, h = Math.Max(1, (int)(w * (double)src.Height / src.Width * src.HorizontalResolution / Math.Max(1f, src.VerticalResolution)));
                    using (var dst = new Bitmap(w, h))
                    using (var g = Graphics.FromImage(dst))
                    using (var ms = new MemoryStream())
                    {
                        g.Clear(Color.White);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(src, 0, 0, w, h);
                        dst.Save(ms, ImageFormat.Png);
                        b64 = Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("thumbnail: " + ex.Message);
                b64 = Convert.ToBase64String(tif);
            }
            if (name != "") Thumbs[name] = b64;
            return b64;
        }

        class Part { public string FileName; public byte[] Data; }

        static Dictionary<string, Part> Multipart(Req r)
        {
            var parts = new Dictionary<string, Part>();
            var ct = r.Header("Content-Type");
            int bi = ct.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (bi < 0) return parts;
            var delim = Encoding.ASCII.GetBytes("--" + ct.Substring(bi + 9).Trim('"', ' '));
            var body = r.Body;
            int pos = IndexOf(body, delim, 0);
            while (pos >= 0)
            {
                int start = pos + delim.Length;
                if (start + 1 < body.Length && body[start] == '-' && body[start + 1] == '-') break;
                int next = IndexOf(body, delim, start);
                if (next < 0) break;
                if (body[start] == '\r') start += 2;
                int end = next;
                if (end >= 2 && body[end - 2] == '\r' && body[end - 1] == '\n') end -= 2;
                int sep = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                if (sep > 0 && sep <= end)
                {
                    var head = Encoding.UTF8.GetString(body, start, sep - start);
                    string Attr(string a) { int i = head.IndexOf(a + "=\"", StringComparison.OrdinalIgnoreCase); if (i < 0) return null; i += a.Length + 2; return head.Substring(i, head.IndexOf('"', i) - i); }
                    var data = new byte[end - (sep + 4)];
                    Array.Copy(body, sep + 4, data, 0, data.Length);
                    var name = Attr("name");
                    if (name != null) parts[name] = new Part { FileName = Attr("filename"), Data = data };
                }
                pos = next;
            }
            return parts;
        }

        static int IndexOf(byte[] hay, byte[] needle, int from)
        {
            for (int i = from; i <= hay.Length - needle.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && hay[i + j] == needle[j]) j++;
                if (j == needle.Length) return i;
            }
            return -1;
        }
        #endregion

        #region sending
        static Resp FaxSend(Req r, Session s)
        {
            var parts = Multipart(r);
            if (!parts.TryGetValue("FaxSendInfo", out var infoPart)) return Fail("FaxSendInfo is missing");
            if (!parts.TryGetValue("FaxFile", out var file) || file.Data.Length == 0) return Fail("FaxFile is missing");
            var info = JObject.Parse(Encoding.UTF8.GetString(infoPart.Data));
            var recv = info["RecvList"] as JArray ?? new JArray();
            if (recv.Count == 0) return Fail("RecvList is empty");
            int pages = Math.Max(1, Int(S(info, "Pages"), 1));
            string msg = S(info, "SendMsg");
            int msgBytes = msg.Sum(ch => ch < 128 ? 1 : 2);
            int msgPrice = msg == "" ? 0 : msgBytes > Cfg.SmsMaxBytes ? D.Prices.LMSPrice : D.Prices.SMSPrice;
            var now = DateTime.Now;
            var at = DateTime.TryParseExact(S(info, "SendTime"), "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out var t) && t > now ? t : now;
            var line = D.FaxNumbers.FirstOrDefault(n => Digits(n.FaxNo) == Digits(S(info, "FaxNo")));
            bool bulk = recv.Count >= Cfg.BulkFrom;

            long use = 0;
            var faxes = new List<Fax>();
            foreach (JObject rc in recv)
            {
                string no = Digits(S(rc, "FaxNo"));
                bool valid = no.Length >= 8;
                var f = new Fax
                {
                    FaxKey = "S" + (Seq++).ToString("0000") + now.ToString("HHmmss"), Box = "send", Subject = S(info, "Subject"), ComName = S(rc, "ComName"), UserName = S(rc, "UserName"),
                    FaxNo = no, MiniKey = line?.MiniKey ?? "", Pages = pages, IsRead = "1", Lock = S(info, "FaxImageLock") == "0" ? "0" : "1",
                    Type = bulk ? "대량" : no.StartsWith("00") ? "국제" : "국내", Date = at, Tif = file.Data,
                    Status = valid ? "wait" : "fail", DueAt = valid ? at : (DateTime?)null,
                    MobileNo = Digits(S(rc, "MobileNo")), SendMsg = Digits(S(rc, "MobileNo")) != "" ? msg : "", CallbackNo = Digits(S(info, "CallbackNo")),
                };
                f.LockEmp = f.Lock == "0" ? s.U.EmployeeNo : "";
                if (valid) use += D.Prices.FaxPrice * pages + (Digits(S(rc, "MobileNo")) != "" ? msgPrice : 0);
                faxes.Add(f);
            }
            if (use > D.Points) return Env("99", "포인트가 부족합니다.", new JObject { ["total_point"] = D.Points.ToString(), ["need_point"] = use.ToString() });
            D.Points -= use;
            D.Faxes.AddRange(faxes);
            foreach (JObject rc in recv.Reverse())
            {
                var e = new Recent { FaxNo = Digits(S(rc, "FaxNo")), MobileNo = Digits(S(rc, "MobileNo")), UserName = S(rc, "UserName"), ComName = S(rc, "ComName") };
                D.Recent.RemoveAll(x => x.FaxNo == e.FaxNo);
                D.Recent.Insert(0, e);
            }
            if (D.Recent.Count > 50) D.Recent.RemoveRange(50, D.Recent.Count - 50);
            return Ok(new JObject { ["SendCount"] = faxes.Count.ToString(), ["UsePoint"] = use.ToString() });
        }

        static Resp CallbackPage(IEnumerable<Callback> src, JObject b)
        {
            var all = src.ToList();
            int count = Math.Max(1, Int(S(b, "ListCount"), 10)), page = Math.Max(1, Int(S(b, "PageNumber"), 1));
            return Ok(new JObject
            {
                ["AllRowCount"] = all.Count.ToString(),
                ["CallbackNoList"] = new JArray(all.Skip((page - 1) * count).Take(count).Select(c => new JObject { ["CallbackNo"] = c.CallbackNo, ["Memo"] = c.Memo })),
            });
        }
        #endregion

        #region web pages (stand-ins: no account service, no payment)
        static Resp Page(Req r)
        {
            string E(string x) => HttpUtility.HtmlEncode(x);
            string body;
            switch (r.Path)
            {
                case "/page/pointcharge": body = $"<h1>포인트 충전</h1><p>이 로컬 서버에는 결제가 없습니다. 잔액: {D.Points:N0} P</p>"; break;
                case "/page/sendbox":
                    body = "<h1>전송 결과</h1><table border=1><tr><th>일시</th><th>제목</th><th>수신</th><th>번호</th><th>상태</th></tr>" +
                           string.Concat(D.Faxes.Where(f => f.Box == "send").OrderByDescending(f => f.Date).Select(f =>
                               $"<tr><td>{f.Date:yyyy-MM-dd HH:mm}</td><td>{E(f.Subject)}</td><td>{E(f.ComName + " " + f.UserName)}</td><td>{E(f.FaxNo)}</td><td>{Label(StatusOf(f))}</td></tr>")) + "</table>";
                    break;
                case "/page/callbacknoadd": body = "<h1>회신번호 등록</h1><p>이 로컬 서버에서는 회신번호를 data.json에서 관리합니다.</p>"; break;
                case "/page/findid": body = "<h1>아이디 찾기</h1><p>로컬 서버의 사용자는 data.json의 Users에 있습니다.</p>"; break;
                case "/page/findpw": body = "<h1>비밀번호 찾기</h1><p>로컬 서버의 비밀번호는 data.json의 Users에 있습니다.</p>"; break;
                default: return Raw("<h1>404</h1>", "text/html", 404);
            }
            return Raw("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Fax</title></head><body>" + body + "</body></html>", "text/html");
        }
        #endregion
    }
}
