using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace FenteRo
{
    /// <summary>
    /// このアセンブリを表すビューを提供します。
    /// </summary>
    public class VersionDialog : Form
    {
        // 初期メッセージを保持します。
        private string message = string.Empty;


        /// <summary>
        /// 既定のインスタンスを初期化します。
        /// </summary>
        public VersionDialog()
        {
            InitializeComponent();
        }


        /// <summary>
        /// バージョン情報の末尾に付加するメッセージを指定します。
        /// </summary>
        /// <param name="message">バージョン情報の末尾に付加するメッセージ。</param>
        public void SetMessage(string message)
        {
            // 文字列を整形して初期メッセージを保持します。
            this.message = string.Format("\n\n{0}", message);
        }


        #region アセンブリ属性アクセサー


        /// <summary>
        /// このアセンブリのタイトルを取得します。
        /// </summary>
        public string AssemblyTitle
        {
            // Uses the first AssemblyTitleAttribute when its Title is non-empty; otherwise it
            // takes the assembly's CodeBase and drops the folder and extension, so a CodeBase
            // ending in Foo.exe yields Foo.
            get
            {
                // 現在のアセンブリから属性値を取得します。
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);

                // 値が存在するかどうか。
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != string.Empty)
                    {
                        // タイトルを返します。
                        return titleAttribute.Title;
                    }
                }

                // 実行アセンブリ名から拡張子を除いた文字列を返します。
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// このアセンブリのバージョンを取得します。
        /// </summary>
        public string AssemblyVersion
        {
            // Returns the assembly identity version, which can differ from the Win32 file version
            // that AssemblyFileVersion reads.
            get
            {
                // 現在のアセンブリからバージョン番号を返します。
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// このアセンブリのファイルバージョンを取得します。
        /// </summary>
        public string AssemblyFileVersion
        {
            // Reads the Win32 version resource of the file at the assembly's Location; this is the
            // version the Load handler shows.
            get
            {
                // バージョン情報を取得します。
                System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

                // バージョン番号を返します。
                return info.FileVersion;
            }
        }

        /// <summary>
        /// このアセンブリの説明を取得します。
        /// </summary>
        public string AssemblyDescription
        {
            // Returns the first AssemblyDescriptionAttribute's text, or an empty string when the
            // attribute is absent.
            get
            {
                // 現在のアセンブリから属性値を取得します。
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);

                // 値が存在しない場合は空文字列を返します。
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        /// <summary>
        /// このアセンブリの製品名を取得します。
        /// </summary>
        public string AssemblyProduct
        {
            // The product name becomes both the first line of the body and part of the window
            // title in the Load handler.
            get
            {
                // 現在のアセンブリから属性値を取得します。
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);

                // 値が存在しない場合は空文字列を返します。
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        /// <summary>
        /// このアセンブリのコピーライトを取得します。
        /// </summary>
        public string AssemblyCopyright
        {
            get
            {
                // 現在のアセンブリから属性値を取得します。
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);

                // 値が存在しない場合は空文字列を返します。
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// このアセンブリの会社名を取得します。
        /// </summary>
        public string AssemblyCompany
        {
            get
            {
                // 現在のアセンブリから属性値を取得します。
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);

                // 値が存在しない場合は空文字列を返します。
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }


        #endregion

        #region イベント ハンドラ


        /// <summary>
        /// DialogResult is set before Close so that a ShowDialog caller receives OK. Pressing Enter
        /// also arrives here because this button is the AcceptButton.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Clearing is needed because the Load handler appends rather than replaces; without it, a
        /// reused instance would show the text twice.
        /// </summary>
        private void formClosed(object sender, FormClosedEventArgs e)
        {
            // リッチテキスト ボックスを初期化します。
            richTextBox.Clear();
        }

        private void load(object sender, EventArgs e)
        {
            // アプリケーション名を取得します。
            string appName = this.AssemblyProduct;

            // バージョン番号を取得します。
            string version = this.AssemblyFileVersion;

            // タイトルを作成します。
            this.Text = appName + " のバージョン情報";

            // バージョン情報を中央揃えにします。
            richTextBox.SelectionAlignment = HorizontalAlignment.Center;

            // バージョン情報を設定します。
            richTextBox.AppendText(string.Format("{0}\n\n{1}\r\n\r\n{2}\n\n{3}{4}", new object[] { appName, version, AssemblyCopyright, dlmp.Properties.Resources.WebSite, this.message }));

            // ボタンを選択します。
            buttonClose.Select();
        }

        /// <summary>
        /// Passes the text that the rich text box recognised as a link to Process.Start, which
        /// opens it with its associated program.
        /// </summary>
        private void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // この URL を参照します。
            System.Diagnostics.Process.Start(e.LinkText);
        }


        #endregion


        /// <summary>
        /// 使用されているすべてのリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード


        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionDialog));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(141, 12);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(32, 32);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // richTextBox
            // 
            this.richTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextBox.Location = new System.Drawing.Point(12, 50);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new System.Drawing.Size(288, 122);
            this.richTextBox.TabIndex = 1;
            this.richTextBox.Text = "";
            this.richTextBox.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox_LinkClicked);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(225, 178);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // VersionDialog
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 206);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formClosed);
            this.Load += new System.EventHandler(this.load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private IContainer components;
        private PictureBox pictureBox;
        /// <summary>
        /// Read-only display surface; its content comes only from the Load handler and is wiped
        /// when the form closes.
        /// </summary>
        private RichTextBox richTextBox;
        private Button buttonClose;
    }
}
