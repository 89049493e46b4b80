using System;
using System.Windows.Forms;

namespace dlmp
{
    /// <summary>
    /// アプリケーションのエントリ ポイントを提供します。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FormMain());
        }
    }
}
