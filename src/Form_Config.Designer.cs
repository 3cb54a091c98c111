namespace RensaVio
{
    partial class Form_Config
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Config));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Form_Config_tabControl = new System.Windows.Forms.TabControl();
            this.Form_Config_tabPage_File = new System.Windows.Forms.TabPage();
            this.Init_GroupSubLevel_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_UrlCategoryReadTimeOutSec = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown_UrlCategoryRecursiveLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBox_UrlCategoryReadDiffHost = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_ListSortType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StartFolderSelect_button = new System.Windows.Forms.Button();
            this.StartFolder_textBox = new System.Windows.Forms.TextBox();
            this.StartFolder_OFF_radioButton = new System.Windows.Forms.RadioButton();
            this.StartFolder_ON_radioButton = new System.Windows.Forms.RadioButton();
            this.Form_Config_tabPage_Map = new System.Windows.Forms.TabPage();
            this.checkBox_KmlOverLayShowBaloon = new System.Windows.Forms.CheckBox();
            this.checkBox_KmlOverLayExist = new System.Windows.Forms.CheckBox();
            this.checkBox_MapMarkerBaloonExist = new System.Windows.Forms.CheckBox();
            this.numericUpDown_mapZoom = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Form_Config_tabPage_View = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PictureEnlageDialog_Sizable_False_radioButton = new System.Windows.Forms.RadioButton();
            this.PictureEnlageDialog_Sizable_True_radioButton = new System.Windows.Forms.RadioButton();
            this.Form_Config_tabPage_AddrAnalyze = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.AddrAnalyze_shichoson_textBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.AddrAnalyze_todofuken_textBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.AddrAnalyze_add_button = new System.Windows.Forms.Button();
            this.AddrAnalyze_delete_button = new System.Windows.Forms.Button();
            this.AddrAnalyze_dataGridView = new System.Windows.Forms.DataGridView();
            this.itemObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Todpfulen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Shichoson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Form_COnfig_tabPage_Advance = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numericUpDown_MaxListviewItemNo = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_PostNavigateTimeMsec = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.Clean_saveJpginfoData_button = new System.Windows.Forms.Button();
            this.Delete_saveJpginfo_in_NoFoundDrive_checkBox = new System.Windows.Forms.CheckBox();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.OK_button = new System.Windows.Forms.Button();
            this.Form_Config_tabControl.SuspendLayout();
            this.Form_Config_tabPage_File.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Init_GroupSubLevel_numericUpDown)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UrlCategoryReadTimeOutSec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UrlCategoryRecursiveLevel)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.Form_Config_tabPage_Map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapZoom)).BeginInit();
            this.Form_Config_tabPage_View.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.Form_Config_tabPage_AddrAnalyze.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddrAnalyze_dataGridView)).BeginInit();
            this.Form_COnfig_tabPage_Advance.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxListviewItemNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PostNavigateTimeMsec)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // Form_Config_tabControl
            // 
            this.Form_Config_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Form_Config_tabControl.Controls.Add(this.Form_Config_tabPage_File);
            this.Form_Config_tabControl.Controls.Add(this.Form_Config_tabPage_Map);
            this.Form_Config_tabControl.Controls.Add(this.Form_Config_tabPage_View);
            this.Form_Config_tabControl.Controls.Add(this.Form_Config_tabPage_AddrAnalyze);
            this.Form_Config_tabControl.Controls.Add(this.Form_COnfig_tabPage_Advance);
            this.Form_Config_tabControl.Location = new System.Drawing.Point(4, 29);
            this.Form_Config_tabControl.Name = "Form_Config_tabControl";
            this.Form_Config_tabControl.SelectedIndex = 0;
            this.Form_Config_tabControl.Size = new System.Drawing.Size(351, 332);
            this.Form_Config_tabControl.TabIndex = 0;
            // 
            // Form_Config_tabPage_File
            // 
            this.Form_Config_tabPage_File.Controls.Add(this.Init_GroupSubLevel_numericUpDown);
            this.Form_Config_tabPage_File.Controls.Add(this.label11);
            this.Form_Config_tabPage_File.Controls.Add(this.groupBox3);
            this.Form_Config_tabPage_File.Controls.Add(this.label3);
            this.Form_Config_tabPage_File.Controls.Add(this.comboBox_ListSortType);
            this.Form_Config_tabPage_File.Controls.Add(this.groupBox1);
            this.Form_Config_tabPage_File.Location = new System.Drawing.Point(4, 22);
            this.Form_Config_tabPage_File.Name = "Form_Config_tabPage_File";
            this.Form_Config_tabPage_File.Size = new System.Drawing.Size(343, 306);
            this.Form_Config_tabPage_File.TabIndex = 1;
            this.Form_Config_tabPage_File.Text = "ファイル";
            this.Form_Config_tabPage_File.UseVisualStyleBackColor = true;
            // 
            // Init_GroupSubLevel_numericUpDown
            // 
            this.Init_GroupSubLevel_numericUpDown.Location = new System.Drawing.Point(174, 165);
            this.Init_GroupSubLevel_numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.Init_GroupSubLevel_numericUpDown.Name = "Init_GroupSubLevel_numericUpDown";
            this.Init_GroupSubLevel_numericUpDown.Size = new System.Drawing.Size(51, 19);
            this.Init_GroupSubLevel_numericUpDown.TabIndex = 4;
            this.Init_GroupSubLevel_numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Init_GroupSubLevel_numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 170);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(133, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "最初のグループ内表示深さ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericUpDown_UrlCategoryReadTimeOutSec);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.numericUpDown_UrlCategoryRecursiveLevel);
            this.groupBox3.Controls.Add(this.checkBox_UrlCategoryReadDiffHost);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(15, 206);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(318, 81);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "インターネットHP読み込み時";
            // 
            // numericUpDown_UrlCategoryReadTimeOutSec
            // 
            this.numericUpDown_UrlCategoryReadTimeOutSec.Location = new System.Drawing.Point(250, 25);
            this.numericUpDown_UrlCategoryReadTimeOutSec.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_UrlCategoryReadTimeOutSec.Name = "numericUpDown_UrlCategoryReadTimeOutSec";
            this.numericUpDown_UrlCategoryReadTimeOutSec.Size = new System.Drawing.Size(51, 19);
            this.numericUpDown_UrlCategoryReadTimeOutSec.TabIndex = 3;
            this.numericUpDown_UrlCategoryReadTimeOutSec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_UrlCategoryReadTimeOutSec.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "読み込み深さ";
            // 
            // numericUpDown_UrlCategoryRecursiveLevel
            // 
            this.numericUpDown_UrlCategoryRecursiveLevel.Location = new System.Drawing.Point(96, 25);
            this.numericUpDown_UrlCategoryRecursiveLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_UrlCategoryRecursiveLevel.Name = "numericUpDown_UrlCategoryRecursiveLevel";
            this.numericUpDown_UrlCategoryRecursiveLevel.Size = new System.Drawing.Size(51, 19);
            this.numericUpDown_UrlCategoryRecursiveLevel.TabIndex = 1;
            this.numericUpDown_UrlCategoryRecursiveLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_UrlCategoryRecursiveLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBox_UrlCategoryReadDiffHost
            // 
            this.checkBox_UrlCategoryReadDiffHost.AutoSize = true;
            this.checkBox_UrlCategoryReadDiffHost.Location = new System.Drawing.Point(175, 59);
            this.checkBox_UrlCategoryReadDiffHost.Name = "checkBox_UrlCategoryReadDiffHost";
            this.checkBox_UrlCategoryReadDiffHost.Size = new System.Drawing.Size(136, 16);
            this.checkBox_UrlCategoryReadDiffHost.TabIndex = 4;
            this.checkBox_UrlCategoryReadDiffHost.Text = "異なるホストも読み込む";
            this.checkBox_UrlCategoryReadDiffHost.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(173, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "待ち時間(秒）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(223, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "グループ内アイコン表示エリア 表示順(起動時)";
            // 
            // comboBox_ListSortType
            // 
            this.comboBox_ListSortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ListSortType.FormattingEnabled = true;
            this.comboBox_ListSortType.Location = new System.Drawing.Point(21, 130);
            this.comboBox_ListSortType.Name = "comboBox_ListSortType";
            this.comboBox_ListSortType.Size = new System.Drawing.Size(206, 20);
            this.comboBox_ListSortType.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.StartFolderSelect_button);
            this.groupBox1.Controls.Add(this.StartFolder_textBox);
            this.groupBox1.Controls.Add(this.StartFolder_OFF_radioButton);
            this.groupBox1.Controls.Add(this.StartFolder_ON_radioButton);
            this.groupBox1.Location = new System.Drawing.Point(15, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 87);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "スタートフォルダ";
            // 
            // StartFolderSelect_button
            // 
            this.StartFolderSelect_button.Image = ((System.Drawing.Image)(resources.GetObject("StartFolderSelect_button.Image")));
            this.StartFolderSelect_button.Location = new System.Drawing.Point(280, 46);
            this.StartFolderSelect_button.Name = "StartFolderSelect_button";
            this.StartFolderSelect_button.Size = new System.Drawing.Size(31, 18);
            this.StartFolderSelect_button.TabIndex = 3;
            this.StartFolderSelect_button.UseVisualStyleBackColor = true;
            this.StartFolderSelect_button.Click += new System.EventHandler(this.Click_StartFolderSelect_button);
            // 
            // StartFolder_textBox
            // 
            this.StartFolder_textBox.Location = new System.Drawing.Point(6, 45);
            this.StartFolder_textBox.Name = "StartFolder_textBox";
            this.StartFolder_textBox.Size = new System.Drawing.Size(268, 19);
            this.StartFolder_textBox.TabIndex = 2;
            // 
            // StartFolder_OFF_radioButton
            // 
            this.StartFolder_OFF_radioButton.AutoSize = true;
            this.StartFolder_OFF_radioButton.Location = new System.Drawing.Point(114, 23);
            this.StartFolder_OFF_radioButton.Name = "StartFolder_OFF_radioButton";
            this.StartFolder_OFF_radioButton.Size = new System.Drawing.Size(66, 16);
            this.StartFolder_OFF_radioButton.TabIndex = 1;
            this.StartFolder_OFF_radioButton.TabStop = true;
            this.StartFolder_OFF_radioButton.Text = "指定なし";
            this.StartFolder_OFF_radioButton.UseVisualStyleBackColor = true;
            // 
            // StartFolder_ON_radioButton
            // 
            this.StartFolder_ON_radioButton.AutoSize = true;
            this.StartFolder_ON_radioButton.Checked = true;
            this.StartFolder_ON_radioButton.Location = new System.Drawing.Point(6, 23);
            this.StartFolder_ON_radioButton.Name = "StartFolder_ON_radioButton";
            this.StartFolder_ON_radioButton.Size = new System.Drawing.Size(65, 16);
            this.StartFolder_ON_radioButton.TabIndex = 0;
            this.StartFolder_ON_radioButton.TabStop = true;
            this.StartFolder_ON_radioButton.Text = "指定あり";
            this.StartFolder_ON_radioButton.UseVisualStyleBackColor = true;
            this.StartFolder_ON_radioButton.CheckedChanged += new System.EventHandler(this.CheckedChanged_StartFolder_ON_radioBUtton);
            // 
            // Form_Config_tabPage_Map
            // 
            this.Form_Config_tabPage_Map.Controls.Add(this.checkBox_KmlOverLayShowBaloon);
            this.Form_Config_tabPage_Map.Controls.Add(this.checkBox_KmlOverLayExist);
            this.Form_Config_tabPage_Map.Controls.Add(this.checkBox_MapMarkerBaloonExist);
            this.Form_Config_tabPage_Map.Controls.Add(this.numericUpDown_mapZoom);
            this.Form_Config_tabPage_Map.Controls.Add(this.label1);
            this.Form_Config_tabPage_Map.Controls.Add(this.label2);
            this.Form_Config_tabPage_Map.Location = new System.Drawing.Point(4, 22);
            this.Form_Config_tabPage_Map.Name = "Form_Config_tabPage_Map";
            this.Form_Config_tabPage_Map.Padding = new System.Windows.Forms.Padding(3);
            this.Form_Config_tabPage_Map.Size = new System.Drawing.Size(343, 306);
            this.Form_Config_tabPage_Map.TabIndex = 0;
            this.Form_Config_tabPage_Map.Text = "地図";
            this.Form_Config_tabPage_Map.UseVisualStyleBackColor = true;
            // 
            // checkBox_KmlOverLayShowBaloon
            // 
            this.checkBox_KmlOverLayShowBaloon.AutoSize = true;
            this.checkBox_KmlOverLayShowBaloon.Location = new System.Drawing.Point(21, 166);
            this.checkBox_KmlOverLayShowBaloon.Name = "checkBox_KmlOverLayShowBaloon";
            this.checkBox_KmlOverLayShowBaloon.Size = new System.Drawing.Size(293, 16);
            this.checkBox_KmlOverLayShowBaloon.TabIndex = 5;
            this.checkBox_KmlOverLayShowBaloon.Text = "Kml/Kmzデータのオーバーレイ表示でバルーン表示を許す";
            this.checkBox_KmlOverLayShowBaloon.UseVisualStyleBackColor = true;
            // 
            // checkBox_KmlOverLayExist
            // 
            this.checkBox_KmlOverLayExist.AutoSize = true;
            this.checkBox_KmlOverLayExist.Location = new System.Drawing.Point(21, 134);
            this.checkBox_KmlOverLayExist.Name = "checkBox_KmlOverLayExist";
            this.checkBox_KmlOverLayExist.Size = new System.Drawing.Size(233, 16);
            this.checkBox_KmlOverLayExist.TabIndex = 4;
            this.checkBox_KmlOverLayExist.Text = "地図上にKml/Kmzデータをオーバーレイ表示";
            this.checkBox_KmlOverLayExist.UseVisualStyleBackColor = true;
            // 
            // checkBox_MapMarkerBaloonExist
            // 
            this.checkBox_MapMarkerBaloonExist.AutoSize = true;
            this.checkBox_MapMarkerBaloonExist.Location = new System.Drawing.Point(21, 103);
            this.checkBox_MapMarkerBaloonExist.Name = "checkBox_MapMarkerBaloonExist";
            this.checkBox_MapMarkerBaloonExist.Size = new System.Drawing.Size(180, 16);
            this.checkBox_MapMarkerBaloonExist.TabIndex = 3;
            this.checkBox_MapMarkerBaloonExist.Text = "地図上のマーカーにバルーン表示";
            this.checkBox_MapMarkerBaloonExist.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_mapZoom
            // 
            this.numericUpDown_mapZoom.Location = new System.Drawing.Point(160, 13);
            this.numericUpDown_mapZoom.Maximum = new decimal(new int[] {
            19,
            0,
            0,
            0});
            this.numericUpDown_mapZoom.Name = "numericUpDown_mapZoom";
            this.numericUpDown_mapZoom.Size = new System.Drawing.Size(43, 19);
            this.numericUpDown_mapZoom.TabIndex = 1;
            this.numericUpDown_mapZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "地図 最初のＺｏｏｍレベル";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 72);
            this.label2.TabIndex = 2;
            this.label2.Text = "\u3000１：世界全体（最小）\n\u3000４：日本全体\n\u3000８：県単位\n１２：市単位\n１５：地区単位\n１９：路地（最大）";
            // 
            // Form_Config_tabPage_View
            // 
            this.Form_Config_tabPage_View.Controls.Add(this.groupBox2);
            this.Form_Config_tabPage_View.Location = new System.Drawing.Point(4, 22);
            this.Form_Config_tabPage_View.Name = "Form_Config_tabPage_View";
            this.Form_Config_tabPage_View.Size = new System.Drawing.Size(343, 306);
            this.Form_Config_tabPage_View.TabIndex = 2;
            this.Form_Config_tabPage_View.Text = "表示";
            this.Form_Config_tabPage_View.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.PictureEnlageDialog_Sizable_False_radioButton);
            this.groupBox2.Controls.Add(this.PictureEnlageDialog_Sizable_True_radioButton);
            this.groupBox2.Location = new System.Drawing.Point(15, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(318, 71);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "写真フルスクリーン表示 / スライドショー";
            // 
            // PictureEnlageDialog_Sizable_False_radioButton
            // 
            this.PictureEnlageDialog_Sizable_False_radioButton.AutoSize = true;
            this.PictureEnlageDialog_Sizable_False_radioButton.Location = new System.Drawing.Point(6, 18);
            this.PictureEnlageDialog_Sizable_False_radioButton.Name = "PictureEnlageDialog_Sizable_False_radioButton";
            this.PictureEnlageDialog_Sizable_False_radioButton.Size = new System.Drawing.Size(182, 16);
            this.PictureEnlageDialog_Sizable_False_radioButton.TabIndex = 0;
            this.PictureEnlageDialog_Sizable_False_radioButton.TabStop = true;
            this.PictureEnlageDialog_Sizable_False_radioButton.Text = "サイズ変更不可(タイトルバーなし)";
            this.PictureEnlageDialog_Sizable_False_radioButton.UseVisualStyleBackColor = true;
            // 
            // PictureEnlageDialog_Sizable_True_radioButton
            // 
            this.PictureEnlageDialog_Sizable_True_radioButton.AutoSize = true;
            this.PictureEnlageDialog_Sizable_True_radioButton.Checked = true;
            this.PictureEnlageDialog_Sizable_True_radioButton.Location = new System.Drawing.Point(6, 40);
            this.PictureEnlageDialog_Sizable_True_radioButton.Name = "PictureEnlageDialog_Sizable_True_radioButton";
            this.PictureEnlageDialog_Sizable_True_radioButton.Size = new System.Drawing.Size(100, 16);
            this.PictureEnlageDialog_Sizable_True_radioButton.TabIndex = 1;
            this.PictureEnlageDialog_Sizable_True_radioButton.TabStop = true;
            this.PictureEnlageDialog_Sizable_True_radioButton.Text = "サイズ変更可能";
            this.PictureEnlageDialog_Sizable_True_radioButton.UseVisualStyleBackColor = true;
            // 
            // Form_Config_tabPage_AddrAnalyze
            // 
            this.Form_Config_tabPage_AddrAnalyze.Controls.Add(this.groupBox6);
            this.Form_Config_tabPage_AddrAnalyze.Controls.Add(this.label9);
            this.Form_Config_tabPage_AddrAnalyze.Controls.Add(this.AddrAnalyze_add_button);
            this.Form_Config_tabPage_AddrAnalyze.Controls.Add(this.AddrAnalyze_delete_button);
            this.Form_Config_tabPage_AddrAnalyze.Controls.Add(this.AddrAnalyze_dataGridView);
            this.Form_Config_tabPage_AddrAnalyze.Location = new System.Drawing.Point(4, 22);
            this.Form_Config_tabPage_AddrAnalyze.Name = "Form_Config_tabPage_AddrAnalyze";
            this.Form_Config_tabPage_AddrAnalyze.Size = new System.Drawing.Size(343, 306);
            this.Form_Config_tabPage_AddrAnalyze.TabIndex = 4;
            this.Form_Config_tabPage_AddrAnalyze.Text = "住所分類";
            this.Form_Config_tabPage_AddrAnalyze.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.AddrAnalyze_shichoson_textBox);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.AddrAnalyze_todofuken_textBox);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Location = new System.Drawing.Point(10, 188);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(326, 113);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "ルール内の設定";
            // 
            // AddrAnalyze_shichoson_textBox
            // 
            this.AddrAnalyze_shichoson_textBox.Location = new System.Drawing.Point(8, 59);
            this.AddrAnalyze_shichoson_textBox.Multiline = true;
            this.AddrAnalyze_shichoson_textBox.Name = "AddrAnalyze_shichoson_textBox";
            this.AddrAnalyze_shichoson_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.AddrAnalyze_shichoson_textBox.Size = new System.Drawing.Size(312, 46);
            this.AddrAnalyze_shichoson_textBox.TabIndex = 3;
            this.AddrAnalyze_shichoson_textBox.Leave += new System.EventHandler(this.Leave_AddrAnalyze_shichoson_textBox);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 44);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(230, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "地域名 （ 改行で区切って複数登録できます。）";
            // 
            // AddrAnalyze_todofuken_textBox
            // 
            this.AddrAnalyze_todofuken_textBox.Location = new System.Drawing.Point(60, 18);
            this.AddrAnalyze_todofuken_textBox.Name = "AddrAnalyze_todofuken_textBox";
            this.AddrAnalyze_todofuken_textBox.Size = new System.Drawing.Size(262, 19);
            this.AddrAnalyze_todofuken_textBox.TabIndex = 1;
            this.AddrAnalyze_todofuken_textBox.Enter += new System.EventHandler(this.Enter_AddrAnalyze_todofuken_textBox);
            this.AddrAnalyze_todofuken_textBox.Leave += new System.EventHandler(this.Leave_AddrAnalyze_todofuken_textBox);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "国名";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(83, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "住所分類ルール";
            // 
            // AddrAnalyze_add_button
            // 
            this.AddrAnalyze_add_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AddrAnalyze_add_button.Location = new System.Drawing.Point(186, 161);
            this.AddrAnalyze_add_button.Name = "AddrAnalyze_add_button";
            this.AddrAnalyze_add_button.Size = new System.Drawing.Size(74, 21);
            this.AddrAnalyze_add_button.TabIndex = 2;
            this.AddrAnalyze_add_button.Text = "ルール追加";
            this.AddrAnalyze_add_button.UseVisualStyleBackColor = true;
            this.AddrAnalyze_add_button.Click += new System.EventHandler(this.Click_AddrAnalyze_add_button);
            // 
            // AddrAnalyze_delete_button
            // 
            this.AddrAnalyze_delete_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AddrAnalyze_delete_button.Location = new System.Drawing.Point(266, 161);
            this.AddrAnalyze_delete_button.Name = "AddrAnalyze_delete_button";
            this.AddrAnalyze_delete_button.Size = new System.Drawing.Size(70, 21);
            this.AddrAnalyze_delete_button.TabIndex = 3;
            this.AddrAnalyze_delete_button.Text = "ルール削除";
            this.AddrAnalyze_delete_button.UseVisualStyleBackColor = true;
            this.AddrAnalyze_delete_button.Click += new System.EventHandler(this.Click_AddrAnalyze_delete_button);
            // 
            // AddrAnalyze_dataGridView
            // 
            this.AddrAnalyze_dataGridView.AllowUserToAddRows = false;
            this.AddrAnalyze_dataGridView.AllowUserToDeleteRows = false;
            this.AddrAnalyze_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AddrAnalyze_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.AddrAnalyze_dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.AddrAnalyze_dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AddrAnalyze_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.AddrAnalyze_dataGridView.ColumnHeadersHeight = 20;
            this.AddrAnalyze_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemObject,
            this.AddressList,
            this.Column_Todpfulen,
            this.Column_Shichoson});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AddrAnalyze_dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.AddrAnalyze_dataGridView.Location = new System.Drawing.Point(8, 24);
            this.AddrAnalyze_dataGridView.MultiSelect = false;
            this.AddrAnalyze_dataGridView.Name = "AddrAnalyze_dataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.AddrAnalyze_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.AddrAnalyze_dataGridView.RowHeadersVisible = false;
            this.AddrAnalyze_dataGridView.RowTemplate.Height = 21;
            this.AddrAnalyze_dataGridView.Size = new System.Drawing.Size(328, 133);
            this.AddrAnalyze_dataGridView.TabIndex = 1;
            this.AddrAnalyze_dataGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.RowEnter_AddrAnalyze_dataGridView);
            // 
            // itemObject
            // 
            this.itemObject.HeaderText = "itemObject";
            this.itemObject.Name = "itemObject";
            this.itemObject.Visible = false;
            // 
            // AddressList
            // 
            this.AddressList.HeaderText = "AddressList";
            this.AddressList.Name = "AddressList";
            this.AddressList.ReadOnly = true;
            this.AddressList.Visible = false;
            // 
            // Column_Todpfulen
            // 
            this.Column_Todpfulen.HeaderText = "国名";
            this.Column_Todpfulen.Name = "Column_Todpfulen";
            this.Column_Todpfulen.ReadOnly = true;
            // 
            // Column_Shichoson
            // 
            this.Column_Shichoson.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Shichoson.HeaderText = "地域名";
            this.Column_Shichoson.Name = "Column_Shichoson";
            this.Column_Shichoson.ReadOnly = true;
            // 
            // Form_COnfig_tabPage_Advance
            // 
            this.Form_COnfig_tabPage_Advance.Controls.Add(this.groupBox5);
            this.Form_COnfig_tabPage_Advance.Controls.Add(this.groupBox4);
            this.Form_COnfig_tabPage_Advance.Location = new System.Drawing.Point(4, 22);
            this.Form_COnfig_tabPage_Advance.Name = "Form_COnfig_tabPage_Advance";
            this.Form_COnfig_tabPage_Advance.Size = new System.Drawing.Size(343, 306);
            this.Form_COnfig_tabPage_Advance.TabIndex = 3;
            this.Form_COnfig_tabPage_Advance.Text = "ｱﾄﾞﾊﾞﾝｽ";
            this.Form_COnfig_tabPage_Advance.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numericUpDown_MaxListviewItemNo);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.numericUpDown_PostNavigateTimeMsec);
            this.groupBox5.Location = new System.Drawing.Point(15, 90);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(318, 76);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "実行時調整データ";
            // 
            // numericUpDown_MaxListviewItemNo
            // 
            this.numericUpDown_MaxListviewItemNo.Location = new System.Drawing.Point(215, 45);
            this.numericUpDown_MaxListviewItemNo.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown_MaxListviewItemNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MaxListviewItemNo.Name = "numericUpDown_MaxListviewItemNo";
            this.numericUpDown_MaxListviewItemNo.Size = new System.Drawing.Size(49, 19);
            this.numericUpDown_MaxListviewItemNo.TabIndex = 3;
            this.numericUpDown_MaxListviewItemNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_MaxListviewItemNo.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(160, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "グループ内アイコンの最大表示数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(155, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "地図表示待ち時間（100msec）";
            // 
            // numericUpDown_PostNavigateTimeMsec
            // 
            this.numericUpDown_PostNavigateTimeMsec.Location = new System.Drawing.Point(224, 18);
            this.numericUpDown_PostNavigateTimeMsec.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown_PostNavigateTimeMsec.Name = "numericUpDown_PostNavigateTimeMsec";
            this.numericUpDown_PostNavigateTimeMsec.Size = new System.Drawing.Size(40, 19);
            this.numericUpDown_PostNavigateTimeMsec.TabIndex = 1;
            this.numericUpDown_PostNavigateTimeMsec.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown_PostNavigateTimeMsec.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.Clean_saveJpginfoData_button);
            this.groupBox4.Controls.Add(this.Delete_saveJpginfo_in_NoFoundDrive_checkBox);
            this.groupBox4.Location = new System.Drawing.Point(15, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(318, 60);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "保管データ";
            // 
            // Clean_saveJpginfoData_button
            // 
            this.Clean_saveJpginfoData_button.Location = new System.Drawing.Point(219, 13);
            this.Clean_saveJpginfoData_button.Name = "Clean_saveJpginfoData_button";
            this.Clean_saveJpginfoData_button.Size = new System.Drawing.Size(93, 24);
            this.Clean_saveJpginfoData_button.TabIndex = 1;
            this.Clean_saveJpginfoData_button.Text = "整理の実行";
            this.Clean_saveJpginfoData_button.UseVisualStyleBackColor = true;
            this.Clean_saveJpginfoData_button.Click += new System.EventHandler(this.Click_Clean_saveJpginfoData_button);
            // 
            // Delete_saveJpginfo_in_NoFoundDrive_checkBox
            // 
            this.Delete_saveJpginfo_in_NoFoundDrive_checkBox.AutoSize = true;
            this.Delete_saveJpginfo_in_NoFoundDrive_checkBox.Location = new System.Drawing.Point(11, 18);
            this.Delete_saveJpginfo_in_NoFoundDrive_checkBox.Name = "Delete_saveJpginfo_in_NoFoundDrive_checkBox";
            this.Delete_saveJpginfo_in_NoFoundDrive_checkBox.Size = new System.Drawing.Size(191, 16);
            this.Delete_saveJpginfo_in_NoFoundDrive_checkBox.TabIndex = 0;
            this.Delete_saveJpginfo_in_NoFoundDrive_checkBox.Text = "見つからないドライブ内はすべて消す";
            this.Delete_saveJpginfo_in_NoFoundDrive_checkBox.UseVisualStyleBackColor = true;
            // 
            // Cancel_button
            // 
            this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_button.Location = new System.Drawing.Point(283, 371);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(63, 24);
            this.Cancel_button.TabIndex = 2;
            this.Cancel_button.Text = "キャンセル";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Click_Cancel_button);
            // 
            // OK_button
            // 
            this.OK_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_button.Location = new System.Drawing.Point(215, 371);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(63, 24);
            this.OK_button.TabIndex = 1;
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.Click_OK_button);
            // 
            // Form_Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 401);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.Form_Config_tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Config";
            this.ShowInTaskbar = false;
            this.Text = "設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_Config);
            this.Load += new System.EventHandler(this.Load_Form_Config);
            this.Form_Config_tabControl.ResumeLayout(false);
            this.Form_Config_tabPage_File.ResumeLayout(false);
            this.Form_Config_tabPage_File.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Init_GroupSubLevel_numericUpDown)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UrlCategoryReadTimeOutSec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UrlCategoryRecursiveLevel)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Form_Config_tabPage_Map.ResumeLayout(false);
            this.Form_Config_tabPage_Map.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_mapZoom)).EndInit();
            this.Form_Config_tabPage_View.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.Form_Config_tabPage_AddrAnalyze.ResumeLayout(false);
            this.Form_Config_tabPage_AddrAnalyze.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AddrAnalyze_dataGridView)).EndInit();
            this.Form_COnfig_tabPage_Advance.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxListviewItemNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PostNavigateTimeMsec)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl Form_Config_tabControl;
        private System.Windows.Forms.TabPage Form_Config_tabPage_Map;
        private System.Windows.Forms.NumericUpDown numericUpDown_mapZoom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Cancel_button;
        private System.Windows.Forms.Button OK_button;
        private System.Windows.Forms.TabPage Form_Config_tabPage_File;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton StartFolder_ON_radioButton;
        private System.Windows.Forms.Button StartFolderSelect_button;
        private System.Windows.Forms.TextBox StartFolder_textBox;
        private System.Windows.Forms.RadioButton StartFolder_OFF_radioButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_ListSortType;
        private System.Windows.Forms.TabPage Form_Config_tabPage_View;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton PictureEnlageDialog_Sizable_False_radioButton;
        private System.Windows.Forms.RadioButton PictureEnlageDialog_Sizable_True_radioButton;
        private System.Windows.Forms.NumericUpDown numericUpDown_UrlCategoryRecursiveLevel;
        private System.Windows.Forms.NumericUpDown numericUpDown_UrlCategoryReadTimeOutSec;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_UrlCategoryReadDiffHost;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_MapMarkerBaloonExist;
        private System.Windows.Forms.CheckBox checkBox_KmlOverLayExist;
        private System.Windows.Forms.CheckBox checkBox_KmlOverLayShowBaloon;
        private System.Windows.Forms.TabPage Form_COnfig_tabPage_Advance;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button Clean_saveJpginfoData_button;
        private System.Windows.Forms.CheckBox Delete_saveJpginfo_in_NoFoundDrive_checkBox;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_PostNavigateTimeMsec;
        private System.Windows.Forms.TabPage Form_Config_tabPage_AddrAnalyze;
        private System.Windows.Forms.DataGridView AddrAnalyze_dataGridView;
        private System.Windows.Forms.TextBox AddrAnalyze_shichoson_textBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox AddrAnalyze_todofuken_textBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button AddrAnalyze_delete_button;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemObject;
        private System.Windows.Forms.DataGridViewTextBoxColumn AddressList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Todpfulen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Shichoson;
        private System.Windows.Forms.Button AddrAnalyze_add_button;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown_MaxListviewItemNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown Init_GroupSubLevel_numericUpDown;
        private System.Windows.Forms.Label label11;
    }
}
