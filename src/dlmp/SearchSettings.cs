/*
 * Holds search criteria and tests disks and file-system entries against them. Target decides which
 * kind of record can match at all, and TargetType narrows entries further to files or folders. The
 * name test is a substring search applied to both kinds of record. Extension and the three date
 * ranges only count when Detail is true, and a date range is skipped when it is null or disabled.
 */
using System;

namespace dlmp
{
    /// <summary>
    /// ディスクと内容の検索条件を格納し、照合する機能を提供します。
    /// </summary>
    public class SearchSettings
    {
        /// <summary>
        /// 検索対象のレコードを表します。
        /// </summary>
        public enum Record
        {
            All,
            Disk,
            Contents
        }

        /// <summary>
        /// 検索対象のファイル システムの種類を表します。
        /// </summary>
        public enum Type
        {
            File,
            Directory,
            Both
        }

        /// <summary>
        /// 検索対象のレコードを取得または設定します。
        /// </summary>
        public Record Target = Record.All;
        /// <summary>
        /// 検索対象のファイル システムの種類を取得または設定します。
        /// </summary>
        public Type TargetType = Type.Both;
        /// <summary>
        /// 検索する名前を取得または設定します。
        /// </summary>
        public string Name = string.Empty;
        /// <summary>
        /// 大文字と小文字を区別するかを表す値を取得または設定します。
        /// </summary>
        public bool CaseSensitive;
        /// <summary>
        /// 詳細な条件でも絞り込むかを表す値を取得または設定します。
        /// </summary>
        public bool Detail;
        /// <summary>
        /// 拡張子を取得または設定します。空の場合は絞り込みません。
        /// </summary>
        public string Extension = string.Empty;
        /// <summary>
        /// 作成日時の期間を取得または設定します。
        /// </summary>
        public DateTimeSettings CreationTime;
        /// <summary>
        /// 更新日時の期間を取得または設定します。
        /// </summary>
        public DateTimeSettings LastWriteTime;
        /// <summary>
        /// アクセス日時の期間を取得または設定します。
        /// </summary>
        public DateTimeSettings LastAccessTime;

        /// <summary>
        /// ディスクが検索条件に一致するかを調べます。
        /// </summary>
        /// <param name="disk">ディスク。</param>
        /// <returns>一致する場合は true、それ以外の場合は false。</returns>
        public bool IsMatch(DISK disk)
        {
            // A contents-only search never matches a disk, while All and Disk fall through to the
            // name and date checks; disks get no type or extension filter.
            if (Target == Record.Contents)
            {
                return false;
            }
            return isMatchName(disk.Name) && isMatchTimes(disk.CreationTime, disk.LastWriteTime, disk.LastAccessTime);
        }

        /// <summary>
        /// ファイルまたはフォルダが検索条件に一致するかを調べます。
        /// </summary>
        /// <param name="fileSystem">ファイルまたはフォルダ。</param>
        /// <returns>一致する場合は true、それ以外の場合は false。</returns>
        public bool IsMatch(FILESYSTEM fileSystem)
        {
            if (Target == Record.Disk)
            {
                return false;
            }
            // The type filter applies even when Detail is false; with Both, neither condition
            // holds and nothing is rejected here.
            if ((TargetType == Type.File && !(fileSystem is FILE)) || (TargetType == Type.Directory && !(fileSystem is DIRECTORY)))
            {
                return false;
            }
            // The whole extension string is compared with case ignored, so TXT matches an entry
            // whose Extension is txt; an empty Extension turns this filter off.
            if (Detail && !string.IsNullOrEmpty(Extension) && !string.Equals(Extension, fileSystem.Extension, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return isMatchName(fileSystem.Name) && isMatchTimes(fileSystem.CreationTime, fileSystem.LastWriteTime, fileSystem.LastAccessTime);
        }

        private bool isMatchName(string name)
        {
            // IndexOf with an empty Name returns 0, so the default empty Name matches every name.
            return name.IndexOf(Name, CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private bool isMatchTimes(DateTime creationTime, DateTime lastWriteTime, DateTime lastAccessTime)
        {
            // With Detail off, the dates never exclude anything.
            return !Detail || (isInRange(CreationTime, creationTime) && isInRange(LastWriteTime, lastWriteTime) && isInRange(LastAccessTime, lastAccessTime));
        }

        private static bool isInRange(DateTimeSettings range, DateTime time)
        {
            // The range is half-open: with StartTime 10:00 and EndTime 12:00, 11:59 matches but
            // 12:00 does not.
            return range == null || !range.Enabled || (range.StartTime <= time && time < range.EndTime);
        }
    }
}
