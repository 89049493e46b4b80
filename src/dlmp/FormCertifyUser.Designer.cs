using System.Windows.Forms;

namespace dlmp
{
    partial class FormCertifyUser
    {
        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelKey = new System.Windows.Forms.Label();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.buttonPaste = new System.Windows.Forms.Button();
            this.buttonCertify = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(59, 12);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "ユーザー名:";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.textBoxName.Location = new System.Drawing.Point(89, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(399, 19);
            this.textBoxName.TabIndex = 1;
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(12, 40);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(71, 12);
            this.labelAddress.TabIndex = 2;
            this.labelAddress.Text = "メールアドレス:";
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.textBoxAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.textBoxAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxAddress.Location = new System.Drawing.Point(89, 37);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(399, 19);
            this.textBoxAddress.TabIndex = 3;
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.labelKey.Location = new System.Drawing.Point(12, 65);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(51, 12);
            this.labelKey.TabIndex = 4;
            this.labelKey.Text = "認証キー:";
            // 
            // textBoxKey
            // 
            this.textBoxKey.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.textBoxKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxKey.Location = new System.Drawing.Point(89, 62);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(399, 19);
            this.textBoxKey.TabIndex = 5;
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.labelDescription.AutoEllipsis = true;
            this.labelDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDescription.Location = new System.Drawing.Point(12, 84);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(476, 178);
            this.labelDescription.TabIndex = 6;
            this.labelDescription.Text = "認証に必要な各項目を入力して下さい。\r\n\r\n[ペースト]をクリックすると、クリップボードから文字列データを取得します。\r\n\r\n全て正しく入力したら、[認証]をクリックして下さい。\r\n\r\n詳しくはヘルプをお読み下さい。";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelDescription.UseMnemonic = false;
            // 
            // buttonPaste
            // 
            this.buttonPaste.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.buttonPaste.Location = new System.Drawing.Point(12, 265);
            this.buttonPaste.Name = "buttonPaste";
            this.buttonPaste.Size = new System.Drawing.Size(75, 23);
            this.buttonPaste.TabIndex = 7;
            this.buttonPaste.Text = "ペースト(&P)";
            this.buttonPaste.UseVisualStyleBackColor = true;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            // 
            // buttonCertify
            // 
            this.buttonCertify.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.buttonCertify.Location = new System.Drawing.Point(332, 265);
            this.buttonCertify.Name = "buttonCertify";
            this.buttonCertify.Size = new System.Drawing.Size(75, 23);
            this.buttonCertify.TabIndex = 8;
            this.buttonCertify.Text = "認証";
            this.buttonCertify.UseVisualStyleBackColor = true;
            this.buttonCertify.Click += new System.EventHandler(this.buttonCertify_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(413, 265);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "閉じる(&C)";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormCertifyUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonCertify);
            this.Controls.Add(this.buttonPaste);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textBoxKey);
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCertifyUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ユーザー認証";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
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
        #endregion
        
        private Label labelDescription;
        private Label labelAddress;
        private Label labelKey;
        private Label labelName;
        private TextBox textBoxAddress;
        private TextBox textBoxKey;
        private TextBox textBoxName;
        private Button buttonPaste;
        private Button buttonCertify;
        private Button buttonClose;
    }
}
