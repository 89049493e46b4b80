/*
 * Collects a user name, mail address and certification key in a modal dialog and hands them back
 * through three string properties that read and write the text boxes directly. The caller reads
 * those properties after the dialog closes with OK from the certify button, or with Cancel from
 * the close button or Esc. The paste button fills the fields from clipboard lines. The form shows
 * no message boxes itself; errors go out through RequireMessageBox so the owner decides how to
 * display them.
 */
using System;
using System.Windows.Forms;

namespace dlmp
{
    /// <summary>
    /// ユーザーの認証を行うためのフォームを提供します
    /// </summary>
    public partial class FormCertifyUser : Form
    {
        /// <summary>
        /// ユーザーの認証を行うためのフォームを提供します
        /// </summary>
        public FormCertifyUser()
        {
            this.InitializeComponent();

            // The designer leaves the form borderless; the fixed single border is set afterwards.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }


        /// <summary>
        /// 認証キーを取得または設定します
        /// </summary>
        public string Key { get { return this.textBoxKey.Text; } set { this.textBoxKey.Text = value; } }
        /// <summary>
        /// ユーザーのアドレスを取得または設定します
        /// </summary>
        public string UserAddress { get { return this.textBoxAddress.Text; } set { this.textBoxAddress.Text = value; } }
        /// <summary>
        /// ユーザーの名前を取得または設定します
        /// </summary>
        public string UserName { get { return this.textBoxName.Text; } set { this.textBoxName.Text = value; } }

        /// <summary>
        /// メッセージボックスの表示が必要なときに発生するイベント
        /// </summary>
        public event RequireMessageBoxEventHandler RequireMessageBox = delegate(object d, RequireMessageBoxEventArgs e) { };
        /// <summary>
        /// Only raises the event, and the empty default handler means nothing happens when no one
        /// subscribes.
        /// </summary>
        private void showErrorMessage(string message, string operation)
        {
            RequireMessageBoxEventArgs e = new RequireMessageBoxEventArgs(message, operation, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.RequireMessageBox(this, e);
        }

        private void buttonCertify_Click(object sender, EventArgs e)
        {
            // Closes with OK without checking the fields, so the caller must validate the three
            // properties itself.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        private void buttonPaste_Click(object sender, EventArgs e)
        {
            string operation = "ペースト";
            try
            {
                // Clipboard access can throw, for example while another program holds it, so the
                // check has its own handler.
                if (!Clipboard.ContainsText())
                {
                    this.showErrorMessage("クリップボードに文字列がありません。", operation);

                    return;
                }
            }
            catch (Exception ex)
            {
                this.showErrorMessage(string.Format("エラー\r\n{0}", ex.Message), operation);

                return;
            }

            try
            {
                // Splits only on CRLF and drops empty entries, so blank lines are skipped:
                // "A\r\n\r\nB" gives ["A","B"], setting name A and address B and leaving the key
                // unchanged. Lines beyond the third are ignored, and text using bare LF stays one
                // entry that goes to the name.
                string[] data = Clipboard.GetText().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                if (data.Length >= 1)
                {
                    this.textBoxName.Text = data[0];
                }
                if (data.Length >= 2)
                {
                    this.textBoxAddress.Text = data[1];
                }
                if (data.Length >= 3)
                {
                    this.textBoxKey.Text = data[2];
                }
            }
            catch (Exception ex)
            {
                this.showErrorMessage(string.Format("エラー\r\n{0}", ex.Message), operation);
            }
        }
    }
}
