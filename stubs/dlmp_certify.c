/*
 * 認証ライブラリ dlmp_certify.dll の代替 (スタブ) です。
 * 本物のライセンス認証ライブラリはこのソースに含まれないため、常に認証を拒否 (0) します。
 * ビルド時に dlmp.exe の隣へ libdlmp_certify.so として作られ、Mono の DllImport が見付けます。
 */
int Certify(const unsigned short *name, int lengthOfName,
            const unsigned short *address, int lengthOfAddress,
            const unsigned short *key, int lengthOfKey)
{
    return 0;
}
