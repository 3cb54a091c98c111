/*
 * Edits the favorite overlay KML/KMZ list held in Form1.InitData.Dt.kmlDataArray through a grid of
 * show-check, name and URL rows. On load, the URL combo box is filled with the http/https prefixes
 * plus KmlUrl_History, and each stored entry is copied into a grid row. Adding validates the name
 * and URL with CheckSetData, appends a checked row and moves that URL to the front of the history.
 * When the form closes with OK, every row is validated again, and the shared list is rebuilt from
 * the grid only if all rows pass. The caller must assign KmlUrl_History before the form loads,
 * because the load handler iterates it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RensaVio
{
	/// <summary>
	/// Summary description for Form_SetFavoriteKml.
	/// </summary>
	public class Form_SetFavoriteKml : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OK_button;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button Cancel_button;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox KmlName_textBox;
		private System.Windows.Forms.ComboBox KmlUrl_comboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button Addkml_button;
		private System.Windows.Forms.Button Delkml_button;
		private System.Windows.Forms.DataGridView FavoriteKml_dataGridView;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Columns are added to the grid in the order check, Column_FolderPath (headed 名前),
		/// Column_OriginName (headed URL), so they are cells 0, 1 and 2, matching
		/// ExcuteCheckCellNo, NameCellNo and UrlCellNo.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column_ExcuteCheck;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_FolderPath;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column_OriginName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.LinkLabel KmlLinkSite_linkLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>URLの先頭文字列</summary>
		private string httpStr = "http://";
		/// <summary>
		/// Both prefixes are also spliced into regex patterns in CheckSetData, and they hold no
		/// regex metacharacters, so they match literally.
		/// </summary>
		private string httpsStr = "https://";

		/// <summary>
		/// Holds the sort column, order and per-column compare modes; the constructor fills
		/// ColumnModes and SearchResult_listView_ColumnClick changes column and order.
		/// </summary>
		private class_ListViewItemComparer listViewItemComparer;

		/// <summary>カラム情報構造体型</summary>
		private struct structColumnType
		{
			/// <summary>カラムのタイトル文字列</summary>
			public string							Title;
			/// <summary>カラム文字列の水平位置</summary>
			public HorizontalAlignment				Halignment;
			/// <summary>ソートモード</summary>
			public Class_CompareLib.ComparerMode	CompMode;
		}
		/// <summary>
		/// Two entries, name and URL, describe list-view columns; the grid's check column has no
		/// entry here.
		/// </summary>
		structColumnType[] ColumnTypeArray = new structColumnType[2];
		/// <summary>チェックボックスのセル番号</summary>
		private int ExcuteCheckCellNo   = 0;
		/// <summary>名前セル番号</summary>
		private int NameCellNo			= 1;
		/// <summary>URLセル番号</summary>
		private int UrlCellNo			= 2;

		/// <summary>URL履歴</summary>
		public List<string> KmlUrl_History;
		public string GetPath;

		/// <summary>フォームの初期化</summary>
		public Form_SetFavoriteKml()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ColumnTypeArray[0].Title			= "名前";
			ColumnTypeArray[0].Halignment		= HorizontalAlignment.Right;
			ColumnTypeArray[0].CompMode			= 	Class_CompareLib.ComparerMode.String;
			ColumnTypeArray[1].Title			= "URL";
			ColumnTypeArray[1].Halignment		= HorizontalAlignment.Left;
			ColumnTypeArray[1].CompMode			= 	Class_CompareLib.ComparerMode.String;

			ColumnHeader[] headers = new ColumnHeader[ColumnTypeArray.Length];

			for(int colno=0;colno<ColumnTypeArray.Length;colno++){
				headers[colno]			= new ColumnHeader();
				headers[colno].Text		= ColumnTypeArray[colno].Title;	// ヘッダ文字列
				headers[colno].TextAlign= ColumnTypeArray[colno].Halignment;	// 水平位置
			}

			// ColumnModes receives one mode per ColumnTypeArray entry, here {String, String}.
			listViewItemComparer = new class_ListViewItemComparer();
			listViewItemComparer.ColumnModes = makeColumnCompareArray();
		}

		/// <summary>終了処理</summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on the disposing path, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SetFavoriteKml));
			this.OK_button = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.KmlName_textBox = new System.Windows.Forms.TextBox();
			this.Delkml_button = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.KmlUrl_comboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.FavoriteKml_dataGridView = new System.Windows.Forms.DataGridView();
			this.Column_ExcuteCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Column_FolderPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column_OriginName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Cancel_button = new System.Windows.Forms.Button();
			this.Addkml_button = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.KmlLinkSite_linkLabel = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.FavoriteKml_dataGridView)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// OK_button
			// 
			this.OK_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_button.Location = new System.Drawing.Point(374, 321);
			this.OK_button.Name = "OK_button";
			this.OK_button.Size = new System.Drawing.Size(65, 25);
			this.OK_button.TabIndex = 4;
			this.OK_button.Text = "OK";
			this.OK_button.UseVisualStyleBackColor = true;
			// 
			// KmlName_textBox
			// 
			this.KmlName_textBox.Location = new System.Drawing.Point(6, 30);
			this.KmlName_textBox.Name = "KmlName_textBox";
			this.KmlName_textBox.Size = new System.Drawing.Size(127, 19);
			this.KmlName_textBox.TabIndex = 2;
			this.toolTip1.SetToolTip(this.KmlName_textBox, "オーバーレイkml に覚えやすい名前をつけてください。");
			// 
			// Delkml_button
			// 
			this.Delkml_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Delkml_button.Location = new System.Drawing.Point(423, 151);
			this.Delkml_button.Name = "Delkml_button";
			this.Delkml_button.Size = new System.Drawing.Size(65, 25);
			this.Delkml_button.TabIndex = 1;
			this.Delkml_button.Text = "削除";
			this.toolTip1.SetToolTip(this.Delkml_button, "選択されているオーバーレイKml/Kmzlを登録から削除します。");
			this.Delkml_button.UseVisualStyleBackColor = true;
			this.Delkml_button.Click += new System.EventHandler(this.Click_DelKml_button);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "名前";
			this.toolTip1.SetToolTip(this.label1, "オーバーレイkml に覚えやすい名前をつけてください。");
			// 
			// KmlUrl_comboBox
			// 
			this.KmlUrl_comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.KmlUrl_comboBox.FormattingEnabled = true;
			this.KmlUrl_comboBox.Location = new System.Drawing.Point(139, 30);
			this.KmlUrl_comboBox.Name = "KmlUrl_comboBox";
			this.KmlUrl_comboBox.Size = new System.Drawing.Size(349, 20);
			this.KmlUrl_comboBox.TabIndex = 3;
			this.toolTip1.SetToolTip(this.KmlUrl_comboBox, "オーバーレイkml のURLを入力してください。");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(137, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(27, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "URL";
			this.toolTip1.SetToolTip(this.label2, "オーバーレイkml のURLを入力してください。");
			// 
			// FavoriteKml_dataGridView
			// 
			this.FavoriteKml_dataGridView.AllowUserToAddRows = false;
			this.FavoriteKml_dataGridView.AllowUserToDeleteRows = false;
			this.FavoriteKml_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.FavoriteKml_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this.FavoriteKml_dataGridView.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.FavoriteKml_dataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.FavoriteKml_dataGridView.ColumnHeadersHeight = 20;
			this.FavoriteKml_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.FavoriteKml_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ExcuteCheck,
            this.Column_FolderPath,
            this.Column_OriginName});
			this.FavoriteKml_dataGridView.Location = new System.Drawing.Point(8, 18);
			this.FavoriteKml_dataGridView.MultiSelect = false;
			this.FavoriteKml_dataGridView.Name = "FavoriteKml_dataGridView";
			this.FavoriteKml_dataGridView.RowHeadersVisible = false;
			this.FavoriteKml_dataGridView.RowTemplate.Height = 21;
			this.FavoriteKml_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.FavoriteKml_dataGridView.Size = new System.Drawing.Size(480, 127);
			this.FavoriteKml_dataGridView.TabIndex = 0;
			this.toolTip1.SetToolTip(this.FavoriteKml_dataGridView, "「表示」にチェックがあるものだけ表示されます。ダブルクリックで直接編集できます。");
			// 
			// Column_ExcuteCheck
			// 
			this.Column_ExcuteCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column_ExcuteCheck.HeaderText = "表示";
			this.Column_ExcuteCheck.Name = "Column_ExcuteCheck";
			this.Column_ExcuteCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column_ExcuteCheck.Width = 38;
			// 
			// Column_FolderPath
			// 
			this.Column_FolderPath.HeaderText = "名前";
			this.Column_FolderPath.Name = "Column_FolderPath";
			// 
			// Column_OriginName
			// 
			this.Column_OriginName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column_OriginName.HeaderText = "URL";
			this.Column_OriginName.Name = "Column_OriginName";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.Delkml_button);
			this.groupBox1.Controls.Add(this.FavoriteKml_dataGridView);
			this.groupBox1.Location = new System.Drawing.Point(12, 124);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(499, 182);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "登録されているオーバーレイ Kml/Kmz";
			this.toolTip1.SetToolTip(this.groupBox1, "「表示」にチェックがあるものだけ表示されます。ダブルクリックで直接編集できます。");
			// 
			// Cancel_button
			// 
			this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel_button.Location = new System.Drawing.Point(446, 321);
			this.Cancel_button.Name = "Cancel_button";
			this.Cancel_button.Size = new System.Drawing.Size(65, 25);
			this.Cancel_button.TabIndex = 5;
			this.Cancel_button.Text = "キャンセル";
			this.Cancel_button.UseVisualStyleBackColor = true;
			this.Cancel_button.Click += new System.EventHandler(this.Click_Cancel_button);
			// 
			// Addkml_button
			// 
			this.Addkml_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Addkml_button.Location = new System.Drawing.Point(423, 56);
			this.Addkml_button.Name = "Addkml_button";
			this.Addkml_button.Size = new System.Drawing.Size(65, 25);
			this.Addkml_button.TabIndex = 5;
			this.Addkml_button.Text = "追加";
			this.Addkml_button.UseVisualStyleBackColor = true;
			this.Addkml_button.Click += new System.EventHandler(this.Click_Addkml_button);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.KmlLinkSite_linkLabel);
			this.groupBox2.Controls.Add(this.Addkml_button);
			this.groupBox2.Controls.Add(this.KmlUrl_comboBox);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.KmlName_textBox);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(499, 91);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "登録オーバーレイ Kml/Kmz　の追加";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 319);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(329, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "※ 設定ウィンドウで「地図上にKml/Kmzデータをオーバーレイ表示」の";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(27, 335);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(187, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "項目にチェックがないと表示されません。";
			// 
			// KmlLinkSite_linkLabel
			// 
			this.KmlLinkSite_linkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.KmlLinkSite_linkLabel.AutoSize = true;
			this.KmlLinkSite_linkLabel.Location = new System.Drawing.Point(19, 62);
			this.KmlLinkSite_linkLabel.Name = "KmlLinkSite_linkLabel";
			this.KmlLinkSite_linkLabel.Size = new System.Drawing.Size(182, 12);
			this.KmlLinkSite_linkLabel.TabIndex = 4;
			this.KmlLinkSite_linkLabel.TabStop = true;
			this.KmlLinkSite_linkLabel.Text = "活用できる Kml/Kmz リンク集はこちら";
			this.KmlLinkSite_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.KmlLinkSite_linkLabel_LinkClicked);
			// 
			// Form_SetFavoriteKml
			// 
			this.AcceptButton = this.OK_button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(523, 363);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.Cancel_button);
			this.Controls.Add(this.OK_button);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form_SetFavoriteKml";
			this.ShowInTaskbar = false;
			this.Text = "オーバーレイ Kml/Kmz の設定";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_SetFavoriteKml);
			this.Load += new System.EventHandler(this.Load_Form_SetFavoriteKml);
			((System.ComponentModel.ISupportInitialize)(this.FavoriteKml_dataGridView)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//=================================================================
		/// <summary>
		/// フォームのロード（1回目の表示のみ）
		/// </summary>
		private void Load_Form_SetFavoriteKml(object sender, System.EventArgs e) {
			// Runs first so the URL field shows the prefix and history before the rows appear.
			addkmlUrl_comboBox();

            // One array is reused for every row because Rows.Add reads its values into the new
            // row's cells.
            object[] data = new object[3];

			// Kml/Kmzファイル 一覧
			foreach (Class_BrowserManger.kmlData kmlData in Form1.InitData.Dt.kmlDataArray) {
				// Indexing by the cell-number fields keeps each value aligned with its grid
				// column.
				data[ExcuteCheckCellNo]	= kmlData.OverLayExcute;
                data[NameCellNo]		= kmlData.Name;
                data[UrlCellNo]			= kmlData.Url;
				FavoriteKml_dataGridView.Rows.Add(data);
			}
		}
		//=================================================================
		/// <summary>
		/// URL履歴リストの作成
		/// </summary>
		private void addkmlUrl_comboBox() {
			KmlUrl_comboBox.Items.Clear();

			KmlUrl_comboBox.Text = httpStr;
			KmlUrl_comboBox.Items.Add(httpStr);
			KmlUrl_comboBox.Items.Add(httpsStr);

			// History entries follow the two prefixes; Click_Addkml_button inserts at index 0, so
			// the most recent URL comes first.
			foreach(string tempstr in KmlUrl_History){
				KmlUrl_comboBox.Items.Add(tempstr);
			}
		}

		/// <summary>カラムのソート方法を返す</summary>
		/// <remarks> ColumnTypeArray に格納された
		///           カラム情報を Class_CompareLibの Enum ComparerMode  型
		///           の配列にして返す
		/// </remarks>
		/// <returns>カラムのソート方法</returns>
		private Class_CompareLib.ComparerMode[] makeColumnCompareArray() {
			Class_CompareLib.ComparerMode[] temparray = new Class_CompareLib.ComparerMode[ColumnTypeArray.Length];

			for(int colno=0;colno<ColumnTypeArray.Length;colno++){
				temparray[colno] = ColumnTypeArray[colno].CompMode;
			}
			return temparray;
		}
		//=================================================================
		/// <summary>リストビューの列クリックで ソートをおこなう</summary>
		private void SearchResult_listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// -1 and -2 are treated as order signals rather than column indexes; any other value,
			// for example 1, sets Column to 1 and keeps the current order.
			if (e.Column == (int)-1) {
				// -1 はソートを昇順に	
				listViewItemComparer.Order		= SortOrder.Ascending;
			} else if (e.Column== (int)-2) {
				// -2 はソートを降順に	
				listViewItemComparer.Order		= SortOrder.Descending;
			} else {
				// 列クリックでソートをおこなう。
				listViewItemComparer.Column		= e.Column;
			}
		}


		//============================================================
		/// <summary>
		/// キャンセルボタン：フォームを閉じる
		/// </summary>
		private void Click_Cancel_button(object sender, System.EventArgs e) {
			// 終了
			this.Close();
		}
		//============================================================
		/// <summary>
		/// 追加ボタン：入力された名前とURLを一覧に追加し、URL履歴を更新する
		/// </summary>
		private void Click_Addkml_button(object sender, System.EventArgs e) {
			// CheckSetData shows its own error message, so a failure here just skips the add.
			bool Success = CheckSetData(KmlUrl_comboBox.Text, KmlName_textBox.Text);
			if (Success) {
				object[] data = new object[3];

				// New rows start checked so the overlay is shown right away.
				data[ExcuteCheckCellNo]	= true;
				data[NameCellNo]		= KmlName_textBox.Text;
				data[UrlCellNo]			= KmlUrl_comboBox.Text;

				FavoriteKml_dataGridView.Rows.Add(data);

				// コンボボックスの履歴データに追加、重複は削除する
				int index = KmlUrl_History.IndexOf(KmlUrl_comboBox.Text);
				// Duplicates are moved rather than repeated; for example, history [a, b, c] with b
				// added again becomes [b, a, c].
				if (index>=0) {
					KmlUrl_History.RemoveAt(index);
				}
				KmlUrl_History.Insert(0, KmlUrl_comboBox.Text);
				addkmlUrl_comboBox();
			}
		}
		//============================================================
		/// <summary>
		/// 削除ボタン：選択されている行を確認の上で一覧から削除する
		/// </summary>
		private void Click_DelKml_button(object sender, System.EventArgs e) {
			// MultiSelect is false, so at most one row is selected and only SelectedRows[0] is
			// removed.
			if (FavoriteKml_dataGridView.SelectedRows.Count > 0) {
				DialogResult ret = MessageBox.Show("選択されているKml データを削除します。", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (ret == DialogResult.Yes) {
					FavoriteKml_dataGridView.Rows.Remove(FavoriteKml_dataGridView.SelectedRows[0]);
				}
			}
		}
		//============================================================
		/// <summary>
		/// 設定値の確認
		/// </summary>
		private bool CheckSetData(string inUrlStr, string inNameStr) {
			bool Success = true;
			if (inUrlStr != null && (Regex.IsMatch(inUrlStr, "^"+httpStr+"[^/]") || Regex.IsMatch(inUrlStr, "^"+httpsStr+"[^/]"))) {
				if (inNameStr == null || inNameStr.Length <= 0) {
					Success = false;
					MessageBox.Show("名前 が指定されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} else {
				Success = false;
				// The offending URL is appended to the message; a null URL appends nothing.
				MessageBox.Show("Url の指定が正しくありません。" + inUrlStr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return Success;
		}

		//============================================================
		/// <summary>
		/// フォームを閉じるとき
		/// </summary>
		private void FormClosing_Form_SetFavoriteKml(object sender, FormClosingEventArgs e) {
			// Rows are validated and saved only when the dialog result is OK.
			if (this.DialogResult == DialogResult.OK) {
				// 値のチェック
				for (int i=0; i<FavoriteKml_dataGridView.Rows.Count; i++) {
					// The loop does not stop at the first failure, so each invalid row shows its
					// own message box.
					bool Success = CheckSetData((string)FavoriteKml_dataGridView.Rows[i].Cells[UrlCellNo].Value, (string)FavoriteKml_dataGridView.Rows[i].Cells[NameCellNo].Value);
					if (!Success) {
						// Cancelling the close keeps the dialog open so the user can correct the
						// rows.
						e.Cancel = true;
					}
				}

				// 値のセット（全行がチェックを通ったときだけ）
				if (e.Cancel) return;
				// The shared list is cleared and refilled in grid order, so rows deleted or added
				// here are reflected exactly.
				Form1.InitData.Dt.kmlDataArray.Clear();
				for (int i=0; i<FavoriteKml_dataGridView.Rows.Count; i++) {
					Class_BrowserManger.kmlData kmlData = new Class_BrowserManger.kmlData();
					kmlData.OverLayExcute	= (bool)FavoriteKml_dataGridView.Rows[i].Cells[ExcuteCheckCellNo].Value;
					kmlData.Name			= (string)FavoriteKml_dataGridView.Rows[i].Cells[NameCellNo].Value;
					kmlData.Url				= (string)FavoriteKml_dataGridView.Rows[i].Cells[UrlCellNo].Value;
					Form1.InitData.Dt.kmlDataArray.Add(kmlData);
				}
			}
		}

		private void KmlLinkSite_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// The link is marked visited before the configured link-site URL is opened through
			// Class_EtcLib.ShellOpen.
			KmlLinkSite_linkLabel.LinkVisited = true;
			Class_EtcLib.ShellOpen(Form1.InitData.Dt.KmlLinkSiteSiteUrl);
		}
 	}
}
