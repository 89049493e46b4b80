using System;

namespace dlmp
{
    public partial class Form1
    {
        /// <summary>
        /// 受講者情報を格納するクラスを提供します。
        /// </summary>
        [Serializable]
        public class UserInformation
        {
            /// <summary>
            /// 受講者の氏名を取得または設定します。
            /// </summary>
            public string Name = string.Empty;
            /// <summary>
            /// 受講者のメール アドレスを取得または設定します。
            /// </summary>
            public string Address = string.Empty;
            /// <summary>
            /// 暗号化された受講者情報を取得または設定します。
            /// </summary>
            public UInt16[] Key = null;

            /// <summary>
            /// 既定のインスタンスを初期化します。
            /// </summary>
            public UserInformation()
            {
            }
        }
    }
}
