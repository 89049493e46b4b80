/*
 * Lets the user pick an extension, a file, folder or both type, and three date ranges, and turns
 * them into a SearchSettings on request. The Search button only raises ButtonSearchClick, so a
 * handler has to call GetCurrentSettings to read the inputs. When the user closes the form it is
 * hidden rather than disposed, so the same instance and its inputs are still there the next time
 * it is shown.
 */
using System;
using System.Windows.Forms;

namespace dlmp
{
    /// <summary>
    /// 詳細な検索条件を指定するためのフォームを提供します
    /// </summary>
    public partial class FormSearchSettings : Form
    {
        /// <summary>
        /// 詳細な検索条件を指定するためのフォームを提供します
        /// </summary>
        public FormSearchSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// [検索]がクリックされたときに発生するイベント
        /// </summary>
        public event EventHandler ButtonSearchClick = delegate(object sender, EventArgs e) { };

        /// <summary>
        /// 現在の入力内容から検索条件を作成します
        /// </summary>
        /// <returns>拡張子、種類、日時の期間を格納した検索条件</returns>
        public SearchSettings GetCurrentSettings()
        {
            var settings = new SearchSettings();
            settings.Extension = this.comboBoxExtension.Text;
            // When Both is checked neither branch runs, and TargetType keeps its default of Both.
            if (this.radioButtonFile.Checked)
            {
                settings.TargetType = SearchSettings.Type.File;
            }
            else if (this.radioButtonDirectory.Checked)
            {
                settings.TargetType = SearchSettings.Type.Directory;
            }
            // These assign the controls themselves, so the settings go on reading whatever the
            // user later changes on this form.
            settings.CreationTime = this.dateTimeSettingsCreation;
            settings.LastWriteTime = this.dateTimeSettingsLastWrite;
            settings.LastAccessTime = this.dateTimeSettingsLastAccess;
            return settings;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // ButtonSearchClick starts with an empty handler, so raising it with no subscribers
            // does not hit a null delegate.
            this.ButtonSearchClick(this, e);
        }

        /// <summary>
        /// ユーザーが閉じた場合は破棄せずに隠し、再び表示できるようにします
        /// </summary>
        private void formClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled; a close for any other reason, such as
            // application exit, lets the form be disposed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
