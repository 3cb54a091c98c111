using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace RensaVio
{
    partial class Form_FileRename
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FileRename));
            this.button_Finish = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.Rename_dataGridView = new System.Windows.Forms.DataGridView();
            this.Column_ExcuteCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AllCheck_OnOff_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.All_OnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.All_OffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Column_ImageIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.EditStart_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EditBegin_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Column_FolderPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_OriginName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ArrowStr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DistinName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SelectedItems_Index_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoRenameSet_dataGridView = new System.Windows.Forms.DataGridView();
            this.UseSetCheckBox_Column = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UseItem_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UseItemEnum_Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RenameItemUp_button = new System.Windows.Forms.Button();
            this.RenameItemDown_button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.AutoRenameAddNo_checkBox = new System.Windows.Forms.CheckBox();
            this.AutoRenameHeadString_checkBox = new System.Windows.Forms.CheckBox();
            this.AutoRenameSet_button = new System.Windows.Forms.Button();
            this.AutoRenameHeadString_textBox = new System.Windows.Forms.TextBox();
            this.AutoRenameExcute_button = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.AutoRenameSeparator_ComboBoxWithObject = new RensaVio.Class_ComboBoxWithObject();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.Rename_dataGridView)).BeginInit();
            this.AllCheck_OnOff_contextMenuStrip.SuspendLayout();
            this.EditStart_contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoRenameSet_dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Finish
            // 
            this.button_Finish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Finish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Finish.Enabled = false;
            this.button_Finish.Location = new System.Drawing.Point(333, 398);
            this.button_Finish.Name = "button_Finish";
            this.button_Finish.Size = new System.Drawing.Size(65, 25);
            this.button_Finish.TabIndex = 1;
            this.button_Finish.Text = "完了";
            this.button_Finish.UseVisualStyleBackColor = true;
            this.button_Finish.Click += new System.EventHandler(this.Click_button_Fisnish);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.Location = new System.Drawing.Point(404, 398);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(65, 25);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Click_button_Cancel);
            // 
            // Rename_dataGridView
            // 
            this.Rename_dataGridView.AllowUserToAddRows = false;
            this.Rename_dataGridView.AllowUserToDeleteRows = false;
            this.Rename_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Rename_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.Rename_dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.Rename_dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.Rename_dataGridView.ColumnHeadersHeight = 20;
            this.Rename_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ExcuteCheck,
            this.Column_ImageIcon,
            this.Column_FolderPath,
            this.Column_OriginName,
            this.Column_ArrowStr,
            this.Column_DistinName,
            this.SelectedItems_Index_Column});
            this.Rename_dataGridView.Location = new System.Drawing.Point(6, 21);
            this.Rename_dataGridView.MultiSelect = false;
            this.Rename_dataGridView.Name = "Rename_dataGridView";
            this.Rename_dataGridView.RowHeadersVisible = false;
            this.Rename_dataGridView.RowTemplate.Height = 21;
            this.Rename_dataGridView.Size = new System.Drawing.Size(457, 127);
            this.Rename_dataGridView.TabIndex = 1;
            this.Rename_dataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellValidated_Rename_dataGridView);
            this.Rename_dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidating_Rename_dataGridView);
            // 
            // Column_ExcuteCheck
            // 
            this.Column_ExcuteCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_ExcuteCheck.ContextMenuStrip = this.AllCheck_OnOff_contextMenuStrip;
            this.Column_ExcuteCheck.HeaderText = "実行";
            this.Column_ExcuteCheck.Name = "Column_ExcuteCheck";
            this.Column_ExcuteCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ExcuteCheck.Width = 38;
            // 
            // AllCheck_OnOff_contextMenuStrip
            // 
            this.AllCheck_OnOff_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.All_OnToolStripMenuItem,
            this.All_OffToolStripMenuItem});
            this.AllCheck_OnOff_contextMenuStrip.Name = "Rename_dataGridView_contextMenuStrip";
            this.AllCheck_OnOff_contextMenuStrip.Size = new System.Drawing.Size(196, 48);
            // 
            // All_OnToolStripMenuItem
            // 
            this.All_OnToolStripMenuItem.Name = "All_OnToolStripMenuItem";
            this.All_OnToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.All_OnToolStripMenuItem.Text = "チェックをすべてON";
            this.All_OnToolStripMenuItem.Click += new System.EventHandler(this.Click_All_OnToolStripMenuItem);
            // 
            // All_OffToolStripMenuItem
            // 
            this.All_OffToolStripMenuItem.Name = "All_OffToolStripMenuItem";
            this.All_OffToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.All_OffToolStripMenuItem.Text = "チェックをすべてOFF";
            this.All_OffToolStripMenuItem.Click += new System.EventHandler(this.Click_All_OffToolStripMenuItem);
            // 
            // Column_ImageIcon
            // 
            this.Column_ImageIcon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_ImageIcon.ContextMenuStrip = this.EditStart_contextMenuStrip;
            this.Column_ImageIcon.HeaderText = "";
            this.Column_ImageIcon.Name = "Column_ImageIcon";
            this.Column_ImageIcon.ReadOnly = true;
            this.Column_ImageIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ImageIcon.Width = 5;
            // 
            // EditStart_contextMenuStrip
            // 
            this.EditStart_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditBegin_toolStripMenuItem});
            this.EditStart_contextMenuStrip.Name = "Rename_dataGridView_contextMenuStrip";
            this.EditStart_contextMenuStrip.Size = new System.Drawing.Size(173, 48);
            // 
            // EditBegin_toolStripMenuItem
            // 
            this.EditBegin_toolStripMenuItem.Name = "EditBegin_toolStripMenuItem";
            this.EditBegin_toolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.EditBegin_toolStripMenuItem.Text = "変更後の名前編集";
            this.EditBegin_toolStripMenuItem.Click += new System.EventHandler(this.Click_EditBegin_toolStripMenuItem);
            // 
            // Column_FolderPath
            // 
            this.Column_FolderPath.ContextMenuStrip = this.EditStart_contextMenuStrip;
            this.Column_FolderPath.HeaderText = "ファイルの場所";
            this.Column_FolderPath.Name = "Column_FolderPath";
            this.Column_FolderPath.ReadOnly = true;
            // 
            // Column_OriginName
            // 
            this.Column_OriginName.ContextMenuStrip = this.EditStart_contextMenuStrip;
            this.Column_OriginName.HeaderText = "元の名前";
            this.Column_OriginName.Name = "Column_OriginName";
            this.Column_OriginName.ReadOnly = true;
            this.Column_OriginName.Width = 76;
            // 
            // Column_ArrowStr
            // 
            this.Column_ArrowStr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Column_ArrowStr.ContextMenuStrip = this.EditStart_contextMenuStrip;
            this.Column_ArrowStr.HeaderText = "";
            this.Column_ArrowStr.Name = "Column_ArrowStr";
            this.Column_ArrowStr.ReadOnly = true;
            this.Column_ArrowStr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_ArrowStr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ArrowStr.Width = 5;
            // 
            // Column_DistinName
            // 
            this.Column_DistinName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_DistinName.ContextMenuStrip = this.EditStart_contextMenuStrip;
            this.Column_DistinName.HeaderText = "変更後の名前";
            this.Column_DistinName.Name = "Column_DistinName";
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
            // AutoRenameSet_dataGridView
            // 
            this.AutoRenameSet_dataGridView.AllowUserToAddRows = false;
            this.AutoRenameSet_dataGridView.AllowUserToDeleteRows = false;
            this.AutoRenameSet_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRenameSet_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.AutoRenameSet_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.AutoRenameSet_dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.AutoRenameSet_dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.AutoRenameSet_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AutoRenameSet_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UseSetCheckBox_Column,
            this.UseItem_Column,
            this.UseItemEnum_Column});
            this.AutoRenameSet_dataGridView.Location = new System.Drawing.Point(6, 20);
            this.AutoRenameSet_dataGridView.MultiSelect = false;
            this.AutoRenameSet_dataGridView.Name = "AutoRenameSet_dataGridView";
            this.AutoRenameSet_dataGridView.RowHeadersVisible = false;
            this.AutoRenameSet_dataGridView.RowTemplate.Height = 21;
            this.AutoRenameSet_dataGridView.Size = new System.Drawing.Size(218, 147);
            this.AutoRenameSet_dataGridView.TabIndex = 0;
            this.toolTip1.SetToolTip(this.AutoRenameSet_dataGridView, "チェックのある項目で表示順に使用します。");
            // 
            // UseSetCheckBox_Column
            // 
            this.UseSetCheckBox_Column.ContextMenuStrip = this.AllCheck_OnOff_contextMenuStrip;
            this.UseSetCheckBox_Column.HeaderText = "";
            this.UseSetCheckBox_Column.Name = "UseSetCheckBox_Column";
            this.UseSetCheckBox_Column.Width = 5;
            // 
            // UseItem_Column
            // 
            this.UseItem_Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.UseItem_Column.HeaderText = "利用する項目";
            this.UseItem_Column.Name = "UseItem_Column";
            // 
            // UseItemEnum_Column
            // 
            this.UseItemEnum_Column.HeaderText = "利用するItemのEnumタイプ";
            this.UseItemEnum_Column.Name = "UseItemEnum_Column";
            this.UseItemEnum_Column.Visible = false;
            this.UseItemEnum_Column.Width = 159;
            // 
            // RenameItemUp_button
            // 
            this.RenameItemUp_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RenameItemUp_button.Location = new System.Drawing.Point(230, 20);
            this.RenameItemUp_button.Name = "RenameItemUp_button";
            this.RenameItemUp_button.Size = new System.Drawing.Size(22, 34);
            this.RenameItemUp_button.TabIndex = 1;
            this.RenameItemUp_button.Text = "↑";
            this.toolTip1.SetToolTip(this.RenameItemUp_button, "選択した項目をひとつ上へ移動");
            this.RenameItemUp_button.UseVisualStyleBackColor = true;
            this.RenameItemUp_button.Click += new System.EventHandler(this.Click_RenameItemUp_button);
            // 
            // RenameItemDown_button
            // 
            this.RenameItemDown_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RenameItemDown_button.Location = new System.Drawing.Point(230, 133);
            this.RenameItemDown_button.Name = "RenameItemDown_button";
            this.RenameItemDown_button.Size = new System.Drawing.Size(22, 34);
            this.RenameItemDown_button.TabIndex = 7;
            this.RenameItemDown_button.Text = "↓";
            this.toolTip1.SetToolTip(this.RenameItemDown_button, "選択した項目をひとつ下へ移動");
            this.RenameItemDown_button.UseVisualStyleBackColor = true;
            this.RenameItemDown_button.Click += new System.EventHandler(this.Click_RenameItemDown_button);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(276, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "区切り文字";
            this.toolTip1.SetToolTip(this.label1, "変更後名前自動設定の際の項目ごとの区切り文字");
            // 
            // AutoRenameAddNo_checkBox
            // 
            this.AutoRenameAddNo_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRenameAddNo_checkBox.AutoSize = true;
            this.AutoRenameAddNo_checkBox.Location = new System.Drawing.Point(278, 100);
            this.AutoRenameAddNo_checkBox.Name = "AutoRenameAddNo_checkBox";
            this.AutoRenameAddNo_checkBox.Size = new System.Drawing.Size(149, 28);
            this.AutoRenameAddNo_checkBox.TabIndex = 6;
            this.AutoRenameAddNo_checkBox.Text = " 番号追加あり\r\n　　（名前が重なった場合）";
            this.toolTip1.SetToolTip(this.AutoRenameAddNo_checkBox, "変更後の名前自動設定で名前が重なった場合、番号をつけます。");
            this.AutoRenameAddNo_checkBox.UseVisualStyleBackColor = true;
            // 
            // AutoRenameHeadString_checkBox
            // 
            this.AutoRenameHeadString_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRenameHeadString_checkBox.AutoSize = true;
            this.AutoRenameHeadString_checkBox.Location = new System.Drawing.Point(278, 20);
            this.AutoRenameHeadString_checkBox.Name = "AutoRenameHeadString_checkBox";
            this.AutoRenameHeadString_checkBox.Size = new System.Drawing.Size(123, 16);
            this.AutoRenameHeadString_checkBox.TabIndex = 2;
            this.AutoRenameHeadString_checkBox.Text = "先頭に固定文字あり";
            this.toolTip1.SetToolTip(this.AutoRenameHeadString_checkBox, "名前自動設定で先頭に固定文字をつけます");
            this.AutoRenameHeadString_checkBox.UseVisualStyleBackColor = true;
            this.AutoRenameHeadString_checkBox.CheckedChanged += new System.EventHandler(this.CheckedChanged_AutoRenameHeadString_checkBox);
            // 
            // AutoRenameSet_button
            // 
            this.AutoRenameSet_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRenameSet_button.Location = new System.Drawing.Point(389, 142);
            this.AutoRenameSet_button.Name = "AutoRenameSet_button";
            this.AutoRenameSet_button.Size = new System.Drawing.Size(65, 25);
            this.AutoRenameSet_button.TabIndex = 8;
            this.AutoRenameSet_button.Text = "設定実行";
            this.toolTip1.SetToolTip(this.AutoRenameSet_button, "変更の名前自動設定を実行します。");
            this.AutoRenameSet_button.UseVisualStyleBackColor = true;
            this.AutoRenameSet_button.Click += new System.EventHandler(this.Click_AutoRenameSet_button);
            // 
            // AutoRenameHeadString_textBox
            // 
            this.AutoRenameHeadString_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRenameHeadString_textBox.Enabled = false;
            this.AutoRenameHeadString_textBox.Location = new System.Drawing.Point(278, 40);
            this.AutoRenameHeadString_textBox.Name = "AutoRenameHeadString_textBox";
            this.AutoRenameHeadString_textBox.Size = new System.Drawing.Size(176, 19);
            this.AutoRenameHeadString_textBox.TabIndex = 3;
            this.toolTip1.SetToolTip(this.AutoRenameHeadString_textBox, "固定文字の内容");
            this.AutoRenameHeadString_textBox.Leave += new System.EventHandler(this.Leave_AutoRenameHeadString_textBox);
            // 
            // AutoRenameExcute_button
            // 
            this.AutoRenameExcute_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRenameExcute_button.Location = new System.Drawing.Point(375, 154);
            this.AutoRenameExcute_button.Name = "AutoRenameExcute_button";
            this.AutoRenameExcute_button.Size = new System.Drawing.Size(88, 25);
            this.AutoRenameExcute_button.TabIndex = 2;
            this.AutoRenameExcute_button.Text = "名前変更実行";
            this.toolTip1.SetToolTip(this.AutoRenameExcute_button, "実行チェックのついたファイルの名前変更を実行します。");
            this.AutoRenameExcute_button.UseVisualStyleBackColor = true;
            this.AutoRenameExcute_button.Click += new System.EventHandler(this.Click_AutoRenameExcute_button);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "変更後の名前の設定";
            this.toolTip1.SetToolTip(this.label2, "変更後の名前は直接編集する(マウス右メニュー）か自動設定できます。、");
            // 
            // AutoRenameSeparator_ComboBoxWithObject
            // 
            this.AutoRenameSeparator_ComboBoxWithObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoRenameSeparator_ComboBoxWithObject.FormattingEnabled = true;
            this.AutoRenameSeparator_ComboBoxWithObject.Location = new System.Drawing.Point(343, 69);
            this.AutoRenameSeparator_ComboBoxWithObject.Name = "AutoRenameSeparator_ComboBoxWithObject";
            this.AutoRenameSeparator_ComboBoxWithObject.Size = new System.Drawing.Size(111, 20);
            this.AutoRenameSeparator_ComboBoxWithObject.TabIndex = 5;
            this.toolTip1.SetToolTip(this.AutoRenameSeparator_ComboBoxWithObject, "変更後名前自動設定の際の項目ごとの区切り文字");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Location = new System.Drawing.Point(5, 5);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.Rename_dataGridView);
            this.splitContainer1.Panel1.Controls.Add(this.AutoRenameExcute_button);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(470, 380);
            this.splitContainer1.SplitterDistance = 187;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.AutoRenameAddNo_checkBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.AutoRenameSet_dataGridView);
            this.groupBox1.Controls.Add(this.AutoRenameSeparator_ComboBoxWithObject);
            this.groupBox1.Controls.Add(this.RenameItemDown_button);
            this.groupBox1.Controls.Add(this.RenameItemUp_button);
            this.groupBox1.Controls.Add(this.AutoRenameSet_button);
            this.groupBox1.Controls.Add(this.AutoRenameHeadString_textBox);
            this.groupBox1.Controls.Add(this.AutoRenameHeadString_checkBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(2, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 175);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "変更後の名前の自動設定";
            // 
            // Form_FileRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 433);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Finish);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FileRename";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "名前の変更";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosed_Form_FileRename);
            this.Load += new System.EventHandler(this.Load_Form_FileRename);
            ((System.ComponentModel.ISupportInitialize)(this.Rename_dataGridView)).EndInit();
            this.AllCheck_OnOff_contextMenuStrip.ResumeLayout(false);
            this.EditStart_contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AutoRenameSet_dataGridView)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Button button_Finish;
        private Button button_Cancel;
        private DataGridView Rename_dataGridView;
        private DataGridView AutoRenameSet_dataGridView;
        private Button RenameItemUp_button;
        private Button RenameItemDown_button;
        private ToolTip toolTip1;
        private Label label1;
        private Class_ComboBoxWithObject AutoRenameSeparator_ComboBoxWithObject;
        private CheckBox AutoRenameAddNo_checkBox;
        private Button AutoRenameSet_button;
        private CheckBox AutoRenameHeadString_checkBox;
        private TextBox AutoRenameHeadString_textBox;
        private Button AutoRenameExcute_button;
        private ContextMenuStrip AllCheck_OnOff_contextMenuStrip;
        private ToolStripMenuItem All_OnToolStripMenuItem;
        private ToolStripMenuItem All_OffToolStripMenuItem;
        private DataGridViewCheckBoxColumn UseSetCheckBox_Column;
        private DataGridViewTextBoxColumn UseItem_Column;
        private DataGridViewTextBoxColumn UseItemEnum_Column;
        private ContextMenuStrip EditStart_contextMenuStrip;
        private ToolStripMenuItem EditBegin_toolStripMenuItem;
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private Label label2;
        private DataGridViewCheckBoxColumn Column_ExcuteCheck;
        private DataGridViewImageColumn Column_ImageIcon;
        private DataGridViewTextBoxColumn Column_FolderPath;
        private DataGridViewTextBoxColumn Column_OriginName;
        private DataGridViewTextBoxColumn Column_ArrowStr;
        private DataGridViewTextBoxColumn Column_DistinName;
        private DataGridViewTextBoxColumn SelectedItems_Index_Column;
    }
}
