/*
 * Shows a disk's directory tree in a tree view, lets the user re-sort, expand, collapse and search
 * it, and writes details of the selected entry into a caller-supplied text box. Apply builds the
 * whole node tree recursively from the disk root and tags every node with its FILESYSTEM object.
 * Under each parent, directories and files are sorted as two separate groups by the current sort
 * mode. Sort menu clicks change that mode and rebuild the tree through Apply. Search steps node by
 * node with getNextNode or getPrevNode, whose walk order depends on OrderByFilesystem, and tests
 * each tagged object against the search settings.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace dlmp
{
    public partial class FileView : UserControl
    {
        /// <summary>
        /// Kept so that a sort menu click can rebuild the tree from the same data; load and Clear
        /// replace it with an empty DISK.
        /// </summary>
        private DISK disk;
        private SizeUnits sizeUnit;
        /// <summary>
        /// The drop-down items of the reorder menu, set in load; checkSortMenu casts every entry to
        /// ToolStripMenuItem.
        /// </summary>
        private ToolStripItemCollection sortMenus;
        /// <summary>
        /// Starts as None in load, which keeps the disk's own order, and is read by
        /// sort(TreeNode[]) during every build.
        /// </summary>
        private SortType sortMode;

        private Func<TreeNode, DateTime> funcDate = (n) => ((FILESYSTEM)n.Tag).LastWriteTime;
        private Func<TreeNode, string> funcName = (n) => ((FILESYSTEM)n.Tag).Name;
        private Func<TreeNode, long> funcSize = (n) => ((FILESYSTEM)n.Tag).Size;
        /// <summary>
        /// Directory nodes are built with image index 0, so they get an empty key and compare equal
        /// under a type sort.
        /// </summary>
        private Func<TreeNode, string> funcType = (n) => n.ImageIndex != 0 ? ((FILESYSTEM)n.Tag).Extension : string.Empty;

        public bool Focused
        {
            get { return treeView.Focused; }
        }

        public bool OrderByFilesystem { get; set; }

        /// <summary>
        /// Setting the unit re-renders the selected entry's details at once, so the text box shows
        /// sizes in the new unit without a new selection.
        /// </summary>
        public SizeUnits SizeUnit
        {
            get { return sizeUnit; }
            set
            {
                sizeUnit = value;

                var node = treeView.SelectedNode;
                if (node == null)
                    return;

                var target = node.Tag as FILESYSTEM;
                if (target == null)
                    return;

                setInformation(target);
            }
        }

        /// <summary>
        /// Must be assigned before Clear is called or a node is selected, because both write to it
        /// without a null check.
        /// </summary>
        public TextBox TextBox { get; set; }

        public FileView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the whole tree, so selection and expansion state are lost and only the top node
        /// is left expanded. Any exception, for example from a disk without a root, leaves an empty
        /// tree and returns false.
        /// </summary>
        public bool Apply(DISK disk)
        {
            try
            {
                this.disk = disk;

                var root = createTreeNode(this.disk.Root);
                root.ForeColor = System.Drawing.Color.Gray;

                // BeginUpdate stops the control repainting while the old nodes are removed and the
                // new tree is added.
                treeView.BeginUpdate();
                treeView.SelectedNode = null;
                treeView.Nodes.Clear();
                treeView.Nodes.Add(root);
                // TopNode is the root just added, so after a rebuild its first level of children
                // is visible.
                treeView.TopNode.Expand();
                treeView.EndUpdate();
            }
            catch
            {
                this.treeView.Nodes.Clear();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Puts the placeholder text back into the details box, so the box no longer shows an entry
        /// from the old disk.
        /// </summary>
        public bool Clear()
        {
            this.disk = new DISK();
            this.treeView.SelectedNode = null;
            this.treeView.Nodes.Clear();
            this.TextBox.Text = "情報";

            return true;
        }

        /// <summary>
        /// Copies the node's display text, which is the entry name and not its full path; a
        /// clipboard failure is swallowed and reported as false.
        /// </summary>
        public bool CopyToClipboard()
        {
            if (treeView.SelectedNode != null)
            {
                try
                {
                    Clipboard.SetText(this.treeView.SelectedNode.Text);
                    return true;
                }
                catch
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Hides UserControl.Focus so that callers focus the inner tree, which is what the Focused
        /// property reports on.
        /// </summary>
        public new void Focus()
        {
            treeView.Focus();
        }

        /// <summary>
        /// With no selection, a forward search starts at the first root node and a backward one at
        /// the walk's last node. That start node is tested itself, while a selected start is
        /// skipped past. The start node is chosen with the orderByFilesystem argument, but each
        /// step after it follows the OrderByFilesystem property.
        /// </summary>
        public bool Search(bool forward, bool orderByFilesystem, SearchSettings settings)
        {
            if (this.treeView.Nodes.Count < 1)
                return false;

            TreeNode start;
            if (treeView.SelectedNode != null)
            {
                start = treeView.SelectedNode;
            }
            else
            {
                if (forward)
                    start = this.treeView.Nodes[0];
                else
                    start = getLastNode(this.treeView, orderByFilesystem);
            }

            var match = search(start, forward, orderByFilesystem, settings);
            if (match == null)
                return false;

            this.treeView.SelectedNode = match;
            this.treeView.Focus();

            return true;
        }

        /// <summary>
        /// Checks only the clicked item and unchecks the other sort items, whichever direction the
        /// sort now runs in.
        /// </summary>
        private void checkSortMenu(ToolStripMenuItem item)
        {
            foreach (var menu in this.sortMenus)
                ((ToolStripMenuItem)menu).Checked = object.ReferenceEquals(item, menu);
        }

        /// <summary>
        /// Builds the subtree depth-first. All subdirectory nodes are added before any file node,
        /// so directories stay above files whatever the sort mode. File icons come from the
        /// lower-cased extension, so ".JPG" and ".jpg" get the same icon; unlisted extensions keep
        /// the blank icon.
        /// </summary>
        private TreeNode createNode(DIRECTORY directory)
        {
            var parentNode = new TreeNode(directory.Name, 0, 0) { Tag = directory };

            if (directory.Directories != null)
            {
                var dirNodes = new TreeNode[directory.Directories.Count];
                for (int i = 0; i < dirNodes.Length; i++)
                    dirNodes[i] = createNode(directory.Directories[i]);

                parentNode.Nodes.AddRange(sort(dirNodes));
            }

            if (directory.Files != null)
            {
                var fileNodes = new TreeNode[directory.Files.Count];
                for (int i = 0; i < fileNodes.Length; i++)
                {
                    var icon = Icons.Blank;
                    switch (directory.Files[i].Extension.ToLower())
                    {
                        case ".com":
                        case ".exe":
                            icon = Icons.Application;
                            break;

                        case ".doc":
                        case ".txt":
                            icon = Icons.Text;
                            break;

                        case ".bmp":
                        case ".gif":
                        case ".jpeg":
                        case ".jpg":
                        case ".png":
                            icon = Icons.Image;
                            break;
                    }

                    fileNodes[i] = new TreeNode(directory.Files[i].Name, (int)icon, (int)icon) { Tag = directory.Files[i] };
                }

                parentNode.Nodes.AddRange(sort(fileNodes));
            }

            return parentNode;
        }

        private TreeNode createTreeNode(DIRECTORY directory)
        {
            return createNode(directory);
        }

        /// <summary>
        /// Finds the node that the current walk order reaches last. With orderByFilesystem false,
        /// it descends through LastNode to a leaf, the last node in depth-first order. With it
        /// true, it moves from a leaf to earlier siblings until one has children, then descends
        /// into that one, and keeps the last node entered. For root R with children D1(a, b), f1,
        /// f2 it goes f2, f1, D1, b, a and returns b.
        /// </summary>
        private TreeNode getLastNode(TreeView view, bool orderByFilesystem)
        {
            if (view.Nodes.Count < 1)
                return null;

            var node = view.Nodes[view.Nodes.Count - 1];
            var end = node;

            while (node != null)
            {
                if (node.Nodes.Count > 0)
                {
                    node = node.LastNode;
                    end = node;
                }
                else
                {
                    if (orderByFilesystem)
                    {
                        node = node.PrevNode;
                    }
                    else
                    {
                        end = node;
                        break;
                    }
                }
            }

            return end;
        }

        /// <summary>
        /// Without filesystem order this is a plain depth-first walk: first child, else the next
        /// sibling of the node or of its nearest ancestor that has one; R, D1, a, b, f1, f2 for the
        /// tree R(D1(a, b), f1, f2). With filesystem order it lists every sibling first and then
        /// enters the first sibling that has children, giving R, D1, f1, f2, a, b.
        /// </summary>
        private TreeNode getNextNode(TreeNode node)
        {
            if (node == null)
                return null;

            TreeNode next;

            if (!OrderByFilesystem)
            {
                next = node;

                if (next.Nodes.Count > 0)
                    return next.Nodes[0];

                while (next != null)
                {
                    if (next.NextNode != null)
                        return next.NextNode;
                    else
                        next = next.Parent;
                }

                return null;
            }

            next = node.NextNode;
            if (next != null)
                return next;

            // With the siblings used up, this looks for the first sibling in the same list that
            // has children and steps into it.
            next = node.Parent != null ? node.Parent.Nodes[0] : node.TreeView.Nodes[0];
            for (; next != null; next = next.NextNode)
            {
                if (next.Nodes.Count > 0)
                    return next.Nodes[0];
            }

            if (node.Parent == null)
                return null;

            // Then it looks at the parent's later siblings, then at the later siblings of every
            // higher ancestor, so that the next child list is entered; null ends the walk.
            next = node.Parent.NextNode;
            for (; next != null; next = next.NextNode)
            {
                if (next.Nodes.Count > 0)
                    return next.Nodes[0];
            }

            next = node.Parent.Parent;
            for (; next != null; next = next.Parent)
            {
                for (var sibling = next.NextNode; sibling != null; sibling = sibling.NextNode)
                {
                    if (sibling.Nodes.Count > 0)
                        return sibling.Nodes[0];
                }
            }

            return null;
        }

        /// <summary>
        /// The reverse of getNextNode for each order. Without filesystem order, a previous sibling
        /// that has children is descended to its last leaf, for example from f1 to b; with no
        /// previous sibling the parent is returned.
        /// </summary>
        private TreeNode getPrevNode(TreeNode node)
        {
            if (node == null)
                return null;

            TreeNode prev;

            if (!OrderByFilesystem)
            {
                prev = node.PrevNode;

                while (prev != null)
                {
                    if (prev.Nodes.Count > 0)
                        prev = prev.LastNode;
                    else
                        return prev;
                }

                return node.Parent;
            }

            prev = node.PrevNode;
            if (prev != null)
                return prev;

            // With filesystem order and no previous sibling, the parent's earlier siblings are
            // searched for one with children, and the deepest last entry under it is chosen the
            // same way as in getLastNode. For the tree R(D1(a, b), f1, f2), stepping back from a
            // finds none, so it returns R's last child, f2.
            if (node.Parent != null)
            {
                for (prev = node.Parent.PrevNode; prev != null; prev = prev.PrevNode)
                {
                    if (prev.Nodes.Count > 0)
                    {
                        var last = prev.LastNode;
                        var found = last;

                        while (true)
                        {
                            if (last.Nodes.Count > 0)
                            {
                                last = last.LastNode;
                                found = last;
                            }
                            else
                            {
                                if (last.PrevNode != null)
                                    last = last.PrevNode;
                                else
                                    break;
                            }
                        }

                        return found;
                    }
                }

                prev = node.Parent.Parent;
                return prev != null ? prev.LastNode : node.TreeView.Nodes[node.TreeView.Nodes.Count - 1];
            }

            return null;
        }

        private TreeNode search(TreeNode node, bool forward, bool orderByFilesystem, SearchSettings settings)
        {
            if (node == null)
                return null;

            // A node that is already selected was the previous hit, so the walk starts one step
            // past it; an unselected start node (first or last node) is tested itself.
            TreeNode current = node.IsSelected ? (forward ? getNextNode(node) : getPrevNode(node)) : node;

            // Stops at the first entry the settings accept. Reaching either end of the walk
            // returns null, so the search never wraps around.
            while (current != null)
            {
                if (settings.IsMatch((FILESYSTEM)current.Tag))
                    return current;

                current = forward ? getNextNode(current) : getPrevNode(current);
            }

            return null;
        }

        /// <summary>
        /// Compares exact runtime types, so an object of any other type, including a subclass, gets
        /// a header line only.
        /// </summary>
        private void setInformation(FILESYSTEM target)
        {
            var type = target.GetType();
            var information = string.Empty;

            if (type == typeof(FILE))
            {
                var file = (FILE)target;
                information = string.Format("ファイル名: {0}\r\n作成日時: {1} 更新日時: {2} アクセス日時: {3}\r\nサイズ: {4} 読み取り専用: {5} 隠し属性: {6}",
                                            file.Name, file.CreationTime, file.LastWriteTime, file.LastAccessTime,
                                            SizeExpression.ToString(file.Size, sizeUnit, true), file.ReadOnly ? "Yes" : "No", file.Hidden ? "Yes" : "No");
            }
            else if (type == typeof(DIRECTORY))
            {
                var directory = (DIRECTORY)target;
                information = string.Format("フォルダ名: {0}\r\n作成日時: {1} 更新日時: {2} アクセス日時: {3}\r\nサブフォルダ: {4}個 ファイル: {5}個 読み取り専用: {6} 隠し属性: {7}",
                                            directory.Name, directory.CreationTime, directory.LastWriteTime, directory.LastAccessTime,
                                            directory.Directories != null ? directory.Directories.Count : 0, directory.Files != null ? directory.Files.Count : 0,
                                            directory.ReadOnly ? "Yes" : "No", directory.Hidden ? "Yes" : "No");
            }

            // FullPath joins node texts with the tree's path separator. A doubled backslash, as
            // when one node's text already ends with a backslash, is collapsed to one. The method
            // reads SelectedNode rather than target, so it relies on its callers only running it
            // while a node is selected.
            TextBox.Text = string.Format("{0}\r\n{1}", treeView.SelectedNode.FullPath.Replace(@"\\", @"\"), information);
        }

        /// <summary>
        /// Choosing the active order flips to its reverse; any other state switches to the given
        /// order. For example None goes to Name, Name to ReverseName, and ReverseName back to Name.
        /// The tree is then rebuilt with Apply.
        /// </summary>
        private void sort(SortType order, SortType reverseOrder, ToolStripMenuItem menuItem)
        {
            sortMode = sortMode == order ? reverseOrder : order;

            checkSortMenu(menuItem);
            Apply(this.disk);
        }

        /// <summary>
        /// LINQ OrderBy is stable, so entries with equal keys keep the disk's order; None returns
        /// the array unchanged.
        /// </summary>
        private TreeNode[] sort(TreeNode[] nodes)
        {
            TreeNode[] ordered = null;

            switch (sortMode)
            {
                case SortType.Date:
                    ordered = nodes.OrderBy(funcDate).ToArray();
                    break;

                case SortType.Name:
                    ordered = nodes.OrderBy(funcName).ToArray();
                    break;

                case SortType.ReverseDate:
                    ordered = nodes.OrderByDescending(funcDate).ToArray();
                    break;

                case SortType.ReverseName:
                    ordered = nodes.OrderByDescending(funcName).ToArray();
                    break;

                case SortType.ReverseSize:
                    ordered = nodes.OrderByDescending(funcSize).ToArray();
                    break;

                case SortType.ReverseType:
                    ordered = nodes.OrderByDescending(funcType).ToArray();
                    break;

                case SortType.Size:
                    ordered = nodes.OrderBy(funcSize).ToArray();
                    break;

                case SortType.Type:
                    ordered = nodes.OrderBy(funcType).ToArray();
                    break;

                default:
                    ordered = nodes;
                    break;
            }

            return ordered;
        }

        /// <summary>
        /// Cancels the menu while the tree is empty, so sorting or expanding cannot run before a
        /// disk is shown.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.treeView.Nodes == null || this.treeView.Nodes.Count < 1)
                e.Cancel = true;
        }

        /// <summary>
        /// Overwrites disk, the sort mode and OrderByFilesystem, so any values set before the Load
        /// event are replaced; filesystem order is the default walk.
        /// </summary>
        private void load(object sender, EventArgs e)
        {
            this.disk = new DISK();
            this.sortMode = SortType.None;
            this.sortMenus = this.toolStripMenuItemReorder.DropDownItems;
            this.OrderByFilesystem = true;
        }

        private void toolStripMenuItemCollapseAll_Click(object sender, EventArgs e)
        {
            treeView.CollapseAll();
        }

        private void toolStripMenuItemDate_Click(object sender, EventArgs e)
        {
            sort(SortType.Date, SortType.ReverseDate, this.toolStripMenuItemDate);
        }

        private void toolStripMenuItemExpandAll_Click(object sender, EventArgs e)
        {
            treeView.ExpandAll();
        }

        private void toolStripMenuItemName_Click(object sender, EventArgs e)
        {
            sort(SortType.Name, SortType.ReverseName, this.toolStripMenuItemName);
        }

        private void toolStripMenuItemSize_Click(object sender, EventArgs e)
        {
            sort(SortType.Size, SortType.ReverseSize, this.toolStripMenuItemSize);
        }

        private void toolStripMenuItemType_Click(object sender, EventArgs e)
        {
            sort(SortType.Type, SortType.ReverseType, this.toolStripMenuItemType);
        }

        /// <summary>
        /// Runs for mouse, keyboard and programmatic selection alike, including the selection made
        /// by Search.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var target = e.Node.Tag as FILESYSTEM;
            if (target == null)
                return;

            setInformation(target);
        }

        /// <summary>
        /// None is -1 so it falls to the default branch of sort and keeps insertion order; every
        /// other order comes paired with its reverse.
        /// </summary>
        private enum SortType
        {
            None = -1,
            Name,
            ReverseName,
            Type,
            ReverseType,
            Date,
            ReverseDate,
            Size,
            ReverseSize
        }
    }
}
