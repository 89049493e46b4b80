/*
 * Drives the main window's file menu end to end: saving, opening, creating new, dropping,
 * importing and exporting disk lists, and saving settings that are read back at the next start.
 * Each test runs on the shared UI thread through Ui.Run. It opens a window with start, so that the
 * file dialogs begin in a fresh temporary folder, and answers the modal forms each handler opens
 * through Ui.Answer. The constructor creates that folder, and Dispose deletes it together with the
 * settings file beside the executable, so each test begins with no saved list and no saved
 * settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using dlmp;
using Xunit;

namespace tests
{
    /// <summary>
    /// リストのファイルに入っていない型です。逆シリアル化されると Made が true になります。
    /// </summary>
    [Serializable]
    public class Foreign
    {
        /// <summary>
        /// Set only by the deserialization callback below. The open test writes an instance to a
        /// file, opens that file, and asserts this is still false, so the loader must reject the
        /// stream without running the callback.
        /// </summary>
        public static bool Made;

        /// <summary>
        /// Runs after an instance has been deserialized, so Made records whether any deserializer
        /// built a Foreign.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void made(System.Runtime.Serialization.StreamingContext context)
        {
            Made = true;
        }
    }

    public class FileTests : IDisposable
    {
        /// <summary>
        /// Uses a new GUID per instance. xUnit constructs the class once for each test, so tests
        /// never share saved files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// The settings file name is the executable folder plus the process name plus .setting. The
        /// settings test asserts the file appears here, and Dispose deletes it so saved settings do
        /// not reach later tests.
        /// </summary>
        private readonly string settingFile = Path.Combine(Application.StartupPath, Process.GetCurrentProcess().ProcessName + ".setting");

        public FileTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The recursive delete removes the list, CSV and text files the tests wrote.
            Directory.Delete(folder, true);
            // File.Delete does not throw when the file is absent, so tests that never save
            // settings still dispose without error.
            System.IO.File.Delete(settingFile);
        }

        /// <summary>
        /// Mono のファイル ダイアログは前回のフォルダから開くので、テストのフォルダから開かせます。
        /// </summary>
        private FormMain start()
        {
            var main = Ui.Start();
            // Every non-public instance field of FormMain whose type derives from FileDialog gets
            // the test folder as its starting directory, open and save dialogs alike.
            foreach (var field in typeof(FormMain).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => typeof(FileDialog).IsAssignableFrom(f.FieldType)))
            {
                ((FileDialog)field.GetValue(main)).InitialDirectory = folder;
            }
            return main;
        }

        private string names(FormMain main)
        {
            // Joins the disk names in the order the view returns them, for example
            // alpha,beta,gamma for the sample disks. An empty list gives the empty string.
            return string.Join(",", Ui.Get<DiskListView>(main, "diskListView").GetDisks().Select(d => d.Name));
        }

        private string saveList(FormMain main)
        {
            var path = Path.Combine(folder, "list.bin");
            // Adds the three sample disks, then answers the Save As dialog with list.bin in the
            // test folder. The window title then carries that file name.
            Ui.Add(main, BrowseTests.Disks());
            Ui.Answer(() => Ui.Click(main, "toolStripMenuItemSaveAs_Click"), path);
            return path;
        }

        [Fact]
        public void SaveNewOpenAndDropRoundTripTheList()
        {
            Ui.Run(() =>
            {
                using (var main = start())
                {
                    var path = saveList(main);
                    Assert.True(System.IO.File.Exists(path));
                    Assert.EndsWith("list.bin - dlmp", main.Text);
                    // No form opens because nothing changed since the save. The list empties and
                    // the title falls back to the bare application name.
                    Assert.Empty(Ui.Answer(() => Ui.Click(main, "toolStripMenuItemCreateNew_Click")));
                    Assert.Equal("", names(main));
                    Assert.Equal("dlmp", main.Text);

                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemOpen_Click"), path);
                    Assert.Equal("alpha,beta,gamma", names(main));
                    // Opening restores the nested tree, not only the names: the first file of
                    // alpha's first folder comes back.
                    Assert.Equal("Report.TXT", Ui.Get<DiskListView>(main, "diskListView").GetDisks()[0].Root.Directories[0].Files[0].Name);

                    Ui.Add(main, Ui.Disk("delta", BrowseTests.Day));
                    // Adding a disk marks the list as modified, so Create New asks whether to
                    // save. Cancel abandons Create New and keeps all four disks, which the view
                    // lists in name order.
                    var texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemCreateNew_Click"), DialogResult.Cancel);
                    Assert.Equal(new[] { "新規作成: 変更された内容が保存されていません。\r\n保存しますか？" }, texts);
                    Assert.Equal("alpha,beta,delta,gamma", names(main));
                    // No discards the change and clears the list.
                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemCreateNew_Click"), DialogResult.No);
                    Assert.Equal("", names(main));

                    var drop = new DataObject(DataFormats.FileDrop, new[] { path });
                    // Calls the private dragDrop handler with a FileDrop holding a one-element
                    // path array. The dropped list loads just as Open would load it.
                    Ui.Call(main, "dragDrop", main, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                    Assert.Equal("alpha,beta,gamma", names(main));

                    Ui.Add(main, Ui.Disk("delta", BrowseTests.Day));
                    // Overwrite writes to the current file, so reopening that path brings back the
                    // added delta disk.
                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemOverwrite_Click"));
                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemOpen_Click"), path);
                    Assert.Equal("alpha,beta,delta,gamma", names(main));

                    var foreign = Path.Combine(folder, "foreign.bin");
                    using (var stream = System.IO.File.Create(foreign))
                    {
                        // Writes a BinaryFormatter stream of a type the list format does not hold.
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new Foreign());
                    }
                    // Answers the open dialog with the foreign file, then answers OK to the
                    // message box that follows, whose text is the last entry.
                    texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemOpen_Click"), foreign, DialogResult.OK);
                    Assert.Contains("読み込んだファイルの形式が違います。", texts.Last());
                    Assert.False(Foreign.Made);
                }
            });
        }

        [Fact]
        public void ImportAddsBinaryAndOldTextLists()
        {
            Ui.Run(() =>
            {
                using (var main = start())
                {
                    var path = saveList(main);
                    var text = Path.Combine(folder, "old.txt");
                    // In the old text format, a line starting with * begins a disk, a backslash
                    // line is a folder, other lines are files, and a blank line ends the disk.
                    // Here old1 gets folder and file.txt, and the second block names alpha, which
                    // already exists.
                    System.IO.File.WriteAllText(text, "*old1\r\n\\folder\r\nfile.txt\r\n\r\n*alpha\r\nreadme", Encoding.Default);
                    // Clears the list. The list was just saved, so no prompt opens.
                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemCreateNew_Click"));

                    // Importing the binary list adds its disks to the empty list.
                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemImport_Click"), path);
                    Assert.Equal("alpha,beta,gamma", names(main));
                    Assert.Contains("インポートが完了しました", Ui.Status(main));

                    var texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemImport_Click"), text, DialogResult.Yes);
                    // The first caption belongs to the file dialog itself. The remaining form asks
                    // to overwrite alpha, and Yes replaces alpha's contents with the single file
                    // readme while old1 is added.
                    Assert.Equal(new[] { "インポート: alpha\r\nはデータに存在します。上書きしますか？" }, texts.Skip(1));
                    Assert.Equal("alpha,beta,gamma,old1", names(main));
                    var old = Ui.Get<DiskListView>(main, "diskListView").GetDisks()[3];
                    Assert.Equal(new[] { "folder", "file.txt" }, new[] { old.Root.Directories.Single().Name, old.Root.Files.Single().Name });
                    // The imported disk counts one folder, from the \folder line.
                    Assert.Equal(1, old.Directories);
                    Assert.Equal("readme", Ui.Get<DiskListView>(main, "diskListView").GetDisks()[0].Root.Files.Single().Name);

                    // Two blocks in one file share a name, so the second block triggers the
                    // overwrite prompt against the first.
                    System.IO.File.WriteAllText(text, "*twice\r\nfirst\r\n\r\n*twice\r\nsecond", Encoding.Default);
                    texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemImport_Click"), text, DialogResult.Yes);
                    Assert.Equal(new[] { "インポート: twice\r\nはデータに存在します。上書きしますか？" }, texts.Skip(1));
                    Assert.Equal("alpha,beta,gamma,old1,twice", names(main));
                    // After Yes, five grid rows confirm that no duplicate row remains, and twice
                    // holds only the second block's file.
                    Assert.Equal(5, Ui.Get<DataGridView>(Ui.Get<DiskListView>(main, "diskListView"), "dataGridViewDisks").Rows.Count);
                    Assert.Equal("second", Ui.Get<DiskListView>(main, "diskListView").GetDisks()[4].Root.Files.Single().Name);
                }
            });
        }

        [Fact]
        public void ExportWritesDisksContentsAndOldTextOrReportsNoData()
        {
            Ui.Run(() =>
            {
                using (var main = start())
                {
                    var empty = Path.Combine(folder, "empty.csv");
                    // With an empty list, the save dialog is answered and then an error box is
                    // answered OK. The error reports that there is no data, and no file is
                    // written.
                    var texts = Ui.Answer(() => Ui.Click(main, "toolStripMenuItemExportDisks_Click"), empty, DialogResult.OK);
                    Assert.EndsWith("エラー - エクスポート: エクスポート中にエラーが発生しました\r\nデータがありません。", texts.Last());
                    Assert.False(System.IO.File.Exists(empty));

                    Ui.Add(main, BrowseTests.Disks());
                    // Each export answers only its save dialog. Two exports write CSV, and the
                    // third writes the old text format.
                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemExportDisks_Click"), Path.Combine(folder, "disks.csv"));
                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemExportContents_Click"), Path.Combine(folder, "contents.csv"));
                    Ui.Answer(() => Ui.Click(main, "toolStripMenuItemExportForDlm_Click"), Path.Combine(folder, "dlm.txt"));
                    Assert.Contains("データをエクスポートしました", Ui.Status(main));

                    var disks = System.IO.File.ReadAllLines(Path.Combine(folder, "disks.csv"));
                    Assert.Equal("名前,種類,容量(バイト),使用領域(バイト),空き領域(バイト),フォルダ数,ファイル数,作成日時,更新日時,アクセス日時,リスト登録日時", disks[0]);
                    // The header row comes first, then one row per disk: the quoted name and type,
                    // then capacity 3 << 20 = 3145728, used 1536 and free 1 << 20 = 1048576 bytes
                    // as set by Ui.Disk, then the folder and file counts.
                    Assert.StartsWith("\"alpha\",\"テスト\",3145728,1536,1048576,0,0,", disks[1]);
                    var contents = System.IO.File.ReadAllLines(Path.Combine(folder, "contents.csv"));
                    // Contents rows give the disk, the kind, a slash-separated folder path and the
                    // name, for example Report.TXT under /Docs on alpha.
                    Assert.Contains(contents, l => l.StartsWith("\"alpha\",ファイル,\"/Docs\",\"Report.TXT\","));
                    // The old text output joins lines with LF only and separates disks with a
                    // blank line, the same layout the import test reads.
                    Assert.Equal("*alpha\n\\Docs\nsetup.exe\na.bin\n\n*beta\nb.txt\n\n*gamma\nphoto.jpg", System.IO.File.ReadAllText(Path.Combine(folder, "dlm.txt")));
                }
            });
        }

        [Fact]
        public void SavedSettingsAreReadAtTheNextStart()
        {
            Ui.Run(() =>
            {
                using (var main = start())
                {
                    // Saving a list first lets the next start reopen it, which the last two
                    // asserts check.
                    saveList(main);
                    Ui.Click(main, "toolStripMenuItemUseAllDrives_Click");
                    Ui.Get<CheckedListBox>(main, "checkedListBoxDrives").SetItemChecked(1, true);
                    // Megabyte units are set through the shared units handler, with the MB menu
                    // item as the sender.
                    Ui.Call(main, "toolStripMenuItemUnits_Click", Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemUnitMb"), EventArgs.Empty);
                    Ui.Get<DiskListView>(main, "diskListView").SortState = 102;
                    Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemAllowOverwrite").Checked = true;
                    Ui.Get<CheckBox>(main, "checkBoxOrderByFilesystem").Checked = false;
                    // The first save opens no prompt because Dispose removed any earlier settings
                    // file. The second save asks to overwrite and is answered Yes.
                    Assert.Empty(Ui.Answer(() => Ui.Click(main, "toolStripMenuItemSaveSettings_Click")));
                    Assert.True(System.IO.File.Exists(settingFile));
                    Assert.Equal(new[] { "設定を保存: 設定ファイルが存在します。\r\n上書きしますか？" }, Ui.Answer(() => Ui.Click(main, "toolStripMenuItemSaveSettings_Click"), DialogResult.Yes));
                }
                // A new window reads the file at start and must show every value set above, plus
                // the saved list and its title.
                using (var main = start())
                {
                    var drives = Ui.Get<CheckedListBox>(main, "checkedListBoxDrives");
                    Assert.True(Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemUseAllDrives").Checked);
                    Assert.Equal(new object[] { drives.Items[1] }, drives.CheckedItems.Cast<object>().ToArray());
                    var view = Ui.Get<DiskListView>(main, "diskListView");
                    Assert.Equal(SizeUnits.MegaByte, view.SizeUnit);
                    Assert.Equal(102, view.SortState);
                    Assert.True(Ui.Get<ToolStripMenuItem>(main, "toolStripMenuItemAllowOverwrite").Checked);
                    Assert.False(Ui.Get<CheckBox>(main, "checkBoxOrderByFilesystem").Checked);
                    Assert.Equal("alpha,beta,gamma", names(main));
                    Assert.EndsWith("list.bin - dlmp", main.Text);
                }
            });
        }
    }
}
