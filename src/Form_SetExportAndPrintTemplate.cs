/*
 * Lets the user pick an XML template from a folder under the working directory, edit that
 * template's settings, and run Class_ExportProcess to write HTML either for export or for
 * printing. Settings live in a list shared with Form1.InitData.Dt, with the most recently used
 * entry first. When the template changes, the outgoing template's control values are stored with
 * GetControlsData and StoreTemplateData, then saved values or defaults from GetTemplateData are
 * shown by SetControlsData. The grid lists only the names ReadModifiableDataNames finds in the
 * template file. Export writes to the user's file and judges success by its last write time; print
 * writes a temp file and passes it to PrintHtmlFile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RensaVio
{
    /// <summary>
    /// エクスポート／テンプレート印刷の設定ダイアログ。
    /// テンプレートと設定値を選び、このダイアログ自身が Class_ExportProcess で出力（印刷）する。
    /// </summary>
    public partial class Form_SetExportAndPrintTemplate : System.Windows.Forms.Form
    {
        ///<summary>ダイアログの用途</summary>
        public enum enum_FormTarget
        {
            /// <summary>
            /// Export uses ExportTemplateArray and the template folder; Print uses
            /// PrintTemplateArray and print_template, and hides the output file and encoding
            /// controls.
            /// </summary>
            Export,
            Print
        }
        ///<summary>画像ファイルのコピー方法</summary>
        public enum enumImageCopy
        {
            /// <summary>
            /// SetControlsData maps each value to one radio button; GetControlsData maps back,
            /// falling to NoCopy when neither Copy nor ReduceCopy is checked.
            /// </summary>
            NoCopy,
            Copy,
            ReduceCopy
        }

        ///<summary>テンプレート毎の設定値（init.xml に保存される）</summary>
        public struct ExportTemplate
        {
            ///<summary>テンプレートのファイル名（設定値を探すキー）</summary>
            public string TemplateFileName;
            ///<summary>RensaVioTitle Kind="Main" に入る文字列</summary>
            public string Title;
            ///<summary>RensaVioModifiableData の名前と値</summary>
            public List<RespectiveData> RespectiveDataList;
            /// <summary>
            /// SetControlsData finds this in Class_FileManager.ListSortTypeArray and shows the
            /// first entry when it is not there.
            /// </summary>
            public Class_FileManager.EnumSortType SortType;
            public enumImageCopy ImageCopyType;
            ///<summary>縮小コピー時の最大サイズ[ピクセル]</summary>
            public int CopyImgaeWidth;
            /// <summary>
            /// Paired with the width; it is clamped to the 16 to 10000 range of the numeric box
            /// when shown, and defaults to 480.
            /// </summary>
            public int CopyImgaeHeight;
            ///<summary>出力ファイル（エクスポートのみ）</summary>
            public string OutFileName;
            ///<summary>出力ファイルの文字コード名（エクスポートのみ）</summary>
            public string EncodingName;
        }
        ///<summary>RensaVioModifiableData の名前と値の組</summary>
        public struct RespectiveData
        {
            /// <summary>
            /// Matches a Name attribute read from the template; Value is an empty string when the
            /// grid cell was left empty.
            /// </summary>
            public string name;
            public string Value;
        }

        ///<summary>エクスポート用テンプレートのフォルダ名（作業フォルダ直下）</summary>
        public static string SystemTemplateDir = "template";
        ///<summary>印刷用テンプレートのフォルダ名（作業フォルダ直下）</summary>
        public static string SystemPrintTemplatesDir = "print_template";

        private System.Windows.Forms.Label label_Template;
        private System.Windows.Forms.ComboBox comboBox_Template;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.TextBox textBox_Title;
        private System.Windows.Forms.GroupBox groupBox_ModifiableData;
        private System.Windows.Forms.DataGridView dataGridView_ModifiableData;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Value;
        private System.Windows.Forms.Label label_SortType;
        private System.Windows.Forms.ComboBox comboBox_SortType;
        private System.Windows.Forms.GroupBox groupBox_ImageCopy;
        private System.Windows.Forms.RadioButton radioButton_NoCopy;
        private System.Windows.Forms.RadioButton radioButton_Copy;
        private System.Windows.Forms.RadioButton radioButton_ReduceCopy;
        private System.Windows.Forms.Label label_CopyWidth;
        private System.Windows.Forms.NumericUpDown numericUpDown_CopyWidth;
        private System.Windows.Forms.Label label_CopyHeight;
        private System.Windows.Forms.NumericUpDown numericUpDown_CopyHeight;
        private System.Windows.Forms.Label label_CopyPixel;
        private System.Windows.Forms.Label label_OutFile;
        private System.Windows.Forms.TextBox textBox_OutFile;
        private System.Windows.Forms.Button button_OutFile;
        private System.Windows.Forms.Label label_Encoding;
        private System.Windows.Forms.ComboBox comboBox_Encoding;
        private System.Windows.Forms.Button button_Excute;
        private System.Windows.Forms.Button button_Cancel;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set once in the constructor; it picks the branch in Click_button_Excute.
        /// </summary>
        private enum_FormTarget FormTarget;
        /// <summary>
        /// May be null; Click_button_Excute refuses to run when it is null or holds no photos.
        /// </summary>
        private Class_FileManager FileManager;
        ///<summary>用途に応じた設定値の配列（Form1.InitData.Dt 内のもの）</summary>
        private List<ExportTemplate> TemplateArray;
        /// <summary>
        /// Full folder path; combo box items are bare file names that are combined with it to open
        /// a template.
        /// </summary>
        private string TemplateFolder;
        ///<summary>選択中のテンプレートのファイル名</summary>
        private string NowTemplateFileName = null;
        ///<summary>文字コード選択肢（comboBox_Encoding と同じ順）</summary>
        private static string[] EncodingNameArray = { "utf-8", "shift_jis", "euc-jp" };
        ///<summary>印刷に使うブラウザ（印刷が終わるまで生かしておく）</summary>
        private static WebBrowser PrintBrowser;

        /// <summary>
        /// ダイアログの作成
        /// </summary>
        /// <param name="owner">メインフォーム</param>
        /// <param name="target">エクスポートか印刷か</param>
        /// <param name="fm">出力する写真（null の場合は写真なし）</param>
        public Form_SetExportAndPrintTemplate(Form1 owner, enum_FormTarget target, Class_FileManager fm)
        {
            // Must run first, because every following line touches controls it creates.
            InitializeComponent();

            FormTarget = target;
            FileManager = fm;
            if (FormTarget == enum_FormTarget.Export)
            {
                // The list is referenced, not copied, so StoreTemplateData changes the settings
                // held in Form1.InitData.Dt directly.
                TemplateArray = Form1.InitData.Dt.ExportTemplateArray;
                TemplateFolder = Path.Combine(Form1.CheckOs.curDir, SystemTemplateDir);
                this.Text = "エクスポート";
                this.button_Excute.Text = "エクスポート";
            }
            else
            {
                TemplateArray = Form1.InitData.Dt.PrintTemplateArray;
                TemplateFolder = Path.Combine(Form1.CheckOs.curDir, SystemPrintTemplatesDir);
                this.Text = "テンプレート印刷";
                this.button_Excute.Text = "印刷";
                // 印刷は一時ファイルに出力するので出力ファイル・文字コードは指定しない
                label_OutFile.Visible = false;
                textBox_OutFile.Visible = false;
                button_OutFile.Visible = false;
                label_Encoding.Visible = false;
                comboBox_Encoding.Visible = false;
                // Takes 58 pixels off the height to drop the hidden output file and encoding rows;
                // the bottom-right anchored buttons move up with the edge.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - 58);
            }

            // Called before the loop below reads ListSortTypeArray and its display-name
            // dictionary.
            Class_FileManager.SetListString();
            foreach (Class_FileManager.EnumSortType SortType in Class_FileManager.ListSortTypeArray)
            {
                // Items are added in ListSortTypeArray order, so a combo index equals an array
                // index, which SetControlsData and GetControlsData rely on.
                comboBox_SortType.Items.Add(Class_FileManager.ListSortTypeArray_dic[SortType]);
            }
            // Must stay in the same order as EncodingNameArray, since the selected index is used
            // to look up the encoding name.
            comboBox_Encoding.Items.AddRange(new object[] { "UTF-8", "Shift_JIS", "EUC-JP" });

            // テンプレート一覧
            if (Directory.Exists(TemplateFolder))
            {
                // Only .xml files directly in the folder are listed, and the bare file name
                // becomes the key for saved settings.
                string[] TemplateFiles = Directory.GetFiles(TemplateFolder, "*.xml");
                // Sorts ordinally ignoring case, so "a.xml", "B.xml", "c.xml" appear in that
                // order.
                Array.Sort(TemplateFiles, StringComparer.OrdinalIgnoreCase);
                foreach (string TemplateFile in TemplateFiles)
                {
                    comboBox_Template.Items.Add(Path.GetFileName(TemplateFile));
                }
            }
            // Setting SelectedIndex below raises SelectedIndexChanged, which loads the settings
            // into the controls; with no templates nothing is selected and execute is disabled.
            if (comboBox_Template.Items.Count > 0)
            {
                // 最後に使ったテンプレート（配列の先頭）を選ぶ
                int SelectIndex = 0;
                // TemplateArray[0] is the last used template because StoreTemplateData inserts at
                // the front; if that file is gone, the first file in sorted order is chosen.
                if (TemplateArray.Count > 0 && comboBox_Template.Items.IndexOf(TemplateArray[0].TemplateFileName) >= 0)
                {
                    SelectIndex = comboBox_Template.Items.IndexOf(TemplateArray[0].TemplateFileName);
                }
                // Fires SelectedIndexChanged_comboBox_Template during construction;
                // NowTemplateFileName is still null then, so nothing is stored.
                comboBox_Template.SelectedIndex = SelectIndex;
            }
            else
            {
                button_Excute.Enabled = false;
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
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
            this.label_Template = new System.Windows.Forms.Label();
            this.comboBox_Template = new System.Windows.Forms.ComboBox();
            this.label_Title = new System.Windows.Forms.Label();
            this.textBox_Title = new System.Windows.Forms.TextBox();
            this.groupBox_ModifiableData = new System.Windows.Forms.GroupBox();
            this.dataGridView_ModifiableData = new System.Windows.Forms.DataGridView();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_SortType = new System.Windows.Forms.Label();
            this.comboBox_SortType = new System.Windows.Forms.ComboBox();
            this.groupBox_ImageCopy = new System.Windows.Forms.GroupBox();
            this.radioButton_NoCopy = new System.Windows.Forms.RadioButton();
            this.radioButton_Copy = new System.Windows.Forms.RadioButton();
            this.radioButton_ReduceCopy = new System.Windows.Forms.RadioButton();
            this.label_CopyWidth = new System.Windows.Forms.Label();
            this.numericUpDown_CopyWidth = new System.Windows.Forms.NumericUpDown();
            this.label_CopyHeight = new System.Windows.Forms.Label();
            this.numericUpDown_CopyHeight = new System.Windows.Forms.NumericUpDown();
            this.label_CopyPixel = new System.Windows.Forms.Label();
            this.label_OutFile = new System.Windows.Forms.Label();
            this.textBox_OutFile = new System.Windows.Forms.TextBox();
            this.button_OutFile = new System.Windows.Forms.Button();
            this.label_Encoding = new System.Windows.Forms.Label();
            this.comboBox_Encoding = new System.Windows.Forms.ComboBox();
            this.button_Excute = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox_ModifiableData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ModifiableData)).BeginInit();
            this.groupBox_ImageCopy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CopyWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CopyHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Template
            // 
            this.label_Template.AutoSize = true;
            this.label_Template.Location = new System.Drawing.Point(12, 15);
            this.label_Template.Name = "label_Template";
            this.label_Template.Size = new System.Drawing.Size(63, 12);
            this.label_Template.TabIndex = 0;
            this.label_Template.Text = "テンプレート";
            // 
            // comboBox_Template
            // 
            this.comboBox_Template.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Template.FormattingEnabled = true;
            this.comboBox_Template.Location = new System.Drawing.Point(100, 12);
            this.comboBox_Template.Name = "comboBox_Template";
            this.comboBox_Template.Size = new System.Drawing.Size(368, 20);
            this.comboBox_Template.TabIndex = 1;
            this.comboBox_Template.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged_comboBox_Template);
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Location = new System.Drawing.Point(12, 43);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(41, 12);
            this.label_Title.TabIndex = 2;
            this.label_Title.Text = "タイトル";
            // 
            // textBox_Title
            // 
            this.textBox_Title.Location = new System.Drawing.Point(100, 40);
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.Size = new System.Drawing.Size(368, 19);
            this.textBox_Title.TabIndex = 3;
            // 
            // groupBox_ModifiableData
            // 
            this.groupBox_ModifiableData.Controls.Add(this.dataGridView_ModifiableData);
            this.groupBox_ModifiableData.Location = new System.Drawing.Point(12, 67);
            this.groupBox_ModifiableData.Name = "groupBox_ModifiableData";
            this.groupBox_ModifiableData.Size = new System.Drawing.Size(456, 120);
            this.groupBox_ModifiableData.TabIndex = 4;
            this.groupBox_ModifiableData.TabStop = false;
            this.groupBox_ModifiableData.Text = "テンプレートの設定項目";
            // 
            // dataGridView_ModifiableData
            // 
            this.dataGridView_ModifiableData.AllowUserToAddRows = false;
            this.dataGridView_ModifiableData.AllowUserToDeleteRows = false;
            this.dataGridView_ModifiableData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ModifiableData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name,
            this.Column_Value});
            this.dataGridView_ModifiableData.Location = new System.Drawing.Point(8, 18);
            this.dataGridView_ModifiableData.MultiSelect = false;
            this.dataGridView_ModifiableData.Name = "dataGridView_ModifiableData";
            this.dataGridView_ModifiableData.RowHeadersVisible = false;
            this.dataGridView_ModifiableData.RowTemplate.Height = 21;
            this.dataGridView_ModifiableData.Size = new System.Drawing.Size(440, 94);
            this.dataGridView_ModifiableData.TabIndex = 0;
            // 
            // Column_Name
            // 
            this.Column_Name.HeaderText = "項目";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.Width = 120;
            // 
            // Column_Value
            // 
            this.Column_Value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Value.HeaderText = "内容";
            this.Column_Value.Name = "Column_Value";
            // 
            // label_SortType
            // 
            this.label_SortType.AutoSize = true;
            this.label_SortType.Location = new System.Drawing.Point(12, 198);
            this.label_SortType.Name = "label_SortType";
            this.label_SortType.Size = new System.Drawing.Size(53, 12);
            this.label_SortType.TabIndex = 5;
            this.label_SortType.Text = "写真の順";
            // 
            // comboBox_SortType
            // 
            this.comboBox_SortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SortType.FormattingEnabled = true;
            this.comboBox_SortType.Location = new System.Drawing.Point(100, 195);
            this.comboBox_SortType.Name = "comboBox_SortType";
            this.comboBox_SortType.Size = new System.Drawing.Size(200, 20);
            this.comboBox_SortType.TabIndex = 6;
            // 
            // groupBox_ImageCopy
            // 
            this.groupBox_ImageCopy.Controls.Add(this.radioButton_NoCopy);
            this.groupBox_ImageCopy.Controls.Add(this.radioButton_Copy);
            this.groupBox_ImageCopy.Controls.Add(this.radioButton_ReduceCopy);
            this.groupBox_ImageCopy.Controls.Add(this.label_CopyWidth);
            this.groupBox_ImageCopy.Controls.Add(this.numericUpDown_CopyWidth);
            this.groupBox_ImageCopy.Controls.Add(this.label_CopyHeight);
            this.groupBox_ImageCopy.Controls.Add(this.numericUpDown_CopyHeight);
            this.groupBox_ImageCopy.Controls.Add(this.label_CopyPixel);
            this.groupBox_ImageCopy.Location = new System.Drawing.Point(12, 223);
            this.groupBox_ImageCopy.Name = "groupBox_ImageCopy";
            this.groupBox_ImageCopy.Size = new System.Drawing.Size(456, 72);
            this.groupBox_ImageCopy.TabIndex = 7;
            this.groupBox_ImageCopy.TabStop = false;
            this.groupBox_ImageCopy.Text = "画像ファイルのコピー（出力先の images フォルダへ）";
            // 
            // radioButton_NoCopy
            // 
            this.radioButton_NoCopy.AutoSize = true;
            this.radioButton_NoCopy.Checked = true;
            this.radioButton_NoCopy.Location = new System.Drawing.Point(10, 20);
            this.radioButton_NoCopy.Name = "radioButton_NoCopy";
            this.radioButton_NoCopy.Size = new System.Drawing.Size(84, 16);
            this.radioButton_NoCopy.TabIndex = 0;
            this.radioButton_NoCopy.TabStop = true;
            this.radioButton_NoCopy.Text = "コピーしない";
            this.radioButton_NoCopy.UseVisualStyleBackColor = true;
            this.radioButton_NoCopy.CheckedChanged += new System.EventHandler(this.CheckedChanged_radioButton_ImageCopy);
            // 
            // radioButton_Copy
            // 
            this.radioButton_Copy.AutoSize = true;
            this.radioButton_Copy.Location = new System.Drawing.Point(120, 20);
            this.radioButton_Copy.Name = "radioButton_Copy";
            this.radioButton_Copy.Size = new System.Drawing.Size(69, 16);
            this.radioButton_Copy.TabIndex = 1;
            this.radioButton_Copy.Text = "コピーする";
            this.radioButton_Copy.UseVisualStyleBackColor = true;
            this.radioButton_Copy.CheckedChanged += new System.EventHandler(this.CheckedChanged_radioButton_ImageCopy);
            // 
            // radioButton_ReduceCopy
            // 
            this.radioButton_ReduceCopy.AutoSize = true;
            this.radioButton_ReduceCopy.Location = new System.Drawing.Point(230, 20);
            this.radioButton_ReduceCopy.Name = "radioButton_ReduceCopy";
            this.radioButton_ReduceCopy.Size = new System.Drawing.Size(111, 16);
            this.radioButton_ReduceCopy.TabIndex = 2;
            this.radioButton_ReduceCopy.Text = "縮小してコピーする";
            this.radioButton_ReduceCopy.UseVisualStyleBackColor = true;
            this.radioButton_ReduceCopy.CheckedChanged += new System.EventHandler(this.CheckedChanged_radioButton_ImageCopy);
            // 
            // label_CopyWidth
            // 
            this.label_CopyWidth.AutoSize = true;
            this.label_CopyWidth.Location = new System.Drawing.Point(28, 47);
            this.label_CopyWidth.Name = "label_CopyWidth";
            this.label_CopyWidth.Size = new System.Drawing.Size(77, 12);
            this.label_CopyWidth.TabIndex = 3;
            this.label_CopyWidth.Text = "縮小サイズ　幅";
            // 
            // numericUpDown_CopyWidth
            // 
            this.numericUpDown_CopyWidth.Enabled = false;
            this.numericUpDown_CopyWidth.Location = new System.Drawing.Point(120, 45);
            this.numericUpDown_CopyWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_CopyWidth.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_CopyWidth.Name = "numericUpDown_CopyWidth";
            this.numericUpDown_CopyWidth.Size = new System.Drawing.Size(60, 19);
            this.numericUpDown_CopyWidth.TabIndex = 4;
            this.numericUpDown_CopyWidth.Value = new decimal(new int[] {
            640,
            0,
            0,
            0});
            // 
            // label_CopyHeight
            // 
            this.label_CopyHeight.AutoSize = true;
            this.label_CopyHeight.Location = new System.Drawing.Point(186, 47);
            this.label_CopyHeight.Name = "label_CopyHeight";
            this.label_CopyHeight.Size = new System.Drawing.Size(41, 12);
            this.label_CopyHeight.TabIndex = 5;
            this.label_CopyHeight.Text = "× 高さ";
            // 
            // numericUpDown_CopyHeight
            // 
            this.numericUpDown_CopyHeight.Enabled = false;
            this.numericUpDown_CopyHeight.Location = new System.Drawing.Point(230, 45);
            this.numericUpDown_CopyHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown_CopyHeight.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_CopyHeight.Name = "numericUpDown_CopyHeight";
            this.numericUpDown_CopyHeight.Size = new System.Drawing.Size(60, 19);
            this.numericUpDown_CopyHeight.TabIndex = 6;
            this.numericUpDown_CopyHeight.Value = new decimal(new int[] {
            480,
            0,
            0,
            0});
            // 
            // label_CopyPixel
            // 
            this.label_CopyPixel.AutoSize = true;
            this.label_CopyPixel.Location = new System.Drawing.Point(296, 47);
            this.label_CopyPixel.Name = "label_CopyPixel";
            this.label_CopyPixel.Size = new System.Drawing.Size(71, 12);
            this.label_CopyPixel.TabIndex = 7;
            this.label_CopyPixel.Text = "ピクセル以内";
            // 
            // label_OutFile
            // 
            this.label_OutFile.AutoSize = true;
            this.label_OutFile.Location = new System.Drawing.Point(12, 307);
            this.label_OutFile.Name = "label_OutFile";
            this.label_OutFile.Size = new System.Drawing.Size(65, 12);
            this.label_OutFile.TabIndex = 8;
            this.label_OutFile.Text = "出力ファイル";
            // 
            // textBox_OutFile
            // 
            this.textBox_OutFile.Location = new System.Drawing.Point(100, 304);
            this.textBox_OutFile.Name = "textBox_OutFile";
            this.textBox_OutFile.Size = new System.Drawing.Size(300, 19);
            this.textBox_OutFile.TabIndex = 9;
            // 
            // button_OutFile
            // 
            this.button_OutFile.Location = new System.Drawing.Point(406, 302);
            this.button_OutFile.Name = "button_OutFile";
            this.button_OutFile.Size = new System.Drawing.Size(62, 23);
            this.button_OutFile.TabIndex = 10;
            this.button_OutFile.Text = "参照...";
            this.button_OutFile.UseVisualStyleBackColor = true;
            this.button_OutFile.Click += new System.EventHandler(this.Click_button_OutFile);
            // 
            // label_Encoding
            // 
            this.label_Encoding.AutoSize = true;
            this.label_Encoding.Location = new System.Drawing.Point(12, 336);
            this.label_Encoding.Name = "label_Encoding";
            this.label_Encoding.Size = new System.Drawing.Size(53, 12);
            this.label_Encoding.TabIndex = 11;
            this.label_Encoding.Text = "文字コード";
            // 
            // comboBox_Encoding
            // 
            this.comboBox_Encoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Encoding.FormattingEnabled = true;
            this.comboBox_Encoding.Location = new System.Drawing.Point(100, 333);
            this.comboBox_Encoding.Name = "comboBox_Encoding";
            this.comboBox_Encoding.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Encoding.TabIndex = 12;
            // 
            // button_Excute
            // 
            this.button_Excute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Excute.Location = new System.Drawing.Point(310, 366);
            this.button_Excute.Name = "button_Excute";
            this.button_Excute.Size = new System.Drawing.Size(80, 25);
            this.button_Excute.TabIndex = 13;
            this.button_Excute.Text = "実行";
            this.button_Excute.UseVisualStyleBackColor = true;
            this.button_Excute.Click += new System.EventHandler(this.Click_button_Excute);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(396, 366);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(72, 25);
            this.button_Cancel.TabIndex = 14;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form_SetExportAndPrintTemplate
            // 
            this.AcceptButton = this.button_Excute;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(480, 403);
            this.Controls.Add(this.label_Template);
            this.Controls.Add(this.comboBox_Template);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.textBox_Title);
            this.Controls.Add(this.groupBox_ModifiableData);
            this.Controls.Add(this.label_SortType);
            this.Controls.Add(this.comboBox_SortType);
            this.Controls.Add(this.groupBox_ImageCopy);
            this.Controls.Add(this.label_OutFile);
            this.Controls.Add(this.textBox_OutFile);
            this.Controls.Add(this.button_OutFile);
            this.Controls.Add(this.label_Encoding);
            this.Controls.Add(this.comboBox_Encoding);
            this.Controls.Add(this.button_Excute);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SetExportAndPrintTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エクスポート";
            this.Load += new System.EventHandler(this.Load_Form_SetExportAndPrintTemplate);
            this.groupBox_ModifiableData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ModifiableData)).EndInit();
            this.groupBox_ImageCopy.ResumeLayout(false);
            this.groupBox_ImageCopy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CopyWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CopyHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// フォームのロード：テンプレートが一つもなければ知らせる
        /// </summary>
        private void Load_Form_SetExportAndPrintTemplate(object sender, EventArgs e)
        {
            // The constructor has already disabled execute; this only tells the user which folder
            // to fill.
            if (comboBox_Template.Items.Count == 0)
            {
                MessageBox.Show("テンプレートが見つかりませんでした。\r\n" + TemplateFolder + "\r\nにテンプレート(*.xml)を置いてください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// テンプレートの切り替え：今の設定値を保存し、選んだテンプレートの設定値を表示する
        /// </summary>
        private void SelectedIndexChanged_comboBox_Template(object sender, EventArgs e)
        {
            // Null only before the first selection; otherwise the controls still hold the outgoing
            // template's values, and NowTemplateFileName still names it until the next line.
            if (NowTemplateFileName != null)
            {
                StoreTemplateData(GetControlsData());
            }
            NowTemplateFileName = (string)comboBox_Template.SelectedItem;
            // Names are read from the file each time; saved values whose names are not in the
            // template are not shown, and the next store drops them because GetControlsData builds
            // the list from grid rows only.
            SetControlsData(GetTemplateData(NowTemplateFileName), ReadModifiableDataNames(Path.Combine(TemplateFolder, NowTemplateFileName)));
        }

        /// <summary>
        /// 縮小サイズは縮小コピーの時だけ入力できる
        /// </summary>
        private void CheckedChanged_radioButton_ImageCopy(object sender, EventArgs e)
        {
            // Shared by all three radio buttons, so the size boxes follow whichever one becomes
            // checked.
            numericUpDown_CopyWidth.Enabled = radioButton_ReduceCopy.Checked;
            numericUpDown_CopyHeight.Enabled = radioButton_ReduceCopy.Checked;
        }

        /// <summary>
        /// 出力ファイルの指定
        /// </summary>
        private void Click_button_OutFile(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = "出力ファイルの指定";
                dlg.Filter = "HTMLファイル (*.html;*.htm)|*.html;*.htm|すべてのファイル (*.*)|*.*";
                // Suggests the current file name; the initial folder is set only when the
                // directory part names an existing folder.
                dlg.FileName = Path.GetFileName(textBox_OutFile.Text);
                if (textBox_OutFile.Text != "" && Directory.Exists(Path.GetDirectoryName(textBox_OutFile.Text)))
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(textBox_OutFile.Text);
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_OutFile.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// 実行：設定値を保存して、エクスポート（印刷）する
        /// </summary>
        private void Click_button_Excute(object sender, EventArgs e)
        {
            // Checked before anything is stored, so a press with no photos leaves the saved
            // settings unchanged.
            if (FileManager == null || FileManager.ArrayLength == 0)
            {
                MessageBox.Show("出力する写真がありません。\r\n写真のあるグループを選んでから実行してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Commits a cell still being edited, so GetControlsData reads the value just typed.
            dataGridView_ModifiableData.EndEdit();
            ExportTemplate TemplateData = GetControlsData();
            // NowTemplateFileName is set here, since the button is enabled only when a template
            // was selected.
            string TemplatePath = Path.Combine(TemplateFolder, NowTemplateFileName);

            if (FormTarget == enum_FormTarget.Export)
            {
                string OutFile = TemplateData.OutFileName;
                // GetControlsData trims the path, so a name of only spaces is also rejected.
                if (OutFile == "")
                {
                    MessageBox.Show("出力ファイルを指定してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Stored before exporting, so the settings are kept even if the export fails.
                StoreTemplateData(TemplateData);

                // Class_ExportProcess は失敗を自分で表示するので、書き込まれたかどうかは更新日時で見る
                DateTime BeforeWriteTime = File.Exists(OutFile) ? File.GetLastWriteTimeUtc(OutFile) : DateTime.MinValue;
                // All work is done by the constructor; it returns no result, hence the time check
                // below.
                new Class_ExportProcess(TemplatePath, OutFile, Encoding.GetEncoding(TemplateData.EncodingName), TemplateData, FileManager);
                // For a new file the previous time is MinValue, so any written file counts; an
                // existing file that was not rewritten keeps its time, and the dialog stays open
                // with no message.
                if (File.Exists(OutFile) && File.GetLastWriteTimeUtc(OutFile) != BeforeWriteTime)
                {
                    MessageBox.Show("エクスポートしました。\r\n" + OutFile, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult closes the modal dialog.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                StoreTemplateData(TemplateData);

                // 一時フォルダに印刷用の HTML を作る
                string TempFolder = Path.Combine(Form1.CheckOs.InitSaveDir, Form1.InitData.Dt.TempPath.TrimStart('\\', '/'));
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(TempFolder);
                // Name is the temp prefix plus the template name without extension, e.g.
                // "list.xml" gives prefix + "list.html"; each template reuses one temp file.
                string OutFile = Path.Combine(TempFolder, Form1.InitData.Dt.TempFileHead_TemplatePrint + Path.GetFileNameWithoutExtension(NowTemplateFileName) + ".html");
                // Deleted first, so the file existing afterwards shows this run wrote it.
                if (File.Exists(OutFile))
                {
                    File.Delete(OutFile);
                }
                // UTF-8 is fixed because this file is only read by a browser, not chosen by the
                // user.
                new Class_ExportProcess(TemplatePath, OutFile, Encoding.UTF8, TemplateData, FileManager);
                if (File.Exists(OutFile))
                {
                    PrintHtmlFile(OutFile);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// HTML ファイルを印刷する。Windows では WebBrowser の印刷ダイアログ、
        /// Mono では WebBrowser が印刷できないので既定のブラウザで開き、そこから印刷してもらう。
        /// </summary>
        private void PrintHtmlFile(string HtmlPath)
        {
            // Mono is detected by the presence of its runtime type.
            if (Type.GetType("Mono.Runtime") != null)
            {
                try
                {
                    // Failures are logged and the user is given the path to open by hand.
                    Class_EtcLib.ShellOpen(HtmlPath);
                }
                catch (Exception ex)
                {
                    Form1.LogOut.LogStringOut("Form_SetExportAndPrintTemplate", "印刷用ファイルを開けなかった:" + HtmlPath + " ExceptMsg:" + ex.ToString());
                    MessageBox.Show("印刷用ファイルをブラウザで開けませんでした。\r\n" + HtmlPath + "\r\nをブラウザで開いて印刷してください。\r\nエラー内容:" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // PrintBrowser is static so it outlives this dialog, which closes right after;
                // only the latest one is kept, and the previous one is disposed.
                if (PrintBrowser != null)
                {
                    PrintBrowser.Dispose();
                }
                PrintBrowser = new WebBrowser();
                PrintBrowser.ScriptErrorsSuppressed = Form1.InitData.Dt.TemplatePrintScriptErrorsSuppressed;
                // Navigation is asynchronous; the print dialog appears only once DocumentCompleted
                // fires.
                PrintBrowser.DocumentCompleted += DocumentCompleted_PrintBrowser;
                PrintBrowser.Navigate(new Uri(HtmlPath));
            }
        }

        /// <summary>
        /// 読み込みが終わったら印刷ダイアログを出す
        /// </summary>
        private static void DocumentCompleted_PrintBrowser(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            ((WebBrowser)sender).ShowPrintDialog();
        }

        /// <summary>
        /// テンプレート内の RensaVioModifiableData の Name を出現順に（重複なしで）返す
        /// </summary>
        private List<string> ReadModifiableDataNames(string TemplatePath)
        {
            // Keeps names in order of first appearance, with duplicates removed.
            List<string> Names = new List<string>();
            try
            {
                string TemplateText = File.ReadAllText(TemplatePath);
                // Matches the tag name, whitespace, then scans lazily within the tag to Name= with
                // either quote, e.g. <RensaVioModifiableData Kind="x" Name="Place"> captures
                // "Place".
                foreach (Match NameMatch in Regex.Matches(TemplateText, "<RensaVioModifiableData\\s[^>]*?Name\\s*=\\s*[\"']([^\"']*)[\"']"))
                {
                    if (!Names.Contains(NameMatch.Groups[1].Value))
                    {
                        Names.Add(NameMatch.Groups[1].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the names found so far are returned, so a file that cannot be read
                // gives an empty grid.
                Form1.LogOut.LogStringOut("Form_SetExportAndPrintTemplate", "テンプレートの読み込み失敗:" + TemplatePath + " ExceptMsg:" + ex.ToString());
                MessageBox.Show("テンプレートを読み込めませんでした。\r\n" + TemplatePath + "\r\nエラー内容:" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Names;
        }

        /// <summary>
        /// 保存されているテンプレートの設定値を返す。なければ初期値。
        /// </summary>
        private ExportTemplate GetTemplateData(string TemplateFileName)
        {
            // The first match wins; StoreTemplateData keeps at most one entry per file name.
            foreach (ExportTemplate SavedData in TemplateArray)
            {
                if (SavedData.TemplateFileName == TemplateFileName)
                {
                    // The struct is returned as a copy, but its RespectiveDataList still refers to
                    // the stored list.
                    return SavedData;
                }
            }
            ExportTemplate TemplateData = new ExportTemplate();
            TemplateData.TemplateFileName = TemplateFileName;
            // Defaults used for a template that has never been stored.
            TemplateData.Title = "写真一覧";
            TemplateData.RespectiveDataList = new List<RespectiveData>();
            // A new template starts with the main form's current sort type.
            TemplateData.SortType = Form1.nowListSortType;
            TemplateData.ImageCopyType = enumImageCopy.NoCopy;
            TemplateData.CopyImgaeWidth = 640;
            TemplateData.CopyImgaeHeight = 480;
            TemplateData.OutFileName = "";
            // Defaults to the first choice, "utf-8".
            TemplateData.EncodingName = EncodingNameArray[0];
            return TemplateData;
        }

        /// <summary>
        /// テンプレートの設定値を配列の先頭に置く（同じテンプレートの古い設定値は消す）
        /// </summary>
        private void StoreTemplateData(ExportTemplate TemplateData)
        {
            // Removing every entry with this name and then inserting at index 0 keeps one entry
            // per template, ordered most recent first, which the constructor reads back.
            TemplateArray.RemoveAll(delegate (ExportTemplate SavedData) { return SavedData.TemplateFileName == TemplateData.TemplateFileName; });
            TemplateArray.Insert(0, TemplateData);
        }

        /// <summary>
        /// 設定値を画面に表示する。設定項目はテンプレートにある名前だけを表示する。
        /// </summary>
        private void SetControlsData(ExportTemplate TemplateData, List<string> ModifiableDataNames)
        {
            textBox_Title.Text = TemplateData.Title;

            // Rows are rebuilt from the template's names, not from the saved list.
            dataGridView_ModifiableData.Rows.Clear();
            foreach (string Name in ModifiableDataNames)
            {
                string Value = "";
                // Guarded because a saved entry may have no list.
                if (TemplateData.RespectiveDataList != null)
                {
                    foreach (RespectiveData SavedValue in TemplateData.RespectiveDataList)
                    {
                        if (SavedValue.name == Name)
                        {
                            Value = SavedValue.Value;
                            break;
                        }
                    }
                }
                // Row order follows the template, with the saved value or an empty string.
                dataGridView_ModifiableData.Rows.Add(Name, Value);
            }

            // An unknown sort type gives -1 and shows the first entry.
            int SortIndex = Array.IndexOf(Class_FileManager.ListSortTypeArray, TemplateData.SortType);
            comboBox_SortType.SelectedIndex = (SortIndex < 0) ? 0 : SortIndex;

            radioButton_NoCopy.Checked = (TemplateData.ImageCopyType == enumImageCopy.NoCopy);
            radioButton_Copy.Checked = (TemplateData.ImageCopyType == enumImageCopy.Copy);
            radioButton_ReduceCopy.Checked = (TemplateData.ImageCopyType == enumImageCopy.ReduceCopy);
            // Clamps into the box's range, e.g. a saved 20000 becomes 10000; NumericUpDown.Value
            // throws when given a value outside Minimum to Maximum.
            numericUpDown_CopyWidth.Value = Math.Max(numericUpDown_CopyWidth.Minimum, Math.Min(numericUpDown_CopyWidth.Maximum, TemplateData.CopyImgaeWidth));
            numericUpDown_CopyHeight.Value = Math.Max(numericUpDown_CopyHeight.Minimum, Math.Min(numericUpDown_CopyHeight.Maximum, TemplateData.CopyImgaeHeight));

            textBox_OutFile.Text = TemplateData.OutFileName;
            int EncodingIndex = Array.IndexOf(EncodingNameArray, TemplateData.EncodingName);
            // An unknown encoding name falls back to index 0, utf-8.
            comboBox_Encoding.SelectedIndex = (EncodingIndex < 0) ? 0 : EncodingIndex;
        }

        /// <summary>
        /// 画面の内容から設定値を作る
        /// </summary>
        private ExportTemplate GetControlsData()
        {
            ExportTemplate TemplateData = new ExportTemplate();
            // The current template name is the key StoreTemplateData uses.
            TemplateData.TemplateFileName = NowTemplateFileName;
            TemplateData.Title = textBox_Title.Text;
            TemplateData.RespectiveDataList = new List<RespectiveData>();
            foreach (DataGridViewRow Row in dataGridView_ModifiableData.Rows)
            {
                RespectiveData Data;
                // The name column is read-only, so these are the names SetControlsData put there.
                Data.name = (string)Row.Cells[0].Value;
                // A cell never edited holds null, which is stored as an empty string.
                Data.Value = (Row.Cells[1].Value == null) ? "" : Row.Cells[1].Value.ToString();
                TemplateData.RespectiveDataList.Add(Data);
            }
            // SetControlsData always sets a non-negative index before this is called.
            TemplateData.SortType = Class_FileManager.ListSortTypeArray[comboBox_SortType.SelectedIndex];
            if (radioButton_Copy.Checked)
            {
                TemplateData.ImageCopyType = enumImageCopy.Copy;
            }
            else if (radioButton_ReduceCopy.Checked)
            {
                TemplateData.ImageCopyType = enumImageCopy.ReduceCopy;
            }
            else
            {
                TemplateData.ImageCopyType = enumImageCopy.NoCopy;
            }
            TemplateData.CopyImgaeWidth = (int)numericUpDown_CopyWidth.Value;
            TemplateData.CopyImgaeHeight = (int)numericUpDown_CopyHeight.Value;
            // Trimmed so the blank check in Click_button_Excute also catches spaces.
            TemplateData.OutFileName = textBox_OutFile.Text.Trim();
            // Maps the display index back to the lowercase name used with Encoding.GetEncoding.
            TemplateData.EncodingName = EncodingNameArray[comboBox_Encoding.SelectedIndex];
            return TemplateData;
        }
    }
}
