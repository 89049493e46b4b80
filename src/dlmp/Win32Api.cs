using System.Runtime.InteropServices;

namespace dlmp
{
    /// <summary>
    /// メディアの挿入を検出するための Windows API の定義を提供します。
    /// </summary>
    public static class Win32Api
    {
        /// <summary>
        /// デバイスの構成が変更されたことを表すメッセージです。
        /// </summary>
        public const int WM_DEVICECHANGE = 0x0219;
        /// <summary>
        /// デバイスが挿入されたことを表す値です。
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 0x8000;
        /// <summary>
        /// デバイスが論理ボリュームであることを表す値です。
        /// </summary>
        public const int DBT_DEVTYP_VOLUME = 0x0002;

        /// <summary>
        /// 論理ボリュームの情報を格納する構造体です。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEV_BROADCAST_VOLUME
        {
            public int dbcv_size;
            public int dbcv_devicetype;
            public int dbcv_reserved;
            public uint dbcv_unitmask;
            public ushort dbcv_flags;
        }
    }
}
