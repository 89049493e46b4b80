using System;
using System.Collections.Generic;

namespace dlmp
{
    /// <summary>
    /// リストに登録されたディスクの情報を格納するクラスを提供します。
    /// </summary>
    [Serializable]
    public class DISK
    {
        /// <summary>
        /// ディスクの名前を取得または設定します。
        /// </summary>
        public string Name;
        /// <summary>
        /// ディスクの種類を取得または設定します。
        /// </summary>
        public string Type;
        /// <summary>
        /// ディスクの容量を取得または設定します。
        /// </summary>
        public long Capacity;
        /// <summary>
        /// 使用領域のサイズを取得または設定します。
        /// </summary>
        public long UsingSize;
        /// <summary>
        /// 空き領域のサイズを取得または設定します。
        /// </summary>
        public long BlankSize;
        /// <summary>
        /// フォルダ数 (基本フォルダを含む) を取得または設定します。
        /// </summary>
        public int Directories;
        /// <summary>
        /// ファイル数を取得または設定します。
        /// </summary>
        public int Files;
        /// <summary>
        /// 作成日時を取得または設定します。
        /// </summary>
        public DateTime CreationTime;
        /// <summary>
        /// 更新日時を取得または設定します。
        /// </summary>
        public DateTime LastWriteTime;
        /// <summary>
        /// アクセス日時を取得または設定します。
        /// </summary>
        public DateTime LastAccessTime;
        /// <summary>
        /// リストへの登録日時を取得または設定します。
        /// </summary>
        public DateTime AddedTime;
        /// <summary>
        /// 基本フォルダを取得または設定します。
        /// </summary>
        public DIRECTORY Root;
    }

    /// <summary>
    /// ファイルとフォルダに共通の情報を格納するクラスを提供します。
    /// </summary>
    [Serializable]
    public class FILESYSTEM
    {
        /// <summary>
        /// 名前を取得または設定します。
        /// </summary>
        public string Name;
        /// <summary>
        /// 拡張子を取得または設定します。
        /// </summary>
        public string Extension;
        /// <summary>
        /// サイズを取得または設定します。
        /// </summary>
        public long Size;
        /// <summary>
        /// 作成日時を取得または設定します。
        /// </summary>
        public DateTime CreationTime;
        /// <summary>
        /// 更新日時を取得または設定します。
        /// </summary>
        public DateTime LastWriteTime;
        /// <summary>
        /// アクセス日時を取得または設定します。
        /// </summary>
        public DateTime LastAccessTime;
        /// <summary>
        /// 読み取り専用かを表す値を取得または設定します。
        /// </summary>
        public bool ReadOnly;
        /// <summary>
        /// 隠し属性かを表す値を取得または設定します。
        /// </summary>
        public bool Hidden;
    }

    /// <summary>
    /// ファイルの情報を格納するクラスを提供します。
    /// </summary>
    [Serializable]
    public class FILE : FILESYSTEM
    {
    }

    /// <summary>
    /// フォルダの情報を格納するクラスを提供します。
    /// </summary>
    [Serializable]
    public class DIRECTORY : FILESYSTEM
    {
        /// <summary>
        /// サブフォルダの一覧を取得または設定します。
        /// </summary>
        public List<DIRECTORY> Directories = new List<DIRECTORY>();
        /// <summary>
        /// ファイルの一覧を取得または設定します。
        /// </summary>
        public List<FILE> Files = new List<FILE>();
    }
}
