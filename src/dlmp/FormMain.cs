/*
 * Catalogues the contents of removable and CD drives in a Windows form. Drives are listed in the
 * check list, and a volume arrival seen in WndProc, F5 or the check button leads to scanDisk,
 * which hands the drive to formScanDialog; the finished DISK comes back through DriveScanCompleted
 * into diskListView. The disk list is saved and loaded as BinaryFormatter files, which
 * BinaryFileBinder limits to known types. Settings use the same format, and user information is
 * also AES-encrypted. Most operations first set the shared operation field, which becomes the
 * caption of any error box they show. saveFileDialogSave.FileName holds the current document path,
 * and diskListView.BeforeOperation.CanUndo serves as the unsaved-changes flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using dlmp.Properties;

namespace dlmp
{
	/// <summary>
	/// ディスクリストメーカープラスの、Windows フォーム表現クラスです。
	/// </summary>
	public partial class FormMain : Form
	{
		#region フィールド（ファイル スコープ）

		/// <summary>
		/// Product name, used in the window caption and in the trial-limit message.
		/// </summary>
		private string applicationName;
		/// <summary>
		/// Result of the last DriveInfo.GetDrives call made by refreshDriveList.
		/// </summary>
		private DriveInfo[] drives;
		/// <summary>
		/// Collapsed height of the drive check list, captured in load; MouseLeave restores it.
		/// </summary>
		private int checkedListBoxDefaultHeight;
		/// <summary>
		/// Height of one list row: the collapsed height minus the top and bottom 3D borders.
		/// MouseHover adds this once for every item after the first.
		/// </summary>
		private int checkedListBoxInnerHeight;
		/// <summary>
		/// The child forms are created once in the constructor and reused for every dialog or scan.
		/// </summary>
		private FormCertifyUser formCertifyUser;
		private FormScanDialog formScanDialog;
		private FormSearchSettings formSearchSettings;
		/// <summary>
		/// Caption text for message boxes; showErrorMessage shows it as "エラー - {operation}". Nested
		/// calls overwrite it, so the latest setter wins.
		/// </summary>
		private string operation;
		/// <summary>
		/// Process name, used to build the help file name and the default settings file name.
		/// </summary>
		private string projectName;
		/// <summary>
		/// Created in the constructor rather than by the designer; it copies its filter from the
		/// contents export dialog.
		/// </summary>
		private SaveFileDialog saveFileDialogExportDisks;
		/// <summary>
		/// Taken from a ".setting" command-line argument, or else from the startup folder in load.
		/// </summary>
		private string settingFilePath;
		/// <summary>
		/// scanDisk refuses to start a scan while uncertified once diskListView already holds this
		/// many disks.
		/// </summary>
		private const int trialLimit = 40;
		/// <summary>
		/// Becomes true only when certifyUser succeeds.
		/// </summary>
		private bool userCertified;
		/// <summary>
		/// Location of the encrypted user information file, next to the executable.
		/// </summary>
		private string userInformationFilePath;
		/// <summary>
		/// Created in load, not in the constructor.
		/// </summary>
		private FenteRo.VersionDialog versionDialog;

		#endregion

		#region フィールド（クラス スコープ）

		/// <summary>
		/// 16-byte AES IV shared by the encrypted save and load in saveBinaryFile and
		/// loadBinaryFile; both must use the same value or a saved user file can no longer be read.
		/// </summary>
		private byte[] cryptIV = new byte[] {
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		/// <summary>
		/// 32-byte key, so AesManaged runs AES-256. Changing it makes any existing user information
		/// file unreadable.
		/// </summary>
		private byte[] cryptKey = new byte[]{
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
			0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

		#endregion

		#region イベント ハンドラ（ファイル スコープ）

		/// <summary>
		/// All six unit items share this handler, which picks the unit by comparing the sender
		/// against each item. A sender that matches none leaves the unit unchanged.
		/// </summary>
		private void toolStripMenuItemUnits_Click(object sender, EventArgs e)
		{
			if (sender == toolStripMenuItemUnitAuto) {
				diskListView.SizeUnit = SizeUnits.Auto;
			} else if (sender == toolStripMenuItemUnitByte) {
				diskListView.SizeUnit = SizeUnits.Byte;
			} else if (sender == toolStripMenuItemUnitGb) {
				diskListView.SizeUnit = SizeUnits.GigaByte;
			} else if (sender == toolStripMenuItemUnitKb) {
				diskListView.SizeUnit = SizeUnits.KiroByte;
			} else if (sender == toolStripMenuItemUnitMb) {
				diskListView.SizeUnit = SizeUnits.MegaByte;
			} else if (sender == toolStripMenuItemUnitTb) {
				diskListView.SizeUnit = SizeUnits.TeraByte;
			}
		}

		/// <summary>
		/// Duplication and overwrite exclude each other. Setting the other item to false fires its
		/// handler too, but that handler acts only on true, so the pair cannot recurse.
		/// </summary>
		private void toolStripMenuItemAllowDuplication_CheckedChanged(object sender, EventArgs e)
		{
			if (toolStripMenuItemAllowDuplication.Checked == true) {
				toolStripMenuItemAllowOverwrite.Checked = false;
			}
		}

		private void toolStripMenuItemAllowOverwrite_CheckedChanged(object sender, EventArgs e)
		{
			if (toolStripMenuItemAllowOverwrite.Checked == true) {
				toolStripMenuItemAllowDuplication.Checked = false;
			}
		}

		/// <summary>
		/// Shows the certify dialog repeatedly until the key parses and certifyUser accepts it, or
		/// until the user cancels. A parse error shows its reason and asks again; certifyUser shows
		/// its own messages on failure before the loop asks again.
		/// </summary>
		private void toolStripMenuItemCertify_Click(object sender, EventArgs e)
		{
			operation = "ユーザー認証";

			string userName;
			string userAddress;
			ushort[] key;
			string keyString;
			string errorMessage;

			while (true) {
				if (formCertifyUser.ShowDialog() != DialogResult.OK) {
					return;
				}

				userName = formCertifyUser.UserName;
				userAddress = formCertifyUser.UserAddress;
				keyString = formCertifyUser.Key;
				errorMessage = string.Empty;
				// Returns null and fills errorMessage when the text is not made of complete
				// 4-digit hex groups.
				key = getKey(keyString, out errorMessage);

				if (key == null) {
					showErrorMessage("認証キーが正しくありません。", errorMessage);
					continue;
				}

				// Name and address are passed to the certifier as arrays of UTF-16 code units.
				if (certifyUser(getUshortArray(userName), getUshortArray(userAddress), key)) {
					break;
				}
			}

			// Saving is optional; declining keeps the certification for this session only.
			if (showMessageBox(
				"ユーザー情報が認証されました。\r\nユーザー情報を保存します。",
				operation,
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Exclamation) == DialogResult.OK) {
				// Writes the name, address and key encrypted, so loadUserInformation can certify
				// again on the next start.
				if (!saveUserInformation(userName, userAddress, key, out errorMessage)) {
					var message = "ユーザー情報の保存が出来ませんでした。";
					setStatusLabel(StatusType.File, message);
					showErrorMessage(message + "。", errorMessage);
					return;
				}
				setStatusLabel(StatusType.File, "ユーザー情報ファイルを保存しました", SystemSounds.Asterisk);
			}
		}

		/// <summary>
		/// Copies from whichever control has focus. Clipboard.SetText throws on an empty selection,
		/// and the empty catch absorbs that.
		/// </summary>
		private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
		{
			if (textBoxName.Focused) {
				try {
					Clipboard.SetText(textBoxName.SelectedText);
				} catch {
				}
			} else if (diskListView.Focused) {
				if (diskListView.CopyToClipboard()) {
					setStatusLabel(StatusType.Disk, "クリップボードにデータをコピーしました");
				} else {
					setStatusLabel(StatusType.Disk, "クリップボードにデータをコピー出来ませんでした", SystemSounds.Beep);
				}
			} else {
				// Reached when neither the name box nor the list has focus.
				setStatusLabel(StatusType.Disk, "コピーするデータが選択されていません", SystemSounds.Beep);
			}
		}

		/// <summary>
		/// If the user cancels the save prompt, the list is kept.
		/// </summary>
		private void toolStripMenuItemCreateNew_Click(object sender, EventArgs e)
		{
			if (!checkToFileClose("新規作成")) {
				return;
			}
			createNewFile();
		}

		private void toolStripMenuItemExportContents_Click(object sender, EventArgs e)
		{
			// Each export passes a lambda for the text and an encoding; the Disk list maker export
			// uses the system ANSI code page, the same one loadDLMFile reads with.
			export(saveFileDialogExportContents, () => diskListView.ExportContents(), Encoding.UTF8);
		}

		private void toolStripMenuItemExportDisks_Click(object sender, EventArgs e)
		{
			export(saveFileDialogExportDisks, () => diskListView.ExportDisks(), Encoding.UTF8);
		}

		private void toolStripMenuItemExportForDlm_Click(object sender, EventArgs e)
		{
			export(saveFileDialogExportForDlm, () => diskListView.ExportForDlm(), Encoding.Default);
		}

		/// <summary>
		/// Opens "&lt;startup folder&gt;\&lt;process name&gt;.chm" through the shell. A
		/// Win32Exception is explained as a missing file when the path does not exist, and
		/// otherwise shows the system message.
		/// </summary>
		private void toolStripMenuItemHelp2_Click(object sender, EventArgs e)
		{
			operation = "ヘルプ";
			var helpPath = string.Empty;
			try {
				helpPath = string.Format("{0}\\{1}.chm", Application.StartupPath, projectName);
				Process.Start(helpPath);
			} catch (System.ComponentModel.Win32Exception ex) {
				var text = "エラーが発生しました。";
				if (!File.Exists(helpPath)) {
					showErrorMessage(text, string.Format("{0}\r\nが見付かりません。", helpPath));
				} else {
					showErrorMessage(text, ex.Message);
				}
			} catch (Exception ex) {
				showErrorMessage(ex.Message, string.Empty);
			}
		}

		/// <summary>
		/// Tries the binary list format first without messages or status, then falls back to the
		/// legacy text format with error messages. Added disks follow the current duplication and
		/// overwrite options.
		/// </summary>
		private void toolStripMenuItemImport_Click(object sender, EventArgs e)
		{
			operation = "インポート";
			if (openFileDialogImport.ShowDialog(this) != DialogResult.OK) {return;}
			var disks = loadFile(openFileDialogImport.FileName, false, false);
			if ((disks == null) || (disks.Count <= 0)) {disks = loadDLMFile(openFileDialogImport.FileName, true);}
			if ((disks != null) && (disks.Count > 0)) {
				diskListView.Add(disks, toolStripMenuItemAllowDuplication.Checked, toolStripMenuItemAllowOverwrite.Checked, "インポート");
				setStatusLabel(StatusType.File, "インポートが完了しました", SystemSounds.Asterisk);
			} else {
				setStatusLabel(StatusType.File, "インポートするデータがありません", SystemSounds.Beep);
			}
		}

		/// <summary>
		/// openFile clears the current list and reports status; it also asks first whether to save
		/// unsaved changes.
		/// </summary>
		private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
		{
			operation = "開く";
			if (openFileDialogOpen.ShowDialog() != DialogResult.OK) {return;}
			openFile(openFileDialogOpen.FileName, true, true);
		}

		/// <summary>
		/// With no current file name the status explains why, and saveAsOverWrite then returns
		/// false without writing.
		/// </summary>
		private void toolStripMenuItemOverwrite_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(saveFileDialogSave.FileName)) {
				setStatusLabel(StatusType.File, "ファイル名が指定されていません", SystemSounds.Beep);
			}
			saveAsOverWrite();
		}

		private void toolStripMenuItemQuit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Undo goes to the name box when it has focus, and otherwise to the disk list's one-step
		/// undo.
		/// </summary>
		private void toolStripMenuItemRevert_Click(object sender, EventArgs e)
		{
			if (textBoxName.Focused) {
				textBoxName.Undo();
			} else {
				if (diskListView.Undo()) {
					setStatusLabel(StatusType.Disk, "データを直前の状態に戻しました");
				} else {
					setStatusLabel(StatusType.Disk, "元に戻すデータがありません", SystemSounds.Beep);
				}
			}
		}

		private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e)
		{
			saveAsNewFile();
		}

		/// <summary>
		/// Asks before replacing an existing settings file; anything but Yes leaves it untouched.
		/// </summary>
		private void toolStripMenuItemSaveSettings_Click(object sender, EventArgs e)
		{
			operation = "設定を保存";
			if (File.Exists(settingFilePath)) {
				if (showMessageBox(
						"設定ファイルが存在します。\r\n上書きしますか？",
						operation,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning)
					!= DialogResult.Yes) {return;}
			}
			saveApplicationSetting();
		}

		/// <summary>
		/// Marks the current SizeUnit each time the submenu opens, so exactly one item is checked.
		/// The foreach cast assumes every dropdown entry is a ToolStripMenuItem; a separator added
		/// there would throw InvalidCastException.
		/// </summary>
		private void toolStripMenuItemUnits_DropDownOpening(object sender, EventArgs e)
		{
			ToolStripMenuItem item = null;
			switch (diskListView.SizeUnit) {
				case SizeUnits.Auto: item = toolStripMenuItemUnitAuto; break;
				case SizeUnits.Byte: item = toolStripMenuItemUnitByte; break;
				case SizeUnits.GigaByte: item = toolStripMenuItemUnitGb; break;
				case SizeUnits.KiroByte: item = toolStripMenuItemUnitKb; break;
				case SizeUnits.MegaByte: item = toolStripMenuItemUnitMb; break;
				case SizeUnits.TeraByte: item = toolStripMenuItemUnitTb; break;
			}
			foreach (ToolStripMenuItem subItem in toolStripMenuItemUnits.DropDownItems) {
				subItem.Checked = (subItem == item);
			}
		}

		/// <summary>
		/// This item is not CheckOnClick, so the check is toggled here and the drive list rebuilt
		/// to add or drop fixed drives.
		/// </summary>
		private void toolStripMenuItemUseAllDrives_Click(object sender, EventArgs e)
		{
			toolStripMenuItemUseAllDrives.Checked = !toolStripMenuItemUseAllDrives.Checked;
			refreshDriveList();
		}

		private void toolStripMenuItemVersion_Click(object sender, EventArgs e)
		{
			versionDialog.ShowDialog();
		}

		#endregion

		#region イベント ハンドラ（クラス スコープ）

		/// <summary>
		/// Windows のメッセージを処理するメソッドです。
		/// メディアの挿入を検出し、対象ドライブであればスキャンします。
		/// </summary>
		/// <param name="m">Windows のメッセージ情報</param>
		protected override void WndProc(ref Message m)
		{
			// Acts only on volume arrivals. The int at offset 4 of the DEV_BROADCAST_HDR is
			// dbch_devicetype, read before the whole structure is marshalled.
			if (m.Msg == Win32Api.WM_DEVICECHANGE) {
				if ((int) m.WParam == Win32Api.DBT_DEVICEARRIVAL && Marshal.ReadInt32(m.LParam, 4) == Win32Api.DBT_DEVTYP_VOLUME) {
					// サーフェイスの挿入を検出
					var unitInfo =
						(Win32Api.DEV_BROADCAST_VOLUME) Marshal.PtrToStructure(m.LParam,
																			   typeof (Win32Api.DEV_BROADCAST_VOLUME));
					// Yields default(char) when the mask names no drive or several, so
					// multi-volume arrivals are ignored.
					var drive = firstDriveFromMask(unitInfo.dbcv_unitmask);
					if (drive != default(char)) {
						var driveString = string.Format("{0}{1}", drive, Path.VolumeSeparatorChar);
						// Item 0 is the "全て" entry, so a scan happens when either all drives or
						// this drive is checked.
						if (checkedListBoxDrives.CheckedIndices.Contains(0) || // 全てチェック
							checkedListBoxDrives.CheckedItems.Contains(driveString)) // 個別チェック
						{
							// Under "all", a newly attached drive missing from the list is added
							// so that later F5 scans also cover it.
							if (checkedListBoxDrives.CheckedIndices.Contains(0) &&
								!checkedListBoxDrives.Items.Contains(driveString)) {
								checkedListBoxDrives.Items.Add(driveString);
							}
							scanDisk(drive.ToString());
							// The message counts as handled; base.WndProc is skipped for it.
							return;
						}
					}
				}
			}
			base.WndProc(ref m);
		}

		private void beginDetailSearch()
		{
			// Starts from the detail form's current criteria and marks them as a detail search.
			var settings = formSearchSettings.GetCurrentSettings();
			settings.Detail = true;
			beginSearch(settings);
		}

		private void beginSearch(SearchSettings settings)
		{
			// Index 1 is disks and 2 is contents. Anything else, including drive letters that
			// scanDisk appends to this combo, falls back to All.
			switch (comboBoxTarget.SelectedIndex) {
				case 1: settings.Target = SearchSettings.Record.Disk; break;
				case 2: settings.Target = SearchSettings.Record.Contents; break;
				default: settings.Target = SearchSettings.Record.All; break;
			}

			settings.Name = textBoxName.Text;
			settings.CaseSensitive = checkBoxCaseSensitive.Checked;

			// Direction comes from the radio buttons; true means downward.
			if (diskListView.Search(radioButtonForward.Checked, checkBoxOrderByFilesystem.Checked, settings)) {
				setStatusLabel(StatusType.Disk, "検索:見付かりました");
			} else {
				setStatusLabel(StatusType.Disk, "検索:見付かりませんでした", SystemSounds.Beep);
			}
		}

		private void buttonCheck_Click(object sender, EventArgs e)
		{
			var scanIndices = checkedListBoxDrives.CheckedIndices;
			// With "全て" checked every listed drive from index 1 is scanned once, whatever else is
			// checked; otherwise only the checked indices are.
			if (scanIndices.Contains(0)) {
				// check all
				for (var i = 1; i < checkedListBoxDrives.Items.Count; i++) {
					scanDisk(checkedListBoxDrives.Items[i].ToString());
				}
			} else {
				foreach (int scanIndex in scanIndices) {
					scanDisk(checkedListBoxDrives.Items[scanIndex].ToString());
				}
			}
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// Delete returns null when nothing was removed, and then the status is left unchanged.
			var removed = diskListView.Delete();
			if (removed != null) {
				setStatusLabel(StatusType.Disk, string.Format("削除しました: {0}", removed), SystemSounds.Asterisk);
			}
		}

		private void buttonDetail_Click(object sender, EventArgs e)
		{
			// Opening the detail window also ticks the box, so the search button runs a detail
			// search.
			checkBoxDetail.Checked = true;
			var workingArea = SystemInformation.WorkingArea;
			// Aligns the left edge with this form, but not left of the working area.
			formSearchSettings.Left = (workingArea.Left <= Left ? Left : workingArea.Left);
			// Places the window under this form, or raises it so its bottom meets the working
			// area. For example, Bottom 700, height 200 and area bottom 800 give a top of 600.
			formSearchSettings.Top = (Bottom + formSearchSettings.Height <= workingArea.Bottom
										  ? Bottom
										  : workingArea.Bottom - formSearchSettings.Height);
			if (!formSearchSettings.Visible) {
				formSearchSettings.Show(this);
			}
		}

		private void buttonSearch_Click(object sender, EventArgs e)
		{
			// The checkbox decides between the detail criteria and a fresh, plain SearchSettings.
			if (checkBoxDetail.Checked) {
				beginDetailSearch();
			} else {
				var settings = new SearchSettings();
				beginSearch(settings);
			}
		}

		private void checkBoxOrderByFilesystem_CheckedChanged(object sender, EventArgs e)
		{
			diskListView.OrderByFilesystem = checkBoxOrderByFilesystem.Checked;
		}

		private void checkedListBoxDrives_MouseHover(object sender, EventArgs e)
		{
			// Grows only from the collapsed height, so repeated hover events do not stack. For
			// example, with items 全て, D: and E: the list becomes the default height plus two row
			// heights.
			if (checkedListBoxDrives.Height == checkedListBoxDefaultHeight) {
				checkedListBoxDrives.Height = checkedListBoxDefaultHeight +
											  (checkedListBoxInnerHeight*(checkedListBoxDrives.Items.Count - 1));
			}
		}

		private void checkedListBoxDrives_MouseLeave(object sender, EventArgs e)
		{
			if (checkedListBoxDrives.Height != checkedListBoxDefaultHeight) {
				checkedListBoxDrives.Height = checkedListBoxDefaultHeight;
			}
		}

		private void dragDrop(object sender, DragEventArgs e)
		{
			operation = "ドロップ";

			// Only the first dropped path is used; a folder fails File.Exists and is ignored.
			var data = e.Data.GetData(DataFormats.FileDrop) as string[];
			if (data == null) {return;}
			if (File.Exists(data[0])) {
				openFile(data[0], true, true);
			}
		}

		private void dragEnter(object sender, DragEventArgs e)
		{
			e.Effect = (e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None);
		}

		private void formClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the save prompt, or a failed save, keeps the form open.
			if (!checkToFileClose("終了")) {
				e.Cancel = true;
			}
		}

		private void keyDown(object sender, KeyEventArgs e)
		{
			// With KeyPreview on, F3, Shift+F3 and F5 are consumed here; all other keys reach the
			// focused control.
			e.Handled = true;
			switch (e.KeyCode) {
				case Keys.F3:
					// Shift+F3 opens the detail window, and F3 alone runs the search.
					if (e.Shift) {buttonDetail_Click(sender, e);} else {buttonSearch_Click(sender, e);} break;
					case Keys.F5: buttonCheck_Click(sender, e); break;
					default: e.Handled = false; break;
			}
		}

		private void load(object sender, EventArgs e)
		{
			// Selects "全て" so beginSearch has a defined target from the start.
			comboBoxTarget.SelectedIndex = 0;

			applicationName = Application.ProductName;
			projectName = Process.GetCurrentProcess().ProcessName;
			versionDialog = new FenteRo.VersionDialog();
			versionDialog.SetMessage("p.iconauthor\nhttp://p.iconauthor.example/\nのFugue Iconsを使用しています。");

			checkedListBoxDefaultHeight = checkedListBoxDrives.Height;
			// Row height used by MouseHover to expand the list over all drive entries.
			checkedListBoxInnerHeight = checkedListBoxDefaultHeight - SystemInformation.Border3DSize.Height*2;

			// レジストリ読み込み
			try {
				// Each HKEY_CLASSES_ROOT subkey starting with "." is offered as an extension in
				// the detail search; registry errors only leave the list shorter.
				foreach (var subKey in Microsoft.Win32.Registry.ClassesRoot.GetSubKeyNames()) {
					if ((subKey.StartsWith(".")) && (!formSearchSettings.comboBoxExtension.Items.Contains(subKey))) {
						formSearchSettings.comboBoxExtension.Items.Add(subKey);
					}
				}
			} catch {
			}

			// ファイル関連初期化
			operation = applicationName;
			// Starts from an empty, unnamed list before any file is opened from the settings.
			createNewFile();
			userInformationFilePath = string.Format("{0}\\dlmp_user.setting", Application.StartupPath);
			userCertified = false;
			// User information is loaded before the settings, so certification is known before a
			// saved file is opened.
			var loadedUserInformation = loadUserInformation();

			// 起動引数から設定ファイルを検索
			settingFilePath = null;
			try {
				// Element 0 is the executable path, so element 1 is the first argument. It is used
				// only if it exists and its extension is exactly ".setting", compared
				// case-sensitively.
				var commandLine = Environment.GetCommandLineArgs();
				if (commandLine.Length > 1) {
					var settingFile = new FileInfo(commandLine[1]);
					if (settingFile.Exists && settingFile.Extension == ".setting") {
						settingFilePath = settingFile.FullName;
					}
				}
			} catch {
				settingFilePath = null;
			}

			// 起動引数がなければ、実行ファイルのフォルダの設定ファイルを使用
			if (settingFilePath == null) {
				// Default is "<startup folder>\<process name>.setting".
				settingFilePath = string.Format("{0}\\{1}.setting", Application.StartupPath, projectName);
			}

			var loadedSetting = loadApplicationSetting();

			// Plays a single asterisk even when both files were loaded.
			if (loadedSetting || loadedUserInformation) {SystemSounds.Asterisk.Play();}

			// ドライブリストの初期化
			if (!loadedSetting) {
				// A successful settings load has already rebuilt the drive list, so it is rebuilt
				// here only on failure.
				refreshDriveList();
			}
		}

		#endregion

		#region メソッド（ファイル スコープ）

		/// <summary>
		/// ユーザー情報と認証キーを照合します。
		/// </summary>
		/// <param name="userName">名前</param>
		/// <param name="userAddress">アドレス</param>
		/// <param name="key">認証キー</param>
		/// <returns>認証された場合は true、されなかった場合は false</returns>
		private bool certifyUser(ushort[] userName, ushort[] userAddress, ushort[] key)
		{
			operation = "認証";
			try {
				// Only a return value of 1 counts as certified. Any exception from Certify lands
				// in the catch below and is reported as a certification error.
				if (Certifier.Certify(userName, userName.Length, userAddress, userAddress.Length, key, key.Length) != 1) {
					showErrorMessage("認証出来ません。", "名前、メールアドレス、認証キーが正しいかご確認下さい。\r\n解決しない場合、Project Flowerまでお問い合わせ下さい。");
					// Offers to open the site from Resources.WebSite, with No as the default
					// button.
					if (showMessageBox(
							"Project Flowerのウェブサイトを表示しますか？",
							operation,
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question,
							MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
						Process.Start(Resources.WebSite);
					}
					return false;
				}
				// The certified flag and the menu check mark are set only on this path.
				userCertified = true;
				toolStripMenuItemCertify.Checked = true;
				return true;
			} catch (Exception ex) {
				showErrorMessage("認証DLLのエラー", ex.Message);
				return false;
			}
		}

		/// <summary>
		/// 認証キーから、文字列を作ります。
		/// </summary>
		/// <param name="keys">認証キー配列</param>
		/// <returns>認証キー文字列</returns>
		private string getKey(ushort[] keys)
		{
			// Writes each value as four uppercase hex digits, the inverse of the string overload;
			// for example {0x1A2B, 0x00FF} becomes "1A2B00FF".
			var stringBuilder = new StringBuilder();
			foreach (var key in keys) {
				stringBuilder.AppendFormat("{0:X4}", key);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// 16進４ケタ区切りの認証キー文字列を配列に変換します。
		/// </summary>
		/// <param name="keyString">認証キー文字列</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		/// <returns>認証キー</returns>
		private ushort[] getKey(string keyString, out string errorMessage)
		{
			// Cuts the text into 4-character hex groups. "1A2B00F" fails on its second group with
			// ArgumentOutOfRangeException, reported as too few characters. A non-hex digit gives
			// FormatException. An empty string yields an empty array with no error, and null ends
			// in the general catch.
			var keyList = new List<ushort>(20);
			try {
				for (var i = 0; i*4 < keyString.Length; i++) {
					keyList.Add(ushort.Parse(keyString.Substring(i*4, 4), System.Globalization.NumberStyles.AllowHexSpecifier));
				}
				errorMessage = string.Empty;
				return keyList.ToArray();
			} catch (ArgumentOutOfRangeException) {
				errorMessage = "認証キーの文字数が足りない可能性があります。";
			} catch (FormatException) {
				errorMessage = "認証キーが間違っている可能性があります。";
			} catch (Exception ex) {
				errorMessage = ex.Message;
			}
			return null;
		}

		private ushort[] getUshortArray(string text)
		{
			// Copies each UTF-16 code unit, so a surrogate pair becomes two entries.
			var items = new ushort[text.Length];
			for (var i = 0; i < items.Length; i++) {
				items[i] = text[i];
			}
			return items;
		}

		/// <summary>
		/// アプリケーション設定ファイルを読み込みます。
		/// </summary>
		/// <returns>操作が成功した場合は true、成功しなかった場合は false</returns>
		private bool loadApplicationSetting()
		{
			// A missing file returns false silently, as on a first start. Because the result is
			// cast with "as", a file of another type reaches setting.UseAllDrives as null and is
			// reported through the general catch.
			operation = "設定ファイルの読み込み";

			try {
				System.Exception exception;
				var setting =
					loadBinaryFile(settingFilePath, false, out exception) as Form1.ApplicationSetting;
				if (exception != null) {throw exception;}
				toolStripMenuItemUseAllDrives.Checked = setting.UseAllDrives;
				// Must follow UseAllDrives, so that fixed drives are listed before the saved
				// targets are checked again.
				refreshDriveList();
				// Saved drive names that are not present now stay unchecked; they are not added.
				for (var i = 0; i < setting.TargetDrives.Count; i++) {
					for (var j = 0; j < checkedListBoxDrives.Items.Count; j++) {
						if (checkedListBoxDrives.Items[j].ToString() == setting.TargetDrives[i]) {
							checkedListBoxDrives.SetItemChecked(j, true);
						}
					}
				}
				toolStripMenuItemAutoSave.Checked = setting.AutoSaveMode;
				toolStripMenuItemSound.Checked = setting.EnableSound;
				// Setting overwrite to true also clears duplication through its CheckedChanged
				// handler. Duplication itself is not stored in the settings.
				toolStripMenuItemAllowOverwrite.Checked = setting.OverWriteMode;
				checkBoxOrderByFilesystem.Checked = setting.OrderByFilesystem;
				// Stored as an int, cast back to the enum.
				diskListView.SizeUnit = (SizeUnits) setting.SizeUnit;
				diskListView.SortState = setting.SortState;
				// Reopens the last saved list without clearing or status; openFile still asks
				// about unsaved changes first.
				if (File.Exists(setting.LoadFileName)) {
					openFile(setting.LoadFileName, false, false);
				}
				setStatusLabel(StatusType.File, "設定ファイルを読み込みました");
				return true;
			} catch (FileNotFoundException) {
				// do nothing
			} catch (Exception ex) {
				var message = "設定ファイルの読み込みでエラーが発生しました";
				setStatusLabel(StatusType.File, message);
				showErrorMessage(message + "。", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// バイナリーファイルを読み込みます。
		/// </summary>
		/// <param name="path">読み込むファイルへのパス</param>
		/// <param name="decrypt">true を指定すると復号化して読み込む</param>
		/// <param name="exception">処理中に発生した例外</param>
		/// <returns>読み込んだオブジェクト</returns>
		private object loadBinaryFile(string path, bool decrypt, out System.Exception exception)
		{
			// Never throws. The object comes back, or null together with the exception in the out
			// parameter. The outer catch covers opening the file, so FileNotFoundException reaches
			// callers that filter for it.
			try {
				using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read)) {
					try {
						// The binder limits deserialization to the types listed in
						// BinaryFileBinder; any other type ends the read with
						// SerializationException.
						IFormatter formatter = new BinaryFormatter {Binder = new BinaryFileBinder()};
						var readObject = new object();
						// The encrypted path decrypts through a CryptoStream while the formatter
						// reads, using the class key and IV.
						if (decrypt) {
							// 使用するAESオブジェクトを作成します
							ICryptoTransform encryptor = new AesManaged().CreateDecryptor(cryptKey, cryptIV);
							// CryptoStream を作成します
							using (var stream = new CryptoStream(fileStream, encryptor, CryptoStreamMode.Read)) {
								try {
								// デコードして、オブジェクトに変換
								readObject = formatter.Deserialize(stream);
								} catch (Exception ex) {
									throw ex;
								}
							}
						} else {
							// ファイルを開いて逆シリアル化を実行してオブジェクトに戻す
							readObject = formatter.Deserialize(fileStream);
						}
						exception = null;
						return readObject;
					} catch (Exception ex) {
						exception = ex;
					}
				}
			} catch (Exception ex) {
				exception = ex;
			}
			return null;
		}

		/// <summary>
		/// リスト、設定とユーザー情報のファイルに保存される型だけを逆シリアル化させるバインダーです。
		/// </summary>
		private class BinaryFileBinder : SerializationBinder
		{
			/// <summary>
			/// Only these types may appear in a saved list, settings or user file. A new persisted
			/// type must be added here, or files containing it fail to load.
			/// </summary>
			private static readonly Type[] types = {
				typeof (List<DISK>), typeof (DISK), typeof (List<DIRECTORY>), typeof (DIRECTORY), typeof (List<FILE>), typeof (FILE),
				typeof (Form1.ApplicationSetting), typeof (List<string>), typeof (Form1.UserInformation)};

			public override Type BindToType(string assemblyName, string typeName)
			{
				// An assembly-qualified name that does not resolve gives null, which IndexOf also
				// rejects.
				var type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
				if (Array.IndexOf(types, type) < 0) {
					throw new SerializationException(string.Format("{0} は読み込めない型です。", typeName));
				}
				return type;
			}
		}

		/// <summary>
		/// Reads the legacy text format. Blocks are separated by blank lines; each block starts
		/// with "*name" and then holds one entry per line, where a leading "\" marks a directory
		/// and anything else is a file. For example "*Backup\r\n\photos\r\nreadme.txt" gives disk
		/// Backup with directory photos and file readme.txt.
		/// </summary>
		private List<DISK> loadDLMFile(string path, bool showErrorMessage)
		{
			operation = "Disk list makerファイルの読み込み";
			setStatusLabel(StatusType.File, "旧形式でファイルを読み込みます");

			var disks = new List<DISK>();
			try {
				var splitter1 = new[] {"\r\n\r\n"};
				var splitter2 = new[] {"\r\n"};
				// Read with the system ANSI code page, matching the Disk list maker export.
				string[] collections = File.ReadAllText(path, Encoding.Default).Split(splitter1, StringSplitOptions.RemoveEmptyEntries);
				// The format carries no times, sizes or counts, so the load time and zeros stand
				// in for them.
				DateTime lastWriteTime = DateTime.Now;

				for (var i = 0; i < collections.Length; i++) {
					string[] collection = collections[i].Split(splitter2, StringSplitOptions.RemoveEmptyEntries);
					// Parsing stops at the first block that does not start with "*"; later blocks
					// are not read.
					if (collection.Length < 1 || !collection[0].StartsWith("*")) {break;}
					DISK disk = new DISK {
						AddedTime = lastWriteTime,
						BlankSize = 0,
						Capacity = 0,
						UsingSize = 0,
						Directories = 0,
						Files = 0,
						CreationTime = lastWriteTime,
						LastAccessTime = lastWriteTime,
						LastWriteTime = lastWriteTime,
						Name = collection[0].Substring(1),
						Root = new DIRECTORY {
							CreationTime = lastWriteTime,
							Directories = new List<DIRECTORY>(),
							Extension = string.Empty,
							Files = new List<FILE>(),
							Hidden = false,
							LastAccessTime = lastWriteTime,
							LastWriteTime = lastWriteTime,
							Name = "\\",
							ReadOnly = false,
							Size = -1
						},
						Type = "インポートされたデータ"
					};
					// Only the directory and file counts are accumulated; every entry lands
					// directly under the root.
					for (var j = 1; j < collection.Length; j++) {
						try {
							if (collection[j].StartsWith("\\")) {
								disk.Root.Directories.Add(new DIRECTORY {
									CreationTime = lastWriteTime,
									Extension = collection[j].Contains(".") ? collection[j].Substring(collection[j].LastIndexOf(".")) : string.Empty,
									Hidden = false,
									LastAccessTime = lastWriteTime,
									LastWriteTime = lastWriteTime,
									Name = collection[j].Substring(1),
									ReadOnly = false,
									Size = -1
								});
								disk.Directories++;
							} else {
								disk.Root.Files.Add(new FILE {
									CreationTime = lastWriteTime,
									Extension = collection[j].Contains(".") ? collection[j].Substring(collection[j].LastIndexOf(".")) : string.Empty,
									Hidden = false,
									LastAccessTime = lastWriteTime,
									LastWriteTime = lastWriteTime,
									Name = collection[j],
									ReadOnly = false,
									Size = 0
								});
								disk.Files++;
							}
						} catch (Exception ex) {
							if (showErrorMessage) {
								this.showErrorMessage("ファイルの読み込みでエラーが発生しました。", ex.Message);
							}
							// A failing line drops the whole block instead of keeping a partial
							// disk.
							disk = null;
						}
					}
					if (disk != null) {disks.Add(disk);}
				}
				setStatusLabel(StatusType.File, "旧形式ファイルを読み込みました", SystemSounds.Asterisk);
			} catch (Exception ex) {
				var message = "旧形式ファイルの読み込みでエラーが発生しました";
				// When an error box will follow, the status is written without a sound.
				setStatusLabel(StatusType.File, message, (showErrorMessage ? null : SystemSounds.Beep));
				if (showErrorMessage) {
					this.showErrorMessage(message + "。", ex.Message);
				}
				// null marks a failed read, while an empty list means that no block matched.
				disks = null;
			}
			return disks;
		}

		/// <summary>
		/// データベース ファイルを読み込みます。
		/// </summary>
		/// <param name="path">読み込むファイルへのパス</param>
		/// <param name="showMessage">true を指定すると、結果によってメッセージを表示します</param>
		/// <param name="showStatus">ステータスにメッセージを表示するには true を指定</param>
		/// <returns>読み込んだデータベース</returns>
		private List<DISK> loadFile(string path, bool showMessage, bool showStatus)
		{
			// Returns null on every failure. showMessage adds an error box, and status text
			// appears when either flag is set; the beep plays only without a box.
			operation = "ファイルの読み込み";
			try {
				// ファイルを開いて逆シリアル化を実行してオブジェクトに戻す
				System.Exception exception;
				var disks = (List<DISK>) loadBinaryFile(path, false, out exception);
				if (exception != null) {throw exception;}
				if (showStatus) {
					setStatusLabel(StatusType.File, "ファイルを読み込みました", SystemSounds.Asterisk);
				}
				return disks;
			} catch (SerializationException) {
				if (showMessage | showStatus) {
					setStatusLabel(StatusType.File, "ファイル形式が正しくありません",
								   (showMessage ? null : SystemSounds.Beep));
				}
				if (showMessage) {
					showErrorMessage("読み込んだファイルの形式が違います。",
									 "Disk list makerのファイルを読み込む場合は、[ファイル]→[インポート]から読み込んで下さい。");
				}
			} catch (InvalidCastException ex) {
				if (showMessage | showStatus) {
					setStatusLabel(StatusType.File, "データが正しくありません",
								   (showMessage ? null : SystemSounds.Beep));
				}
				if (showMessage) {
					showErrorMessage("読み込んだデータが正しくありません。", ex.Message);
				}
			} catch (Exception ex) {
				var message = "ファイルの読み込みでエラーが発生しました";
				if (showMessage | showStatus) {
					setStatusLabel(StatusType.File, message, (showMessage ? null : SystemSounds.Beep));
				}
				if (showMessage) {
					showErrorMessage(message + "。", ex.Message);
				}
			}
			return null;
		}

		/// <summary>
		/// ユーザー認証情報を読み込みます。
		/// </summary>
		/// <returns>操作が成功した場合は true、成功しなかった場合は false</returns>
		private bool loadUserInformation()
		{
			// Decrypts the stored information, fills the certify dialog with it, and certifies
			// again on every start. A missing file returns false silently.
			operation = "ユーザー情報の読み込み";
			try {
				System.Exception exception;
				var userInformation =
					loadBinaryFile(userInformationFilePath, true, out exception) as Form1.UserInformation;
				if (exception != null) {throw exception;}
				formCertifyUser.UserName = userInformation.Name;
				formCertifyUser.UserAddress = userInformation.Address;
				// Converts the stored key back to its hex text for display.
				formCertifyUser.Key = getKey(userInformation.Key);
				if (!certifyUser(getUshortArray(userInformation.Name), getUshortArray(userInformation.Address), userInformation.Key)) {
					showErrorMessage("ユーザー情報が正しくないか、壊れています。", "ユーザー認証を行なって下さい。");
					return false;
				}
				setStatusLabel(StatusType.File, "ユーザー情報を読み込みました");
				return true;
			} catch (FileNotFoundException) {
				// do nothing
			} catch (Exception ex) {
				var message = "ユーザー情報の読み込みが出来ませんでした";
				setStatusLabel(StatusType.File, message);
				showErrorMessage(message + "。", ex.Message);
			}
			return false;
		}

		private void refreshDriveList()
		{
			operation = "ドライブ初期化";

			// The check states are copied first, because removing items below changes
			// CheckedItems.
			var checkedItemCollection = checkedListBoxDrives.CheckedItems;
			var checkedItems = new List<string>(checkedItemCollection.Count);
			foreach (var item in checkedItemCollection) {
				checkedItems.Add(item.ToString());
			}

			// Keeps item 0, "全て", together with its check state.
			while (checkedListBoxDrives.Items.Count > 1) {
				checkedListBoxDrives.Items.RemoveAt(1);
			}
			try {
				// Only CD and removable drives are listed unless the UseAllDrives item is checked.
				// Names are trimmed and uppercased, so "d:\" becomes "D:", the form WndProc and
				// the saved settings compare against.
				drives = DriveInfo.GetDrives();
				for (var i = 0; i < drives.Length; i++) {
					if (toolStripMenuItemUseAllDrives.Checked ||
						(drives[i].DriveType == DriveType.CDRom ||
						 drives[i].DriveType == DriveType.Removable)) {
						var drive = drives[i].Name.TrimEnd('\\').ToUpper();
						checkedListBoxDrives.Items.Add(drive);
						if (checkedItems.IndexOf(drive) >= 0) {
							checkedListBoxDrives.SetItemChecked((checkedListBoxDrives.Items.Count - 1), true);
						}
					}
				}
			} catch (IOException) {
			} catch {
			}
		}

		private void requireMessageBox(object sender, RequireMessageBoxEventArgs e)
		{
			// Lets diskListView and the certify form show message boxes owned by this form,
			// returning the user's choice through the event args.
			e.DialogResult = showMessageBox(e.Text, e.Caption, e.Buttons, e.Icon);
		}

		/// <summary>
		/// アプリケーション設定ファイルを作成し保存します。
		/// </summary>
		/// <returns>処理が成功した場合は true、成功しなかった場合は false</returns>
		private bool saveApplicationSetting()
		{
			// Stores the current file name so the next start reopens it through
			// loadApplicationSetting.
			operation = "設定ファイルの保存";
			try {
				var items = new List<string>();
				foreach (var item in checkedListBoxDrives.CheckedItems) {
					items.Add(item.ToString());
				}

				System.Exception exception = saveBinaryFile(
					new Form1.ApplicationSetting {
						LoadFileName = saveFileDialogSave.FileName,
						AutoSaveMode = toolStripMenuItemAutoSave.Checked,
						EnableSound = toolStripMenuItemSound.Checked,
						OrderByFilesystem = checkBoxOrderByFilesystem.Checked,
						OverWriteMode = toolStripMenuItemAllowOverwrite.Checked,
						SizeUnit = (int) diskListView.SizeUnit,
						SortState = diskListView.SortState,
						UseAllDrives = toolStripMenuItemUseAllDrives.Checked,
						TargetDrives = items
					},
					settingFilePath,
					false);
				if (exception != null) {throw exception;}
				setStatusLabel(StatusType.File, "設定ファイルを保存しました", SystemSounds.Asterisk);
				return true;
			} catch (Exception ex) {
				var message = "設定ファイルの保存でエラーが発生しました";
				setStatusLabel(StatusType.File, message);
				showErrorMessage(message + "。", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// 名前を付けて新規保存します。
		/// </summary>
		/// <returns>処理が成功した場合は true、成功しなかった場合は false</returns>
		private bool saveAsNewFile()
		{
			operation = "名前を付けて保存";
			// The dialog writes the chosen path into saveFileDialogSave.FileName, the current
			// document path that saveFile uses.
			if (saveFileDialogSave.ShowDialog() != DialogResult.OK) {return false;}
			if (saveFile()) {
				setCaption();
				return true;
			}
			return false;
		}

		/// <summary>
		/// 上書き保存します。
		/// </summary>
		/// <returns>上書き保存が成功すれば true、成功しなかった場合は false</returns>
		private bool saveAsOverWrite()
		{
			operation = "上書き保存";
			// Never opens a dialog; with no current path it returns false without any message.
			if (string.IsNullOrEmpty(saveFileDialogSave.FileName)) {
				return false;
			}

			if (saveFile()) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// バイナリーファイルを暗号化して保存します。
		/// </summary>
		/// <param name="saveObject">保存するオブジェクト</param>
		/// <param name="path">保存先のファイル名へのパス</param>
		/// <param name="encrypt">true を指定すると暗号化して保存する</param>
		/// <returns>成功した場合は null を、失敗した場合は発生した例外</returns>
		private Exception saveBinaryFile(object saveObject, string path, bool encrypt)
		{
			try {
				// FileMode.Create truncates an existing file before writing. Errors are returned
				// instead of thrown.
				using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write)) {
					IFormatter formatter = new BinaryFormatter();
					if (encrypt) {
						// 使用するAESオブジェクトを作成します
						ICryptoTransform encryptor = new AesManaged().CreateEncryptor(cryptKey, cryptIV);
						// CryptoStream を作成します
						using (var stream = new CryptoStream(fileStream, encryptor, CryptoStreamMode.Write)) {
							try {
							// オブジェクトをシリアル化して、エンコードして保存
							formatter.Serialize(stream, saveObject);
							} catch (Exception ex) {
								return ex;
							}
						}
					} else {
						// オブジェクトをシリアル化して保存
						formatter.Serialize(fileStream, saveObject);
					}
					fileStream.Close();
					return null;
				}
			} catch (Exception ex) {
				return ex;
			}
		}

		/// <summary>
		/// データベース ファイルを保存します。
		/// </summary>
		/// <returns>保存が成功した場合は true、成功しなかった場合は false</returns>
		private bool saveFile()
		{
			operation = "ファイルの保存";

			try {
				// The disk list is always saved unencrypted.
				var exception = saveBinaryFile(diskListView.GetDisks(), saveFileDialogSave.FileName, false);
				if (exception != null) {
					throw exception;
				}
				// A fresh BEFOREOPERATION clears the undo step, so CanUndo reports no unsaved
				// change and checkToFileClose stops asking.
				diskListView.BeforeOperation = new DiskListView.BEFOREOPERATION();
				// Keeps the open dialog on the file just saved.
				openFileDialogOpen.FileName = saveFileDialogSave.FileName;
				setStatusLabel(StatusType.File, "ファイルを保存しました", SystemSounds.Asterisk);
				return true;
			} catch (Exception ex) {
				var message = "ファイルの保存でエラーが発生しました";
				setStatusLabel(StatusType.File, message);
				showErrorMessage(message + "。", ex.Message);
			}
			return false;
		}

		/// <summary>
		/// 認証情報を暗号化して保存します。
		/// </summary>
		/// <param name="userName">名前</param>
		/// <param name="userAddress">アドレス</param>
		/// <param name="key">認証キー</param>
		/// <param name="errorMessage">エラー メッセージ</param>
		/// <returns>保存が成功した場合は true、成功しなかった場合は false</returns>
		private bool saveUserInformation(string userName, string userAddress, ushort[] key, out string errorMessage)
		{
			try {
				Exception exception = saveBinaryFile(
					new Form1.UserInformation {
						Name = userName,
						Address = userAddress,
						Key = key
					},
					userInformationFilePath,
					true);
				// errorMessage is null on success and holds the exception text on failure.
				if (exception != null) {throw exception;}
				errorMessage = null;
				return true;
			} catch (Exception ex) {
				errorMessage = ex.Message;
			}
			return false;
		}

		private void formSearchSettings_ButtonSearchClick(object sender, EventArgs e)
		{
			beginDetailSearch();
		}

		/// <summary>
		/// ドライブをスキャンします。
		/// </summary>
		private void scanDisk(string drive)
		{
			operation = "メディア検出";
			// The trial limit is checked before the drive is touched; at 40 or more disks an
			// uncertified user can scan no further.
			if (!userCertified && diskListView.CountOfDisks >= trialLimit) {
				showMessageBox(
					string.Format("{0} は現在試用中です。\r\n試用中は {1} 個以上のディスクの登録が出来ません。\r\n購入手続きにを確認するには[ヘルプ]メニューの[ヘルプ]を、\r\n認証キーを取得済で、ユーザー認証を行うには[オプション]メニューの[ユーザー認証]をクリックして下さい。",
								  applicationName,
								  trialLimit),
					operation,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				return;
			}

			try {
				var targetDrive = new DriveInfo(drive);
				var timeout = 0;
				// Checks readiness three times with a 1-second sleep between checks, about 2
				// seconds in all, and blocks the UI thread while waiting.
				while (!targetDrive.IsReady) {
					if (timeout >= 2) {
						setStatusLabel(StatusType.Disk, "ディスクの準備が出来ません", SystemSounds.Beep);
						return;
					}
					System.Threading.Thread.Sleep(1000);
					timeout++;
				}
				switch (targetDrive.DriveType) {
					case DriveType.Removable:
					case DriveType.CDRom:
						break;
					default:
						// Fixed or network drives are scanned only when the UseAllDrives item is
						// checked.
						if (!toolStripMenuItemUseAllDrives.Checked) {return;}
						break;
				}

				// Adds the drive as an entry in the search target combo; beginSearch treats such
				// entries as All.
				if (!comboBoxTarget.Items.Contains(drive.ToUpper())) {
					comboBoxTarget.Items.Add(drive.ToUpper());
				}

				// A disk is identified by its volume label, which is also the key for the
				// duplicate check.
				var disk = new DISK {Name = targetDrive.VolumeLabel};
				var contains = diskListView.IndexOf(disk.Name) >= 0;

				// With duplicates allowed, a scan always proceeds. Otherwise an existing name
				// blocks it unless overwriting is allowed.
				if (!toolStripMenuItemAllowDuplication.Checked) {
					if (contains && !toolStripMenuItemAllowOverwrite.Checked) {
						setStatusLabel(StatusType.Disk, string.Format("名前が重複します: {0}", disk.Name), SystemSounds.Beep);
						return;
					}
				}
				// The scan runs in formScanDialog, and its result returns through
				// formScanDialog_DriveScanCompleted.
				formScanDialog.BeginScan(disk.Name, targetDrive, this);
			} catch (Exception ex) {
				showErrorMessage("エラー", ex.Message);
			}
		}

		private void setCaption()
		{
			// Shows the part of the path after the last backslash; "C:\data\list.bin" gives
			// "list.bin - " followed by the product name.
			Text = string.Format("{0}",
								 (string.IsNullOrEmpty(saveFileDialogSave.FileName)
									  ? applicationName
									  : string.Format("{0} - {1}",
													  saveFileDialogSave.FileName.Substring(saveFileDialogSave.FileName.LastIndexOf("\\") + 1),
													  applicationName)));
		}

		private void setStatusLabel(StatusType statusType, string message, SystemSound sound = null)
		{
			var nowTime = DateTime.Now;

			// A sound plays only when the sound menu item is checked and a sound is given.
			if (toolStripMenuItemSound.Checked && sound != null) {sound.Play();}
			// Prefixes the time as zero-padded hours, minutes and seconds, so 9:05:03 becomes
			// "09:05:03 message".
			var messageTime = string.Format("{0:D2}:{1:D2}:{2:D2} {3}", nowTime.Hour, nowTime.Minute, nowTime.Second,
											message);
			switch (statusType) {
				case StatusType.Disk:
					toolStripStatusLabelDisk.Text = messageTime;
					break;
				case StatusType.File:
					toolStripStatusLabelFile.Text = messageTime;
					break;
			}
		}

		/// <summary>
		/// エラーメッセージを表示します。
		/// </summary>
		/// <param name="description">説明</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		private void showErrorMessage(string description, string errorMessage)
		{
			// Puts the description on its own line above the error text and omits it when it is
			// empty; the caption comes from the current operation.
			showMessageBox(string.Format("{0}{1}", (!string.IsNullOrEmpty(description) ? string.Format("{0}\r\n", description) : string.Empty), errorMessage), string.Format("エラー - {0}", operation), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// MessageBox を表示します。キャプションが空の場合は、フォームのタイトルを使用します。
		/// </summary>
		/// <param name="text">表示する文字列</param>
		/// <param name="caption">キャプション</param>
		/// <param name="buttons">表示するボタン</param>
		/// <param name="icon">表示するアイコン</param>
		/// <returns>ユーザーが選択したボタン</returns>
		private DialogResult showMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			var captionString = caption;
			// Falls back to the form caption when no caption is given.
			if (string.IsNullOrEmpty(captionString)) {
				captionString = Text;
			}
			return MessageBox.Show(this, text, captionString, buttons, icon);
		}

		/// <summary>
		/// 既定のボタンを指定して MessageBox を表示します。
		/// </summary>
		/// <param name="text">表示する文字列</param>
		/// <param name="caption">キャプション</param>
		/// <param name="buttons">表示するボタン</param>
		/// <param name="icon">表示するアイコン</param>
		/// <param name="defaultButton">既定値とするボタン</param>
		/// <returns>ユーザーが選択したボタン</returns>
		private DialogResult showMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			// Unlike the overload above, this one has no fallback for an empty caption.
			return MessageBox.Show(this, text, caption, buttons, icon, defaultButton);
		}

		#endregion

		#region メソッド（クラス スコープ）

		private delegate string Exporter();

		/// <summary>
		/// Selects which of the two status panes setStatusLabel writes to.
		/// </summary>
		private enum StatusType
		{
			Disk = 0,
			File = 1,
		}

		/// <summary>
		/// ドライブのビット配列から、ドライブが１つだけの場合に、そのドライブ文字を返します。
		/// </summary>
		/// <param name="unitmask">ドライブのビット配列</param>
		/// <returns>ドライブ文字、存在しないか複数ある場合は、default(char) を返します</returns>
		private char firstDriveFromMask(uint unitmask)
		{
			// Bit 0 is drive A, and 65 is the code of 'A'. For example, mask 0x10 gives 'E', while
			// mask 0x18 (D and E) or 0 gives default(char).
			var bitArray = unitmask;
			char firstDrive = default(char);
			int i;
			for (i = 0; i < 26; i++) {
				if ((bitArray & 0x01) == 0x01) {
					if (firstDrive != default(char)) {
						return default(char);
					}
					firstDrive = (char) (i + 65);
				}
				bitArray = bitArray >> 1;
			}
			return firstDrive;
		}

		#endregion

		#region 構築

		public FormMain()
		{
			InitializeComponent();

			// サイズ調整　最小サイズを確保
			FormBorderStyle = FormBorderStyle.Sizable;
			// The designer lays out the form without a border; switching to Sizable, the minimum
			// size grows by both frame borders and the caption so the client area keeps its
			// designed minimum. With a 4-pixel frame and a 19-pixel caption, 600x400 becomes
			// 608x427.
			var windowBorder = SystemInformation.FrameBorderSize;
			MinimumSize = new System.Drawing.Size(MinimumSize.Width + (windowBorder.Width * 2),
												  MinimumSize.Height + (windowBorder.Height * 2) + SystemInformation.CaptionHeight);

			// 認証フォームの初期化
			formCertifyUser = new FormCertifyUser();
			// Each child form reports back through an event wired here.
			formCertifyUser.RequireMessageBox += requireMessageBox;

			// ドライブのスキャンフォーム
			formScanDialog = new FormScanDialog();
			formScanDialog.DriveScanCompleted += formScanDialog_DriveScanCompleted;

			// 検索詳細画面
			formSearchSettings = new FormSearchSettings();
			formSearchSettings.ButtonSearchClick += formSearchSettings_ButtonSearchClick;

			saveFileDialogExportDisks = new SaveFileDialog();
			// The disks export shares the contents dialog's CSV filter, the Disk list maker export
			// uses the import text filter, and saving uses the open dialog's bin filter.
			saveFileDialogExportDisks.Filter = saveFileDialogExportContents.Filter;
			saveFileDialogExportDisks.FilterIndex = saveFileDialogExportContents.FilterIndex;
			saveFileDialogExportDisks.Title = "ディスクのエクスポート";

			saveFileDialogExportForDlm.Filter = openFileDialogImport.Filter;
			saveFileDialogExportForDlm.FilterIndex = openFileDialogImport.FilterIndex;

			saveFileDialogSave.Filter = openFileDialogOpen.Filter;
			saveFileDialogSave.FilterIndex = openFileDialogOpen.FilterIndex;
		}

		#endregion

		private void formScanDialog_DriveScanCompleted(object sender, FormScanDialog.DriveScanCompletedEventArgs e)
		{
			if (!e.Aborted) {
				// Scanned disks may always replace an existing one; duplicates depend on the menu
				// option.
				diskListView.SetDisk(e.Disk, toolStripMenuItemAllowDuplication.Checked, true);
				setStatusLabel(StatusType.Disk, "新しいディスクが登録されました", SystemSounds.Asterisk);
				// Auto-save only writes when a file name exists; saveAsOverWrite returns false
				// silently otherwise.
				if (toolStripMenuItemAutoSave.Checked) {
					saveAsOverWrite();
				}
			} else {
				setStatusLabel(StatusType.Disk, "ディスクの読み込みが中断されました", SystemSounds.Beep);
			}
		}

		/// <summary>
		/// 変更されていた場合、保存オプションの質問を行ないます。
		/// </summary>
		/// <param name="operation">ユーザーが行おうとしていた処理</param>
		/// <returns>行おうとしていた処理を続行する場合は true、しない場合は false</returns>
		private bool checkToFileClose(string operation)
		{
			this.operation = operation;

			// An available undo step is taken as unsaved changes.
			if (diskListView.BeforeOperation.CanUndo) {
				// Cancel is the default button and stops the pending operation.
				var result = showMessageBox(
					"変更された内容が保存されていません。\r\n保存しますか？",
					this.operation,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button3);
				if (result == DialogResult.Cancel) {
					return false;
				}
				if (result == DialogResult.Yes) {
					// Yes saves, through the Save As dialog when there is no path. A cancelled
					// dialog or a failed save also stops the operation.
					if (string.IsNullOrEmpty(saveFileDialogSave.FileName)) {
						return saveAsNewFile();
					}
					return saveAsOverWrite();
				}
			}
			return true;
		}

		/// <summary>
		/// 新規にファイルを作成します。
		/// </summary>
		private void createNewFile()
		{
			// Clearing the file name also makes overwrite save and auto-save do nothing until Save
			// As picks a path.
			diskListView.Clear();
			saveFileDialogSave.FileName = string.Empty;
			setCaption();
		}

		private void export(SaveFileDialog dialog, Exporter exporter, Encoding encoding)
		{
			operation = "エクスポート";

			// The exporter runs only after the user accepts the dialog.
			if (dialog.ShowDialog(this) != DialogResult.OK) {return;}
			try {
				File.WriteAllText(dialog.FileName, exporter(), encoding);
				setStatusLabel(StatusType.File, "データをエクスポートしました", SystemSounds.Asterisk);
			} catch (Exception ex) {
				var message = "エクスポート中にエラーが発生しました";
				setStatusLabel(StatusType.File, message);
				showErrorMessage(message, ex.Message);
			}
		}

		/// <summary>
		/// ファイルを読み込みます。
		/// </summary>
		/// <param name="path">ファイルへのパス</param>
		/// <returns>読み込みが成功した場合は true、成功しなかった場合は false</returns>
		private bool openFile(string path, bool clearAll, bool showStatus)
		{
			// 変更されている場合は保存するか聞く
			if (!checkToFileClose("開く")) {
				// Stops when the user cancels the save prompt or the save fails.
				return false;
			}

			if (clearAll) {
			// 新規作成
			createNewFile();
			}

			var disks = loadFile(path, true, showStatus);
			// An empty or unreadable file returns false and leaves the list cleared when clearAll
			// was set. Loaded disks are added with duplicates and overwrites allowed, and the undo
			// step is reset so the freshly loaded list counts as saved. The operation passed to
			// Add is the one loadFile last set.
			if (disks != null && disks.Count > 0) {
				// 読み込んだデータベースをセット
				diskListView.Add(disks, true, true, operation);
				diskListView.BeforeOperation = new DiskListView.BEFOREOPERATION();
				openFileDialogOpen.FileName = path;
				// The opened path becomes the target of overwrite save and auto-save.
				saveFileDialogSave.FileName = path;
				setCaption();
				return true;
			}
			return false;
		}
	}
}
