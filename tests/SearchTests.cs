/*
 * Exercises search over the three sample disks. It uses the name box, target combo box and
 * direction radio buttons of the main window, and the detailed-search form for extension, kind and
 * last-write date. Results are read back as the current grid row's disk name plus the selected
 * tree node. The status bar tells whether anything was found.
 */
using System.Windows.Forms;
using dlmp;
using Xunit;

namespace tests
{
    public class SearchTests
    {
        /// <summary>
        /// Target 0 is the default, all target. In these tests, index 1 selects only a disk row,
        /// and index 2 selects a file or folder in the tree.
        /// </summary>
        private static void search(FormMain main, string name, int target = 0)
        {
            Ui.Get<TextBox>(main, "textBoxName").Text = name;
            Ui.Get<ComboBox>(main, "comboBoxTarget").SelectedIndex = target;
            Ui.Click(main, "buttonSearch_Click");
        }

        private static string selected(DiskListView view)
        {
            var row = Ui.Get<DataGridView>(view, "dataGridViewDisks").CurrentCell.RowIndex;
            var node = Ui.Get<FileView>(view, "fileView").treeView.SelectedNode;
            // Formats the selection as disk:node, or as the disk name alone when no tree node is
            // selected, for example alpha:Report.TXT.
            return view.GetDisks()[row].Name + (node != null ? ":" + node.Text : string.Empty);
        }

        [Fact]
        public void SearchSelectsDiskRowAndTreeNodeInBothDirections()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var view = Ui.Add(main, BrowseTests.Disks());
                    // The default search ignores case, so report matches Report.TXT.
                    search(main, "report");
                    Assert.Equal("alpha:Report.TXT", selected(view));
                    Assert.Contains("検索:見付かりました", Ui.Status(main));

                    Ui.Get<CheckBox>(main, "checkBoxCaseSensitive").Checked = true;
                    search(main, "report");
                    Assert.Contains("検索:見付かりませんでした", Ui.Status(main));
                    // With case sensitivity on, Report is also reported as not found while
                    // Report.TXT is still selected.
                    search(main, "Report");
                    Assert.Contains("検索:見付かりませんでした", Ui.Status(main));

                    search(main, "gam", 1);
                    Assert.Equal("gamma", selected(view));
                    Ui.Get<RadioButton>(main, "radioButtonReverse").Checked = true;
                    // Searching in reverse finds b.txt on beta. The next search, over disk names
                    // for a, goes backward from beta and lands on alpha.
                    search(main, "b.txt", 2);
                    Assert.Equal("beta:b.txt", selected(view));
                    search(main, "a", 1);
                    Assert.Equal("alpha", selected(view));
                }
            });
        }

        [Fact]
        public void DetailedSearchMatchesExtensionKindAndDateRange()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var view = Ui.Add(main, BrowseTests.Disks());
                    var settings = Ui.Get<FormSearchSettings>(main, "formSearchSettings");
                    // The Detail button shows the settings form and checks the detail box.
                    Ui.Click(main, "buttonDetail_Click");
                    Assert.True(settings.Visible);
                    Assert.True(Ui.Get<CheckBox>(main, "checkBoxDetail").Checked);

                    Ui.Get<ComboBox>(main, "comboBoxTarget").SelectedIndex = 2;
                    settings.comboBoxExtension.Text = ".PNG";
                    // The extension match ignores case, so .PNG finds zeta.png.
                    Ui.Click(settings, "buttonSearch_Click");
                    Assert.Equal("alpha:zeta.png", selected(view));

                    settings.comboBoxExtension.Text = string.Empty;
                    Ui.Get<RadioButton>(settings, "radioButtonDirectory").Checked = true;
                    Ui.Get<TextBox>(main, "textBoxName").Text = "o";
                    Ui.Get<RadioButton>(main, "radioButtonReverse").Checked = true;
                    // Restricting the search to folders and searching backward for o finds the
                    // Docs folder.
                    Ui.Click(main, "buttonSearch_Click");
                    Assert.Equal("alpha:Docs", selected(view));

                    Ui.Get<RadioButton>(settings, "radioButtonBoth").Checked = true;
                    var lastWrite = Ui.Get<DateTimeSettings>(settings, "dateTimeSettingsLastWrite");
                    lastWrite.Enabled = true;
                    Ui.Get<DateTimePicker>(lastWrite, "dateTimePicker1").Value = BrowseTests.Day.AddDays(-3);
                    Ui.Get<RadioButton>(main, "radioButtonForward").Checked = true;
                    Ui.Get<TextBox>(main, "textBoxName").Text = string.Empty;
                    // This search uses both kinds, no name, and a last-write date from three days
                    // before the sample day. The first forward hit is Report.TXT, and the next
                    // search finds nothing further.
                    Ui.Click(main, "buttonSearch_Click");
                    Assert.Equal("alpha:Report.TXT", selected(view));
                    Ui.Click(main, "buttonSearch_Click");
                    Assert.Contains("検索:見付かりませんでした", Ui.Status(main));

                    settings.Close();
                    Assert.False(settings.Visible);
                    // After Close, the Detail button shows the same instance again.
                    Ui.Click(main, "buttonDetail_Click");
                    Assert.True(settings.Visible);
                }
            });
        }
    }
}
