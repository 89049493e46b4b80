/*
 * Checks the Help menu in two tests. The version dialog's caption and text are read by a form
 * action before it is closed with OK. The help item, with no help file beside the executable,
 * shows an error box.
 */
using System.Windows.Forms;
using Xunit;

namespace tests
{
    public class HelpTests
    {
        [Fact]
        public void VersionDialogShowsProductVersionSiteAndIconCredit()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    string text = null;
                    // The action runs on the dialog itself, so it can read the rich text box
                    // before setting DialogResult to close the modal form.
                    var texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemVersion_Click"), (System.Action<Form>)(form =>
                    {
                        text = Ui.Get<RichTextBox>(form, "richTextBox").Text;
                        form.DialogResult = DialogResult.OK;
                    }));
                    Assert.Equal(new[] { "dlmp のバージョン情報" }, texts);
                    Assert.StartsWith("dlmp\n\n1.0.0.0\r\n", text);
                    Assert.Contains("http://dlmp.example/", text);
                    Assert.EndsWith("p.iconauthor\nhttp://p.iconauthor.example/\nのFugue Iconsを使用しています。", text);
                }
            });
        }

        [Fact]
        public void HelpReportsTheMissingManual()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemHelp2_Click"), DialogResult.OK);
                    Assert.Single(texts);
                    // The message embeds the full expected path, starting with the startup folder
                    // and ending with the .chm name.
                    Assert.StartsWith("エラー - ヘルプ: エラーが発生しました。\r\n" + Application.StartupPath + "\\", texts[0]);
                    Assert.EndsWith(".chm\r\nが見付かりません。", texts[0]);
                }
            });
        }
    }
}
