/*
 * Lets the user choose a date-time range, or choose entries with no recorded date, and hands the
 * result back in AddSearchTakeDateSpan. Form1.InitData.Dt.initDateTime marks a bound as unset. The
 * public span and SearchUnknownTakeDate_checkBoxVisible can be assigned before the dialog is
 * shown, and the Load handler turns them into check-box and picker states. The three check-box
 * handlers keep the 'no date' box exclusive of the two bound boxes and enable each picker pair
 * together with its box. On an OK close the FormClosing handler rebuilds the span from the
 * controls, checks it, and cancels the close on error.
 */
namespace RensaVio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 日時範囲指定ダイアログ
    /// </summary>
    public class Form_GetDateSpan : Form
    {
        /// <summary>
        /// 日時の範囲
        /// </summary>
        public Form_Search.DateTimeSpan AddSearchTakeDateSpan;

        /// <summary>
        /// 日時の範囲が設定された
        /// </summary>
        public bool AddSearchTakeDateSpanSetted;

        /// <summary>
        /// 日時未設定のチェック箱
        /// </summary>
        private System.Windows.Forms.CheckBox SearchUnknownTakeDate_checkBox;

        /// <summary>
        /// 開始日時のチェック箱
        /// </summary>
        private System.Windows.Forms.CheckBox topTakeDate_date_checkBox;

        /// <summary>
        /// 開始日付の入力
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_topTakeDate_date;

        /// <summary>
        /// 終了日時のチェック箱
        /// </summary>
        private System.Windows.Forms.CheckBox endTakeDate_date_checkBox;

        /// <summary>
        /// OKボタン
        /// </summary>
        private System.Windows.Forms.Button SearchTakeDate_OkButton;

        /// <summary>
        /// 開始時刻の入力
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_topTakeDate_time;

        /// <summary>
        /// 終了日付の入力
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_endTakeDate_date;

        /// <summary>
        /// 終了時刻の入力
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_endTakeDate_time;

        /// <summary>
        /// 見出し
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button Cancel_button;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_GetDateSpan()
        {
            this.InitializeComponent();
            // Load compares each bound with Form1.InitData.Dt.initDateTime, so whatever this new
            // span holds decides which boxes start checked, unless the span is replaced before
            // showing.
            this.AddSearchTakeDateSpan = new Form_Search.DateTimeSpan();
            // Stays false until an OK close runs the FormClosing handler, so a Cancel close leaves
            // it false.
            this.AddSearchTakeDateSpanSetted = false;
        }

        /// <summary>
        /// 日時未設定の選択可能性
        /// </summary>
        public bool SearchUnknownTakeDate_checkBoxVisible = true;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region イベント

        #region チェック箱操作

        /// <summary>
        /// 開始日時が選択された
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        private void CheckedChanged_topTakeDate_date_checkBox(object sender, EventArgs e)
        {
            // Checking a bound enables its date and time pickers and clears the 'no date' box,
            // because a bound and 'no date' exclude each other; unchecking only disables the
            // pickers and keeps their values.
            if (this.topTakeDate_date_checkBox.Checked)
            {
                // 開始日時を入力開始
                this.dateTimePicker_topTakeDate_date.Enabled = true;
                this.dateTimePicker_topTakeDate_time.Enabled = true;

                // 日時未記録の指定を解く
                this.SearchUnknownTakeDate_checkBox.Checked = false;
            }
            else
            {
                // 開始日時入力を終了
                this.dateTimePicker_topTakeDate_date.Enabled = false;
                this.dateTimePicker_topTakeDate_time.Enabled = false;
            }
        }

        /// <summary>
        /// 終了日時が選択された
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        private void CheckedChanged_endTakeDate_date_checkBox(object sender, EventArgs e)
        {
            // Same rule as the start bound, applied to the end pickers.
            if (this.endTakeDate_date_checkBox.Checked)
            {
                // 終了日時を入力開始
                this.dateTimePicker_endTakeDate_date.Enabled = true;
                this.dateTimePicker_endTakeDate_time.Enabled = true;

                // 日時未記録の指定を解く
                this.SearchUnknownTakeDate_checkBox.Checked = false;
            }
            else
            {
                // 終了日時入力を終了
                this.dateTimePicker_endTakeDate_date.Enabled = false;
                this.dateTimePicker_endTakeDate_time.Enabled = false;
            }
        }

        /// <summary>
        /// 日時未記録が選択された
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        private void CheckedChanged_SearchUnknownTakeDate_checkBox(object sender, EventArgs e)
        {
            // Only the checked state acts here: clearing both bound boxes fires their handlers,
            // which disable all four pickers. Unchecking this box does nothing, so the bound
            // handlers can clear it without looping back.
            if (this.SearchUnknownTakeDate_checkBox.Checked)
            {
                // 開始日時と終了日時を未指定
                this.topTakeDate_date_checkBox.Checked = false;
                this.endTakeDate_date_checkBox.Checked = false;
            }
        }

        #endregion

        #region ボタン操作

        /// <summary>
        /// 日時検索範囲のOKボタン
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        private void Click_SearchTakeDate_OkButton(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so Close raises FormClosing with DialogResult.OK
            // and the checks run there; a failed check keeps the dialog open.
            this.Close();
        }

        /// <summary>
        /// ダイアログのキャンセルボタン
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        private void Click_Cancel_button(object sender, EventArgs e)
        {
            // DialogResult is Cancel here, so FormClosing skips every check and leaves the span
            // unchanged.
            this.Close();
        }


        #endregion

        #region その他

        /// <summary>
        /// 閉じる前の動作
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        /// <remarks>
        /// 入力エラーがあったら閉じるのを止める
        /// </remarks>
        private void FormClosing_Form_SetSearchTakeDateSpan(object sender, FormClosingEventArgs e)
        {
            // Only an OK close checks and rebuilds the span; a failed check shows a message and
            // sets e.Cancel, but the later steps still run.
            if (DialogResult == DialogResult.OK)
            {
                // チェック項目が一つも選択されていなかったらアラート
                if ( ! SearchUnknownTakeDate_checkBox.Checked &&
                     ! topTakeDate_date_checkBox.Checked &&
                     ! endTakeDate_date_checkBox.Checked)
                {
                    // With no box checked, the rebuild below also leaves both bounds at the
                    // marker.
                    MessageBox.Show("日時の範囲が設定されていません。","日時の範囲",
                                    MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                }

                // Both bounds are reset to the marker first, so an unchecked bound, or the 'no
                // date' choice, leaves that bound unset. The span is written before the checks
                // finish, so a cancelled close still leaves the new values in it.
                this.AddSearchTakeDateSpan.TopDateTime = Form1.InitData.Dt.initDateTime;
                this.AddSearchTakeDateSpan.EndDateTime = Form1.InitData.Dt.initDateTime;
                
                if ( ! SearchUnknownTakeDate_checkBox.Checked)
                {
                    // 日時が未記録だけのチェックでないならば
                    if (this.topTakeDate_date_checkBox.Checked)
                    {
                        // The date part comes from the date picker and the clock part from the
                        // time picker. Formatting each and parsing the joined text drops the
                        // unused half of each picker, so day D from the first and 09:15:00 from
                        // the second give D at 09:15:00, with milliseconds dropped. Format and
                        // parse both use the current culture, so the '/' separator round-trips.
                        AddSearchTakeDateSpan.TopDateTime = DateTime.ParseExact(this.dateTimePicker_topTakeDate_date.Value.ToString("yyyy/MM/dd") +
                                                                                " " + 
                                                                                this.dateTimePicker_topTakeDate_time.Value.ToString("HH:mm:ss"),
                                                                               "yyyy/MM/dd HH:mm:ss",null);
                    }
                    if (this.endTakeDate_date_checkBox.Checked)
                    {
                        AddSearchTakeDateSpan.EndDateTime = DateTime.ParseExact(this.dateTimePicker_endTakeDate_date.Value.ToString("yyyy/MM/dd") +
                                                                                " " + 
                                                                                this.dateTimePicker_endTakeDate_time.Value.ToString("HH:mm:ss"),
                                                                                "yyyy/MM/dd HH:mm:ss",null);
                    }
                    // 開始日時と終了日時が両方とも指定されていたなら比較確認
                    if (AddSearchTakeDateSpan.TopDateTime != Form1.InitData.Dt.initDateTime &&
                        AddSearchTakeDateSpan.EndDateTime != Form1.InitData.Dt.initDateTime)
                    {
                        // Compared only when both bounds differ from the marker, so a one-sided
                        // range passes as open at the other end, and a chosen value equal to the
                        // marker counts as unset. Equal bounds pass; only a start later than the
                        // end is refused.
                        if (DateTime.Compare(this.AddSearchTakeDateSpan.TopDateTime,this.AddSearchTakeDateSpan.EndDateTime) > 0)
                        {
                            MessageBox.Show("日時の範囲の始まりと終わりが逆転しています。","日時の範囲",
                                            MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                            e.Cancel = true;
                        }
                    }
                }

                // 日時未記録が選択不可なのに選択されていたら
                if ( ! this.SearchUnknownTakeDate_checkBoxVisible &&
                    this.SearchUnknownTakeDate_checkBox.Checked)
                {
                    // When this option is off the box is hidden, yet Load still checks it when
                    // both bounds are unset, so OK is refused until the user checks a bound box,
                    // which clears it.
                    MessageBox.Show("無効な日時範囲が設定されています。","日時の範囲",
                                    MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                    // The flag below is set on every OK path, including one whose e.Cancel was
                    // just set.
                    e.Cancel = true;
                }
                // 条件の設定を記録
                this.AddSearchTakeDateSpanSetted = true;

            }
        }

        /// <summary>
        /// ダイアログロード
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">パラメータ</param>
        /// <remarks>
        /// これまでに入力された日時条件を復帰
        /// </remarks>
        private void Load_Form_GetDateSpan(object sender, EventArgs e)
        {
            // 日時未記録が選択不可なら隠す
            if( ! this.SearchUnknownTakeDate_checkBoxVisible)
            {
                // Hiding does not stop the code below from checking the box.
                this.SearchUnknownTakeDate_checkBox.Visible = false;
            }

            // もし開始日時と終了日時が最初の値なら
            if (this.AddSearchTakeDateSpan.TopDateTime == Form1.InitData.Dt.initDateTime &&
                this.AddSearchTakeDateSpan.EndDateTime == Form1.InitData.Dt.initDateTime)
            {
                // 日時無しを選択
                this.SearchUnknownTakeDate_checkBox.Checked = true;
            }
            else
            {
                // Each set bound first checks its box, which enables the pickers and clears 'no
                // date', then loads the same DateTime into both pickers; the date picker shows its
                // date part and the time picker its clock part.
                if (AddSearchTakeDateSpan.TopDateTime != Form1.InitData.Dt.initDateTime)
                {
                    this.topTakeDate_date_checkBox.Checked = true;
                    this.dateTimePicker_topTakeDate_date.Value = this.AddSearchTakeDateSpan.TopDateTime;
                    this.dateTimePicker_topTakeDate_time.Value = this.AddSearchTakeDateSpan.TopDateTime;
                }
                if (this.AddSearchTakeDateSpan.EndDateTime != Form1.InitData.Dt.initDateTime)
                {
                    this.endTakeDate_date_checkBox.Checked = true;
                    this.dateTimePicker_endTakeDate_date.Value = this.AddSearchTakeDateSpan.EndDateTime;
                    this.dateTimePicker_endTakeDate_time.Value = AddSearchTakeDateSpan.EndDateTime;
                }
            }
        }

        #endregion

        #endregion

        #region フォームコードの挿入

        /// <summary>
        /// リソースのクリーンアップを行います。
        /// </summary>
        /// <param name="disposing">管理されるリソースを破棄する場合に true、<br />
        /// 破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer container; on the finalizer path the
            // managed components are left alone.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SearchUnknownTakeDate_checkBox = new System.Windows.Forms.CheckBox();
            this.topTakeDate_date_checkBox = new System.Windows.Forms.CheckBox();
            this.dateTimePicker_topTakeDate_date = new System.Windows.Forms.DateTimePicker();
            this.endTakeDate_date_checkBox = new System.Windows.Forms.CheckBox();
            this.SearchTakeDate_OkButton = new System.Windows.Forms.Button();
            this.dateTimePicker_topTakeDate_time = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_endTakeDate_date = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_endTakeDate_time = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SearchUnknownTakeDate_checkBox
            // 
            this.SearchUnknownTakeDate_checkBox.AutoSize = true;
            this.SearchUnknownTakeDate_checkBox.Location = new System.Drawing.Point(34, 182);
            this.SearchUnknownTakeDate_checkBox.Name = "SearchUnknownTakeDate_checkBox";
            this.SearchUnknownTakeDate_checkBox.Size = new System.Drawing.Size(140, 16);
            this.SearchUnknownTakeDate_checkBox.TabIndex = 7;
            this.SearchUnknownTakeDate_checkBox.Text = "日時が設定されていない";
            this.SearchUnknownTakeDate_checkBox.UseVisualStyleBackColor = true;
            this.SearchUnknownTakeDate_checkBox.CheckedChanged += new System.EventHandler(this.CheckedChanged_SearchUnknownTakeDate_checkBox);
            // 
            // topTakeDate_date_checkBox
            // 
            this.topTakeDate_date_checkBox.AutoSize = true;
            this.topTakeDate_date_checkBox.Location = new System.Drawing.Point(34, 56);
            this.topTakeDate_date_checkBox.Name = "topTakeDate_date_checkBox";
            this.topTakeDate_date_checkBox.Size = new System.Drawing.Size(84, 16);
            this.topTakeDate_date_checkBox.TabIndex = 1;
            this.topTakeDate_date_checkBox.Text = "この日時から";
            this.topTakeDate_date_checkBox.UseVisualStyleBackColor = true;
            this.topTakeDate_date_checkBox.CheckedChanged += new System.EventHandler(this.CheckedChanged_topTakeDate_date_checkBox);
            // 
            // dateTimePicker_topTakeDate_date
            // 
            this.dateTimePicker_topTakeDate_date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker_topTakeDate_date.CustomFormat = "";
            this.dateTimePicker_topTakeDate_date.Enabled = false;
            this.dateTimePicker_topTakeDate_date.Location = new System.Drawing.Point(156, 56);
            this.dateTimePicker_topTakeDate_date.Name = "dateTimePicker_topTakeDate_date";
            this.dateTimePicker_topTakeDate_date.Size = new System.Drawing.Size(110, 19);
            this.dateTimePicker_topTakeDate_date.TabIndex = 2;
            // 
            // endTakeDate_date_checkBox
            // 
            this.endTakeDate_date_checkBox.AutoSize = true;
            this.endTakeDate_date_checkBox.Location = new System.Drawing.Point(34, 119);
            this.endTakeDate_date_checkBox.Name = "endTakeDate_date_checkBox";
            this.endTakeDate_date_checkBox.Size = new System.Drawing.Size(85, 16);
            this.endTakeDate_date_checkBox.TabIndex = 4;
            this.endTakeDate_date_checkBox.Text = "この日時まで";
            this.endTakeDate_date_checkBox.UseVisualStyleBackColor = true;
            this.endTakeDate_date_checkBox.CheckedChanged += new System.EventHandler(this.CheckedChanged_endTakeDate_date_checkBox);
            // 
            // SearchTakeDate_OkButton
            // 
            this.SearchTakeDate_OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakeDate_OkButton.BackColor = System.Drawing.SystemColors.Control;
            this.SearchTakeDate_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.SearchTakeDate_OkButton.Location = new System.Drawing.Point(122, 230);
            this.SearchTakeDate_OkButton.Name = "SearchTakeDate_OkButton";
            this.SearchTakeDate_OkButton.Size = new System.Drawing.Size(69, 24);
            this.SearchTakeDate_OkButton.TabIndex = 8;
            this.SearchTakeDate_OkButton.Text = "OK";
            this.SearchTakeDate_OkButton.UseVisualStyleBackColor = false;
            this.SearchTakeDate_OkButton.Click += new System.EventHandler(this.Click_SearchTakeDate_OkButton);
            // 
            // dateTimePicker_topTakeDate_time
            // 
            this.dateTimePicker_topTakeDate_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker_topTakeDate_time.CustomFormat = "";
            this.dateTimePicker_topTakeDate_time.Enabled = false;
            this.dateTimePicker_topTakeDate_time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_topTakeDate_time.Location = new System.Drawing.Point(199, 81);
            this.dateTimePicker_topTakeDate_time.Name = "dateTimePicker_topTakeDate_time";
            this.dateTimePicker_topTakeDate_time.ShowUpDown = true;
            this.dateTimePicker_topTakeDate_time.Size = new System.Drawing.Size(67, 19);
            this.dateTimePicker_topTakeDate_time.TabIndex = 3;
            // 
            // dateTimePicker_endTakeDate_date
            // 
            this.dateTimePicker_endTakeDate_date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker_endTakeDate_date.CustomFormat = "";
            this.dateTimePicker_endTakeDate_date.Enabled = false;
            this.dateTimePicker_endTakeDate_date.Location = new System.Drawing.Point(156, 119);
            this.dateTimePicker_endTakeDate_date.Name = "dateTimePicker_endTakeDate_date";
            this.dateTimePicker_endTakeDate_date.Size = new System.Drawing.Size(110, 19);
            this.dateTimePicker_endTakeDate_date.TabIndex = 5;
            // 
            // dateTimePicker_endTakeDate_time
            // 
            this.dateTimePicker_endTakeDate_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker_endTakeDate_time.CustomFormat = "";
            this.dateTimePicker_endTakeDate_time.Enabled = false;
            this.dateTimePicker_endTakeDate_time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_endTakeDate_time.Location = new System.Drawing.Point(199, 143);
            this.dateTimePicker_endTakeDate_time.Name = "dateTimePicker_endTakeDate_time";
            this.dateTimePicker_endTakeDate_time.ShowUpDown = true;
            this.dateTimePicker_endTakeDate_time.Size = new System.Drawing.Size(67, 19);
            this.dateTimePicker_endTakeDate_time.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "日時の条件";
            // 
            // Cancel_button
            // 
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(209, 230);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(69, 24);
            this.Cancel_button.TabIndex = 9;
            this.Cancel_button.Text = "キャンセル";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Click_Cancel_button);
            // 
            // Form_GetDateSpan
            // 
            this.AcceptButton = this.SearchTakeDate_OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.endTakeDate_date_checkBox);
            this.Controls.Add(this.SearchUnknownTakeDate_checkBox);
            this.Controls.Add(this.dateTimePicker_endTakeDate_date);
            this.Controls.Add(this.dateTimePicker_endTakeDate_time);
            this.Controls.Add(this.topTakeDate_date_checkBox);
            this.Controls.Add(this.SearchTakeDate_OkButton);
            this.Controls.Add(this.dateTimePicker_topTakeDate_time);
            this.Controls.Add(this.dateTimePicker_topTakeDate_date);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_GetDateSpan";
            this.ShowInTaskbar = false;
            this.Text = "日時の範囲";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_SetSearchTakeDateSpan);
            this.Load += new System.EventHandler(this.Load_Form_GetDateSpan);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
