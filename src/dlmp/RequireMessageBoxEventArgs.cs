using System;
using System.Windows.Forms;

namespace dlmp
{
    /// <summary>
    /// メッセージ ボックスの表示が要求されたときに発生するイベントを処理するメソッドを表します。
    /// </summary>
    public delegate void RequireMessageBoxEventHandler(object sender, RequireMessageBoxEventArgs e);

    /// <summary>
    /// メッセージ ボックスの表示が要求されたときに発生するイベントのデータを格納するためのクラスを提供します。
    /// </summary>
    public class RequireMessageBoxEventArgs : EventArgs
    {
        // 結果を保持します。
        private object dialogResult;

        /// <summary>
        /// 既定のインスタンスを初期化します。
        /// </summary>
        /// <param name="text">メッセージボックスに表示するテキストを表す文字列。</param>
        /// <param name="caption">メッセージボックスに表示するタイトル テキストを表す文字列。</param>
        /// <param name="buttons">メッセージボックスに表示する System.Windows.Forms.MessageBoxButtons 値。</param>
        /// <param name="icon">メッセージボックスに表示する System.Windows.Forms.MessageBoxIcon 値。</param>
        public RequireMessageBoxEventArgs(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            this.Text = text;
            this.Caption = caption;
            this.Buttons = buttons;
            this.Icon = icon;
            // The result is boxed as object; its starting value None means no answer has been
            // given yet.
            this.dialogResult = DialogResult.None;
        }


        /// <summary>
        /// 表示するメッセージ ボタンを取得します。
        /// </summary>
        public MessageBoxButtons Buttons { get; private set; }
        /// <summary>
        /// タイトルバーに表示するキャプションを取得します。
        /// </summary>
        public string Caption { get; private set; }
        /// <summary>
        /// メッセージ ボックスに表示するボタンが返す値を取得または設定します。
        /// </summary>
        public DialogResult DialogResult
        {
            get
            {
                // The cast back works only if the stored object is still a DialogResult, which the
                // setter ensures.
                return (DialogResult)this.dialogResult;
            }
            set
            {
                this.dialogResult = value;
            }
        }
        /// <summary>
        /// メッセージ ボックスに表示するアイコンを取得します。
        /// </summary>
        public MessageBoxIcon Icon { get; private set; }
        /// <summary>
        /// メッセージ ボックスに表示する文字列を取得します。
        /// </summary>
        public string Text { get; private set; }
        /// <summary>
        /// タイトルバーに表示するタイトルを取得します。
        /// </summary>
        public string Title { get; private set; }
    }
}
