namespace dlmp {
    partial class FormMain {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCreateNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOverwrite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExportToCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExportDisks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExportContents = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExportForDlm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRevert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnits = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnitAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnitByte = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnitKb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnitMb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnitGb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUnitTb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAllowOverwrite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAllowDuplication = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAutoSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemUseAllDrives = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSound = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCertify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.labelTargetDrives = new System.Windows.Forms.Label();
            this.checkedListBoxDrives = new System.Windows.Forms.CheckedListBox();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.diskListView = new dlmp.DiskListView();
            this.labelSearchName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.checkBoxCaseSensitive = new System.Windows.Forms.CheckBox();
            this.labelSearchTarget = new System.Windows.Forms.Label();
            this.comboBoxTarget = new System.Windows.Forms.ComboBox();
            this.checkBoxDetail = new System.Windows.Forms.CheckBox();
            this.buttonDetail = new System.Windows.Forms.Button();
            this.groupBoxSearchDirection = new System.Windows.Forms.GroupBox();
            this.checkBoxOrderByFilesystem = new System.Windows.Forms.CheckBox();
            this.radioButtonForward = new System.Windows.Forms.RadioButton();
            this.radioButtonReverse = new System.Windows.Forms.RadioButton();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelDisk = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialogOpen = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogSave = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogImport = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogExportContents = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogExportForDlm = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            this.groupBoxSearchDirection.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemView,
            this.toolStripMenuItemOption,
            this.toolStripMenuItemHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip.Size = new System.Drawing.Size(600, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCreateNew,
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemOverwrite,
            this.toolStripMenuItemSaveAs,
            this.toolStripSeparator1,
            this.toolStripMenuItemImport,
            this.toolStripMenuItemExport,
            this.toolStripSeparator2,
            this.toolStripMenuItemSaveSettings,
            this.toolStripSeparator3,
            this.toolStripMenuItemQuit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemCreateNew
            // 
            this.toolStripMenuItemCreateNew.Name = "toolStripMenuItemCreateNew";
            this.toolStripMenuItemCreateNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItemCreateNew.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemCreateNew.Text = "新規作成(&N)";
            this.toolStripMenuItemCreateNew.Click += new System.EventHandler(this.toolStripMenuItemCreateNew_Click);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemOpen.Text = "開く(&O)...";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // toolStripMenuItemOverwrite
            // 
            this.toolStripMenuItemOverwrite.Name = "toolStripMenuItemOverwrite";
            this.toolStripMenuItemOverwrite.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.toolStripMenuItemOverwrite.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemOverwrite.Text = "上書き保存(&S)";
            this.toolStripMenuItemOverwrite.Click += new System.EventHandler(this.toolStripMenuItemOverwrite_Click);
            // 
            // toolStripMenuItemSaveAs
            // 
            this.toolStripMenuItemSaveAs.Name = "toolStripMenuItemSaveAs";
            this.toolStripMenuItemSaveAs.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemSaveAs.Text = "名前を付けて保存(&A)...";
            this.toolStripMenuItemSaveAs.Click += new System.EventHandler(this.toolStripMenuItemSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItemImport
            // 
            this.toolStripMenuItemImport.Name = "toolStripMenuItemImport";
            this.toolStripMenuItemImport.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemImport.Text = "インポート...";
            this.toolStripMenuItemImport.Click += new System.EventHandler(this.toolStripMenuItemImport_Click);
            // 
            // toolStripMenuItemExport
            // 
            this.toolStripMenuItemExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExportToCsv,
            this.toolStripMenuItemExportForDlm});
            this.toolStripMenuItemExport.Name = "toolStripMenuItemExport";
            this.toolStripMenuItemExport.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemExport.Text = "エクスポート...";
            // 
            // toolStripMenuItemExportToCsv
            // 
            this.toolStripMenuItemExportToCsv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExportDisks,
            this.toolStripMenuItemExportContents});
            this.toolStripMenuItemExportToCsv.Name = "toolStripMenuItemExportToCsv";
            this.toolStripMenuItemExportToCsv.Size = new System.Drawing.Size(176, 22);
            this.toolStripMenuItemExportToCsv.Text = "&CSV ファイル";
            // 
            // toolStripMenuItemExportDisks
            // 
            this.toolStripMenuItemExportDisks.Name = "toolStripMenuItemExportDisks";
            this.toolStripMenuItemExportDisks.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemExportDisks.Text = "ディスク(&D)";
            this.toolStripMenuItemExportDisks.Click += new System.EventHandler(this.toolStripMenuItemExportDisks_Click);
            // 
            // toolStripMenuItemExportContents
            // 
            this.toolStripMenuItemExportContents.Name = "toolStripMenuItemExportContents";
            this.toolStripMenuItemExportContents.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemExportContents.Text = "内容(&C)";
            this.toolStripMenuItemExportContents.Click += new System.EventHandler(this.toolStripMenuItemExportContents_Click);
            // 
            // toolStripMenuItemExportForDlm
            // 
            this.toolStripMenuItemExportForDlm.Name = "toolStripMenuItemExportForDlm";
            this.toolStripMenuItemExportForDlm.Size = new System.Drawing.Size(176, 22);
            this.toolStripMenuItemExportForDlm.Text = "&Disk list maker 形式";
            this.toolStripMenuItemExportForDlm.Click += new System.EventHandler(this.toolStripMenuItemExportForDlm_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItemSaveSettings
            // 
            this.toolStripMenuItemSaveSettings.Name = "toolStripMenuItemSaveSettings";
            this.toolStripMenuItemSaveSettings.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemSaveSettings.Text = "設定を保存";
            this.toolStripMenuItemSaveSettings.Click += new System.EventHandler(this.toolStripMenuItemSaveSettings_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(183, 6);
            // 
            // toolStripMenuItemQuit
            // 
            this.toolStripMenuItemQuit.Name = "toolStripMenuItemQuit";
            this.toolStripMenuItemQuit.Size = new System.Drawing.Size(186, 22);
            this.toolStripMenuItemQuit.Text = "終了(&X)";
            this.toolStripMenuItemQuit.Click += new System.EventHandler(this.toolStripMenuItemQuit_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRevert,
            this.toolStripMenuItemCopy});
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(57, 20);
            this.toolStripMenuItemEdit.Text = "編集(&E)";
            // 
            // toolStripMenuItemRevert
            // 
            this.toolStripMenuItemRevert.Name = "toolStripMenuItemRevert";
            this.toolStripMenuItemRevert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.toolStripMenuItemRevert.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItemRevert.Text = "元に戻す(&U)";
            this.toolStripMenuItemRevert.Click += new System.EventHandler(this.toolStripMenuItemRevert_Click);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItemCopy.Text = "コピー(&C)";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUnits});
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            this.toolStripMenuItemView.Size = new System.Drawing.Size(58, 20);
            this.toolStripMenuItemView.Text = "表示(&V)";
            // 
            // toolStripMenuItemUnits
            // 
            this.toolStripMenuItemUnits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemUnitAuto,
            this.toolStripMenuItemUnitByte,
            this.toolStripMenuItemUnitKb,
            this.toolStripMenuItemUnitMb,
            this.toolStripMenuItemUnitGb,
            this.toolStripMenuItemUnitTb});
            this.toolStripMenuItemUnits.Name = "toolStripMenuItemUnits";
            this.toolStripMenuItemUnits.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemUnits.Text = "サイズ単位(&U)";
            this.toolStripMenuItemUnits.DropDownOpening += new System.EventHandler(this.toolStripMenuItemUnits_DropDownOpening);
            // 
            // toolStripMenuItemUnitAuto
            // 
            this.toolStripMenuItemUnitAuto.Name = "toolStripMenuItemUnitAuto";
            this.toolStripMenuItemUnitAuto.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemUnitAuto.Text = "自動(&A)";
            this.toolStripMenuItemUnitAuto.Click += new System.EventHandler(this.toolStripMenuItemUnits_Click);
            // 
            // toolStripMenuItemUnitByte
            // 
            this.toolStripMenuItemUnitByte.Name = "toolStripMenuItemUnitByte";
            this.toolStripMenuItemUnitByte.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemUnitByte.Text = "バイト(&B)";
            this.toolStripMenuItemUnitByte.Click += new System.EventHandler(this.toolStripMenuItemUnits_Click);
            // 
            // toolStripMenuItemUnitKb
            // 
            this.toolStripMenuItemUnitKb.Name = "toolStripMenuItemUnitKb";
            this.toolStripMenuItemUnitKb.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemUnitKb.Text = "&KB";
            this.toolStripMenuItemUnitKb.Click += new System.EventHandler(this.toolStripMenuItemUnits_Click);
            // 
            // toolStripMenuItemUnitMb
            // 
            this.toolStripMenuItemUnitMb.Name = "toolStripMenuItemUnitMb";
            this.toolStripMenuItemUnitMb.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemUnitMb.Text = "&MB";
            this.toolStripMenuItemUnitMb.Click += new System.EventHandler(this.toolStripMenuItemUnits_Click);
            // 
            // toolStripMenuItemUnitGb
            // 
            this.toolStripMenuItemUnitGb.Name = "toolStripMenuItemUnitGb";
            this.toolStripMenuItemUnitGb.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemUnitGb.Text = "&GB";
            this.toolStripMenuItemUnitGb.Click += new System.EventHandler(this.toolStripMenuItemUnits_Click);
            // 
            // toolStripMenuItemUnitTb
            // 
            this.toolStripMenuItemUnitTb.Name = "toolStripMenuItemUnitTb";
            this.toolStripMenuItemUnitTb.Size = new System.Drawing.Size(116, 22);
            this.toolStripMenuItemUnitTb.Text = "&TB";
            this.toolStripMenuItemUnitTb.Click += new System.EventHandler(this.toolStripMenuItemUnits_Click);
            // 
            // toolStripMenuItemOption
            // 
            this.toolStripMenuItemOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAllowOverwrite,
            this.toolStripMenuItemAllowDuplication,
            this.toolStripMenuItemAutoSave,
            this.toolStripMenuItemUseAllDrives,
            this.toolStripMenuItemSound,
            this.toolStripSeparator4,
            this.toolStripMenuItemCertify});
            this.toolStripMenuItemOption.Name = "toolStripMenuItemOption";
            this.toolStripMenuItemOption.Size = new System.Drawing.Size(80, 20);
            this.toolStripMenuItemOption.Text = "オプション(&O)";
            // 
            // toolStripMenuItemAllowOverwrite
            // 
            this.toolStripMenuItemAllowOverwrite.CheckOnClick = true;
            this.toolStripMenuItemAllowOverwrite.Name = "toolStripMenuItemAllowOverwrite";
            this.toolStripMenuItemAllowOverwrite.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemAllowOverwrite.Text = "上書きする(&O)";
            this.toolStripMenuItemAllowOverwrite.CheckedChanged += new System.EventHandler(this.toolStripMenuItemAllowOverwrite_CheckedChanged);
            // 
            // toolStripMenuItemAllowDuplication
            // 
            this.toolStripMenuItemAllowDuplication.CheckOnClick = true;
            this.toolStripMenuItemAllowDuplication.Name = "toolStripMenuItemAllowDuplication";
            this.toolStripMenuItemAllowDuplication.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemAllowDuplication.Text = "名前の重複を許可(&D)";
            this.toolStripMenuItemAllowDuplication.CheckedChanged += new System.EventHandler(this.toolStripMenuItemAllowDuplication_CheckedChanged);
            // 
            // toolStripMenuItemAutoSave
            // 
            this.toolStripMenuItemAutoSave.CheckOnClick = true;
            this.toolStripMenuItemAutoSave.Name = "toolStripMenuItemAutoSave";
            this.toolStripMenuItemAutoSave.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemAutoSave.Text = "自動保存(&A)";
            // 
            // toolStripMenuItemUseAllDrives
            // 
            this.toolStripMenuItemUseAllDrives.Name = "toolStripMenuItemUseAllDrives";
            this.toolStripMenuItemUseAllDrives.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemUseAllDrives.Text = "全てのドライブを使用する(&L)";
            this.toolStripMenuItemUseAllDrives.Click += new System.EventHandler(this.toolStripMenuItemUseAllDrives_Click);
            // 
            // toolStripMenuItemSound
            // 
            this.toolStripMenuItemSound.Checked = true;
            this.toolStripMenuItemSound.CheckOnClick = true;
            this.toolStripMenuItemSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemSound.Name = "toolStripMenuItemSound";
            this.toolStripMenuItemSound.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemSound.Text = "効果音を鳴らす(&S)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(202, 6);
            // 
            // toolStripMenuItemCertify
            // 
            this.toolStripMenuItemCertify.Name = "toolStripMenuItemCertify";
            this.toolStripMenuItemCertify.Size = new System.Drawing.Size(205, 22);
            this.toolStripMenuItemCertify.Text = "ユーザー認証";
            this.toolStripMenuItemCertify.Click += new System.EventHandler(this.toolStripMenuItemCertify_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelp2,
            this.toolStripSeparator5,
            this.toolStripMenuItemVersion});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(65, 20);
            this.toolStripMenuItemHelp.Text = "ヘルプ(&H)";
            // 
            // toolStripMenuItemHelp2
            // 
            this.toolStripMenuItemHelp2.Name = "toolStripMenuItemHelp2";
            this.toolStripMenuItemHelp2.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemHelp2.Text = "ヘルプ(&H)...";
            this.toolStripMenuItemHelp2.Click += new System.EventHandler(this.toolStripMenuItemHelp2_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(164, 6);
            // 
            // toolStripMenuItemVersion
            // 
            this.toolStripMenuItemVersion.Name = "toolStripMenuItemVersion";
            this.toolStripMenuItemVersion.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemVersion.Text = "バージョン情報(&A)...";
            this.toolStripMenuItemVersion.Click += new System.EventHandler(this.toolStripMenuItemVersion_Click);
            // 
            // labelTargetDrives
            // 
            this.labelTargetDrives.AutoSize = true;
            this.labelTargetDrives.Location = new System.Drawing.Point(12, 34);
            this.labelTargetDrives.Name = "labelTargetDrives";
            this.labelTargetDrives.Size = new System.Drawing.Size(104, 12);
            this.labelTargetDrives.TabIndex = 1;
            this.labelTargetDrives.Text = "ターゲット ドライブ(&T):";
            // 
            // checkedListBoxDrives
            // 
            this.checkedListBoxDrives.CheckOnClick = true;
            this.checkedListBoxDrives.FormattingEnabled = true;
            this.checkedListBoxDrives.Items.AddRange(new object[] {
            "全て"});
            this.checkedListBoxDrives.Location = new System.Drawing.Point(122, 31);
            this.checkedListBoxDrives.Name = "checkedListBoxDrives";
            this.checkedListBoxDrives.Size = new System.Drawing.Size(120, 18);
            this.checkedListBoxDrives.TabIndex = 2;
            this.checkedListBoxDrives.MouseLeave += new System.EventHandler(this.checkedListBoxDrives_MouseLeave);
            this.checkedListBoxDrives.MouseHover += new System.EventHandler(this.checkedListBoxDrives_MouseHover);
            // 
            // buttonCheck
            // 
            this.buttonCheck.Location = new System.Drawing.Point(248, 29);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new System.Drawing.Size(75, 23);
            this.buttonCheck.TabIndex = 3;
            this.buttonCheck.Text = "チェック(F5)";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // diskListView
            // 
            this.diskListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.diskListView.Location = new System.Drawing.Point(9, 55);
            this.diskListView.Margin = new System.Windows.Forms.Padding(0);
            this.diskListView.Name = "diskListView";
            this.diskListView.OrderByFilesystem = true;
            this.diskListView.Size = new System.Drawing.Size(582, 249);
            this.diskListView.SizeUnit = dlmp.SizeUnits.Byte;
            this.diskListView.SortState = ((short)(0));
            this.diskListView.TabIndex = 4;
            this.diskListView.RequireMessageBox += new RequireMessageBoxEventHandler(this.requireMessageBox);
            // 
            // labelSearchName
            // 
            this.labelSearchName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSearchName.AutoSize = true;
            this.labelSearchName.Location = new System.Drawing.Point(12, 310);
            this.labelSearchName.Name = "labelSearchName";
            this.labelSearchName.Size = new System.Drawing.Size(90, 12);
            this.labelSearchName.TabIndex = 5;
            this.labelSearchName.Text = "検索する名前(&N):";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(108, 307);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(253, 19);
            this.textBoxName.TabIndex = 6;
            // 
            // checkBoxCaseSensitive
            // 
            this.checkBoxCaseSensitive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxCaseSensitive.AutoSize = true;
            this.checkBoxCaseSensitive.Location = new System.Drawing.Point(108, 332);
            this.checkBoxCaseSensitive.Name = "checkBoxCaseSensitive";
            this.checkBoxCaseSensitive.Size = new System.Drawing.Size(152, 16);
            this.checkBoxCaseSensitive.TabIndex = 7;
            this.checkBoxCaseSensitive.Text = "大文字と小文字を区別(&S)";
            this.checkBoxCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // labelSearchTarget
            // 
            this.labelSearchTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSearchTarget.AutoSize = true;
            this.labelSearchTarget.Location = new System.Drawing.Point(12, 354);
            this.labelSearchTarget.Name = "labelSearchTarget";
            this.labelSearchTarget.Size = new System.Drawing.Size(55, 12);
            this.labelSearchTarget.TabIndex = 8;
            this.labelSearchTarget.Text = "検索対象:";
            // 
            // comboBoxTarget
            // 
            this.comboBoxTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTarget.Items.AddRange(new object[] {
            "全て",
            "ディスク",
            "内容"});
            this.comboBoxTarget.Location = new System.Drawing.Point(108, 351);
            this.comboBoxTarget.Name = "comboBoxTarget";
            this.comboBoxTarget.Size = new System.Drawing.Size(121, 20);
            this.comboBoxTarget.TabIndex = 9;
            // 
            // checkBoxDetail
            // 
            this.checkBoxDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDetail.AutoSize = true;
            this.checkBoxDetail.Location = new System.Drawing.Point(265, 354);
            this.checkBoxDetail.Name = "checkBoxDetail";
            this.checkBoxDetail.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDetail.TabIndex = 10;
            this.checkBoxDetail.UseVisualStyleBackColor = true;
            // 
            // buttonDetail
            // 
            this.buttonDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDetail.Font = new System.Drawing.Font("MS UI Gothic", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDetail.Location = new System.Drawing.Point(286, 349);
            this.buttonDetail.Name = "buttonDetail";
            this.buttonDetail.Size = new System.Drawing.Size(75, 23);
            this.buttonDetail.TabIndex = 11;
            this.buttonDetail.Text = "詳細([Sh]F3)";
            this.buttonDetail.UseVisualStyleBackColor = true;
            this.buttonDetail.Click += new System.EventHandler(this.buttonDetail_Click);
            // 
            // groupBoxSearchDirection
            // 
            this.groupBoxSearchDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSearchDirection.Controls.Add(this.checkBoxOrderByFilesystem);
            this.groupBoxSearchDirection.Controls.Add(this.radioButtonForward);
            this.groupBoxSearchDirection.Controls.Add(this.radioButtonReverse);
            this.groupBoxSearchDirection.Location = new System.Drawing.Point(367, 307);
            this.groupBoxSearchDirection.Name = "groupBoxSearchDirection";
            this.groupBoxSearchDirection.Size = new System.Drawing.Size(140, 62);
            this.groupBoxSearchDirection.TabIndex = 12;
            this.groupBoxSearchDirection.TabStop = false;
            this.groupBoxSearchDirection.Text = "検索する方向";
            // 
            // checkBoxOrderByFilesystem
            // 
            this.checkBoxOrderByFilesystem.AutoSize = true;
            this.checkBoxOrderByFilesystem.Checked = true;
            this.checkBoxOrderByFilesystem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOrderByFilesystem.Location = new System.Drawing.Point(6, 40);
            this.checkBoxOrderByFilesystem.Name = "checkBoxOrderByFilesystem";
            this.checkBoxOrderByFilesystem.Size = new System.Drawing.Size(95, 16);
            this.checkBoxOrderByFilesystem.TabIndex = 2;
            this.checkBoxOrderByFilesystem.Text = "フォルダ構造順";
            this.checkBoxOrderByFilesystem.UseVisualStyleBackColor = true;
            this.checkBoxOrderByFilesystem.CheckedChanged += new System.EventHandler(this.checkBoxOrderByFilesystem_CheckedChanged);
            // 
            // radioButtonForward
            // 
            this.radioButtonForward.AutoSize = true;
            this.radioButtonForward.Checked = true;
            this.radioButtonForward.Location = new System.Drawing.Point(73, 18);
            this.radioButtonForward.Name = "radioButtonForward";
            this.radioButtonForward.Size = new System.Drawing.Size(61, 16);
            this.radioButtonForward.TabIndex = 1;
            this.radioButtonForward.TabStop = true;
            this.radioButtonForward.Text = "下へ(&D)";
            this.radioButtonForward.UseVisualStyleBackColor = true;
            // 
            // radioButtonReverse
            // 
            this.radioButtonReverse.AutoSize = true;
            this.radioButtonReverse.Location = new System.Drawing.Point(6, 18);
            this.radioButtonReverse.Name = "radioButtonReverse";
            this.radioButtonReverse.Size = new System.Drawing.Size(61, 16);
            this.radioButtonReverse.TabIndex = 0;
            this.radioButtonReverse.TabStop = true;
            this.radioButtonReverse.Text = "上へ(&U)";
            this.radioButtonReverse.UseVisualStyleBackColor = true;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.Location = new System.Drawing.Point(513, 311);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 13;
            this.buttonSearch.Text = "検索(F3)";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(513, 352);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 14;
            this.buttonDelete.Text = "削除(Del)";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.AutoSize = false;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDisk,
            this.toolStripStatusLabelFile});
            this.statusStrip.Location = new System.Drawing.Point(0, 378);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(600, 22);
            this.statusStrip.TabIndex = 15;
            // 
            // toolStripStatusLabelDisk
            // 
            this.toolStripStatusLabelDisk.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelDisk.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelDisk.Name = "toolStripStatusLabelDisk";
            this.toolStripStatusLabelDisk.Size = new System.Drawing.Size(292, 17);
            this.toolStripStatusLabelDisk.Spring = true;
            this.toolStripStatusLabelDisk.Text = "ディスク ステータス";
            this.toolStripStatusLabelDisk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelFile
            // 
            this.toolStripStatusLabelFile.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.toolStripStatusLabelFile.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.toolStripStatusLabelFile.Name = "toolStripStatusLabelFile";
            this.toolStripStatusLabelFile.Size = new System.Drawing.Size(292, 17);
            this.toolStripStatusLabelFile.Spring = true;
            this.toolStripStatusLabelFile.Text = "ファイル ステータス";
            this.toolStripStatusLabelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialogOpen
            // 
            this.openFileDialogOpen.Filter = "binファイル(*.bin)|*.bin|すべてのファイル|*.*";
            // 
            // openFileDialogImport
            // 
            this.openFileDialogImport.Filter = "テキスト ファイル(*.txt)|*.txt|すべてのファイル|*.*";
            this.openFileDialogImport.Title = "インポート";
            // 
            // saveFileDialogExportContents
            // 
            this.saveFileDialogExportContents.Filter = "CSV ファイル|*.csv|すべてのファイル|*.*";
            this.saveFileDialogExportContents.Title = "内容のエクスポート";
            // 
            // saveFileDialogExportForDlm
            // 
            this.saveFileDialogExportForDlm.Title = "Disk list maker へのエクスポート";
            // 
            // FormMain
            // 
            this.AcceptButton = this.buttonSearch;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.checkedListBoxDrives);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.groupBoxSearchDirection);
            this.Controls.Add(this.buttonDetail);
            this.Controls.Add(this.checkBoxDetail);
            this.Controls.Add(this.comboBoxTarget);
            this.Controls.Add(this.labelSearchTarget);
            this.Controls.Add(this.checkBoxCaseSensitive);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelSearchName);
            this.Controls.Add(this.diskListView);
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.labelTargetDrives);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FormMain";
            this.Text = "Disk list maker Plus";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formClosing);
            this.Load += new System.EventHandler(this.load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.dragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.dragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.groupBoxSearchDirection.ResumeLayout(false);
            this.groupBoxSearchDirection.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreateNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOverwrite;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemImport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportToCsv;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportDisks;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportContents;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOption;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVersion;
        private System.Windows.Forms.Label labelTargetDrives;
        private System.Windows.Forms.CheckedListBox checkedListBoxDrives;
        private System.Windows.Forms.Button buttonCheck;
        private DiskListView diskListView;
        private System.Windows.Forms.Label labelSearchName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.CheckBox checkBoxCaseSensitive;
        private System.Windows.Forms.Label labelSearchTarget;
        private System.Windows.Forms.ComboBox comboBoxTarget;
        private System.Windows.Forms.CheckBox checkBoxDetail;
        private System.Windows.Forms.Button buttonDetail;
        private System.Windows.Forms.GroupBox groupBoxSearchDirection;
        private System.Windows.Forms.RadioButton radioButtonReverse;
        private System.Windows.Forms.RadioButton radioButtonForward;
        private System.Windows.Forms.CheckBox checkBoxOrderByFilesystem;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExportForDlm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveSettings;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDisk;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAllowOverwrite;
        private System.Windows.Forms.OpenFileDialog openFileDialogOpen;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSave;
        private System.Windows.Forms.OpenFileDialog openFileDialogImport;
        private System.Windows.Forms.SaveFileDialog saveFileDialogExportContents;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAllowDuplication;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUseAllDrives;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAutoSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialogExportForDlm;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCertify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemQuit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRevert;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnits;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnitAuto;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnitByte;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnitKb;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnitMb;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnitGb;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUnitTb;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSound;
    }
}
