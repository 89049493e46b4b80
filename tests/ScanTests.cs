/*
 * Scans a real volume. Each test mounts an empty tmpfs at /Q and fills it with one folder and
 * three files. It then drives the drive list and the Check button of the main window, so that the
 * volume is read into the disk list. Dispose unmounts the volume and removes the mount point after
 * each test. The tests cover the added disk's counts, tree and status text, the duplicate-name
 * options, and the limit of forty disks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dlmp;
using Xunit;

namespace tests
{
    /// <summary>
    /// RAM ディスクをメディアの代わりにマウントし、ターゲット ドライブとしてスキャンします。
    /// </summary>
    public class ScanTests : IDisposable
    {
        /// <summary>
        /// The mount point, which is also the drive name the window lists and the name the scanned
        /// disk receives.
        /// </summary>
        private const string medium = "/Q";

        public ScanTests()
        {
            Directory.CreateDirectory(medium);
            // A nonzero exit from mount fails the assert in mount(), and with it the test, before
            // any file is written.
            mount("-t tmpfs /dev/dlmpmedia " + medium);
            Directory.CreateDirectory(medium + "/docs");
            System.IO.File.WriteAllText(medium + "/docs/readme.txt", "readme");
            System.IO.File.WriteAllText(medium + "/photo.png", "png");
            System.IO.File.WriteAllText(medium + "/app.exe", "exe");
        }

        public void Dispose()
        {
            // The arguments are positional, so this runs umount /Q.
            mount(medium, "umount");
            Directory.Delete(medium);
        }

        private static void mount(string arguments, string command = "mount")
        {
            // The program is started directly, without the shell, and WaitForExit lets the command
            // finish before the exit code is checked.
            using (var process = Process.Start(new ProcessStartInfo(command, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        /// <summary>
        /// 全ドライブを使用し、メディアのドライブにチェックを付けて[チェック]をクリックします。
        /// </summary>
        internal static void Scan(FormMain main)
        {
            var drives = Ui.Get<CheckedListBox>(main, "checkedListBoxDrives");
            // The all-drives handler is clicked only while the item is unchecked, so a second Scan
            // in the same window leaves that setting as it is.
            if (!Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemUseAllDrives").Checked)
            {
                Ui.Click(main, "toolStripMenuItemUseAllDrives_Click");
            }
            // The mount point is looked up by its name among the listed drive entries.
            drives.SetItemChecked(drives.Items.IndexOf(medium), true);
            Ui.Click(main, "buttonCheck_Click");
        }

        [Fact]
        public void ScanAddsSelectedDiskWithTreeAndInformation()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    Scan(main);
                    var view = Ui.Get<DiskListView>(main, "diskListView");
                    var disk = view.GetDisks().Single();
                    Assert.Equal(medium, disk.Name);
                    Assert.Equal("RAMディスク", disk.Type);
                    // Two directories are counted because the volume has only the root and docs.
                    // The three files are readme.txt, photo.png and app.exe. The information box
                    // below reports one folder.
                    Assert.Equal(2, disk.Directories);
                    Assert.Equal(3, disk.Files);
                    Assert.Contains("新しいディスクが登録されました", Ui.Status(main));
                    Assert.Equal(0, Ui.Get<DataGridView>(view, "dataGridViewDisks").CurrentCell.RowIndex);
                    var tree = Ui.Get<FileView>(view, "fileView").treeView;
                    // The root's child nodes are compared in a fixed order: docs first, mapped to
                    // the empty string, then the files by name.
                    Assert.Equal(new[] { "docs", "app.exe", "photo.png" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n == "docs" ? "" : n).ToArray());
                    Assert.Contains("フォルダ数: 1 ファイル数: 3", view.textBoxInformation.Text);
                }
            });
        }

        [Fact]
        public void DuplicateNameIsRefusedReplacedOrKeptByOptions()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var view = Ui.Get<DiskListView>(main, "diskListView");
                    Scan(main);
                    var first = view.GetDisks().Single();
                    // With neither option on, the second scan is refused with a duplicate-name
                    // status, and the original object stays.
                    Scan(main);
                    Assert.Contains("名前が重複します: " + medium, Ui.Status(main));
                    Assert.Same(first, view.GetDisks().Single());

                    Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemAllowOverwrite").Checked = true;
                    Scan(main);
                    // Allowing overwrite replaces the disk: there is still one entry, but it is a
                    // new object.
                    Assert.NotSame(first, view.GetDisks().Single());

                    Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemAllowDuplication").Checked = true;
                    // Checking allow duplication clears allow overwrite, so the next scan adds a
                    // second /Q instead of replacing the first.
                    Assert.False(Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemAllowOverwrite").Checked);
                    Scan(main);
                    Assert.Equal(2, view.CountOfDisks);
                }
            });
        }

        [Fact]
        public void TrialLimitStopsTheFortyFirstDisk()
        {
            Ui.Run(() =>
            {
                using (var main = Ui.Start())
                {
                    var view = Ui.Add(main, Enumerable.Range(0, 40).Select(i => Ui.Disk("disk" + i, DateTime.Now)).ToArray());
                    // With forty disks listed, the scan opens one message box, answered OK, and
                    // the count stays at forty.
                    var texts = Ui.Answer(() => Scan(main), DialogResult.OK);
                    Assert.Contains("試用中は 40 個以上のディスクの登録が出来ません", Assert.Single(texts));
                    Assert.Equal(40, view.CountOfDisks);
                }
            });
        }
    }
}
