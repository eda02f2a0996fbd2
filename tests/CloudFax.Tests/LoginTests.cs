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
        public LoginTests() { App.StartServer(); File.Delete(Path.Combine(App.Bin, "CloudFax.ini")); }
        public void Dispose() { App.CloseAll(); App.StopServer(); }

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
            Assert.NotEqual("demo", stored);
            Assert.Equal("1", ini.INIReadValue("WEBFAX", "AUTO_IDSAVE"));

            var again = Open(ini.INIReadValue("WEBFAX", "AUTO_IDSAVE"), stored);
            Assert.Equal("demo", App.Get<login_id_tbox>(again, "txt_box_id").text);
            Assert.True(App.Get<CheckBox>(again, "chk_IDSave").Checked);
        }
    }

    [CollectionDefinition("windows", DisableParallelization = true)]
    public class WindowsCollection { }
}
