namespace RensaVio {
    partial class Form_GetUrlStringPath
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定してください。true の場合はアンマネージ リソースも破棄されます。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_GetUrlStringPath));
            this.GetStingPath_comboBox = new System.Windows.Forms.ComboBox();
            this.GetStringPath__Cancel_button = new System.Windows.Forms.Button();
            this.GetStringPath_OkButton = new System.Windows.Forms.Button();
            this.label_Title = new System.Windows.Forms.Label();
            this.label_Comment = new System.Windows.Forms.Label();
            this.SetSampleUrl_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // GetStingPath_comboBox
            // 
            this.GetStingPath_comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GetStingPath_comboBox.FormattingEnabled = true;
            this.GetStingPath_comboBox.Location = new System.Drawing.Point(12, 45);
            this.GetStingPath_comboBox.Name = "GetStingPath_comboBox";
            this.GetStingPath_comboBox.Size = new System.Drawing.Size(448, 20);
            this.GetStingPath_comboBox.TabIndex = 2;
            // 
            // GetStringPath__Cancel_button
            // 
            this.GetStringPath__Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GetStringPath__Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.GetStringPath__Cancel_button.Location = new System.Drawing.Point(391, 110);
            this.GetStringPath__Cancel_button.Name = "GetStringPath__Cancel_button";
            this.GetStringPath__Cancel_button.Size = new System.Drawing.Size(69, 24);
            this.GetStringPath__Cancel_button.TabIndex = 5;
            this.GetStringPath__Cancel_button.Text = "キャンセル";
            this.GetStringPath__Cancel_button.UseVisualStyleBackColor = true;
            // 
            // GetStringPath_OkButton
            // 
            this.GetStringPath_OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GetStringPath_OkButton.BackColor = System.Drawing.SystemColors.Control;
            this.GetStringPath_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.GetStringPath_OkButton.Location = new System.Drawing.Point(304, 110);
            this.GetStringPath_OkButton.Name = "GetStringPath_OkButton";
            this.GetStringPath_OkButton.Size = new System.Drawing.Size(69, 24);
            this.GetStringPath_OkButton.TabIndex = 4;
            this.GetStringPath_OkButton.Text = "OK";
            this.GetStringPath_OkButton.UseVisualStyleBackColor = false;
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Location = new System.Drawing.Point(15, 17);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(127, 12);
            this.label_Title.TabIndex = 0;
            this.label_Title.Text = "インターネットHPのアドレス";
            // 
            // label_Comment
            // 
            this.label_Comment.AutoSize = true;
            this.label_Comment.Location = new System.Drawing.Point(24, 81);
            this.label_Comment.Name = "label_Comment";
            this.label_Comment.Size = new System.Drawing.Size(424, 12);
            this.label_Comment.TabIndex = 3;
            this.label_Comment.Text = "※インターネットショートカットの指定は、「デジカメ(Jpeg)画像を開く」 メニューからできます。";
            // 
            // SetSampleUrl_button
            // 
            this.SetSampleUrl_button.Location = new System.Drawing.Point(363, 9);
            this.SetSampleUrl_button.Name = "SetSampleUrl_button";
            this.SetSampleUrl_button.Size = new System.Drawing.Size(97, 24);
            this.SetSampleUrl_button.TabIndex = 1;
            this.SetSampleUrl_button.Text = "サンプルURL設定";
            this.SetSampleUrl_button.UseVisualStyleBackColor = true;
            this.SetSampleUrl_button.Click += new System.EventHandler(this.Click_SetSampleUrl_button);
            // 
            // Form_GetUrlStringPath
            // 
            this.AcceptButton = this.GetStringPath_OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 146);
            this.Controls.Add(this.SetSampleUrl_button);
            this.Controls.Add(this.label_Comment);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.GetStringPath__Cancel_button);
            this.Controls.Add(this.GetStringPath_OkButton);
            this.Controls.Add(this.GetStingPath_comboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_GetUrlStringPath";
            this.ShowInTaskbar = false;
            this.Text = "インターネットHPを開く";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_GetStringPath);
            this.Load += new System.EventHandler(this.Load_Form_GetStringPath);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox GetStingPath_comboBox;
        private System.Windows.Forms.Button GetStringPath__Cancel_button;
        private System.Windows.Forms.Button GetStringPath_OkButton;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Label label_Comment;
        private System.Windows.Forms.Button SetSampleUrl_button;
    }
}
