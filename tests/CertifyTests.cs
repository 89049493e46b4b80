/*
 * UI tests for user certification. Ui.Answer runs an action and answers each dialog that appears
 * in turn, either with a DialogResult or with a callback that fills a FormCertifyUser. It returns
 * the text of each dialog in order. The tests check the messages shown, the check state of the
 * menu item and whether the user setting file gets written.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dlmp;
using Xunit;

namespace tests
{
    public class CertifyTests : IDisposable
    {
        /// <summary>
        /// The file sits beside the executable, so Dispose deletes it after each test to keep the
        /// tests independent of one another.
        /// </summary>
        private readonly string userFile = Path.Combine(Application.StartupPath, "dlmp_user.setting");

        public void Dispose()
        {
            System.IO.File.Delete(userFile);
        }

        /// <summary>
        /// Fills the certify form with fixed user details and the given key, then closes it with
        /// OK.
        /// </summary>
        private static Action<Form> fill(string key)
        {
            return form =>
            {
                var certify = (FormCertifyUser)form;
                certify.UserName = "山田 太郎";
                certify.UserAddress = "taro@dlmp.example";
                certify.Key = key;
                certify.DialogResult = DialogResult.OK;
            };
        }

        [Fact]
        public void WellFormedKeyIsRefusedByTheLibrary()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    // The answers are the filled form, OK to the failure message, No to the
                    // question that follows, then Cancel to the reopened form: four dialogs in
                    // all.
                    var texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemCertify_Click"), fill("0123ABCD89EF"), DialogResult.OK, DialogResult.No, DialogResult.Cancel);
                    Assert.Equal("ユーザー認証", texts[0]);
                    Assert.StartsWith("エラー - 認証: 認証出来ません。\r\n名前、メールアドレス、認証キーが正しいか", texts[1]);
                    Assert.StartsWith("認証: ", texts[2]);
                    Assert.Equal("ユーザー認証", texts[3]);
                    Assert.Equal(4, texts.Count);
                    Assert.False(Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemCertify").Checked);
                    // A refused key leaves the menu item unchecked and writes no file.
                    Assert.False(System.IO.File.Exists(userFile));
                }
            });
        }

        [Fact]
        public void MalformedKeysAndEmptyPasteShowTheirErrors()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    // With the clipboard empty, the paste button reports that there is no text.
                    Clipboard.Clear();
                    Action<Form> paste = form =>
                    {
                        Ui.Click(form, "buttonPaste_Click");
                        form.DialogResult = DialogResult.Cancel;
                    };
                    // Even indices hold the form and odd ones the message it caused: first a wrong
                    // key, then a six-character key reported as too short, then the empty paste.
                    var texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemCertify_Click"), fill("0123G567"), DialogResult.OK, fill("012345"), DialogResult.OK, paste, DialogResult.OK);
                    Assert.Equal("エラー - ユーザー認証: 認証キーが正しくありません。\r\n認証キーが間違っている可能性があります。", texts[1]);
                    Assert.Equal("エラー - ユーザー認証: 認証キーが正しくありません。\r\n認証キーの文字数が足りない可能性があります。", texts[3]);
                    Assert.Equal("ペースト: クリップボードに文字列がありません。", texts[5]);
                    Assert.Equal(6, texts.Count);
                }
            });
        }

        [Fact]
        public void SavedUserFileIsReadAtStartAndRefused()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    // Calls the private save method with two ushorts as the key; the call returns
                    // true and creates the file.
                    var arguments = new object[] { "山田 太郎", "taro@dlmp.example", new ushort[] { 0x0123, 0xABCD }, null };
                    Assert.True((bool)Ui.Call(main, "saveUserInformation", arguments));
                    Assert.True(System.IO.File.Exists(userFile));
                }
                FormMain started = null;
                // Starting a new FormMain reads the saved file straight away and shows the failure
                // messages during start-up.
                var texts = Ui.Answer(() => started = Ui.Start(), DialogResult.OK, DialogResult.No, DialogResult.OK);
                using (started)
                {
                    Assert.StartsWith("エラー - 認証: 認証出来ません。", texts[0]);
                    Assert.Equal("エラー - 認証: ユーザー情報が正しくないか、壊れています。\r\nユーザー認証を行なって下さい。", texts[2]);
                    var certify = Ui.Get<FormCertifyUser>(started, "formCertifyUser");
                    // Each ushort comes back as four uppercase hex digits, so 0x0123 and 0xABCD
                    // give 0123ABCD.
                    Assert.Equal("0123ABCD", certify.Key);
                    Assert.Equal("taro@dlmp.example", certify.UserAddress);
                }
            });
        }
    }
}
