/*
 * Turns a collection of DISK objects into export text: a CSV of per-disk totals, a CSV of every
 * file and folder, or a plain listing of root entries. Each public method passes a header format
 * and a Collector to getInformationFromDisks. That method rejects null or empty input, sorts the
 * disks by name, writes the header with the unit suffix and then runs the collector once per disk
 * on one shared StringBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace dlmp
{
    public static class ExportEngine
    {
        /// <summary>
        /// Per-disk step; each implementation writes the rows for one disk into the shared builder.
        /// </summary>
        private delegate void Collector(DISK disk, StringBuilder builder, SizeUnits sizeUnit);

        /// <summary>
        /// ディスク操作に使用するリストからテキスト データを生成します。
        /// </summary>
        /// <param name="disks">ディスク操作に使用するリスト。</param>
        /// <returns>テキスト データの文字列を返します。</returns>
        public static string ExportForDlm(IEnumerable<DISK> disks)
        {
            try
            {
                // An empty format means no header line, and collectRootFileNames does not use the
                // unit passed here.
                return getInformationFromDisks(disks, SizeUnits.Byte, string.Empty, collectRootFileNames);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ディスク操作に使用するリストから CSV データを生成します。
        /// </summary>
        /// <param name="disks">ディスク操作に使用するリスト。</param>
        /// <param name="sizeUnit">サイズの単位を表す SizeUnits。</param>
        /// <returns>CSV データを返します。</returns>
        public static string ExportToCsvContents(IEnumerable<DISK> disks, SizeUnits sizeUnit)
        {
            try
            {
                // The {0} in the size column receives the unit, so MegaByte gives a column named
                // サイズ(MB).
                return getInformationFromDisks(disks, sizeUnit, "ボリューム,種類,パス,名前,作成日時,更新日時,アクセス日時,サイズ{0},読み取り専用,隠し属性", collectContentsInformation);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// ディスク操作に使用するリストから CSV データを生成します。
        /// </summary>
        /// <param name="disks">ディスク操作に使用するリスト。</param>
        /// <param name="sizeUnit">サイズの単位を表す SizeUnits。</param>
        /// <returns>CSV データを返します。</returns>
        public static string ExportToCsvDisks(IEnumerable<DISK> disks, SizeUnits sizeUnit)
        {
            try
            {
                // All three size columns share {0}, so each one gets the same unit suffix.
                return getInformationFromDisks(disks, sizeUnit, "名前,種類,容量{0},使用領域{0},空き領域{0},フォルダ数,ファイル数,作成日時,更新日時,アクセス日時,リスト登録日時", collectDiskInformation);
            }
            catch
            {
                throw;
            }
        }

        private static void collectContentsInformation(DISK disk, StringBuilder builder, SizeUnits sizeUnit)
        {
            string volume = disk.Name;
            // Rows carry the parent folder path, which starts as a single separator at the disk
            // root.
            string path = System.IO.Path.DirectorySeparatorChar.ToString();
            DIRECTORY dir = disk.Root;

            // 基本フォルダ。
            builder.AppendLine(getFileSystemInformation(volume, path, dir, sizeUnit));

            // フォルダ階層を展開。
            collectContentsInformation(builder, volume, path, dir, sizeUnit);
        }

        /// <summary>
        /// Depth-first walk: a folder's files come first, then each subfolder's row followed at
        /// once by that subfolder's contents.
        /// </summary>
        private static void collectContentsInformation(StringBuilder builder, string volumeName, string path, DIRECTORY directory, SizeUnits sizeUnit)
        {
            // ファイル システム情報を取得。
            foreach (FILE file in directory.Files)
            {
                builder.AppendLine(getFileSystemInformation(volumeName, path, file, sizeUnit));
            }

            // フォルダ情報を取得。
            foreach (DIRECTORY dir in directory.Directories)
            {
                builder.AppendLine(getFileSystemInformation(volumeName, path, dir, sizeUnit));
                collectContentsInformation(builder, volumeName, System.IO.Path.Combine(path, dir.Name), dir, sizeUnit);
            }
        }

        private static void collectDiskInformation(DISK disk, StringBuilder builder, SizeUnits sizeUnit)
        {
            // In Auto each cell carries its own unit; with a fixed unit, cells are bare numbers
            // and the header names the unit.
            bool addSuffix = sizeUnit == SizeUnits.Auto;
            builder.AppendFormat("\"{0}\",\"{1}\",{2},{3},{4},{5},{6},{7},{8},{9},{10}",
                                 disk.Name,
                                 disk.Type,
                                 SizeExpression.ToString(disk.Capacity, sizeUnit, addSuffix),
                                 SizeExpression.ToString(disk.UsingSize, sizeUnit, addSuffix),
                                 SizeExpression.ToString(disk.BlankSize, sizeUnit, addSuffix),
                                 disk.Directories - 1,
                                 disk.Files,
                                 disk.CreationTime,
                                 disk.LastWriteTime,
                                 disk.LastAccessTime,
                                 disk.AddedTime);
            // Ends the disk's row so the next disk starts on a new line.
            builder.AppendLine();
        }

        private static void collectRootFileNames(DISK disk, StringBuilder builder, SizeUnits sizeUnit)
        {
            // This export writes no header, so a non-empty builder means an earlier disk, and a
            // blank line separates the blocks.
            if (builder.Length > 0)
            {
                builder.AppendLine().AppendLine();
            }
            // Block layout: *name, then each root folder as \name and each root file bare, one
            // entry per line with no trailing newline. A disk A with folder x and file y gives *A,
            // \x, y.
            builder.Append(string.Format("*{0}", disk.Name));

            // 基本フォルダ直下のフォルダ名。
            foreach (DIRECTORY dir in disk.Root.Directories)
            {
                builder.AppendLine();
                builder.Append(string.Format("\\{0}", dir.Name));
            }
            // 基本フォルダ直下のファイル名。
            foreach (FILE file in disk.Root.Files)
            {
                builder.AppendLine();
                builder.Append(file.Name);
            }
        }

        private static string getFileSystemInformation(string volumeName, string path, FILESYSTEM fileSystem, SizeUnits sizeUnit)
        {
            // The type check is exact, so anything other than FILE or DIRECTORY itself gets an
            // empty kind, name and size.
            Type type = fileSystem.GetType();
            string kind = string.Empty;
            string name = string.Empty;
            string size = string.Empty;
            if (type == typeof(FILE))
            {
                kind = "ファイル";
                name = fileSystem.Name;
                // Only files get a size; folder rows leave that column empty.
                size = SizeExpression.ToString(fileSystem.Size, sizeUnit, sizeUnit == SizeUnits.Auto);
            }
            else if (type == typeof(DIRECTORY))
            {
                kind = "フォルダ";
                // The trailing separator is dropped from folder names for the name column.
                name = fileSystem.Name.TrimEnd(System.IO.Path.DirectorySeparatorChar);
            }

            // CSV 形式。
            return string.Format("\"{0}\",{1},\"{2}\",\"{3}\",{4},{5},{6},{7},{8},{9}",
                                 volumeName,
                                 kind,
                                 path,
                                 name,
                                 fileSystem.CreationTime,
                                 fileSystem.LastWriteTime,
                                 fileSystem.LastAccessTime,
                                 size,
                                 fileSystem.ReadOnly ? "Yes" : "No",
                                 fileSystem.Hidden ? "Yes" : "No");
        }

        private static string getInformationFromDisks(IEnumerable<DISK> disks, SizeUnits sizeUnit, string format, Collector collector)
        {
            // Null and empty input both throw the same Exception; Count() enumerates the sequence
            // once before the sort enumerates it again.
            if (disks == null || disks.Count() < 1)
            {
                throw new Exception("データがありません。");
            }

            // ディスク名で並べ替え。
            List<DISK> list = disks.OrderBy(n => n.Name).ToList();

            // 出力先。
            StringBuilder builder = new StringBuilder();
            if (!string.IsNullOrEmpty(format))
            {
                // Auto leaves the header without a suffix; any other unit is wrapped, so KiroByte
                // gives (KB).
                string suffix = sizeUnit == SizeUnits.Auto ? string.Empty : string.Format("({0})", SizeExpression.GetSuffix(sizeUnit));
                // The suffix replaces every {0} in the header.
                builder.AppendFormat(format, suffix);
                builder.AppendLine();
            }

            // ディクス情報順にまわる。
            foreach (DISK disk in list)
            {
                // 引数に渡された処理を実行。
                collector(disk, builder, sizeUnit);
            }

            return builder.ToString();
        }
    }
}
