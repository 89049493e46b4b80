using System;
using System.Runtime.InteropServices;

namespace dlmp
{
    /// <summary>
    /// The native library is resolved by file name at the first call, so a missing DLL fails only
    /// then and not at load.
    /// </summary>
    public class Certifier
    {
        /// <summary>
        /// Every import in this class binds to this one file name.
        /// </summary>
        private const string dllName = "dlmp_certify.dll";

        /// <summary>
        /// 受講者情報を認証します。
        /// </summary>
        /// <param name="name">受講者氏名のポインター。</param>
        /// <param name="lengthOfName">受講者氏名の文字数を表す値。</param>
        /// <param name="address">受講者メール アドレスのポインター。</param>
        /// <param name="lengthOfAddress">受講者メール アドレスの文字数を表す値。</param>
        /// <param name="key">ライセンス キーのポインター。</param>
        /// <param name="lengthOfKey">ライセンス キーの文字数を表す値。</param>
        /// <returns>
        /// エラーが発生した場合は -1 を返します。それ以外の場合は認証結果を表す 
        /// 0 以上の値を返します。
        /// </returns>
        [DllImport(dllName)]
        public static extern int Certify(
            [MarshalAs(UnmanagedType.LPArray)]      UInt16[] name,
                                                    int lengthOfName,
            [MarshalAs(UnmanagedType.LPArray)]      UInt16[] address,
                                                    int lengthOfAddress,
            [MarshalAs(UnmanagedType.LPArray)]      UInt16[] key,
                                                    int lengthOfKey);
    }
}
