/*
 * Declares shared enums for the size display unit, the disk grid column indexes and the file view
 * image indexes.
 */
namespace dlmp
{
    /// <summary>
    /// サイズの表示単位を表します。
    /// </summary>
    public enum SizeUnits
    {
        Byte,
        KiroByte,
        MegaByte,
        GigaByte,
        TeraByte,
        Auto
    }

    /// <summary>
    /// ディスク一覧の列の位置を表します。
    /// </summary>
    public enum COLUMN
    {
        /// <summary>
        /// Member order is the grid column index; the tests cast COLUMN.Capacity to int to address
        /// cells and headers.
        /// </summary>
        Name,
        Type,
        Capacity,
        UsingSize,
        BlankSize,
        Directories,
        Files,
        CreationTime,
        LastWriteTime,
        LastAccessTime,
        AddedTime
    }

    /// <summary>
    /// ファイル ビューのイメージ リストにおけるアイコンの位置を表します。
    /// </summary>
    public enum Icons
    {
        /// <summary>
        /// Blank starts at 1, so Application is 2, Text 3 and Image 4; index 0 has no member here.
        /// </summary>
        Blank = 1,
        Application,
        Text,
        Image
    }
}
