/*
 * Reads a drive's folder tree into a DISK object on a BackgroundWorker while a modal dialog shows
 * a progress bar. BeginScan prepares the DISK and the bar, starts the worker and then blocks in
 * ShowDialog. DoWork fills the drive totals and walks the tree through getDirectory and getFiles,
 * which recurse and share the disk counters and the stored DoWorkEventArgs. Results leave only
 * through DriveScanCompleted: a finished scan carries the DISK, while a call made during a running
 * scan, a scan that cancels itself or a user close gives a null DISK with Aborted set. Closing the
 * window while the worker runs waits until cancellation completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace dlmp
{
    /// <summary>
    /// ディスクの再スキャンを行うためのフォームを提供します
    /// </summary>
    public partial class FormScanDialog : Form
    {
        /// <summary>
        /// ディスクの再スキャンを行うためのフォームを提供します
        /// </summary>
        public FormScanDialog()
        {
            this.InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// 非同期処理を開始します
        /// </summary>
        /// <param name="diskName">ディスクの名前</param>
        /// <param name="driveInfo">ドライブの情報</param>
        /// <param name="owner">親フォーム</param>
        public void BeginScan(string diskName, DriveInfo driveInfo, Form owner)
        {
            // A second call during a running scan starts nothing; it reports an aborted result at
            // once and leaves the running scan and its dialog as they are.
            if (this.backgroundWorker.IsBusy)
            {
                //Aborted
                this.DriveScanCompleted(this, new DriveScanCompletedEventArgs(null, true));
                return;
            }

            this.disk = new DISK();
            this.disk.Name = diskName;
            this.drive = driveInfo;
            this.progressBar.Value = 0;
            // Counts only the entries directly in the root, one step per top-level folder or file,
            // so a root with 3 folders and 4 files gives a maximum of 7.
            this.progressBar.Maximum = Directory.GetDirectories(this.drive.RootDirectory.FullName).Length + Directory.GetFiles(this.drive.RootDirectory.FullName).Length;

            // The worker must start before ShowDialog, which blocks until the form closes; the
            // modal loop then delivers the worker's progress and completion callbacks to this
            // form.
            this.backgroundWorker.RunWorkerAsync();
            this.ShowDialog(owner);
        }

        /// <summary>
        /// 継承先で、読み取りが完了したときに発生する
        /// </summary>
        public event DriveScanCompletedEventHandler DriveScanCompleted = delegate(object sender, DriveScanCompletedEventArgs e) { };

        #region スキャンの継続 再帰処理
        /// <summary>
        /// Builds one DIRECTORY node with its files and, recursively, its subfolders. On
        /// cancellation it sets Cancel on the stored DoWork arguments and returns null. Exceptions
        /// are swallowed, so the caller gets the node as built before the failure, or null if the
        /// node itself could not be created.
        /// </summary>
        private DIRECTORY getDirectory(DirectoryInfo directory)
        {
            if (this.backgroundWorker.CancellationPending)
            {
                this.doWorkEventArgs.Cancel = true;
                return null;
            }
            DIRECTORY dir = null;
            try
            {
                dir = new DIRECTORY()
                {
                    Name = directory.Parent != null ? directory.Name : "\\",
                    CreationTime = directory.CreationTime,
                    LastWriteTime = directory.LastWriteTime,
                    LastAccessTime = directory.LastAccessTime,
                    ReadOnly = (directory.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly,
                    Hidden = (directory.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden
                };
                dir.Files = this.getFiles(directory);

                var subList = new List<DIRECTORY>();
                foreach (DirectoryInfo subdirectory in directory.GetDirectories())
                    subList.Add(this.getDirectory(subdirectory));
                dir.Directories = subList;

                // Counted only after the whole subtree has been read without an exception.
                this.disk.Directories++;

                // Progress is reported only for folders and files directly under the root, matching
                // how the bar maximum was counted.
                if (directory.Parent != null && directory.Parent.Parent == null)
                    this.backgroundWorker.ReportProgress(0, 1);
            }
            catch (UnauthorizedAccessException) { }
            catch { }

            return dir;
        }

        /// <summary>
        /// Lists one folder's files, adding each to disk.Files; files directly in the root also
        /// advance the bar by one. A pending cancellation gives null, while an empty folder or a
        /// read error gives an empty list, or the files read before the error.
        /// </summary>
        private List<FILE> getFiles(DirectoryInfo directory)
        {
            var fileList = new List<FILE>();
            if (this.backgroundWorker.CancellationPending)
            {
                this.doWorkEventArgs.Cancel = true;
                return null;
            }

            try
            {
                FileInfo[] files = directory.GetFiles();
                if (files.Length < 1) return fileList;

                foreach (FileInfo file in files)
                {
                    var newFile = new FILE()
                        {
                            Name = file.Name,
                            Extension = file.Extension,
                            Size = file.Length,
                            CreationTime = file.CreationTime,
                            LastWriteTime = file.LastWriteTime,
                            LastAccessTime = file.LastAccessTime,
                            ReadOnly = file.IsReadOnly,
                            Hidden = (file.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden
                        };
                    fileList.Add(newFile);

                    this.disk.Files++;
                    if (directory.Parent == null)
                        this.backgroundWorker.ReportProgress(0, 1);
                }
            }
            catch (UnauthorizedAccessException) { }
            catch { }

            return fileList;
        }
        #endregion
        
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Kept so getDirectory and getFiles, deep in the recursion, can mark the run
            // cancelled; it must be set before the tree walk begins.
            this.doWorkEventArgs = e;

            #region Drive exception
            try
            {
                string diskType = "";
                // Each named DriveType except NoRootDirectory gets a label; that value, or any
                // unnamed one, cancels the scan before any disk data is set.
                switch (this.drive.DriveType)
                {
                    case DriveType.CDRom:
                        diskType = "CD/DVD";
                        break;
                    case DriveType.Fixed:
                        diskType = "固定ディスク";
                        break;
                    case DriveType.Network:
                        diskType = "ネットワーク";
                        break;
                    case DriveType.Ram:
                        diskType = "RAMディスク";
                        break;
                    case DriveType.Removable:
                        diskType = "リムーバブル";
                        break;
                    case DriveType.Unknown:
                        diskType = "不明";
                        break;
                    default:
                        e.Cancel = true;
                        return;
                }
                this.disk.Type = diskType;
                this.disk.CreationTime = this.drive.RootDirectory.CreationTime;
                this.disk.AddedTime = DateTime.Now;
                this.disk.Capacity = this.drive.TotalSize;
                // UsingSize is capacity minus all free space, while BlankSize is the space free to
                // the current user, so 100 GB total, 30 GB free and 20 GB available gives
                // UsingSize 70 GB and BlankSize 20 GB.
                this.disk.UsingSize = this.disk.Capacity - this.drive.TotalFreeSpace;
                this.disk.BlankSize = this.drive.AvailableFreeSpace;
                this.disk.Root = this.getDirectory(this.drive.RootDirectory);
            }
            catch
            {
                // Any failure while reading drive properties, such as a drive that is not ready,
                // ends the run as cancelled instead of raising an error.
                try
                {
                    e.Cancel = true;

                    return;
                }
                catch { }
            }

            #endregion
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Both reports in getDirectory and getFiles send percentage 0 with a step of 1 as
            // UserState.
            if (e.ProgressPercentage == 0)
            {
                var progress = this.progressBar.Value + (int)e.UserState;
                // Clamped because the bar rejects a Value above Maximum, and the root can hold
                // more entries than BeginScan counted if it changes during the scan; value 7 of
                // maximum 7 plus 1 stays 7.
                this.progressBar.Value = progress <= this.progressBar.Maximum ? progress : this.progressBar.Maximum;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Setting DialogResult closes the modal form, which runs formClosing again; the worker
            // is no longer busy by then, so the close goes through.
            this.DialogResult = DialogResult.OK;

            // A cancel that the user asked for is reported by formClosed; a scan that cancelled
            // itself is reported as aborted here.
            if (!e.Cancelled)
            {
                var data = new DriveScanCompletedEventArgs(this.disk, e.Cancelled);
                this.DriveScanCompleted(this, data);
            }
            else if (!this.backgroundWorker.CancellationPending)
            {
                this.DriveScanCompleted(this, new DriveScanCompletedEventArgs(null, true));
            }
        }

        private void formClosed(object sender, FormClosedEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.DriveScanCompleted(this, new DriveScanCompletedEventArgs(null, true));
            }
        }

        private void formClosing(object sender, FormClosingEventArgs e)
        {
            // A close request during the scan is refused and turned into a cancellation request;
            // the worker's completion then closes the form on a second pass.
            if (this.backgroundWorker.IsBusy)
            {
                this.backgroundWorker.CancelAsync();

                e.Cancel = true;
            }
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Created anew by each BeginScan, filled on the worker thread and handed to subscribers
        /// when the scan finishes.
        /// </summary>
        private DISK disk;
        private DoWorkEventArgs doWorkEventArgs;
        private DriveInfo drive;


        /// <summary>
        /// 読み取りが完了したときのイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">イベントが発生した理由</param>
        public delegate void DriveScanCompletedEventHandler(object sender, DriveScanCompletedEventArgs e);

        /// <summary>
        /// イベントの対象となる処理を表すパラメーター
        /// </summary>
        public class DriveScanCompletedEventArgs : EventArgs
        {
            /// <summary>
            /// 取り消し中か否かを表す
            /// </summary>
            public bool Aborted { get; private set; }
            /// <summary>
            /// ディスク
            /// </summary>
            public DISK Disk { get; private set; }

            /// <summary>
            /// ディスクの再スキャンを行うためのフォームを提供します
            /// </summary>
            /// <param name="disk">ディスク</param>
            /// <param name="aborted">取り消し中か否かを表す</param>
            public DriveScanCompletedEventArgs(DISK disk, bool aborted)
            {
                // In every shown call Aborted is true exactly when Disk is null, so subscribers
                // can test either one.
                this.Aborted = aborted;
                this.Disk = disk;
            }
        }
    }
}
