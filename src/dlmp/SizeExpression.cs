/*
 * Formats a byte count as a string in a fixed or automatically chosen binary unit, optionally
 * followed by the unit name. For Auto, ToString picks the unit by comparing the value against
 * powers of 1024. It then divides in decimal and uses 0 to 2 decimals, so larger quotients show
 * fewer digits. GetSuffix supplies the unit text, and the CSV headers use it too.
 */
using System;

namespace dlmp
{
    /// <summary>
    /// ファイル システムのサイズから文字列を生成する機能を提供します。
    /// </summary>
    public static class SizeExpression
    {
        #region private const フィールド

        // ギガバイトのバイト数を保持します。
        private const long giga = 1024 * 1024 * 1024;
        // キロバイトのバイト数を保持します。
        private const long kiro = 1024;
        // メガバイトのバイト数を保持します。
        private const long mega = 1024 * 1024;
        // テラバイトのバイト数を保持します。
        private const long tera = 1024L * 1024L * 1024L * 1024L;

        #endregion


        /// <summary>
        /// 指定の単位列挙値に対応する接尾における単位を表す値を取得します。
        /// </summary>
        /// <param name="unit">単位を表す列挙値。</param>
        /// <returns>接尾における単位を表す値。</returns>
        public static string GetSuffix(SizeUnits unit)
        {
            // Auto has no suffix of its own and falls to the empty default.
            switch (unit)
            {
                case SizeUnits.Byte:
                    return "バイト";
                case SizeUnits.KiroByte:
                    return "KB";
                case SizeUnits.MegaByte:
                    return "MB";
                case SizeUnits.GigaByte:
                    return "GB";
                case SizeUnits.TeraByte:
                    return "TB";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// long 値に単位列挙値に適した単位を補正して文字列を生成します。
        /// </summary>
        /// <param name="value">long 値。</param>
        /// <param name="unit">単位を表す列挙値。</param>
        /// <param name="addSuffix">true の場合は単位も接尾し、 false の場合は数値のみを返します。</param>
        /// <returns>生成した文字列。</returns>
        public static string ToString(long value, SizeUnits unit, bool addSuffix = true)
        {
            // 自動の場合は値の大きさから単位を決定します。
            SizeUnits useUnit = unit;
            // Auto picks the largest unit the value reaches; anything below 1024, including
            // negative values, stays in bytes.
            if (useUnit == SizeUnits.Auto)
            {
                if (value >= tera)
                {
                    useUnit = SizeUnits.TeraByte;
                }
                else if (value >= giga)
                {
                    useUnit = SizeUnits.GigaByte;
                }
                else if (value >= mega)
                {
                    useUnit = SizeUnits.MegaByte;
                }
                else if (value >= kiro)
                {
                    useUnit = SizeUnits.KiroByte;
                }
                else
                {
                    useUnit = SizeUnits.Byte;
                }
            }

            // 単位を接尾するかを調べます。
            string suffix;
            if (addSuffix)
            {
                // GetSuffix gives an empty suffix for any value outside the five units.
                suffix = GetSuffix(useUnit);
            }
            else
            {
                suffix = string.Empty;
            }

            // 単位を変換します。
            long divider;
            switch (useUnit)
            {
                case SizeUnits.Byte:
                    // Bytes are printed whole with no division, so 512 gives 512バイト.
                    return string.Format("{0:F0}{1}", value, suffix);
                case SizeUnits.KiroByte:
                    divider = kiro;
                    break;
                case SizeUnits.MegaByte:
                    divider = mega;
                    break;
                case SizeUnits.GigaByte:
                    divider = giga;
                    break;
                case SizeUnits.TeraByte:
                    divider = tera;
                    break;
                default:
                    // An unknown unit yields an empty string rather than a number.
                    return string.Empty;
            }
            // Decimal division keeps the fraction before rounding, so 1,572,864 in MegaByte gives
            // 1.5.
            decimal quotient = (decimal)value / divider;

            // 桁数を調節します。
            string format;
            // Fewer digits are shown as the quotient grows: 150 prints 150, 12,345 bytes in KB is
            // 12.0556 and prints 12.1, and 1.5 prints 1.50. The test runs before rounding, so
            // 99.96 prints 100.0.
            if (quotient >= 100.00m)
            {
                format = "0"; // 小数点第一位を丸めます。
            }
            else if (quotient >= 10.00m)
            {
                format = "1"; // 小数点第二位を丸めます。
            }
            else
            {
                format = "2";
            }

            // 商を指定の形式の文字列に変換して返します。
            return string.Format("{0:F" + format + "}{1}", quotient, suffix);
        }
    }
}
