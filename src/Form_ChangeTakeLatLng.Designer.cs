namespace RensaVio
{
    partial class Form_ChangeTakeLatLng
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ChangeTakeLatLng));
            this.ChangeTakeLatLng_dataGridView = new System.Windows.Forms.DataGridView();
            this.Column_ExcuteCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_ImageIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column_FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_OriginLatLng = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_OriginTakeDirection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_FolderPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectedItems_Index_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Excute = new System.Windows.Forms.Button();
            this.panel_Form_ChangeTakeLatLng_BrowserArea = new System.Windows.Forms.Panel();
            this.checkBox_SetLatLngDir = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.ComboBoxWithObject_LadLngHistory = new RensaVio.Class_ComboBoxWithObject();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ChangeTakeLatLng_dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ChangeTakeLatLng_dataGridView
            // 
            this.ChangeTakeLatLng_dataGridView.AllowUserToAddRows = false;
            this.ChangeTakeLatLng_dataGridView.AllowUserToDeleteRows = false;
            this.ChangeTakeLatLng_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.ChangeTakeLatLng_dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.ChangeTakeLatLng_dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ChangeTakeLatLng_dataGridView.ColumnHeadersHeight = 20;
            this.ChangeTakeLatLng_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ExcuteCheck,
            this.Column_ImageIcon,
            this.Column_FileName,
            this.Column_OriginLatLng,
            this.Column_OriginTakeDirection,
            this.Column_FolderPath,
            this.SelectedItems_Index_Column});
            this.ChangeTakeLatLng_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChangeTakeLatLng_dataGridView.Location = new System.Drawing.Point(0, 0);
            this.ChangeTakeLatLng_dataGridView.MultiSelect = false;
            this.ChangeTakeLatLng_dataGridView.Name = "ChangeTakeLatLng_dataGridView";
            this.ChangeTakeLatLng_dataGridView.RowHeadersVisible = false;
            this.ChangeTakeLatLng_dataGridView.RowTemplate.Height = 21;
            this.ChangeTakeLatLng_dataGridView.Size = new System.Drawing.Size(651, 73);
            this.ChangeTakeLatLng_dataGridView.TabIndex = 0;
            // 
            // Column_ExcuteCheck
            // 
            this.Column_ExcuteCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_ExcuteCheck.HeaderText = "実行";
            this.Column_ExcuteCheck.Name = "Column_ExcuteCheck";
            this.Column_ExcuteCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ExcuteCheck.Width = 38;
            // 
            // Column_ImageIcon
            // 
            this.Column_ImageIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_ImageIcon.HeaderText = "";
            this.Column_ImageIcon.Name = "Column_ImageIcon";
            this.Column_ImageIcon.ReadOnly = true;
            this.Column_ImageIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ImageIcon.Width = 5;
            // 
            // Column_FileName
            // 
            this.Column_FileName.HeaderText = "ファイルの名前";
            this.Column_FileName.Name = "Column_FileName";
            this.Column_FileName.ReadOnly = true;
            // 
            // Column_OriginLatLng
            // 
            this.Column_OriginLatLng.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_OriginLatLng.HeaderText = "元の撮影地点";
            this.Column_OriginLatLng.Name = "Column_OriginLatLng";
            this.Column_OriginLatLng.ReadOnly = true;
            // 
            // Column_OriginTakeDirection
            // 
            this.Column_OriginTakeDirection.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_OriginTakeDirection.HeaderText = "元の撮影方角";
            this.Column_OriginTakeDirection.Name = "Column_OriginTakeDirection";
            // 
            // Column_FolderPath
            // 
            this.Column_FolderPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_FolderPath.HeaderText = "ファイルの場所";
            this.Column_FolderPath.Name = "Column_FolderPath";
            this.Column_FolderPath.ReadOnly = true;
            // 
            // SelectedItems_Index_Column
            // 
            this.SelectedItems_Index_Column.HeaderText = "SelectedItems_Index";
            this.SelectedItems_Index_Column.Name = "SelectedItems_Index_Column";
            this.SelectedItems_Index_Column.ReadOnly = true;
            this.SelectedItems_Index_Column.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectedItems_Index_Column.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SelectedItems_Index_Column.Visible = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(491, 577);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Click_button_Cancel);
            // 
            // button_Excute
            // 
            this.button_Excute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Excute.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Excute.Location = new System.Drawing.Point(572, 577);
            this.button_Excute.Name = "button_Excute";
            this.button_Excute.Size = new System.Drawing.Size(75, 23);
            this.button_Excute.TabIndex = 5;
            this.button_Excute.Text = "設定実行";
            this.toolTip1.SetToolTip(this.button_Excute, "実行チェックのついたファイルの撮影地点と撮影方角の変更を実行します。");
            this.button_Excute.UseVisualStyleBackColor = true;
            this.button_Excute.Click += new System.EventHandler(this.Click_button_Excute);
            // 
            // panel_Form_ChangeTakeLatLng_BrowserArea
            // 
            this.panel_Form_ChangeTakeLatLng_BrowserArea.BackColor = System.Drawing.Color.LightGray;
            this.panel_Form_ChangeTakeLatLng_BrowserArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Form_ChangeTakeLatLng_BrowserArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Form_ChangeTakeLatLng_BrowserArea.Location = new System.Drawing.Point(0, 0);
            this.panel_Form_ChangeTakeLatLng_BrowserArea.MinimumSize = new System.Drawing.Size(380, 380);
            this.panel_Form_ChangeTakeLatLng_BrowserArea.Name = "panel_Form_ChangeTakeLatLng_BrowserArea";
            this.panel_Form_ChangeTakeLatLng_BrowserArea.Size = new System.Drawing.Size(651, 461);
            this.panel_Form_ChangeTakeLatLng_BrowserArea.TabIndex = 0;
            // 
            // checkBox_SetLatLngDir
            // 
            this.checkBox_SetLatLngDir.AutoSize = true;
            this.checkBox_SetLatLngDir.Checked = true;
            this.checkBox_SetLatLngDir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SetLatLngDir.Location = new System.Drawing.Point(144, 9);
            this.checkBox_SetLatLngDir.Name = "checkBox_SetLatLngDir";
            this.checkBox_SetLatLngDir.Size = new System.Drawing.Size(189, 16);
            this.checkBox_SetLatLngDir.TabIndex = 1;
            this.checkBox_SetLatLngDir.Text = "撮影地点と撮影方角を有効にする";
            this.toolTip1.SetToolTip(this.checkBox_SetLatLngDir, "チェック無しの場合、撮影地点と撮影方角を削除します。");
            this.checkBox_SetLatLngDir.UseVisualStyleBackColor = true;
            this.checkBox_SetLatLngDir.CheckedChanged += new System.EventHandler(this.CheckedChanged_checkBox_SetLatLngDir);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(8, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ChangeTakeLatLng_dataGridView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel_Form_ChangeTakeLatLng_BrowserArea);
            this.splitContainer1.Size = new System.Drawing.Size(651, 538);
            this.splitContainer1.SplitterDistance = 73;
            this.splitContainer1.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "変更対象の画像ファイル";
            // 
            // ComboBoxWithObject_LadLngHistory
            // 
            this.ComboBoxWithObject_LadLngHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxWithObject_LadLngHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxWithObject_LadLngHistory.FormattingEnabled = true;
            this.ComboBoxWithObject_LadLngHistory.Location = new System.Drawing.Point(493, 5);
            this.ComboBoxWithObject_LadLngHistory.Name = "ComboBoxWithObject_LadLngHistory";
            this.ComboBoxWithObject_LadLngHistory.Size = new System.Drawing.Size(166, 20);
            this.ComboBoxWithObject_LadLngHistory.TabIndex = 3;
            this.ComboBoxWithObject_LadLngHistory.SelectedIndexChanged += new System.EventHandler(this.SelectedIndesChanged_ComboBoxWithObject_LadLngHistory);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(386, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "撮影地点設定履歴";
            // 
            // Form_ChangeTakeLatLng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 608);
            this.Controls.Add(this.ComboBoxWithObject_LadLngHistory);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox_SetLatLngDir);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Excute);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "Form_ChangeTakeLatLng";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "撮影地点の変更";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_ChangeTakeLatLng);
            this.Shown += new System.EventHandler(this.Shown_Form_ChangeTakeLatLng);
            ((System.ComponentModel.ISupportInitialize)(this.ChangeTakeLatLng_dataGridView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ListView listView_Folders = new System.Windows.Forms.ListView();
        private System.Windows.Forms.DataGridView ChangeTakeLatLng_dataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_ExcuteCheck;
        private System.Windows.Forms.DataGridViewImageColumn Column_ImageIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_OriginLatLng;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_OriginTakeDirection;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_FolderPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectedItems_Index_Column;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Excute;
        private System.Windows.Forms.Panel panel_Form_ChangeTakeLatLng_BrowserArea;
        private System.Windows.Forms.CheckBox checkBox_SetLatLngDir;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private Class_ComboBoxWithObject ComboBoxWithObject_LadLngHistory;
        private System.Windows.Forms.Label label1;
    }
}
