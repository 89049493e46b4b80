/*
 * Lets the user pick a date range, switched on by a check box that enables the whole group. The
 * first picker and the Only, Later and Before radio buttons set one bound. The second picker,
 * usable only when Only is off, can add the opposite bound through its Later or Before box.
 * StartTime and EndTime turn this into a half-open range of whole days, and the change handlers
 * keep the choices consistent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dlmp
{
    /// <summary>
    /// タイムスタンプを指定するコントロールを提供します。
    /// </summary>
    public class DateTimeSettings : UserControl
    {
        /// <summary>
        /// 既定のインスタンスを初期化します。
        /// </summary>
        public DateTimeSettings()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 期間を絞り込むかを表す値を取得または設定します。
        /// </summary>
        public bool Enabled
        {
            // Reports the check box, not whether the control accepts input; StartTime and EndTime
            // ignore it, so callers must test it themselves.
            get
            {
                return checkBoxEnabled.Checked;
            }
            set
            {
                checkBoxEnabled.Checked = value;
            }
        }

        /// <summary>
        /// 終了日を取得します。
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                // The end is exclusive, the day after the chosen date, so Only with a picked day D
                // at 14:30 gives D 00:00 up to D+1 00:00.
                if (radioButtonOnly.Checked || radioButtonBefore.Checked)
                {
                    return dateTimePicker1.Value.Date.AddDays(1);
                }
                else if (checkBoxBefore.Checked)
                {
                    // Reached only under Later, where the second picker supplies the upper bound
                    // if its Before box is ticked; otherwise MaxValue leaves the range open.
                    return dateTimePicker2.Value.Date.AddDays(1);
                }
                return DateTime.MaxValue;
            }
        }

        /// <summary>
        /// 開始日を取得します。
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                // The time of day is dropped so the range starts at midnight of the picked day.
                if (radioButtonOnly.Checked || radioButtonLater.Checked)
                {
                    return dateTimePicker1.Value.Date;
                }
                else if (checkBoxLater.Checked)
                {
                    // Reached only under Before, where the second picker gives the lower bound if
                    // Later is ticked.
                    return dateTimePicker2.Value.Date;
                }
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// コントロールに関連付けられているテキストを取得または設定します。
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            // Routes Text to the check box caption so the designer can set and save the label.
            get
            {
                return checkBoxEnabled.Text;
            }
            set
            {
                checkBoxEnabled.Text = value;
            }
        }


        /// <summary>
        /// Ticking Before makes the second picker the upper bound, so Later is cleared, and a
        /// Before radio flips to Later because the first picker must then be the lower bound.
        /// </summary>
        private void checkBoxBefore_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxBefore.Checked)
            {
                if (this.checkBoxLater.Checked)
                {
                    this.checkBoxLater.Checked = false;
                }
                if (this.radioButtonBefore.Checked)
                {
                    this.radioButtonLater.Checked = true;
                }
            }
        }

        private void checkBoxEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // チェック状態により入力可能状態を切り替えます。
            this.groupBox.Enabled = this.checkBoxEnabled.Checked;
        }

        /// <summary>
        /// Mirror of the Before handler: the second picker becomes the lower bound, so the first
        /// picker is switched to Before.
        /// </summary>
        private void checkBoxLater_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxLater.Checked)
            {
                if (this.checkBoxBefore.Checked)
                {
                    this.checkBoxBefore.Checked = false;
                }
                if (this.radioButtonLater.Checked)
                {
                    this.radioButtonBefore.Checked = true;
                }
            }
        }

        /// <summary>
        /// The boxes keep their checked state while disabled; that is harmless because StartTime
        /// and EndTime test Only first.
        /// </summary>
        private void dateTimePicker2_EnabledChanged(object sender, EventArgs e)
        {
            // 日時選択の無効化に合わせて、チェックボックスも無効化します。
            this.panel2.Enabled = this.dateTimePicker2.Enabled;
        }

        private void load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Choosing the Before radio makes the first picker the upper bound, so a ticked Before box
        /// would clash and is cleared.
        /// </summary>
        private void radioButtonBefore_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonBefore.Checked && this.checkBoxBefore.Enabled)
            {
                if (this.checkBoxBefore.Enabled && this.checkBoxBefore.Checked)
                {
                    this.checkBoxBefore.Checked = false;
                }
            }
        }

        /// <summary>
        /// Choosing Later clears a ticked Later box for the same reason.
        /// </summary>
        private void radioButtonLater_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonLater.Checked && this.checkBoxLater.Enabled)
            {
                if (this.checkBoxLater.Enabled && this.checkBoxLater.Checked)
                {
                    this.checkBoxLater.Checked = false;
                }
            }
        }

        /// <summary>
        /// The designer sets Only before wiring this handler, which is why the second picker also
        /// starts disabled there.
        /// </summary>
        private void radioButtonOnly_CheckedChanged(object sender, EventArgs e)
        {
            // 「のみ」を有効化した際に、もう一方の日時選択を有効にしません。
            this.dateTimePicker2.Enabled = !this.radioButtonOnly.Checked;
        }


        /// <summary>
        /// 使用されているすべてのリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false を指定します。 </param>
        protected override void Dispose(bool disposing)
        {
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
            this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxBefore = new System.Windows.Forms.CheckBox();
            this.checkBoxLater = new System.Windows.Forms.CheckBox();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonBefore = new System.Windows.Forms.RadioButton();
            this.radioButtonLater = new System.Windows.Forms.RadioButton();
            this.radioButtonOnly = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.groupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxEnabled
            // 
            this.checkBoxEnabled.AutoSize = true;
            this.checkBoxEnabled.Location = new System.Drawing.Point(6, 0);
            this.checkBoxEnabled.Name = "checkBoxEnabled";
            this.checkBoxEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkBoxEnabled.TabIndex = 0;
            this.checkBoxEnabled.UseVisualStyleBackColor = true;
            this.checkBoxEnabled.CheckedChanged += new System.EventHandler(this.checkBoxEnabled_CheckedChanged);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.panel2);
            this.groupBox.Controls.Add(this.dateTimePicker2);
            this.groupBox.Controls.Add(this.panel1);
            this.groupBox.Controls.Add(this.dateTimePicker1);
            this.groupBox.Enabled = false;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(295, 74);
            this.groupBox.TabIndex = 1;
            this.groupBox.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.checkBoxBefore);
            this.panel2.Controls.Add(this.checkBoxLater);
            this.panel2.Enabled = false;
            this.panel2.Location = new System.Drawing.Point(133, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(108, 22);
            this.panel2.TabIndex = 3;
            // 
            // checkBoxBefore
            // 
            this.checkBoxBefore.AutoSize = true;
            this.checkBoxBefore.Location = new System.Drawing.Point(57, 3);
            this.checkBoxBefore.Name = "checkBoxBefore";
            this.checkBoxBefore.Size = new System.Drawing.Size(48, 16);
            this.checkBoxBefore.TabIndex = 1;
            this.checkBoxBefore.Text = "以前";
            this.checkBoxBefore.UseVisualStyleBackColor = true;
            this.checkBoxBefore.CheckedChanged += new System.EventHandler(this.checkBoxBefore_CheckedChanged);
            // 
            // checkBoxLater
            // 
            this.checkBoxLater.AutoSize = true;
            this.checkBoxLater.Location = new System.Drawing.Point(3, 3);
            this.checkBoxLater.Name = "checkBoxLater";
            this.checkBoxLater.Size = new System.Drawing.Size(48, 16);
            this.checkBoxLater.TabIndex = 0;
            this.checkBoxLater.Text = "以降";
            this.checkBoxLater.UseVisualStyleBackColor = true;
            this.checkBoxLater.CheckedChanged += new System.EventHandler(this.checkBoxLater_CheckedChanged);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Enabled = false;
            this.dateTimePicker2.Location = new System.Drawing.Point(6, 46);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(121, 19);
            this.dateTimePicker2.TabIndex = 2;
            this.dateTimePicker2.EnabledChanged += new System.EventHandler(this.dateTimePicker2_EnabledChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonBefore);
            this.panel1.Controls.Add(this.radioButtonLater);
            this.panel1.Controls.Add(this.radioButtonOnly);
            this.panel1.Location = new System.Drawing.Point(133, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(156, 22);
            this.panel1.TabIndex = 1;
            // 
            // radioButtonBefore
            // 
            this.radioButtonBefore.AutoSize = true;
            this.radioButtonBefore.Location = new System.Drawing.Point(106, 3);
            this.radioButtonBefore.Name = "radioButtonBefore";
            this.radioButtonBefore.Size = new System.Drawing.Size(47, 16);
            this.radioButtonBefore.TabIndex = 2;
            this.radioButtonBefore.TabStop = true;
            this.radioButtonBefore.Text = "以前";
            this.radioButtonBefore.UseVisualStyleBackColor = true;
            this.radioButtonBefore.CheckedChanged += new System.EventHandler(this.radioButtonBefore_CheckedChanged);
            // 
            // radioButtonLater
            // 
            this.radioButtonLater.AutoSize = true;
            this.radioButtonLater.Location = new System.Drawing.Point(53, 3);
            this.radioButtonLater.Name = "radioButtonLater";
            this.radioButtonLater.Size = new System.Drawing.Size(47, 16);
            this.radioButtonLater.TabIndex = 1;
            this.radioButtonLater.TabStop = true;
            this.radioButtonLater.Text = "以降";
            this.radioButtonLater.UseVisualStyleBackColor = true;
            this.radioButtonLater.CheckedChanged += new System.EventHandler(this.radioButtonLater_CheckedChanged);
            // 
            // radioButtonOnly
            // 
            this.radioButtonOnly.AutoSize = true;
            this.radioButtonOnly.Checked = true;
            this.radioButtonOnly.Location = new System.Drawing.Point(3, 3);
            this.radioButtonOnly.Name = "radioButtonOnly";
            this.radioButtonOnly.Size = new System.Drawing.Size(44, 16);
            this.radioButtonOnly.TabIndex = 0;
            this.radioButtonOnly.TabStop = true;
            this.radioButtonOnly.Text = "のみ";
            this.radioButtonOnly.UseVisualStyleBackColor = true;
            this.radioButtonOnly.CheckedChanged += new System.EventHandler(this.radioButtonOnly_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(6, 18);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(121, 19);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // DateTimeSettings
            // 
            this.Controls.Add(this.checkBoxEnabled);
            this.Controls.Add(this.groupBox);
            this.Name = "DateTimeSettings";
            this.Size = new System.Drawing.Size(295, 74);
            this.groupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private GroupBox groupBox;
        private Panel panel2;
        private CheckBox checkBoxBefore;
        private CheckBox checkBoxLater;
        private DateTimePicker dateTimePicker2;
        private Panel panel1;
        private RadioButton radioButtonBefore;
        private RadioButton radioButtonLater;
        private RadioButton radioButtonOnly;
        private DateTimePicker dateTimePicker1;
        private CheckBox checkBoxEnabled;
    }
}
