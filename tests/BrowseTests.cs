/*
 * UI tests for browsing the disk list: row selection, the file tree, the information text, sorting
 * and the size unit menu. Each test runs through Ui.Run, starts a FormMain and loads the three
 * disks from Disks. It then drives private handlers by name through the Ui helpers and checks grid
 * cells, tree nodes and textBoxInformation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dlmp;
using Xunit;

namespace tests
{
    public class BrowseTests
    {
        /// <summary>
        /// A fixed reference time; the fixtures offset it by whole days so that the date sort
        /// orders can be predicted.
        /// </summary>
        internal static readonly DateTime Day = new DateTime(2020, 5, 6, 12, 0, 0);

        /// <summary>
        /// The disks come in the order beta, alpha, gamma so the tests can see that the view sorts
        /// them by name on add. Only alpha has a folder. EditTests uses this data as well.
        /// </summary>
        internal static DISK[] Disks()
        {
            return new[]
            {
                Ui.Disk("beta", Day.AddDays(1), Ui.File("b.txt", 10, Day)),
                Ui.Disk("alpha", Day, Ui.Folder("Docs", Day, Ui.File("Report.TXT", 2048, Day.AddDays(-3)), Ui.File("zeta.png", 1, Day.AddDays(2))), Ui.File("setup.exe", 5 << 20, Day), Ui.File("a.bin", 1, Day)),
                Ui.Disk("gamma", Day.AddDays(-1), Ui.File("photo.jpg", 20, Day)),
            };
        }

        private static string[] names(DiskListView view)
        {
            return view.GetDisks().Select(d => d.Name).ToArray();
        }

        [Fact]
        public void RowTreeNodeAndSortingShowTheDisk()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var view = Ui.Add(main, Disks());
                    var grid = Ui.Get<DataGridView>(view, "dataGridViewDisks");
                    var fileView = Ui.Get<FileView>(view, "fileView");
                    // The list is in name order, not the order Disks returned.
                    Assert.Equal(new[] { "alpha", "beta", "gamma" }, names(view));

                    // Selecting row 0, which is alpha, fills the file tree and the information
                    // box.
                    grid.CurrentCell = grid[0, 0];
                    var root = fileView.treeView.Nodes[0];
                    // The folder comes first, then the files in the order they were given.
                    Assert.Equal(new[] { "Docs", "setup.exe", "a.bin" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    // The folder gets image 0, the .exe gets Icons.Application (2) and the .bin
                    // gets Icons.Blank (1).
                    Assert.Equal(new[] { 0, 2, 1 }, root.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex).ToArray());
                    Assert.StartsWith("INDEX: 1 名前: alpha", view.textBoxInformation.Text);

                    fileView.treeView.SelectedNode = root.Nodes[1];
                    // Selecting a node replaces the disk text with the entry's path followed by
                    // its details.
                    Assert.StartsWith("\\setup.exe\r\nファイル名: setup.exe", view.textBoxInformation.Text);

                    // The first name sort moves a.bin ahead of setup.exe while Docs stays first;
                    // the second click brings back the given order.
                    Ui.Click(fileView, "toolStripMenuItemName_Click");
                    Assert.Equal(new[] { "Docs", "a.bin", "setup.exe" }, fileView.treeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    Ui.Click(fileView, "toolStripMenuItemName_Click");
                    Assert.Equal(new[] { "Docs", "setup.exe", "a.bin" }, fileView.treeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                    Ui.Click(fileView, "toolStripMenuItemExpandAll_Click");
                    Assert.True(fileView.treeView.Nodes[0].Nodes[0].IsExpanded);
                    Ui.Click(fileView, "toolStripMenuItemCollapseAll_Click");
                    Assert.False(fileView.treeView.Nodes[0].IsExpanded);

                    // Column CreationTime with row -1 addresses that column's header cell.
                    var header = new DataGridViewCellMouseEventArgs((int)COLUMN.CreationTime, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Ui.Call(view, "dataGridViewDisks_ColumnHeaderMouseClick", grid, header);
                    // This is ascending by the time passed to Ui.Disk: gamma is a day before Day,
                    // alpha is at Day and beta is a day after. The second click reverses the
                    // order.
                    Assert.Equal(new[] { "gamma", "alpha", "beta" }, names(view));
                    Ui.Call(view, "dataGridViewDisks_ColumnHeaderMouseClick", grid, header);
                    Assert.Equal(new[] { "beta", "alpha", "gamma" }, names(view));
                    // The grid rows follow the new order.
                    Assert.Equal("beta", grid[0, 0].FormattedValue);
                }
            });
        }

        [Fact]
        public void UnitMenuChangesCellsHeadersAndInformation()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var view = Ui.Add(main, Disks());
                    var grid = Ui.Get<DataGridView>(view, "dataGridViewDisks");
                    grid.CurrentCell = grid[0, 0];
                    // With KB chosen, the unit moves into the header and the cells show bare
                    // numbers. The 3072 here is the same value Auto later shows as 3.00MB, since
                    // 3072 / 1024 = 3.
                    Ui.Call(main, "toolStripMenuItemUnits_Click", Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemUnitKb"), EventArgs.Empty);
                    Assert.Equal("容量(KB)", grid.Columns[(int)COLUMN.Capacity].HeaderText);
                    Assert.Equal("3072", grid[(int)COLUMN.Capacity, 0].FormattedValue);
                    Assert.Contains("容量: 3072KB 使用領域: 1.50KB", view.textBoxInformation.Text);

                    Ui.Call(main, "toolStripMenuItemUnits_Click", Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemUnitAuto"), EventArgs.Empty);
                    Assert.Equal("容量", grid.Columns[(int)COLUMN.Capacity].HeaderText);
                    // Auto removes the header suffix, and each cell picks its own unit and shows
                    // two decimals.
                    Assert.Equal("3.00MB", grid[(int)COLUMN.Capacity, 0].FormattedValue);

                    var fileView = Ui.Get<FileView>(view, "fileView");
                    // Node 1 is setup.exe, whose size is 5 << 20 = 5,242,880 bytes, shown in MB as
                    // 5.00MB.
                    fileView.treeView.SelectedNode = fileView.treeView.Nodes[0].Nodes[1];
                    Ui.Call(main, "toolStripMenuItemUnits_Click", Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemUnitMb"), EventArgs.Empty);
                    Assert.Contains("サイズ: 5.00MB", view.textBoxInformation.Text);
                    // Moves to another row, selects a node and sorts by name before the GB switch,
                    // which must still relabel the header.
                    grid.CurrentCell = grid[0, 1];
                    fileView.treeView.SelectedNode = fileView.treeView.Nodes[0].Nodes[0];
                    Ui.Call(view, "dataGridViewDisks_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                    Ui.Call(main, "toolStripMenuItemUnits_Click", Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemUnitGb"), EventArgs.Empty);
                    Assert.Equal("容量(GB)", grid.Columns[(int)COLUMN.Capacity].HeaderText);
                }
            });
        }
    }
}
