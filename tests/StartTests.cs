/*
 * Opens the main window and checks its initial title, the first drive entry and the default search
 * target, which are both the all entry.
 */
using System.Windows.Forms;
using dlmp;
using Xunit;

namespace tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsMainWindowWithDriveListAndSearchTarget()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    Assert.Equal("dlmp", main.Text);
                    Assert.Equal("全て", Ui.Get<CheckedListBox>(main, "checkedListBoxDrives").Items[0]);
                    Assert.Equal("全て", Ui.Get<ComboBox>(main, "comboBoxTarget").Text);
                }
            });
        }
    }
}
