/*
 * A Windows Forms control that lists disk records in a virtual-mode grid, shows the selected
 * disk's contents in a file view, and shows its details in a read-only text box. The grid stores
 * only a row count; CellValueNeeded reads every cell from the disks list by row index, so the list
 * order and the grid's row count must stay in step after every change. Add, Delete and Undo change
 * both together and record in BeforeOperation what was added and removed, so that Undo can replay
 * the reverse. Confirmations are raised through the RequireMessageBox event rather than shown
 * here. Clear runs on Load and creates the list and the undo record, so most members need it to
 * have run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace dlmp
{
    public class DiskListView:UserControl
    {
        /// <summary>
        /// Holds the header text set by InitializeComponent, so setHeaderText can append a unit
        /// suffix to the plain text each time instead of stacking suffixes.
        /// </summary>
        private readonly string blankSizeHeaderText;
        private readonly string capacityHeaderText;
        /// <summary>
        /// Set by Leave and reset by SelectionChanged and CellClick, so the first click after the
        /// grid regains focus reloads the file view even when that click does not change the
        /// selection.
        /// </summary>
        private bool cellClickEnabled;
        /// <summary>
        /// Row i of the grid always shows disks[i]. sortDisks replaces this list with a new one, so
        /// a reference taken earlier from GetDisks stops reflecting the grid after a sort.
        /// </summary>
        private List<DISK> disks;
        /// <summary>
        /// Caption for message boxes, set by Add and by the public Delete before they prompt.
        /// </summary>
        private string operation;
        private SizeUnits sizeUnit;
        private readonly string usingSizeHeaderText;
        
        /// <summary>
        /// The undo record of the last Add or Delete; Clear replaces it, and Undo rewrites it so
        /// that a second Undo reverses the first.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BEFOREOPERATION BeforeOperation { get; set; }
        public int CountOfDisks
        {
            get
            {
                return disks.Count;
            }
        }
        /// <summary>
        /// Reports whether any of the three inner controls has focus, which the control itself
        /// usually does not.
        /// </summary>
        public bool Focused
        {
            get
            {
                return dataGridViewDisks.Focused || fileView.Focused || textBoxInformation.Focused;
            }
        }
        public bool OrderByFilesystem
        {
            get
            {
                return fileView.OrderByFilesystem;
            }
            set
            {
                fileView.OrderByFilesystem = value;
            }
        }
        public SizeUnits SizeUnit
        {
            get
            {
                return sizeUnit;
            }
            // The file view gets the new unit first. The text box is rewritten here only when no
            // tree node is selected; otherwise it is left as it is. The header suffix is updated,
            // and Refresh makes the virtual grid request every value again in the new unit.
            set
            {
                sizeUnit= value;
                fileView.SizeUnit = sizeUnit;
                if (fileView.treeView.SelectedNode == null)
                {
                    setInformation();
                }
                setHeaderText();
                dataGridViewDisks.Refresh();
            }
        }
        /// <summary>
        /// A column index means ascending order by that column, and the index plus 100 means
        /// descending order; sortDisks decodes it and ColumnHeaderMouseClick toggles it.
        /// </summary>
        public int SortState { get; set; }
        
        /// <summary>
        /// Starts with an empty handler, so the event can be raised without a null check.
        /// </summary>
        public event RequireMessageBoxEventHandler RequireMessageBox = delegate { };

        /// <summary>
        /// Key selectors for the OrderBy and OrderByDescending calls in sortDisks.
        /// </summary>
        private Func<DISK, DateTime> funcAddedTime = delegate(DISK n) { return n.AddedTime; };
        private Func<DISK, long> funcBlankSize = delegate(DISK n) { return n.BlankSize; };
        private Func<DISK, long> funcCapacity = delegate(DISK n) { return n.Capacity; };
        private Func<DISK, DateTime> funcCreationTime = delegate(DISK n) { return n.CreationTime; };
        private Func<DISK, int> funcDirectories = delegate(DISK n) { return n.Directories; };
        private Func<DISK, int> funcFiles = delegate(DISK n) { return n.Files; };
        private Func<DISK, DateTime> funcLastAccessTime = delegate(DISK n) { return n.LastAccessTime; };
        private Func<DISK, DateTime> funcLastWriteTime = delegate(DISK n) { return n.LastWriteTime; };
        private Func<DISK, string> funcName = delegate(DISK n) { return n.Name; };
        private Func<DISK, string> funcType = delegate(DISK n) { return n.Type; };
        private Func<DISK, long> funcUsingSize = delegate(DISK n) { return n.UsingSize; };

        /// <summary>
        /// Header texts can only be captured after InitializeComponent has set them. The initial
        /// sort is ascending by name.
        /// </summary>
        public DiskListView()
        {
            InitializeComponent();
            blankSizeHeaderText = columnBlankSize.HeaderText;
            capacityHeaderText = columnCapacity.HeaderText;
            fileView.TextBox = textBoxInformation;
            SortState = (int)COLUMN.Name;
            usingSizeHeaderText = columnUsingSize.HeaderText;
        }

        /// <summary>
        /// Merges a batch into the list. For each incoming disk, every existing index with the same
        /// name is collected. When duplicates are not allowed, the matches are replaced; if
        /// overWrite is false, the user is asked first. Cancel stops the batch but keeps what was
        /// already added, and No skips only that disk. Returns false for null or empty input, or
        /// when nothing ends up added. The caption defaults to "追加" when none is given.
        /// </summary>
        public bool Add(List<DISK> disks, bool allowDuplication, bool overWrite, string operation)
        {
            this.operation = (!string.IsNullOrEmpty(operation)) ? operation : "追加";
            if (disks == null || disks.Count < 1)
            {
                return false;
            }
            var addDisks = new List<string>(disks.Count);
            var deleteDisks = new List<DISK>(disks.Count);
            for (int i = 0; i < disks.Count; i++)
            {
                // Walks the list with FindIndex from j onward until it returns -1. Example: with
                // names [A,B,A], adding A gives found = [0,2].
                var found = new List<int>();
                for (int j = 0; j >= 0 && j < this.disks.Count; )
                {
                    j = this.disks.FindIndex(j, delegate(DISK d) { return d.Name == disks[i].Name; });
                    if (j >= 0)
                    {
                        found.Add(j);
                        j++;
                    }
                }
                // With allowDuplication set, duplicate names are kept side by side and nothing is
                // replaced.
                if (!allowDuplication && found.Count > 0)
                {
                    if (!overWrite)
                    {
                        var dialogResult = showMessageBox(string.Format("{0}\r\nはデータに存在します。上書きしますか？", disks[i].Name), this.operation, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                        if (dialogResult == DialogResult.Cancel)
                        {
                            break;
                        }
                        if (dialogResult != DialogResult.Yes)
                        {
                            continue;
                        }
                    }
                    // Only the disks in front of the rows count have grid rows; those after them were
                    // appended earlier in this batch and were not in the list before it.
                    var rows = dataGridViewDisks.Rows.Count;
                    // found is ascending, and each RemoveAt shifts the later rows up by one, so
                    // the j-th removal uses found[j] - j. Example: found [0,2] removes row 0 and
                    // then row 1, which held the old row 2.
                    for (int j = 0; j < found.Count && found[j] < rows; j++)
                    {
                        deleteDisks.Add(this.disks[found[j]]);
                        dataGridViewDisks.Rows.RemoveAt(found[j] - j);
                    }
                    // This also removes same-name disks appended earlier in this batch. Those had
                    // no rows, so only the grid removals above are recorded in deleteDisks.
                    this.disks.RemoveAll(delegate(DISK d) { return d.Name == disks[i].Name; });
                }
                this.disks.Add(disks[i]);
                addDisks.Add(disks[i].Name);
            }
            if (addDisks.Count < 1)
            {
                return false;
            }
            // Copies are stored, so later changes to the local lists cannot alter the undo record.
            BeforeOperation.AddedDisks = addDisks.ToList();
            BeforeOperation.DeletedDisks = deleteDisks.ToList();
            // Sorting moves disks to new row indexes, so a kept current cell would point at a
            // different disk.
            dataGridViewDisks.CurrentCell = null;
            // Adds only the net new rows. Example: 5 disks and a batch of 3 where one replaces an
            // existing disk: rows drop to 4, the list goes 5-1+3=7, and 3 rows are added.
            dataGridViewDisks.Rows.Add(this.disks.Count - dataGridViewDisks.Rows.Count);
            sortDisks(SortState, true);
            return true;
        }
        public void Clear()
        {
            dataGridViewDisks.Rows.Clear();
            fileView.Clear();
            disks = new List<DISK>();
            BeforeOperation = new BEFOREOPERATION();
        }
        /// <summary>
        /// Tries the grid, then the file view, then the text box, depending on which has focus. An
        /// exception from the clipboard is returned as false.
        /// </summary>
        public bool CopyToClipboard()
        {
            if (dataGridViewDisks.Focused && dataGridViewDisks.SelectedRows.Count > 0)
            {
                try
                {
                    // With single full-row selection, the first selected cell's row index
                    // identifies the disk.
                    Clipboard.SetText(disks[dataGridViewDisks.SelectedCells[0].RowIndex].Name);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            if(fileView.Focused)
            {
                return fileView.CopyToClipboard();
            }
            if (textBoxInformation.Focused)
            {
                try
                {
                    // Copies the highlighted text if there is any, otherwise the whole text.
                    Clipboard.SetText(textBoxInformation.SelectedText.Length > 0 ? textBoxInformation.SelectedText : textBoxInformation.Text);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Asks for confirmation, then deletes the selected disk by its name through
        /// Delete(string). Returns the deleted name, or null when nothing is selected, the user
        /// declines, or the delete fails.
        /// </summary>
        public string Delete()
        {
            operation = "削除";
            var selectedCells = dataGridViewDisks.SelectedCells;
            if (selectedCells.Count < 1)
            {
                return null;
            }
            var name = disks[selectedCells[0].RowIndex].Name;
            if (showMessageBox(string.Format("{0}\r\nを削除しますか？",name), operation, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes
                && Delete(name))
            {
                dataGridViewDisks.CurrentCell = null;
                return name;
            }
            return null;
        }
        /// <summary>
        /// Removes the row and the list entry at the same index, so they stay aligned. The undo
        /// record becomes exactly this one deleted disk with nothing added. An index of -1 from
        /// IndexOf returns false.
        /// </summary>
        private bool Delete(int index)
        {
            if (index < 0 || disks.Count < 1)
            {
                return false;
            }
            BeforeOperation.DeletedDisks.Clear();
            BeforeOperation.DeletedDisks.Add(disks[index]);
            BeforeOperation.AddedDisks.Clear();
            dataGridViewDisks.CurrentCell = null;
            dataGridViewDisks.Rows.RemoveAt(index);
            disks.Remove(disks[index]);
            return true;
        }
        /// <summary>
        /// Each single Delete overwrites BeforeOperation.DeletedDisks with one disk, so the removed
        /// disks are gathered here and written back as one list at the end. Returns false if any
        /// name is missing or nothing was deleted; each successful single delete leaves AddedDisks
        /// empty.
        /// </summary>
        public bool Delete(List<string> diskNames)
        {
            bool result = true;
            var disks = new List<DISK>(diskNames.Count);
            foreach (var name in diskNames)
            {
                if (Delete(name))
                {
                    disks.AddRange(BeforeOperation.DeletedDisks);
                }
                else
                {
                    result = false;
                }
            }
            if (disks.Count > 0)
            {
                BeforeOperation.DeletedDisks = disks.ToList();
            }
            else
            {
                result = false;
            }
            return result;
        }
        public bool Delete(string diskName)
        {
            // IndexOf returns the first disk with this name, or -1, which Delete(int) rejects.
            return Delete(IndexOf(diskName));
        }
        /// <summary>
        /// The catch rethrows unchanged, so exceptions from ExportEngine reach the caller; the
        /// export methods below do the same.
        /// </summary>
        public string ExportForDlm()
        {
            try
            {
                return ExportEngine.ExportForDlm(disks);
            }
            catch
            {
                throw;
            }
        }
        public string ExportContents()
        {
            try
            {
                return ExportEngine.ExportToCsvContents(disks, sizeUnit);
            }
            catch
            {
                throw;
            }
        }
        public string ExportDisks()
        {
            try
            {
                return ExportEngine.ExportToCsvDisks(disks, sizeUnit);
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Checks this level's files (unless only directories are searched), then this level's
        /// subdirectories (unless only files are searched), then recurses into each subdirectory.
        /// It returns true at the first match, so the deeper levels are searched depth-first.
        /// </summary>
        private bool FindFile(DIRECTORY directory, SearchSettings settings)
        {
            if (settings.TargetType != SearchSettings.Type.Directory)
            {
                foreach (var file in directory.Files)
                {
                    if (settings.IsMatch(file))
                    {
                        return true;
                    }
                }
            }
            if (settings.TargetType != SearchSettings.Type.File)
            {
                foreach (var dir in directory.Directories)
                {
                    if (settings.IsMatch(dir))
                    {
                        return true;
                    }
                }
            }
            if (directory.Directories.Count > 0)
            {
                foreach (var dir in directory.Directories)
                {
                    if (FindFile(dir, settings))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the live list itself, not a copy, so changing it changes what the grid shows
        /// without updating the row count.
        /// </summary>
        public List<DISK> GetDisks()
        {
            return disks;
        }
        public int IndexOf(string diskName)
        {
            return disks.FindIndex(delegate(DISK d) { return d.Name == diskName; });
        }
        /// <summary>
        /// First asks the file view to continue within the current disk. If that fails, it scans
        /// the disks after (forward) or before the selected row. A disk is a hit if it matches
        /// itself or anything in its tree matches. There is no wrap-around: forward from the last
        /// row returns false. With nothing selected, the scan starts at row 0 going forward or at
        /// the last row going back.
        /// </summary>
        public bool Search(bool forward, bool orderByFilesystem, SearchSettings settings)
        {
            if (disks.Count < 1)
            {
                return false;
            }
            if(fileView.Search(forward,orderByFilesystem,settings))
            {
                return true;
            }
            int start = 0;
            if(dataGridViewDisks.SelectedCells.Count < 1)
            {
                if(!forward)
                {
                    start = disks.Count - 1;
                }
            }
            else if(forward)
            {
                if (dataGridViewDisks.SelectedCells[0].RowIndex < disks.Count - 1)
                {
                    start = dataGridViewDisks.SelectedCells[0].RowIndex + 1;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if(dataGridViewDisks.SelectedCells[0].RowIndex > 0)
                {
                    start = dataGridViewDisks.SelectedCells[0].RowIndex - 1;
                }
                else
                {
                    return false;
                }
            }
            // end is an exclusive bound: Count going forward, -1 going back, with step +1 or -1.
            int end;
            int iterate = 1;
            if (forward)
            {
                end = disks.Count;
            }
            else
            {
                end = -1;
                iterate = -iterate;
            }
            for (int i = start; i != end; i += iterate)
            {
                if(settings.IsMatch(disks[i]))
                {
                    dataGridViewDisks.CurrentCell = dataGridViewDisks[(int)COLUMN.Name, i];
                    return true;
                }
                // Selecting the row raises SelectionChanged, which loads this disk into the file
                // view, so the following fileView.Search moves to the match inside it.
                if (FindFile(disks[i].Root, settings))
                {
                    dataGridViewDisks.CurrentCell = dataGridViewDisks[(int)COLUMN.Name, i];
                    return fileView.Search(forward, orderByFilesystem, settings);
                }
            }
            return false;
        }
        /// <summary>
        /// Adds one disk with the caption "検出", then selects its row. The index is looked up after
        /// Add because the sort has moved the disk.
        /// </summary>
        public bool SetDisk(DISK disk, bool allowDuplication, bool overWrite)
        {
            var disks = new List<DISK>();
            disks.Add(disk);
            if (!Add(disks, allowDuplication, overWrite, "検出"))
            {
                return false;
            }
            dataGridViewDisks.CurrentCell = dataGridViewDisks[(int)COLUMN.Name, this.disks.IndexOf(disk)];
            return true;
        }
        /// <summary>
        /// Removes the disks named as added and re-adds the deleted ones with duplicates allowed
        /// and overwriting on, so no prompt appears. Afterwards AddedDisks holds the re-added names
        /// and DeletedDisks the disks just removed, so a second Undo redoes the change. Returns
        /// true whenever there was something to undo, even if a step failed.
        /// </summary>
        public bool Undo()
        {
            if (!BeforeOperation.CanUndo)
            {
                return false;
            }
            // Copies are needed because Delete(int) clears these same list objects in place.
            var addedDisks = BeforeOperation.AddedDisks.ToList();
            var deletedDisks = BeforeOperation.DeletedDisks.ToList();
            var keepingDeletedDisks = new List<DISK>(addedDisks.Count);
            if (Delete(addedDisks))
            {
                keepingDeletedDisks = BeforeOperation.DeletedDisks.ToList();
            }
            // With duplicates allowed, Add records no deletions, so the removals from the Delete
            // above are restored into the record afterwards.
            if (Add(deletedDisks, true, true, "元に戻す"))
            {
                BeforeOperation.DeletedDisks = keepingDeletedDisks;
            }
            return true;
        }
        /// <summary>
        /// Loads the selected disk into the file view and refreshes the text box only when Apply
        /// reports success; with no selection the file view is cleared. An exception leaves both as
        /// they were.
        /// </summary>
        private void setFileView()
        {
            var selectedCells = dataGridViewDisks.SelectedCells;
            if (selectedCells.Count < 1)
            {
                fileView.Clear();
                return;
            }
            try
            {
                var index = selectedCells[0].RowIndex;
                var disk = disks[index];
                if (fileView.Apply(disk))
                {
                    setInformation();
                }
            }
            catch
            {
            }
        }
        private void setHeaderText()
        {
            string suffix;
            // For Auto no unit goes in the header; otherwise "(suffix)" is added to each saved
            // size header.
            if (sizeUnit == SizeUnits.Auto)
            {
                suffix = string.Empty;
            }
            else
            {
                suffix = string.Format("({0})", SizeExpression.GetSuffix(sizeUnit));
            }
            columnBlankSize.HeaderText = blankSizeHeaderText + suffix;
            columnCapacity.HeaderText = capacityHeaderText + suffix;
            columnUsingSize.HeaderText = usingSizeHeaderText + suffix;
        }
        /// <summary>
        /// The index is shown 1-based, and the folder count is reduced by one, as in the grid's
        /// folder column. Sizes always pass true as the third argument, whatever the unit.
        /// </summary>
        private void setInformation()
        {
            var selectedCells = dataGridViewDisks.SelectedCells;
            string information;
            if(selectedCells.Count < 1)
            {
                information = string.Empty;
            }
            else
            {
                var index = selectedCells[0].RowIndex;
                var disk = disks[index];
                information = string.Format("INDEX: {0} 名前: {1}\r\n" +
                    "種類: {2} 容量: {3} 使用領域: {4} 空き領域: {5}\r\n" +
                    "フォルダ数: {6} ファイル数: {7} 作成日時: {8} 更新日時: {9}\r\n" +
                    "アクセス日時: {10} リスト登録日時: {11}", index + 1, disk.Name,
                    disk.Type, SizeExpression.ToString(disk.Capacity, sizeUnit, true), SizeExpression.ToString(disk.UsingSize, sizeUnit, true), SizeExpression.ToString(disk.BlankSize, sizeUnit, true),
                    disk.Directories - 1, disk.Files, disk.CreationTime, disk.LastWriteTime, disk.LastAccessTime,
                    disk.AddedTime);
            }
            textBoxInformation.Text = information;
        }
        /// <summary>
        /// Raises the event and returns whatever result a handler stored in the arguments; the
        /// control never opens a dialog itself.
        /// </summary>
        private DialogResult showMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var e = new RequireMessageBoxEventArgs(text, caption, buttons, icon);
            RequireMessageBox(this, e);
            return e.DialogResult;
        }
        /// <summary>
        /// Any sort code not listed falls to the default, ascending by name. OrderBy is stable, so
        /// tied disks keep their previous relative order. Returns false on an empty list and leaves
        /// it untouched. The row count is not changed; Refresh makes the virtual grid read the new
        /// order.
        /// </summary>
        private bool sortDisks(int sortType, bool refresh)
        {
            if (disks.Count < 1)
            {
                return false;
            }
            IOrderedEnumerable<DISK> sortedDisks = null;
            switch (sortType)
            {
                default:
                case (int)COLUMN.Name:
                    sortedDisks = disks.OrderBy(funcName);
                    break;
                case (int)COLUMN.Type:
                    sortedDisks = disks.OrderBy(funcType);
                    break;
                case (int)COLUMN.Capacity:
                    sortedDisks = disks.OrderBy(funcCapacity);
                    break;
                case (int)COLUMN.UsingSize:
                    sortedDisks = disks.OrderBy(funcUsingSize);
                    break;
                case (int)COLUMN.BlankSize:
                    sortedDisks = disks.OrderBy(funcBlankSize);
                    break;
                case (int)COLUMN.Directories:
                    sortedDisks = disks.OrderBy(funcDirectories);
                    break;
                case (int)COLUMN.Files:
                    sortedDisks = disks.OrderBy(funcFiles);
                    break;
                case (int)COLUMN.CreationTime:
                    sortedDisks = disks.OrderBy(funcCreationTime);
                    break;
                case (int)COLUMN.LastWriteTime:
                    sortedDisks = disks.OrderBy(funcLastWriteTime);
                    break;
                case (int)COLUMN.LastAccessTime:
                    sortedDisks = disks.OrderBy(funcLastAccessTime);
                    break;
                case (int)COLUMN.AddedTime:
                    sortedDisks = disks.OrderBy(funcAddedTime);
                    break;
                case (int)COLUMN.Name + 100:
                    sortedDisks = disks.OrderByDescending(funcName);
                    break;
                case (int)COLUMN.Type + 100:
                    sortedDisks = disks.OrderByDescending(funcType);
                    break;
                case (int)COLUMN.Capacity + 100:
                    sortedDisks = disks.OrderByDescending(funcCapacity);
                    break;
                case (int)COLUMN.UsingSize + 100:
                    sortedDisks = disks.OrderByDescending(funcUsingSize);
                    break;
                case (int)COLUMN.BlankSize + 100:
                    sortedDisks = disks.OrderByDescending(funcBlankSize);
                    break;
                case (int)COLUMN.Directories + 100:
                    sortedDisks = disks.OrderByDescending(funcDirectories);
                    break;
                case (int)COLUMN.Files + 100:
                    sortedDisks = disks.OrderByDescending(funcFiles);
                    break;
                case (int)COLUMN.CreationTime + 100:
                    sortedDisks = disks.OrderByDescending(funcCreationTime);
                    break;
                case (int)COLUMN.LastWriteTime + 100:
                    sortedDisks = disks.OrderByDescending(funcLastWriteTime);
                    break;
                case (int)COLUMN.LastAccessTime + 100:
                    sortedDisks = disks.OrderByDescending(funcLastAccessTime);
                    break;
                case (int)COLUMN.AddedTime + 100:
                    sortedDisks = disks.OrderByDescending(funcAddedTime);
                    break;
            }
            // The selection is cleared before the order changes, so no selected row index ends up
            // pointing at a disk that has moved.
            dataGridViewDisks.ClearSelection();
            dataGridViewDisks.Refresh();
            disks = sortedDisks.ToList();
            if(refresh)
            {
                dataGridViewDisks.Refresh();
            }
            return true;
        }
        
        /// <summary>
        /// Reloads the file view once after the grid regained focus; later clicks on the same row
        /// do nothing until the next Leave.
        /// </summary>
        private void dataGridViewDisks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if(cellClickEnabled)
            {
                setFileView();
                cellClickEnabled = false;
            }
        }
        /// <summary>
        /// Virtual-mode callback: values come from disks[e.RowIndex]. e.ColumnIndex is the column's
        /// Index, which user reordering of display positions does not change, so it lines up with
        /// the COLUMN values.
        /// </summary>
        private void dataGridViewDisks_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var disk = disks[e.RowIndex];
            switch(e.ColumnIndex)
            {
                case (int)COLUMN.Name:
                    e.Value = disk.Name;
                    break;
                case (int)COLUMN.Type:
                    e.Value = disk.Type;
                    break;
                case (int)COLUMN.Capacity:
                    e.Value = SizeExpression.ToString(disk.Capacity, SizeUnit, (sizeUnit == SizeUnits.Auto));
                    break;
                case (int)COLUMN.UsingSize:
                    e.Value = SizeExpression.ToString(disk.UsingSize, SizeUnit, (sizeUnit == SizeUnits.Auto));
                    break;
                case (int)COLUMN.BlankSize:
                    e.Value = SizeExpression.ToString(disk.BlankSize, SizeUnit, (sizeUnit == SizeUnits.Auto));
                    break;
                case (int)COLUMN.Directories:
                    e.Value = (disk.Directories - 1).ToString();
                    break;
                case (int)COLUMN.Files:
                    e.Value = disk.Files.ToString();
                    break;
                case (int)COLUMN.CreationTime:
                    e.Value = disk.CreationTime.ToString();
                    break;
                case (int)COLUMN.LastWriteTime:
                    e.Value = disk.LastWriteTime.ToString();
                    break;
                case (int)COLUMN.LastAccessTime:
                    e.Value = disk.LastAccessTime.ToString();
                    break;
                case (int)COLUMN.AddedTime:
                    e.Value = disk.AddedTime.ToString();
                    break;
            }
        }
        private void dataGridViewDisks_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A new column sorts ascending, and the same column again adds 100 for descending.
            // Example for column 2: 2, then 102, then back to 2, because 102 differs from 2.
            SortState = (SortState != e.ColumnIndex) ? e.ColumnIndex : SortState + 100;
            sortDisks(SortState, true);
        }
        /// <summary>
        /// Home and End jump to the first and last rows, and Delete runs the confirmed delete.
        /// Other keys, and every key on an empty grid, are left unhandled for the grid's default
        /// handling.
        /// </summary>
        private void dataGridViewDisks_KeyDown(object sender, KeyEventArgs e)
        {
            if(dataGridViewDisks.Rows.Count < 1)
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
            switch(e.KeyCode)
            {
                case Keys.Home:
                    dataGridViewDisks.CurrentCell = dataGridViewDisks.Rows[0].Cells[(int)COLUMN.Name];
                    break;
                case Keys.End:
                    dataGridViewDisks.CurrentCell = dataGridViewDisks.Rows[dataGridViewDisks.Rows.Count - 1].Cells[(int)COLUMN.Name];
                    break;
                case Keys.Delete:
                    Delete();
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }
        private void dataGridViewDisks_Leave(object sender, EventArgs e)
        {
            cellClickEnabled = true;
        }
        private void dataGridViewDisks_SelectionChanged(object sender, EventArgs e)
        {
            // A selection change already reloads the view, so the click that caused it must not
            // load it again.
            setFileView();
            cellClickEnabled = false;
        }
        /// <summary>
        /// Creates the list and the undo record before the grid can request any cell values.
        /// </summary>
        private void load(object sender, EventArgs e)
        {
            Clear();
        }

        private IContainer components;
        private Label labelDisk;
        private Label labelContents;
        private FileView fileView;
        private Panel panelViews;
        private Panel panelContents;
        private Splitter splitter;
        private Panel panelDisks;
        private DataGridView dataGridViewDisks;
        public TextBox textBoxInformation;
        private DataGridViewTextBoxColumn columnDiskName;
        private DataGridViewTextBoxColumn columnType;
        private DataGridViewTextBoxColumn columnCapacity;
        private DataGridViewTextBoxColumn columnUsingSize;
        private DataGridViewTextBoxColumn columnBlankSize;
        private DataGridViewTextBoxColumn columnDirectories;
        private DataGridViewTextBoxColumn columnFiles;
        private DataGridViewTextBoxColumn columnCreationTime;
        private DataGridViewTextBoxColumn columnLastWriteTime;
        private DataGridViewTextBoxColumn columnLastAccessTime;
        private DataGridViewTextBoxColumn columnAddedTime;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: the disk grid on the left, a splitter, the file view filling the
        /// rest, and the text box docked at the bottom. VirtualMode makes the grid pull its values
        /// through CellValueNeeded. The columns are added in the order of the COLUMN values that
        /// the handlers use as indexes.
        /// </summary>
        private void InitializeComponent()
        {
            var capacityCellStyle = new DataGridViewCellStyle();
            var usingSizeCellStyle = new DataGridViewCellStyle();
            var blankSizeCellStyle = new DataGridViewCellStyle();
            var directoriesCellStyle = new DataGridViewCellStyle();
            var filesCellStyle = new DataGridViewCellStyle();
            labelDisk = new Label();
            labelContents = new Label();
            textBoxInformation = new TextBox();
            panelViews = new Panel();
            panelContents = new Panel();
            fileView = new FileView();
            splitter = new Splitter();
            panelDisks = new Panel();
            dataGridViewDisks = new DataGridView();
            columnDiskName = new DataGridViewTextBoxColumn();
            columnType = new DataGridViewTextBoxColumn();
            columnCapacity = new DataGridViewTextBoxColumn();
            columnUsingSize = new DataGridViewTextBoxColumn();
            columnBlankSize = new DataGridViewTextBoxColumn();
            columnDirectories = new DataGridViewTextBoxColumn();
            columnFiles = new DataGridViewTextBoxColumn();
            columnCreationTime = new DataGridViewTextBoxColumn();
            columnLastWriteTime = new DataGridViewTextBoxColumn();
            columnLastAccessTime = new DataGridViewTextBoxColumn();
            columnAddedTime = new DataGridViewTextBoxColumn();
            panelViews.SuspendLayout();
            panelContents.SuspendLayout();
            panelDisks.SuspendLayout();
            ((ISupportInitialize)dataGridViewDisks).BeginInit();
            SuspendLayout();

            labelDisk.AutoSize = true;
            labelDisk.Dock = DockStyle.Top;
            labelDisk.Location = new Point(0, 0);
            labelDisk.Name = "labelDisk";
            labelDisk.Size = new Size(57, 12);
            labelDisk.TabIndex = 0;
            labelDisk.Text = "ディスク(&D):";

            labelContents.AutoSize = true;
            labelContents.Dock = DockStyle.Top;
            labelContents.Location = new Point(0, 0);
            labelContents.Name = "labelContents";
            labelContents.Size = new Size(47, 12);
            labelContents.TabIndex = 0;
            labelContents.Text = "内容(&C):";

            textBoxInformation.Dock = DockStyle.Bottom;
            textBoxInformation.Location = new Point(0, 199);
            textBoxInformation.Multiline = true;
            textBoxInformation.Name = "textBoxInformation";
            textBoxInformation.ReadOnly = true;
            textBoxInformation.ScrollBars = ScrollBars.Vertical;
            textBoxInformation.Size = new Size(582, 54);
            textBoxInformation.TabIndex = 1;

            panelViews.Controls.Add(panelContents);
            panelViews.Controls.Add(splitter);
            panelViews.Controls.Add(panelDisks);
            panelViews.Dock = DockStyle.Fill;
            panelViews.Location = new Point(0, 0);
            panelViews.Margin = new Padding(0);
            panelViews.Name = "panelViews";
            panelViews.Size = new Size(582, 199);
            panelViews.TabIndex = 0;

            panelContents.Controls.Add(fileView);
            panelContents.Controls.Add(labelContents);
            panelContents.Dock = DockStyle.Fill;
            panelContents.Location = new Point(293, 0);
            panelContents.Margin = new Padding(0);
            panelContents.Name = "panelContents";
            panelContents.Size = new Size(289, 199);
            panelContents.TabIndex = 2;

            fileView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fileView.Location = new Point(3, 15);
            fileView.Margin = new Padding(3, 3, 0, 3);
            fileView.Name = "fileView";
            fileView.OrderByFilesystem = true;
            fileView.Size = new Size(286, 181);
            fileView.SizeUnit = SizeUnits.Byte;
            fileView.TabIndex = 1;
            fileView.TextBox = null;

            splitter.Location = new Point(289, 0);
            splitter.Name = "splitter";
            splitter.Size = new Size(4, 199);
            splitter.TabIndex = 1;
            splitter.TabStop = false;

            panelDisks.Controls.Add(dataGridViewDisks);
            panelDisks.Controls.Add(labelDisk);
            panelDisks.Dock = DockStyle.Left;
            panelDisks.Location = new Point(0, 0);
            panelDisks.Margin = new Padding(0);
            panelDisks.Name = "panelDisks";
            panelDisks.Size = new Size(289, 199);
            panelDisks.TabIndex = 0;

            dataGridViewDisks.AllowUserToAddRows = false;
            dataGridViewDisks.AllowUserToDeleteRows = false;
            dataGridViewDisks.AllowUserToOrderColumns = true;
            dataGridViewDisks.AllowUserToResizeRows = false;
            dataGridViewDisks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewDisks.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewDisks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewDisks.Columns.AddRange(new DataGridViewColumn[] {
                columnDiskName,
                columnType,
                columnCapacity,
                columnUsingSize,
                columnBlankSize,
                columnDirectories,
                columnFiles,
                columnCreationTime,
                columnLastWriteTime,
                columnLastAccessTime,
                columnAddedTime});
            dataGridViewDisks.Location = new Point(0, 15);
            dataGridViewDisks.Margin = new Padding(0, 3, 3, 3);
            dataGridViewDisks.MultiSelect = false;
            dataGridViewDisks.Name = "dataGridViewDisks";
            dataGridViewDisks.ReadOnly = true;
            dataGridViewDisks.RowHeadersVisible = false;
            dataGridViewDisks.RowTemplate.Height = 18;
            dataGridViewDisks.RowTemplate.ReadOnly = true;
            dataGridViewDisks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewDisks.Size = new Size(286, 181);
            dataGridViewDisks.StandardTab = true;
            dataGridViewDisks.TabIndex = 1;
            dataGridViewDisks.VirtualMode = true;
            dataGridViewDisks.CellClick += dataGridViewDisks_CellClick;
            dataGridViewDisks.CellValueNeeded += dataGridViewDisks_CellValueNeeded;
            dataGridViewDisks.ColumnHeaderMouseClick += dataGridViewDisks_ColumnHeaderMouseClick;
            dataGridViewDisks.SelectionChanged += dataGridViewDisks_SelectionChanged;
            dataGridViewDisks.KeyDown += dataGridViewDisks_KeyDown;
            dataGridViewDisks.Leave += dataGridViewDisks_Leave;

            columnDiskName.HeaderText = "名前";
            columnDiskName.Name = "columnDiskName";
            columnDiskName.ReadOnly = true;
            columnDiskName.Width = 110;

            columnType.HeaderText = "種類";
            columnType.Name = "columnType";
            columnType.ReadOnly = true;
            columnType.Width = 110;

            capacityCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnCapacity.DefaultCellStyle = capacityCellStyle;
            columnCapacity.HeaderText = "容量";
            columnCapacity.Name = "columnCapacity";
            columnCapacity.ReadOnly = true;
            columnCapacity.Width = 110;

            usingSizeCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnUsingSize.DefaultCellStyle = usingSizeCellStyle;
            columnUsingSize.HeaderText = "使用領域";
            columnUsingSize.Name = "columnUsingSize";
            columnUsingSize.ReadOnly = true;
            columnUsingSize.Width = 110;

            blankSizeCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnBlankSize.DefaultCellStyle = blankSizeCellStyle;
            columnBlankSize.HeaderText = "空き領域";
            columnBlankSize.Name = "columnBlankSize";
            columnBlankSize.ReadOnly = true;
            columnBlankSize.Width = 110;

            directoriesCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnDirectories.DefaultCellStyle = directoriesCellStyle;
            columnDirectories.HeaderText = "フォルダ数";
            columnDirectories.Name = "columnDirectories";
            columnDirectories.ReadOnly = true;
            columnDirectories.Width = 110;

            filesCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            columnFiles.DefaultCellStyle = filesCellStyle;
            columnFiles.HeaderText = "ファイル数";
            columnFiles.Name = "columnFiles";
            columnFiles.ReadOnly = true;
            columnFiles.Width = 110;

            columnCreationTime.HeaderText = "作成日時";
            columnCreationTime.Name = "columnCreationTime";
            columnCreationTime.ReadOnly = true;
            columnCreationTime.Width = 110;

            columnLastWriteTime.HeaderText = "更新日時";
            columnLastWriteTime.Name = "columnLastWriteTime";
            columnLastWriteTime.ReadOnly = true;
            columnLastWriteTime.Width = 110;

            columnLastAccessTime.HeaderText = "アクセス日時";
            columnLastAccessTime.Name = "columnLastAccessTime";
            columnLastAccessTime.ReadOnly = true;
            columnLastAccessTime.Width = 110;

            columnAddedTime.HeaderText = "リスト登録日時";
            columnAddedTime.Name = "columnAddedTime";
            columnAddedTime.ReadOnly = true;
            columnAddedTime.Width = 110;

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelViews);
            Controls.Add(textBoxInformation);
            Margin = new Padding(0);
            Name = "DiskListView";
            Size = new Size(582, 253);
            Load += load;
            panelViews.ResumeLayout(false);
            panelContents.ResumeLayout(false);
            panelContents.PerformLayout();
            panelDisks.ResumeLayout(false);
            panelDisks.PerformLayout();
            ((ISupportInitialize)dataGridViewDisks).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Undo record: added disks are kept by name because Undo deletes them by name, and deleted
        /// disks are kept whole so they can be added back.
        /// </summary>
        public class BEFOREOPERATION
        {
            public List<string> AddedDisks;
            public List<DISK> DeletedDisks;
            /// <summary>
            /// True when either list has entries.
            /// </summary>
            public bool CanUndo
            {
                get
                {
                    return (AddedDisks.Count > 0) || (DeletedDisks.Count > 0);
                }
            }
            public BEFOREOPERATION()
            {
                AddedDisks = new List<string>();
                DeletedDisks = new List<DISK>();
            }
        }
    }
}
