using System.Windows.Forms;

namespace dlmp
{
    partial class FormSearchSettings
    {
        private System.ComponentModel.IContainer components;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelExtension = new System.Windows.Forms.Label();
            this.comboBoxExtension = new System.Windows.Forms.ComboBox();
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.radioButtonFile = new System.Windows.Forms.RadioButton();
            this.radioButtonDirectory = new System.Windows.Forms.RadioButton();
            this.radioButtonBoth = new System.Windows.Forms.RadioButton();
            this.dateTimeSettingsCreation = new dlmp.DateTimeSettings();
            this.dateTimeSettingsLastWrite = new dlmp.DateTimeSettings();
            this.dateTimeSettingsLastAccess = new dlmp.DateTimeSettings();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxType.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelExtension
            // 
            this.labelExtension.AutoSize = true;
            this.labelExtension.Location = new System.Drawing.Point(12, 15);
            this.labelExtension.Name = "labelExtension";
            this.labelExtension.Size = new System.Drawing.Size(59, 12);
            this.labelExtension.TabIndex = 0;
            this.labelExtension.Text = "拡張子(&E):";
            // 
            // comboBoxExtension
            // 
            this.comboBoxExtension.Location = new System.Drawing.Point(89, 12);
            this.comboBoxExtension.Name = "comboBoxExtension";
            this.comboBoxExtension.Size = new System.Drawing.Size(121, 20);
            this.comboBoxExtension.Sorted = true;
            this.comboBoxExtension.TabIndex = 1;
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.radioButtonFile);
            this.groupBoxType.Controls.Add(this.radioButtonDirectory);
            this.groupBoxType.Controls.Add(this.radioButtonBoth);
            this.groupBoxType.Location = new System.Drawing.Point(12, 38);
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size(295, 42);
            this.groupBoxType.TabIndex = 2;
            this.groupBoxType.TabStop = false;
            this.groupBoxType.Text = "種類";
            // 
            // radioButtonFile
            // 
            this.radioButtonFile.AutoSize = true;
            this.radioButtonFile.Location = new System.Drawing.Point(6, 18);
            this.radioButtonFile.Name = "radioButtonFile";
            this.radioButtonFile.Size = new System.Drawing.Size(59, 16);
            this.radioButtonFile.TabIndex = 0;
            this.radioButtonFile.Text = "ファイル";
            this.radioButtonFile.UseVisualStyleBackColor = true;
            // 
            // radioButtonDirectory
            // 
            this.radioButtonDirectory.AutoSize = true;
            this.radioButtonDirectory.Location = new System.Drawing.Point(80, 18);
            this.radioButtonDirectory.Name = "radioButtonDirectory";
            this.radioButtonDirectory.Size = new System.Drawing.Size(53, 16);
            this.radioButtonDirectory.TabIndex = 1;
            this.radioButtonDirectory.Text = "フォルダ";
            this.radioButtonDirectory.UseVisualStyleBackColor = true;
            // 
            // radioButtonBoth
            // 
            this.radioButtonBoth.AutoSize = true;
            this.radioButtonBoth.Checked = true;
            this.radioButtonBoth.Location = new System.Drawing.Point(150, 18);
            this.radioButtonBoth.Name = "radioButtonBoth";
            this.radioButtonBoth.Size = new System.Drawing.Size(47, 16);
            this.radioButtonBoth.TabIndex = 2;
            this.radioButtonBoth.TabStop = true;
            this.radioButtonBoth.Text = "両方";
            this.radioButtonBoth.UseVisualStyleBackColor = true;
            // 
            // dateTimeSettingsCreation
            // 
            this.dateTimeSettingsCreation.Location = new System.Drawing.Point(12, 86);
            this.dateTimeSettingsCreation.Name = "dateTimeSettingsCreation";
            this.dateTimeSettingsCreation.Size = new System.Drawing.Size(295, 74);
            this.dateTimeSettingsCreation.TabIndex = 3;
            this.dateTimeSettingsCreation.Text = "作成日時";
            // 
            // dateTimeSettingsLastWrite
            // 
            this.dateTimeSettingsLastWrite.Location = new System.Drawing.Point(12, 166);
            this.dateTimeSettingsLastWrite.Name = "dateTimeSettingsLastWrite";
            this.dateTimeSettingsLastWrite.Size = new System.Drawing.Size(295, 74);
            this.dateTimeSettingsLastWrite.TabIndex = 4;
            this.dateTimeSettingsLastWrite.Text = "更新日時";
            // 
            // dateTimeSettingsLastAccess
            // 
            this.dateTimeSettingsLastAccess.Location = new System.Drawing.Point(12, 246);
            this.dateTimeSettingsLastAccess.Name = "dateTimeSettingsLastAccess";
            this.dateTimeSettingsLastAccess.Size = new System.Drawing.Size(295, 74);
            this.dateTimeSettingsLastAccess.TabIndex = 5;
            this.dateTimeSettingsLastAccess.Text = "アクセス日時";
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(151, 330);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 6;
            this.buttonSearch.Text = "検索(&S)";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(232, 330);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "閉じる(&C)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormSearchSettings
            // 
            this.AcceptButton = this.buttonSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(319, 365);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.dateTimeSettingsLastAccess);
            this.Controls.Add(this.dateTimeSettingsLastWrite);
            this.Controls.Add(this.dateTimeSettingsCreation);
            this.Controls.Add(this.groupBoxType);
            this.Controls.Add(this.comboBoxExtension);
            this.Controls.Add(this.labelExtension);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSearchSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "詳細検索";
            this.FormClosing += new FormClosingEventHandler(this.formClosing);
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label labelExtension;
        public ComboBox comboBoxExtension;
        private GroupBox groupBoxType;
        private RadioButton radioButtonFile;
        private RadioButton radioButtonDirectory;
        private RadioButton radioButtonBoth;
        private DateTimeSettings dateTimeSettingsCreation;
        private DateTimeSettings dateTimeSettingsLastWrite;
        private DateTimeSettings dateTimeSettingsLastAccess;
        private Button buttonSearch;
        private Button buttonClose;
    }
}
