namespace RensaVio
{
    public partial class Form_Search
    {
        private System.Windows.Forms.Button Search_button;
        private System.Windows.Forms.Button OK_button;
        private System.Windows.Forms.Button stop_button;
        private System.Windows.Forms.ListBox SearchFolder_listBox;
        private System.Windows.Forms.Button SearchFolderAdd_button;
        private System.Windows.Forms.Button SearchFolderDel_button;
        private System.Windows.Forms.ListView SearchResult_listView;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_SearchFolder;
        private System.Windows.Forms.CheckBox SearchSubFolder_checkBox;
        private System.Windows.Forms.TabPage tabPage_SearchTakeDate;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel FormSearch_toolStripStatusLabel;
        private System.Windows.Forms.FlowLayoutPanel SearchTypes_flowLayoutPanel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button SearchTakeDate_DelButton;
        private System.Windows.Forms.Button SearchTakeDate_AddButton;
        private Class_ListBoxWithObject SearchTakeDate_ListBoxWithObject;
        private System.Windows.Forms.Button SearchTakeDate_EditButton;
        private System.Windows.Forms.GroupBox SearchFolder_groupBox;
        private System.Windows.Forms.GroupBox SearchTypes_groupBox;
        private System.Windows.Forms.GroupBox SearchTakeDate_groupBox;
        private System.Windows.Forms.TabPage tabPage_SearchPosition;
        private System.Windows.Forms.GroupBox SearchAddress_groupBox;
        private Class_ListBoxWithObject SearchAddress_ListBoxWithObject;
        private System.Windows.Forms.Button SearchAddress_EditButton;
        private System.Windows.Forms.Button SearchAddress_AddButton;
        private System.Windows.Forms.Button SearchAddress_DelButton;
        private System.Windows.Forms.TabPage tabPage_FileNameTime;
        private System.Windows.Forms.GroupBox SearchFileName_groupBox;
        private Class_ListBoxWithObject SearchFileName_ListBoxWithObject;
        private System.Windows.Forms.Button SearchFileName_EditButton;
        private System.Windows.Forms.Button SearchFileName_AddButton;
        private System.Windows.Forms.Button SearchFileName_DelButton;
        private System.Windows.Forms.GroupBox SearchLastWriteTime_groupBox;
        private Class_ListBoxWithObject SearchLastWriteTime_ListBoxWithObject;
        private System.Windows.Forms.Button SearchLastWriteTime_EditButton;
        private System.Windows.Forms.Button SearchLastWriteTime_AddButton;
        private System.Windows.Forms.Button SearchLastWriteTime_DelButton;
        private System.Windows.Forms.GroupBox SearchTakePosition_groupBox;
        private System.Windows.Forms.Button SearchTakePosition_DelButton;
        private System.Windows.Forms.Button SearchTakePosition_EditButton;
        private Class_ListBoxWithObject SearchTakePosition_listBoxWithObject;
        private System.Windows.Forms.Button SearchTakePosition_AddButton;
        private System.Windows.Forms.Button Cancel_button;
        private System.Windows.Forms.Label label1;


        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Search));
            this.Search_button = new System.Windows.Forms.Button();
            this.OK_button = new System.Windows.Forms.Button();
            this.stop_button = new System.Windows.Forms.Button();
            this.SearchFolder_listBox = new System.Windows.Forms.ListBox();
            this.SearchFolderAdd_button = new System.Windows.Forms.Button();
            this.SearchFolderDel_button = new System.Windows.Forms.Button();
            this.SearchResult_listView = new System.Windows.Forms.ListView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_SearchFolder = new System.Windows.Forms.TabPage();
            this.SearchTypes_groupBox = new System.Windows.Forms.GroupBox();
            this.SearchTypes_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SearchFolder_groupBox = new System.Windows.Forms.GroupBox();
            this.SearchSubFolder_checkBox = new System.Windows.Forms.CheckBox();
            this.tabPage_SearchTakeDate = new System.Windows.Forms.TabPage();
            this.SearchTakeDate_groupBox = new System.Windows.Forms.GroupBox();
            this.SearchTakeDate_ListBoxWithObject = new RensaVio.Class_ListBoxWithObject();
            this.SearchTakeDate_EditButton = new System.Windows.Forms.Button();
            this.SearchTakeDate_AddButton = new System.Windows.Forms.Button();
            this.SearchTakeDate_DelButton = new System.Windows.Forms.Button();
            this.tabPage_SearchPosition = new System.Windows.Forms.TabPage();
            this.SearchTakePosition_groupBox = new System.Windows.Forms.GroupBox();
            this.SearchTakePosition_DelButton = new System.Windows.Forms.Button();
            this.SearchTakePosition_EditButton = new System.Windows.Forms.Button();
            this.SearchTakePosition_listBoxWithObject = new RensaVio.Class_ListBoxWithObject();
            this.SearchTakePosition_AddButton = new System.Windows.Forms.Button();
            this.SearchAddress_groupBox = new System.Windows.Forms.GroupBox();
            this.SearchAddress_ListBoxWithObject = new RensaVio.Class_ListBoxWithObject();
            this.SearchAddress_EditButton = new System.Windows.Forms.Button();
            this.SearchAddress_AddButton = new System.Windows.Forms.Button();
            this.SearchAddress_DelButton = new System.Windows.Forms.Button();
            this.tabPage_FileNameTime = new System.Windows.Forms.TabPage();
            this.SearchLastWriteTime_groupBox = new System.Windows.Forms.GroupBox();
            this.SearchLastWriteTime_ListBoxWithObject = new RensaVio.Class_ListBoxWithObject();
            this.SearchLastWriteTime_EditButton = new System.Windows.Forms.Button();
            this.SearchLastWriteTime_AddButton = new System.Windows.Forms.Button();
            this.SearchLastWriteTime_DelButton = new System.Windows.Forms.Button();
            this.SearchFileName_groupBox = new System.Windows.Forms.GroupBox();
            this.SearchFileName_ListBoxWithObject = new RensaVio.Class_ListBoxWithObject();
            this.SearchFileName_EditButton = new System.Windows.Forms.Button();
            this.SearchFileName_AddButton = new System.Windows.Forms.Button();
            this.SearchFileName_DelButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.FormSearch_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Cancel_button = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage_SearchFolder.SuspendLayout();
            this.SearchTypes_groupBox.SuspendLayout();
            this.SearchFolder_groupBox.SuspendLayout();
            this.tabPage_SearchTakeDate.SuspendLayout();
            this.SearchTakeDate_groupBox.SuspendLayout();
            this.tabPage_SearchPosition.SuspendLayout();
            this.SearchTakePosition_groupBox.SuspendLayout();
            this.SearchAddress_groupBox.SuspendLayout();
            this.tabPage_FileNameTime.SuspendLayout();
            this.SearchLastWriteTime_groupBox.SuspendLayout();
            this.SearchFileName_groupBox.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Search_button
            // 
            this.Search_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Search_button.Enabled = false;
            this.Search_button.Location = new System.Drawing.Point(224, 457);
            this.Search_button.Name = "Search_button";
            this.Search_button.Size = new System.Drawing.Size(65, 25);
            this.Search_button.TabIndex = 2;
            this.Search_button.Text = "検索(&R)";
            this.toolTip1.SetToolTip(this.Search_button, "検索の開始");
            this.Search_button.UseVisualStyleBackColor = true;
            this.Search_button.Click += new System.EventHandler(this.Click_Search_button);
            // 
            // OK_button
            // 
            this.OK_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_button.Enabled = false;
            this.OK_button.Location = new System.Drawing.Point(387, 457);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(65, 25);
            this.OK_button.TabIndex = 4;
            this.OK_button.Text = "OK";
            this.toolTip1.SetToolTip(this.OK_button, "検索結果を新しいグループにする");
            this.OK_button.UseVisualStyleBackColor = true;
            // 
            // stop_button
            // 
            this.stop_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.stop_button.Enabled = false;
            this.stop_button.Location = new System.Drawing.Point(295, 457);
            this.stop_button.Name = "stop_button";
            this.stop_button.Size = new System.Drawing.Size(65, 25);
            this.stop_button.TabIndex = 3;
            this.stop_button.Text = "停止(&S)";
            this.toolTip1.SetToolTip(this.stop_button, "検索の停止");
            this.stop_button.UseVisualStyleBackColor = true;
            this.stop_button.Click += new System.EventHandler(this.Click_stop_button);
            // 
            // SearchFolder_listBox
            // 
            this.SearchFolder_listBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFolder_listBox.FormattingEnabled = true;
            this.SearchFolder_listBox.HorizontalScrollbar = true;
            this.SearchFolder_listBox.ItemHeight = 12;
            this.SearchFolder_listBox.Location = new System.Drawing.Point(6, 18);
            this.SearchFolder_listBox.Name = "SearchFolder_listBox";
            this.SearchFolder_listBox.Size = new System.Drawing.Size(424, 88);
            this.SearchFolder_listBox.TabIndex = 0;
            // 
            // SearchFolderAdd_button
            // 
            this.SearchFolderAdd_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFolderAdd_button.Location = new System.Drawing.Point(436, 31);
            this.SearchFolderAdd_button.Name = "SearchFolderAdd_button";
            this.SearchFolderAdd_button.Size = new System.Drawing.Size(56, 25);
            this.SearchFolderAdd_button.TabIndex = 1;
            this.SearchFolderAdd_button.Text = "追加(&A)";
            this.SearchFolderAdd_button.UseVisualStyleBackColor = true;
            this.SearchFolderAdd_button.Click += new System.EventHandler(this.Click_SearchFolderAdd_button);
            // 
            // SearchFolderDel_button
            // 
            this.SearchFolderDel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFolderDel_button.Location = new System.Drawing.Point(437, 72);
            this.SearchFolderDel_button.Name = "SearchFolderDel_button";
            this.SearchFolderDel_button.Size = new System.Drawing.Size(56, 25);
            this.SearchFolderDel_button.TabIndex = 2;
            this.SearchFolderDel_button.Text = "削除(&D)";
            this.SearchFolderDel_button.UseVisualStyleBackColor = true;
            this.SearchFolderDel_button.Click += new System.EventHandler(this.Click_SearchFolderDel_button);
            // 
            // SearchResult_listView
            // 
            this.SearchResult_listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchResult_listView.Location = new System.Drawing.Point(7, 345);
            this.SearchResult_listView.Name = "SearchResult_listView";
            this.SearchResult_listView.Size = new System.Drawing.Size(522, 104);
            this.SearchResult_listView.TabIndex = 1;
            this.SearchResult_listView.UseCompatibleStateImageBehavior = false;
            this.SearchResult_listView.View = System.Windows.Forms.View.Details;
            this.SearchResult_listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.SearchResult_listView_ColumnClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_SearchFolder);
            this.tabControl1.Controls.Add(this.tabPage_SearchTakeDate);
            this.tabControl1.Controls.Add(this.tabPage_SearchPosition);
            this.tabControl1.Controls.Add(this.tabPage_FileNameTime);
            this.tabControl1.Location = new System.Drawing.Point(7, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(522, 308);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_SearchFolder
            // 
            this.tabPage_SearchFolder.Controls.Add(this.SearchTypes_groupBox);
            this.tabPage_SearchFolder.Controls.Add(this.SearchFolder_groupBox);
            this.tabPage_SearchFolder.Location = new System.Drawing.Point(4, 21);
            this.tabPage_SearchFolder.Name = "tabPage_SearchFolder";
            this.tabPage_SearchFolder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SearchFolder.Size = new System.Drawing.Size(514, 283);
            this.tabPage_SearchFolder.TabIndex = 0;
            this.tabPage_SearchFolder.Text = "探すフォルダと画像のタイプ";
            this.tabPage_SearchFolder.UseVisualStyleBackColor = true;
            // 
            // SearchTypes_groupBox
            // 
            this.SearchTypes_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTypes_groupBox.Controls.Add(this.SearchTypes_flowLayoutPanel);
            this.SearchTypes_groupBox.Location = new System.Drawing.Point(7, 176);
            this.SearchTypes_groupBox.Name = "SearchTypes_groupBox";
            this.SearchTypes_groupBox.Size = new System.Drawing.Size(497, 79);
            this.SearchTypes_groupBox.TabIndex = 1;
            this.SearchTypes_groupBox.TabStop = false;
            this.SearchTypes_groupBox.Text = "画像タイプの限定";
            // 
            // SearchTypes_flowLayoutPanel
            // 
            this.SearchTypes_flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTypes_flowLayoutPanel.Location = new System.Drawing.Point(6, 20);
            this.SearchTypes_flowLayoutPanel.Name = "SearchTypes_flowLayoutPanel";
            this.SearchTypes_flowLayoutPanel.Size = new System.Drawing.Size(482, 35);
            this.SearchTypes_flowLayoutPanel.TabIndex = 0;
            this.toolTip1.SetToolTip(this.SearchTypes_flowLayoutPanel, "チェックされたタイプに限定。どれもチェックされていないと、すべてが対象です。");
            // 
            // SearchFolder_groupBox
            // 
            this.SearchFolder_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFolder_groupBox.Controls.Add(this.SearchSubFolder_checkBox);
            this.SearchFolder_groupBox.Controls.Add(this.SearchFolder_listBox);
            this.SearchFolder_groupBox.Controls.Add(this.SearchFolderAdd_button);
            this.SearchFolder_groupBox.Controls.Add(this.SearchFolderDel_button);
            this.SearchFolder_groupBox.Location = new System.Drawing.Point(11, 7);
            this.SearchFolder_groupBox.Name = "SearchFolder_groupBox";
            this.SearchFolder_groupBox.Size = new System.Drawing.Size(497, 143);
            this.SearchFolder_groupBox.TabIndex = 0;
            this.SearchFolder_groupBox.TabStop = false;
            this.SearchFolder_groupBox.Text = "探すフォルダ";
            // 
            // SearchSubFolder_checkBox
            // 
            this.SearchSubFolder_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SearchSubFolder_checkBox.AutoSize = true;
            this.SearchSubFolder_checkBox.Location = new System.Drawing.Point(6, 114);
            this.SearchSubFolder_checkBox.Name = "SearchSubFolder_checkBox";
            this.SearchSubFolder_checkBox.Size = new System.Drawing.Size(109, 16);
            this.SearchSubFolder_checkBox.TabIndex = 3;
            this.SearchSubFolder_checkBox.Text = "サブフォルダも探す";
            this.toolTip1.SetToolTip(this.SearchSubFolder_checkBox, "チェックがあると、サブフォルダも探します。");
            this.SearchSubFolder_checkBox.UseVisualStyleBackColor = true;
            // 
            // tabPage_SearchTakeDate
            // 
            this.tabPage_SearchTakeDate.Controls.Add(this.SearchTakeDate_groupBox);
            this.tabPage_SearchTakeDate.Location = new System.Drawing.Point(4, 21);
            this.tabPage_SearchTakeDate.Name = "tabPage_SearchTakeDate";
            this.tabPage_SearchTakeDate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SearchTakeDate.Size = new System.Drawing.Size(514, 283);
            this.tabPage_SearchTakeDate.TabIndex = 1;
            this.tabPage_SearchTakeDate.Text = "撮影日時";
            this.tabPage_SearchTakeDate.UseVisualStyleBackColor = true;
            // 
            // SearchTakeDate_groupBox
            // 
            this.SearchTakeDate_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakeDate_groupBox.Controls.Add(this.SearchTakeDate_ListBoxWithObject);
            this.SearchTakeDate_groupBox.Controls.Add(this.SearchTakeDate_EditButton);
            this.SearchTakeDate_groupBox.Controls.Add(this.SearchTakeDate_AddButton);
            this.SearchTakeDate_groupBox.Controls.Add(this.SearchTakeDate_DelButton);
            this.SearchTakeDate_groupBox.Location = new System.Drawing.Point(7, 13);
            this.SearchTakeDate_groupBox.Name = "SearchTakeDate_groupBox";
            this.SearchTakeDate_groupBox.Size = new System.Drawing.Size(424, 118);
            this.SearchTakeDate_groupBox.TabIndex = 0;
            this.SearchTakeDate_groupBox.TabStop = false;
            this.SearchTakeDate_groupBox.Text = "探す撮影日時の範囲";
            // 
            // SearchTakeDate_ListBoxWithObject
            // 
            this.SearchTakeDate_ListBoxWithObject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakeDate_ListBoxWithObject.FormattingEnabled = true;
            this.SearchTakeDate_ListBoxWithObject.ItemHeight = 12;
            this.SearchTakeDate_ListBoxWithObject.Location = new System.Drawing.Point(7, 18);
            this.SearchTakeDate_ListBoxWithObject.Name = "SearchTakeDate_ListBoxWithObject";
            this.SearchTakeDate_ListBoxWithObject.Size = new System.Drawing.Size(336, 88);
            this.SearchTakeDate_ListBoxWithObject.TabIndex = 0;
            this.toolTip1.SetToolTip(this.SearchTakeDate_ListBoxWithObject, "いずれかに該当するものを探します。一つも無い場合は、すべてが対象です。");
            // 
            // SearchTakeDate_EditButton
            // 
            this.SearchTakeDate_EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakeDate_EditButton.Location = new System.Drawing.Point(355, 50);
            this.SearchTakeDate_EditButton.Name = "SearchTakeDate_EditButton";
            this.SearchTakeDate_EditButton.Size = new System.Drawing.Size(56, 25);
            this.SearchTakeDate_EditButton.TabIndex = 2;
            this.SearchTakeDate_EditButton.Text = "変更(&C)";
            this.SearchTakeDate_EditButton.UseVisualStyleBackColor = true;
            this.SearchTakeDate_EditButton.Click += new System.EventHandler(this.Click_SearchTakeDate_EditButton);
            // 
            // SearchTakeDate_AddButton
            // 
            this.SearchTakeDate_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakeDate_AddButton.Location = new System.Drawing.Point(355, 18);
            this.SearchTakeDate_AddButton.Name = "SearchTakeDate_AddButton";
            this.SearchTakeDate_AddButton.Size = new System.Drawing.Size(56, 25);
            this.SearchTakeDate_AddButton.TabIndex = 1;
            this.SearchTakeDate_AddButton.Text = "追加(&A)";
            this.SearchTakeDate_AddButton.UseVisualStyleBackColor = true;
            this.SearchTakeDate_AddButton.Click += new System.EventHandler(this.Click_SearchTakeDate_AddButton);
            // 
            // SearchTakeDate_DelButton
            // 
            this.SearchTakeDate_DelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakeDate_DelButton.Location = new System.Drawing.Point(355, 81);
            this.SearchTakeDate_DelButton.Name = "SearchTakeDate_DelButton";
            this.SearchTakeDate_DelButton.Size = new System.Drawing.Size(56, 25);
            this.SearchTakeDate_DelButton.TabIndex = 3;
            this.SearchTakeDate_DelButton.Text = "削除(&D)";
            this.SearchTakeDate_DelButton.UseVisualStyleBackColor = true;
            this.SearchTakeDate_DelButton.Click += new System.EventHandler(this.Click_SearchTakeDate_DelButton);
            // 
            // tabPage_SearchPosition
            // 
            this.tabPage_SearchPosition.Controls.Add(this.SearchTakePosition_groupBox);
            this.tabPage_SearchPosition.Controls.Add(this.SearchAddress_groupBox);
            this.tabPage_SearchPosition.Location = new System.Drawing.Point(4, 21);
            this.tabPage_SearchPosition.Name = "tabPage_SearchPosition";
            this.tabPage_SearchPosition.Size = new System.Drawing.Size(514, 283);
            this.tabPage_SearchPosition.TabIndex = 2;
            this.tabPage_SearchPosition.Text = "撮影地点";
            this.tabPage_SearchPosition.UseVisualStyleBackColor = true;
            // 
            // SearchTakePosition_groupBox
            // 
            this.SearchTakePosition_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakePosition_groupBox.Controls.Add(this.SearchTakePosition_DelButton);
            this.SearchTakePosition_groupBox.Controls.Add(this.SearchTakePosition_EditButton);
            this.SearchTakePosition_groupBox.Controls.Add(this.SearchTakePosition_listBoxWithObject);
            this.SearchTakePosition_groupBox.Controls.Add(this.SearchTakePosition_AddButton);
            this.SearchTakePosition_groupBox.Location = new System.Drawing.Point(7, 11);
            this.SearchTakePosition_groupBox.Name = "SearchTakePosition_groupBox";
            this.SearchTakePosition_groupBox.Size = new System.Drawing.Size(497, 129);
            this.SearchTakePosition_groupBox.TabIndex = 0;
            this.SearchTakePosition_groupBox.TabStop = false;
            this.SearchTakePosition_groupBox.Text = "探す撮影地点 緯度経度の範囲";
            // 
            // SearchTakePosition_DelButton
            // 
            this.SearchTakePosition_DelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakePosition_DelButton.Location = new System.Drawing.Point(436, 80);
            this.SearchTakePosition_DelButton.Name = "SearchTakePosition_DelButton";
            this.SearchTakePosition_DelButton.Size = new System.Drawing.Size(56, 25);
            this.SearchTakePosition_DelButton.TabIndex = 3;
            this.SearchTakePosition_DelButton.Text = "削除(&D)";
            this.SearchTakePosition_DelButton.UseVisualStyleBackColor = true;
            this.SearchTakePosition_DelButton.Click += new System.EventHandler(this.Click_SearchTakePosition_DelButton);
            // 
            // SearchTakePosition_EditButton
            // 
            this.SearchTakePosition_EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakePosition_EditButton.Location = new System.Drawing.Point(436, 49);
            this.SearchTakePosition_EditButton.Name = "SearchTakePosition_EditButton";
            this.SearchTakePosition_EditButton.Size = new System.Drawing.Size(56, 25);
            this.SearchTakePosition_EditButton.TabIndex = 2;
            this.SearchTakePosition_EditButton.Text = "変更(&C)";
            this.SearchTakePosition_EditButton.UseVisualStyleBackColor = true;
            this.SearchTakePosition_EditButton.Click += new System.EventHandler(this.Click_SearchTakePosition_EditButton);
            // 
            // SearchTakePosition_listBoxWithObject
            // 
            this.SearchTakePosition_listBoxWithObject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakePosition_listBoxWithObject.FormattingEnabled = true;
            this.SearchTakePosition_listBoxWithObject.ItemHeight = 12;
            this.SearchTakePosition_listBoxWithObject.Location = new System.Drawing.Point(7, 18);
            this.SearchTakePosition_listBoxWithObject.Name = "SearchTakePosition_listBoxWithObject";
            this.SearchTakePosition_listBoxWithObject.Size = new System.Drawing.Size(424, 88);
            this.SearchTakePosition_listBoxWithObject.TabIndex = 0;
            this.toolTip1.SetToolTip(this.SearchTakePosition_listBoxWithObject, "いずれかに該当するものを探します。一つも無い場合は、すべてが対象です。");
            // 
            // SearchTakePosition_AddButton
            // 
            this.SearchTakePosition_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchTakePosition_AddButton.Location = new System.Drawing.Point(436, 18);
            this.SearchTakePosition_AddButton.Name = "SearchTakePosition_AddButton";
            this.SearchTakePosition_AddButton.Size = new System.Drawing.Size(56, 25);
            this.SearchTakePosition_AddButton.TabIndex = 1;
            this.SearchTakePosition_AddButton.Text = "追加(&A)";
            this.SearchTakePosition_AddButton.UseVisualStyleBackColor = true;
            this.SearchTakePosition_AddButton.Click += new System.EventHandler(this.Click_SearchTakePosition_AddButton);
            // 
            // SearchAddress_groupBox
            // 
            this.SearchAddress_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchAddress_groupBox.Controls.Add(this.SearchAddress_ListBoxWithObject);
            this.SearchAddress_groupBox.Controls.Add(this.SearchAddress_EditButton);
            this.SearchAddress_groupBox.Controls.Add(this.SearchAddress_AddButton);
            this.SearchAddress_groupBox.Controls.Add(this.SearchAddress_DelButton);
            this.SearchAddress_groupBox.Location = new System.Drawing.Point(7, 154);
            this.SearchAddress_groupBox.Name = "SearchAddress_groupBox";
            this.SearchAddress_groupBox.Size = new System.Drawing.Size(424, 118);
            this.SearchAddress_groupBox.TabIndex = 1;
            this.SearchAddress_groupBox.TabStop = false;
            this.SearchAddress_groupBox.Text = "探す撮影地点 住所";
            // 
            // SearchAddress_ListBoxWithObject
            // 
            this.SearchAddress_ListBoxWithObject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchAddress_ListBoxWithObject.FormattingEnabled = true;
            this.SearchAddress_ListBoxWithObject.ItemHeight = 12;
            this.SearchAddress_ListBoxWithObject.Location = new System.Drawing.Point(7, 18);
            this.SearchAddress_ListBoxWithObject.Name = "SearchAddress_ListBoxWithObject";
            this.SearchAddress_ListBoxWithObject.Size = new System.Drawing.Size(336, 88);
            this.SearchAddress_ListBoxWithObject.TabIndex = 0;
            this.toolTip1.SetToolTip(this.SearchAddress_ListBoxWithObject, "いずれかに該当するものを探します。一つも無い場合は、すべてが対象です。");
            // 
            // SearchAddress_EditButton
            // 
            this.SearchAddress_EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchAddress_EditButton.Location = new System.Drawing.Point(355, 50);
            this.SearchAddress_EditButton.Name = "SearchAddress_EditButton";
            this.SearchAddress_EditButton.Size = new System.Drawing.Size(56, 25);
            this.SearchAddress_EditButton.TabIndex = 2;
            this.SearchAddress_EditButton.Text = "変更(&E)";
            this.SearchAddress_EditButton.UseVisualStyleBackColor = true;
            this.SearchAddress_EditButton.Click += new System.EventHandler(this.Click_SearchAddress_EditButton);
            // 
            // SearchAddress_AddButton
            // 
            this.SearchAddress_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchAddress_AddButton.Location = new System.Drawing.Point(355, 18);
            this.SearchAddress_AddButton.Name = "SearchAddress_AddButton";
            this.SearchAddress_AddButton.Size = new System.Drawing.Size(56, 25);
            this.SearchAddress_AddButton.TabIndex = 1;
            this.SearchAddress_AddButton.Text = "追加(&M)";
            this.SearchAddress_AddButton.UseVisualStyleBackColor = true;
            this.SearchAddress_AddButton.Click += new System.EventHandler(this.Click_SearchAddress_AddButton);
            // 
            // SearchAddress_DelButton
            // 
            this.SearchAddress_DelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchAddress_DelButton.Location = new System.Drawing.Point(355, 81);
            this.SearchAddress_DelButton.Name = "SearchAddress_DelButton";
            this.SearchAddress_DelButton.Size = new System.Drawing.Size(56, 25);
            this.SearchAddress_DelButton.TabIndex = 3;
            this.SearchAddress_DelButton.Text = "削除(&R)";
            this.SearchAddress_DelButton.UseVisualStyleBackColor = true;
            this.SearchAddress_DelButton.Click += new System.EventHandler(this.Click_SearchAddress_DelButton);
            // 
            // tabPage_FileNameTime
            // 
            this.tabPage_FileNameTime.Controls.Add(this.SearchLastWriteTime_groupBox);
            this.tabPage_FileNameTime.Controls.Add(this.SearchFileName_groupBox);
            this.tabPage_FileNameTime.Location = new System.Drawing.Point(4, 21);
            this.tabPage_FileNameTime.Name = "tabPage_FileNameTime";
            this.tabPage_FileNameTime.Size = new System.Drawing.Size(514, 283);
            this.tabPage_FileNameTime.TabIndex = 3;
            this.tabPage_FileNameTime.Text = "名前と更新日時";
            this.tabPage_FileNameTime.UseVisualStyleBackColor = true;
            // 
            // SearchLastWriteTime_groupBox
            // 
            this.SearchLastWriteTime_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchLastWriteTime_groupBox.Controls.Add(this.SearchLastWriteTime_ListBoxWithObject);
            this.SearchLastWriteTime_groupBox.Controls.Add(this.SearchLastWriteTime_EditButton);
            this.SearchLastWriteTime_groupBox.Controls.Add(this.SearchLastWriteTime_AddButton);
            this.SearchLastWriteTime_groupBox.Controls.Add(this.SearchLastWriteTime_DelButton);
            this.SearchLastWriteTime_groupBox.Location = new System.Drawing.Point(7, 154);
            this.SearchLastWriteTime_groupBox.Name = "SearchLastWriteTime_groupBox";
            this.SearchLastWriteTime_groupBox.Size = new System.Drawing.Size(424, 118);
            this.SearchLastWriteTime_groupBox.TabIndex = 1;
            this.SearchLastWriteTime_groupBox.TabStop = false;
            this.SearchLastWriteTime_groupBox.Text = "ファイル更新日時の範囲";
            // 
            // SearchLastWriteTime_ListBoxWithObject
            // 
            this.SearchLastWriteTime_ListBoxWithObject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchLastWriteTime_ListBoxWithObject.FormattingEnabled = true;
            this.SearchLastWriteTime_ListBoxWithObject.ItemHeight = 12;
            this.SearchLastWriteTime_ListBoxWithObject.Location = new System.Drawing.Point(7, 18);
            this.SearchLastWriteTime_ListBoxWithObject.Name = "SearchLastWriteTime_ListBoxWithObject";
            this.SearchLastWriteTime_ListBoxWithObject.Size = new System.Drawing.Size(336, 88);
            this.SearchLastWriteTime_ListBoxWithObject.TabIndex = 0;
            this.toolTip1.SetToolTip(this.SearchLastWriteTime_ListBoxWithObject, "いずれかに該当するものを探します。一つも無い場合は、すべてが対象です。");
            // 
            // SearchLastWriteTime_EditButton
            // 
            this.SearchLastWriteTime_EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchLastWriteTime_EditButton.Location = new System.Drawing.Point(355, 50);
            this.SearchLastWriteTime_EditButton.Name = "SearchLastWriteTime_EditButton";
            this.SearchLastWriteTime_EditButton.Size = new System.Drawing.Size(56, 25);
            this.SearchLastWriteTime_EditButton.TabIndex = 2;
            this.SearchLastWriteTime_EditButton.Text = "変更(&E)";
            this.SearchLastWriteTime_EditButton.UseVisualStyleBackColor = true;
            this.SearchLastWriteTime_EditButton.Click += new System.EventHandler(this.Click_SearchLastWriteTime_EditButton);
            // 
            // SearchLastWriteTime_AddButton
            // 
            this.SearchLastWriteTime_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchLastWriteTime_AddButton.Location = new System.Drawing.Point(355, 18);
            this.SearchLastWriteTime_AddButton.Name = "SearchLastWriteTime_AddButton";
            this.SearchLastWriteTime_AddButton.Size = new System.Drawing.Size(56, 25);
            this.SearchLastWriteTime_AddButton.TabIndex = 1;
            this.SearchLastWriteTime_AddButton.Text = "追加(&M)";
            this.SearchLastWriteTime_AddButton.UseVisualStyleBackColor = true;
            this.SearchLastWriteTime_AddButton.Click += new System.EventHandler(this.Click_SearchLastWriteTime_AddButton);
            // 
            // SearchLastWriteTime_DelButton
            // 
            this.SearchLastWriteTime_DelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchLastWriteTime_DelButton.Location = new System.Drawing.Point(355, 81);
            this.SearchLastWriteTime_DelButton.Name = "SearchLastWriteTime_DelButton";
            this.SearchLastWriteTime_DelButton.Size = new System.Drawing.Size(56, 25);
            this.SearchLastWriteTime_DelButton.TabIndex = 3;
            this.SearchLastWriteTime_DelButton.Text = "削除(&R)";
            this.SearchLastWriteTime_DelButton.UseVisualStyleBackColor = true;
            this.SearchLastWriteTime_DelButton.Click += new System.EventHandler(this.Click_SearchLastWriteTime_DelButton);
            // 
            // SearchFileName_groupBox
            // 
            this.SearchFileName_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFileName_groupBox.Controls.Add(this.SearchFileName_ListBoxWithObject);
            this.SearchFileName_groupBox.Controls.Add(this.SearchFileName_EditButton);
            this.SearchFileName_groupBox.Controls.Add(this.SearchFileName_AddButton);
            this.SearchFileName_groupBox.Controls.Add(this.SearchFileName_DelButton);
            this.SearchFileName_groupBox.Location = new System.Drawing.Point(7, 11);
            this.SearchFileName_groupBox.Name = "SearchFileName_groupBox";
            this.SearchFileName_groupBox.Size = new System.Drawing.Size(424, 118);
            this.SearchFileName_groupBox.TabIndex = 0;
            this.SearchFileName_groupBox.TabStop = false;
            this.SearchFileName_groupBox.Text = "ファイルの名前";
            // 
            // SearchFileName_ListBoxWithObject
            // 
            this.SearchFileName_ListBoxWithObject.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFileName_ListBoxWithObject.FormattingEnabled = true;
            this.SearchFileName_ListBoxWithObject.ItemHeight = 12;
            this.SearchFileName_ListBoxWithObject.Location = new System.Drawing.Point(7, 18);
            this.SearchFileName_ListBoxWithObject.Name = "SearchFileName_ListBoxWithObject";
            this.SearchFileName_ListBoxWithObject.Size = new System.Drawing.Size(336, 88);
            this.SearchFileName_ListBoxWithObject.TabIndex = 0;
            this.toolTip1.SetToolTip(this.SearchFileName_ListBoxWithObject, "いずれかに該当するものを探します。一つも無い場合は、すべてが対象です。");
            // 
            // SearchFileName_EditButton
            // 
            this.SearchFileName_EditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFileName_EditButton.Location = new System.Drawing.Point(355, 50);
            this.SearchFileName_EditButton.Name = "SearchFileName_EditButton";
            this.SearchFileName_EditButton.Size = new System.Drawing.Size(56, 25);
            this.SearchFileName_EditButton.TabIndex = 2;
            this.SearchFileName_EditButton.Text = "変更(&C)";
            this.SearchFileName_EditButton.UseVisualStyleBackColor = true;
            this.SearchFileName_EditButton.Click += new System.EventHandler(this.Click_SearchFileName_EditButton);
            // 
            // SearchFileName_AddButton
            // 
            this.SearchFileName_AddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFileName_AddButton.Location = new System.Drawing.Point(355, 18);
            this.SearchFileName_AddButton.Name = "SearchFileName_AddButton";
            this.SearchFileName_AddButton.Size = new System.Drawing.Size(56, 25);
            this.SearchFileName_AddButton.TabIndex = 1;
            this.SearchFileName_AddButton.Text = "追加(&A)";
            this.SearchFileName_AddButton.UseVisualStyleBackColor = true;
            this.SearchFileName_AddButton.Click += new System.EventHandler(this.Click_SearchFileName_AddButton);
            // 
            // SearchFileName_DelButton
            // 
            this.SearchFileName_DelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchFileName_DelButton.Location = new System.Drawing.Point(355, 81);
            this.SearchFileName_DelButton.Name = "SearchFileName_DelButton";
            this.SearchFileName_DelButton.Size = new System.Drawing.Size(56, 25);
            this.SearchFileName_DelButton.TabIndex = 3;
            this.SearchFileName_DelButton.Text = "削除(&D)";
            this.SearchFileName_DelButton.UseVisualStyleBackColor = true;
            this.SearchFileName_DelButton.Click += new System.EventHandler(this.Click_SearchFileName_DelButton);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FormSearch_toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 489);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(533, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // FormSearch_toolStripStatusLabel
            // 
            this.FormSearch_toolStripStatusLabel.Name = "FormSearch_toolStripStatusLabel";
            this.FormSearch_toolStripStatusLabel.Size = new System.Drawing.Size(138, 17);
            this.FormSearch_toolStripStatusLabel.Text = "検索は実施されていません。";
            // 
            // Cancel_button
            // 
            this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_button.Location = new System.Drawing.Point(459, 457);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(65, 25);
            this.Cancel_button.TabIndex = 5;
            this.Cancel_button.Text = "キャンセル";
            this.toolTip1.SetToolTip(this.Cancel_button, "検索結果をキャンセル");
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Click_Cancel_button);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 330);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "検索結果";
            // 
            // Form_Search
            // 
            this.AcceptButton = this.OK_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 511);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.SearchResult_listView);
            this.Controls.Add(this.stop_button);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.Search_button);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Search";
            this.Text = "写真検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_Search);
            this.Load += new System.EventHandler(this.Load_Form_Search);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_SearchFolder.ResumeLayout(false);
            this.SearchTypes_groupBox.ResumeLayout(false);
            this.SearchFolder_groupBox.ResumeLayout(false);
            this.SearchFolder_groupBox.PerformLayout();
            this.tabPage_SearchTakeDate.ResumeLayout(false);
            this.SearchTakeDate_groupBox.ResumeLayout(false);
            this.tabPage_SearchPosition.ResumeLayout(false);
            this.SearchTakePosition_groupBox.ResumeLayout(false);
            this.SearchAddress_groupBox.ResumeLayout(false);
            this.tabPage_FileNameTime.ResumeLayout(false);
            this.SearchLastWriteTime_groupBox.ResumeLayout(false);
            this.SearchFileName_groupBox.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
