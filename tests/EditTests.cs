/*
 * UI tests for editing the disk list: deleting with confirmation, undoing through the revert menu,
 * copying to the clipboard, and undoing an add that replaces a disk. They reuse BrowseTests.Disks,
 * so the rows are alpha, beta and gamma in that order.
 */
using System.Linq;
using System.Windows.Forms;
using dlmp;
using Xunit;

namespace tests
{
    public class EditTests
    {
        [Fact]
        public void DeleteAsksThenUndoRestoresAndCopyTakesTheName()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var view = Ui.Add(main, BrowseTests.Disks());
                    var grid = Ui.Get<DataGridView>(view, "dataGridViewDisks");
                    // Row 1 is beta once the list is sorted by name.
                    grid.CurrentCell = grid[0, 1];
                    // Answering No to the confirmation keeps all three disks.
                    var texts = Ui.Answer(() => Ui.Click(main, "buttonDelete_Click"), DialogResult.No);
                    Assert.Equal(new[] { "削除: beta\r\nを削除しますか？" }, texts);
                    Assert.Equal(3, view.CountOfDisks);

                    Ui.Answer(() => Ui.Click(main, "buttonDelete_Click"), DialogResult.Yes);
                    Assert.Equal(new[] { "alpha", "gamma" }, view.GetDisks().Select(d => d.Name).ToArray());
                    Assert.Contains("削除しました: beta", Ui.Status(main));

                    // Revert puts beta back in its sorted place.
                    Ui.Click(main, "toolStripMenuItemRevert_Click");
                    Assert.Equal(new[] { "alpha", "beta", "gamma" }, view.GetDisks().Select(d => d.Name).ToArray());
                    Assert.Contains("データを直前の状態に戻しました", Ui.Status(main));

                    grid.CurrentCell = grid[0, 2];
                    // The grid has focus when the copy runs, and the clipboard receives the
                    // selected disk's name.
                    grid.Focus();
                    Ui.Click(main, "toolStripMenuItemCopy_Click");
                    Assert.Contains("クリップボードにデータをコピーしました", Ui.Status(main));
                    Assert.Equal("gamma", Clipboard.GetText());
                }
            });
        }

        [Fact]
        public void UndoOfAnAddRemovesItAndUndoAgainBringsItBack()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var view = Ui.Add(main, BrowseTests.Disks());
                    var replaced = view.GetDisks()[0];
                    // This alpha has the same name as a disk already in the list, so it replaces
                    // that disk instead of being added: the count is four, not five.
                    view.Add(new[] { Ui.Disk("alpha", BrowseTests.Day), Ui.Disk("delta", BrowseTests.Day) }.ToList(), false, true, null);
                    Assert.Equal(4, view.CountOfDisks);

                    Ui.Click(main, "toolStripMenuItemRevert_Click");
                    Assert.Equal(new[] { "alpha", "beta", "gamma" }, view.GetDisks().Select(d => d.Name).ToArray());
                    // Undo brings back the original alpha object itself, not a copy.
                    Assert.Same(replaced, view.GetDisks()[0]);
                    // A second revert redoes the add, bringing back delta and the new alpha.
                    Ui.Click(main, "toolStripMenuItemRevert_Click");
                    Assert.Equal(new[] { "alpha", "beta", "delta", "gamma" }, view.GetDisks().Select(d => d.Name).ToArray());
                    Assert.NotSame(replaced, view.GetDisks()[0]);
                }
            });
        }
    }
}
