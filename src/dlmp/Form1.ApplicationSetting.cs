using System;
using System.Collections.Generic;

namespace dlmp
{
    public partial class Form1
    {
        /// <summary>
        /// アプリケーションの設定を格納するクラスを提供します。
        /// </summary>
        [Serializable]
        public class ApplicationSetting
        {
            /// <summary>
            /// ディスク操作に使用するリストの読み込みに用いるファイル パスを取得または設定します。
            /// </summary>
            public string LoadFileName = string.Empty;
            /// <summary>
            /// ディスク操作に使用するリストへ登録する対象のファイル システムを取得または設定します。
            /// </summary>
            public List<string> TargetDrives = new List<string>();
            /// <summary>
            /// リストを自動的に保存するかを表す値を取得または設定します。
            /// </summary>
            public bool AutoSaveMode = false;
            /// <summary>
            /// 音を再生するかを表す値を取得または設定します。
            /// </summary>
            public bool EnableSound = true;
            /// <summary>
            /// 保存の際に上書きを行うかを表す値を取得または設定します。
            /// </summary>
            public bool OverWriteMode = false;
            /// <summary>
            /// リストの並び順でファイル システムの登録を行うかを表す値を取得または設定します。
            /// </summary>
            public bool OrderByFilesystem = true;
            /// <summary>
            /// サイズの表示単位を表す値を取得または設定します。
            /// </summary>
            public int SizeUnit;
            /// <summary>
            /// 最後のソート状態を表す値を取得または設定します。
            /// </summary>
            public int SortState = 0;
            /// <summary>
            /// 常に全ドライブの内容を登録するかを表す値を取得または設定します。
            /// </summary>
            public bool UseAllDrives = false;

            /// <summary>
            /// 既定のインスタンスを初期化します。
            /// </summary>
            public ApplicationSetting()
            {
            }
        }
    }
}
