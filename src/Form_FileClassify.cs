/*
 * Shows a dialog that moves or copies photos into shooting-date subfolders under a chosen folder.
 * The constructor snapshots the caller's list-view selection. When the dialog is shown, the grid
 * is filled from that snapshot, and a hidden index column links each row back to its snapshot
 * entry. Editing the separator or added text recomputes the destination column. Running the
 * classification acts only on checked rows and collects failures. After that, only Finish is
 * enabled, and Finish refreshes the caller's tree through a Form1 cast.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RensaVio
{
	/// <summary>
	/// 写真の分類整理（選択した写真を撮影日ごとのフォルダへ移動・コピーする）
	/// </summary>
	public class Form_FileClassify : Form
	{
		#region メンバー変数

		/// <summary>
		/// 分類の設定（init.xml に保存される）
		/// </summary>
		public struct structClassfyData
		{
			/// <summary>分類先フォルダ（この中に撮影日ごとのフォルダを作る）</summary>
			public string ClassfyFolderPath;
			/// <summary>フォルダ名の最後に付け加える文字列</summary>
			public string AddString;
			/// <summary>フォルダ名の 年・月・日・付加文字列 の間に入れる区切り文字</summary>
			public string SeparateString;
		}

		/// <summary>
		/// Must be a Form1, because the Finish handler casts it to Form1 and calls
		/// RefreshTreeNodeBySelected.
		/// </summary>
		private Form CallerForm;

		private ListView listView_Folders = new ListView();

		// ダイアログを開いた時の listView_Folders の選択アイテム
		private List<Class_ListViewItemWithInfo> listView_Folders_SelectedItems;

		/// <summary>
		/// These column indices must match the column order in Columns.AddRange and fit the
		/// 7-element row array built in SetClassify_dataGridView.
		/// </summary>
		private int ExcuteCheckColumn_dataGridView = 0;

		private int FileNameColumn_dataGridView = 1;

		private int TakeDateColumn_dataGridView = 2;

		private int ArrowColumn_dataGridView = 3;

		private int DistFolderColumn_dataGridView = 4;

		private int FolderColumn_dataGridView = 5;

		private int SelectedItems_Index_dataGridView = 6;

		private Button button_Finish;

		private Button button_Cancel;

		private Button ClassifyExcute_button;

		private Button ClassfyFolderSelect_button;

		private TextBox ClassfyFolderPath_textBox;

		private TextBox AddString_textBox;

		private TextBox SeparateString_textBox;

		private GroupBox groupBox1;

		private RadioButton radioButton_Move;

		private RadioButton radioButton_Copy;

		private Label label1;

		private Label label2;

		private Label label3;

		private Label label4;

		private ToolTip toolTip1;

		private DataGridView Classify_dataGridView;

		private DataGridViewCheckBoxColumn Column_ExcuteCheck;

		private DataGridViewTextBoxColumn Column_FileName;

		private DataGridViewTextBoxColumn Column_TakeDate;

		private DataGridViewTextBoxColumn Column_ArrowStr;

		private DataGridViewTextBoxColumn Column_DistFolder;

		private DataGridViewTextBoxColumn Column_FolderPath;

		private DataGridViewTextBoxColumn SelectedItems_Index_Column;

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Form_FileClassify(ListView inListView_Folders, Form inCallerForm)
		{
			InitializeComponent();
			CallerForm = inCallerForm;
			// Replaces the placeholder ListView from the field initializer with the caller's own
			// list view.
			listView_Folders = inListView_Folders;
			// 選択が後で変わっても対象が変わらないように、開いた時の選択アイテムを控えておく
			listView_Folders_SelectedItems = new List<Class_ListViewItemWithInfo>();
			// The foreach casts each selected item, so any item that is not a
			// Class_ListViewItemWithInfo throws here.
			foreach (Class_ListViewItemWithInfo item in listView_Folders.SelectedItems)
			{
				listView_Folders_SelectedItems.Add(item);
			}
		}

		/// <summary>
		/// 分類の設定（呼び出し元が開く前に設定し、OK で閉じた後に保存する）
		/// </summary>
		public structClassfyData ClassfyData
		{
			get
			{
				structClassfyData Dt = new structClassfyData();
				Dt.ClassfyFolderPath = ClassfyFolderPath_textBox.Text;
				Dt.AddString = AddString_textBox.Text;
				Dt.SeparateString = SeparateString_textBox.Text;
				return Dt;
			}
			set
			{
				ClassfyFolderPath_textBox.Text = value.ClassfyFolderPath;
				AddString_textBox.Text = value.AddString;
				SeparateString_textBox.Text = value.SeparateString;
			}
		}

		/// <summary>
		/// 撮影日から分類先フォルダ名を作る　例：区切り文字 "-"、付加文字列 "旅行" → 2010-05-03-旅行
		/// </summary>
		private static string GetClassfyFolderName(DateTime TakeDate, string SeparateString, string AddString)
		{
			// For example, 3 May 2010 with separator "_" and no added text gives "2010_05_03";
			// with an empty separator it gives "20100503".
			string FolderName = String.Join(SeparateString, new string[] { TakeDate.ToString("yyyy"), TakeDate.ToString("MM"), TakeDate.ToString("dd") });
			// With no added text, no trailing separator is appended.
			if (AddString != "")
			{
				FolderName = FolderName + SeparateString + AddString;
			}
			return FolderName;
		}

		/// <summary>
		/// アイテムの撮影データ（リンクファイルの場合はリンク先の撮影データ）
		/// </summary>
		private static class_JpgInfo GetItemJpgInfo(Class_ListViewItemWithInfo item)
		{
			if (item.FileJpgInfo.LinkFileInfo != null)
			{
				return item.FileJpgInfo.LinkJpgInfo;
			}
			return item.FileJpgInfo.JpgInfo;
		}

		/// <summary>
		/// Classify_dataGridView へ選択アイテムを追加する
		/// </summary>
		/// <returns>除外したファイルの通知文（なければ ""）</returns>
		private string SetClassify_dataGridView()
		{
			string UnSupportFiles = "";
			string NoTakeDateFiles = "";
			// Clearing first means a second call rebuilds the grid rather than adding duplicate
			// rows.
			Classify_dataGridView.Rows.Clear();
			for (int i = 0; i < listView_Folders_SelectedItems.Count; i++)
			{
				Class_ListViewItemWithInfo item = listView_Folders_SelectedItems[i];
				// For a link file the date comes from the link target, but the name, folder and
				// the file that gets moved all come from the link file itself.
				class_JpgInfo JpgInfo = GetItemJpgInfo(item);
				// The type is checked first, so a non-jpg item is reported only as unsupported,
				// never as missing a date.
				if (JpgInfo.FlType != "jpg")
				{
					UnSupportFiles = UnSupportFiles + "　 " + item.FileJpgInfo.FileInfo.Name + "\n";
				}
				else if (JpgInfo.TakeDateStr == "")
				{
					NoTakeDateFiles = NoTakeDateFiles + "　 " + item.FileJpgInfo.FileInfo.Name + "\n";
				}
				else
				{
					object[] RowValues = new object[7];
					RowValues[ExcuteCheckColumn_dataGridView] = true;
					RowValues[FileNameColumn_dataGridView] = item.FileJpgInfo.FileInfo.Name;
					RowValues[TakeDateColumn_dataGridView] = JpgInfo.TakeDateStr;
					RowValues[ArrowColumn_dataGridView] = "→";
					RowValues[DistFolderColumn_dataGridView] = GetClassfyFolderName(JpgInfo.TakeDate, SeparateString_textBox.Text, AddString_textBox.Text);
					RowValues[FolderColumn_dataGridView] = item.FileJpgInfo.FileInfo.DirectoryName;
					// 行と listView_Folders_SelectedItems の対応
					RowValues[SelectedItems_Index_dataGridView] = i.ToString();
					Classify_dataGridView.Rows.Add(RowValues);
				}
			}

			string Msg = "";
			if (UnSupportFiles != "")
			{
				Msg = Msg + "次のファイルとフォルダは、撮影日時で分類できませんので除外しました。\n" + UnSupportFiles;
			}
			if (NoTakeDateFiles != "")
			{
				Msg = Msg + "次のファイルは、撮影日時がありませんので除外しました。\n" + NoTakeDateFiles;
			}
			return Msg;
		}

		/// <summary>
		/// 区切り文字・付加文字列の変更を分類先フォルダ名の列へ反映する
		/// </summary>
		private void Set_DistFolder_dataGridView()
		{
			foreach (DataGridViewRow dgvr in Classify_dataGridView.Rows)
			{
				// Each row is mapped back to its snapshot item through the hidden index, so the
				// result stays correct after sorting.
				int Index = int.Parse((string)dgvr.Cells[SelectedItems_Index_dataGridView].Value);
				class_JpgInfo JpgInfo = GetItemJpgInfo(listView_Folders_SelectedItems[Index]);
				dgvr.Cells[DistFolderColumn_dataGridView].Value = GetClassfyFolderName(JpgInfo.TakeDate, SeparateString_textBox.Text, AddString_textBox.Text);
			}
		}

		/// <summary>
		/// 実行チェックのついたファイルを分類先フォルダへ移動またはコピーする
		/// </summary>
		/// <returns>失敗したファイルの { ファイルのパス, 分類先フォルダ } のリスト</returns>
		private ArrayList ExcuteClassify()
		{
			ArrayList errorArrs = new ArrayList();
			bool MoveFlag = radioButton_Move.Checked;
			foreach (DataGridViewRow dgvr in Classify_dataGridView.Rows)
			{
				// The cell holds a bool because it starts as true and the user only toggles it.
				if (!(bool)dgvr.Cells[ExcuteCheckColumn_dataGridView].Value)
				{
					continue;
				}
				int Index = int.Parse((string)dgvr.Cells[SelectedItems_Index_dataGridView].Value);
				FileInfo OrgFileInfo = listView_Folders_SelectedItems[Index].FileJpgInfo.FileInfo;
				string DistDirPath = (string)dgvr.Cells[DistFolderColumn_dataGridView].Value;
				try
				{
					// The combine runs inside the try, so an invalid destination folder text
					// counts as a failed file rather than stopping the loop.
					DistDirPath = Path.Combine(ClassfyFolderPath_textBox.Text, DistDirPath);
					// 移動で、すでに分類先フォルダにあるファイルはそのまま
					if (MoveFlag && String.Compare(Path.GetFullPath(OrgFileInfo.DirectoryName), Path.GetFullPath(DistDirPath), true) == 0)
					{
						continue;
					}
					// If the folder already exists, nothing changes.
					Directory.CreateDirectory(DistDirPath);
					// 同じ名前のファイルがあれば (n) を付ける
					string DistFilePath = Class_EtcLib.GetAddNoPath(Path.Combine(DistDirPath, OrgFileInfo.Name));
					if (MoveFlag)
					{
						File.Move(OrgFileInfo.FullName, DistFilePath);
					}
					else
					{
						// With overwrite set to false, an existing target file throws, and that is
						// recorded as a failure.
						File.Copy(OrgFileInfo.FullName, DistFilePath, false);
					}
				}
				catch (Exception ex)
				{
					// If Path.Combine itself failed, DistDirPath still holds the bare folder name
					// from the grid.
					string[] FailedItem = { OrgFileInfo.FullName, DistDirPath };
					errorArrs.Add(FailedItem);
					// The failure is logged and the loop moves on to the next row.
					Form1.LogOut.LogStringOut("Form_FileClassify", "分類に失敗:" + String.Join(" ", FailedItem) + " ExceptMsg:" + ex.ToString());
				}
			}
			return errorArrs;
		}

		/// <summary>
		/// Form_FileClassifyが表示された時
		/// </summary>
		private void Shown_Form_FileClassify(object sender, EventArgs e)
		{
			// This runs on Shown, not in the constructor, so the caller's ClassfyData values are
			// already in the text boxes when folder names are built, and the message box appears
			// over the visible dialog.
			string Msg = SetClassify_dataGridView();
			Classify_dataGridView.AutoResizeColumn(FileNameColumn_dataGridView);
			if (Msg != "")
			{
				MessageBox.Show(Msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// 区切り文字・付加文字列が変わった時
		/// </summary>
		private void TextChanged_FolderNameString_textBox(object sender, EventArgs e)
		{
			// Both text boxes share this handler. When the ClassfyData setter fires it before the
			// dialog is shown, the grid is still empty and nothing happens.
			Set_DistFolder_dataGridView();
		}

		/// <summary>
		/// 「参照」ボタン（分類先フォルダの選択）
		/// </summary>
		private void Click_ClassfyFolderSelect_button(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "分類先フォルダの選択";
			folderBrowserDialog.SelectedPath = ClassfyFolderPath_textBox.Text;
			folderBrowserDialog.ShowNewFolderButton = true;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				ClassfyFolderPath_textBox.Text = folderBrowserDialog.SelectedPath;
				ClassfyFolderPath_textBox.SelectionStart = ClassfyFolderPath_textBox.Text.Length;
			}
			folderBrowserDialog.Dispose();
		}

		/// <summary>
		/// 「分類実行」ボタン
		/// </summary>
		private void Click_ClassifyExcute_button(object sender, EventArgs e)
		{
			// This runs before any file operation, so an empty destination stops everything; the
			// separator and added text are then checked together as filename characters.
			if (ClassfyFolderPath_textBox.Text == "")
			{
				MessageBox.Show("分類先フォルダを指定してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!Class_EtcLib.checkFileIllegalChar(SeparateString_textBox.Text + AddString_textBox.Text, this.Text))
			{
				return;
			}

			//-- カーソルを砂時計にして処理中・操作禁止を表示
			Cursor tempCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Disabling the form blocks input during the synchronous file loop. The cursor is
			// restored only after the result message has been closed.
			this.Enabled = false;

			ArrayList errorArrs = ExcuteClassify();

			string showMsg;
			if (errorArrs.Count > 0)
			{
				showMsg = "分類整理が終了しましたが、" + (radioButton_Move.Checked ? "移動" : "コピー") + "に失敗したファイルがあります。";
				foreach (string[] item in errorArrs)
				{
					showMsg += "\n" + item[0] + " → " + item[1];
				}
				MessageBox.Show(showMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				showMsg = "分類整理が終了しました。";
				MessageBox.Show(showMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			this.Enabled = true;
			Cursor.Current = tempCursor;

			// 実行後は「完了」のみ（移動済みの古いパスで再実行させない）
			button_Cancel.Enabled = false;
			ClassifyExcute_button.Enabled = false;
			button_Finish.Enabled = true;
		}

		/// <summary>
		/// 「完了」ボタン
		/// </summary>
		private void Click_button_Fisnish(object sender, EventArgs e)
		{
			// The dialog is hidden before the caller's tree refresh and closed afterward. The
			// DialogResult set on the button makes ShowDialog return OK.
			Hide();
			((Form1)CallerForm).RefreshTreeNodeBySelected();
			Close();
		}

		/// <summary>
		/// 「キャンセル」ボタン
		/// </summary>
		private void Click_button_Cancel(object sender, EventArgs e)
		{
			// Closing a modal form without setting DialogResult makes ShowDialog return Cancel, so
			// the caller does not save settings.
			Close();
		}

		#region Windows フォーム デザイナで生成されたコード

		private IContainer components = null;

		/// <summary>
		/// The container holds the tooltip component, which is released here along with the base
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.button_Finish = new Button();
			this.button_Cancel = new Button();
			this.ClassifyExcute_button = new Button();
			this.ClassfyFolderSelect_button = new Button();
			this.ClassfyFolderPath_textBox = new TextBox();
			this.AddString_textBox = new TextBox();
			this.SeparateString_textBox = new TextBox();
			this.groupBox1 = new GroupBox();
			this.radioButton_Move = new RadioButton();
			this.radioButton_Copy = new RadioButton();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.toolTip1 = new ToolTip(this.components);
			this.Classify_dataGridView = new DataGridView();
			this.Column_ExcuteCheck = new DataGridViewCheckBoxColumn();
			this.Column_FileName = new DataGridViewTextBoxColumn();
			this.Column_TakeDate = new DataGridViewTextBoxColumn();
			this.Column_ArrowStr = new DataGridViewTextBoxColumn();
			this.Column_DistFolder = new DataGridViewTextBoxColumn();
			this.Column_FolderPath = new DataGridViewTextBoxColumn();
			this.SelectedItems_Index_Column = new DataGridViewTextBoxColumn();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)(this.Classify_dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(77, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "分類先フォルダ";
			// 
			// ClassfyFolderPath_textBox
			// 
			this.ClassfyFolderPath_textBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.ClassfyFolderPath_textBox.Location = new Point(100, 12);
			this.ClassfyFolderPath_textBox.Name = "ClassfyFolderPath_textBox";
			this.ClassfyFolderPath_textBox.Size = new Size(400, 19);
			this.ClassfyFolderPath_textBox.TabIndex = 1;
			this.toolTip1.SetToolTip(this.ClassfyFolderPath_textBox, "このフォルダの中に撮影日ごとのフォルダを作成して分類します。");
			// 
			// ClassfyFolderSelect_button
			// 
			this.ClassfyFolderSelect_button.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.ClassfyFolderSelect_button.Location = new Point(506, 10);
			this.ClassfyFolderSelect_button.Name = "ClassfyFolderSelect_button";
			this.ClassfyFolderSelect_button.Size = new Size(82, 23);
			this.ClassfyFolderSelect_button.TabIndex = 2;
			this.ClassfyFolderSelect_button.Text = "参照...";
			this.ClassfyFolderSelect_button.UseVisualStyleBackColor = true;
			this.ClassfyFolderSelect_button.Click += new EventHandler(this.Click_ClassfyFolderSelect_button);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 43);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "付加文字列";
			// 
			// AddString_textBox
			// 
			this.AddString_textBox.Location = new Point(100, 40);
			this.AddString_textBox.Name = "AddString_textBox";
			this.AddString_textBox.Size = new Size(150, 19);
			this.AddString_textBox.TabIndex = 4;
			this.toolTip1.SetToolTip(this.AddString_textBox, "分類先フォルダ名の最後に付け加える文字列です。");
			this.AddString_textBox.TextChanged += new EventHandler(this.TextChanged_FolderNameString_textBox);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(270, 43);
			this.label3.Name = "label3";
			this.label3.Size = new Size(53, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "区切り文字";
			// 
			// SeparateString_textBox
			// 
			this.SeparateString_textBox.Location = new Point(340, 40);
			this.SeparateString_textBox.Name = "SeparateString_textBox";
			this.SeparateString_textBox.Size = new Size(60, 19);
			this.SeparateString_textBox.TabIndex = 6;
			this.toolTip1.SetToolTip(this.SeparateString_textBox, "分類先フォルダ名の年・月・日・付加文字列の間に入れる文字です。");
			this.SeparateString_textBox.TextChanged += new EventHandler(this.TextChanged_FolderNameString_textBox);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.radioButton_Move);
			this.groupBox1.Controls.Add(this.radioButton_Copy);
			this.groupBox1.FlatStyle = FlatStyle.Flat;
			this.groupBox1.Location = new Point(12, 68);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(576, 45);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "分類の方法";
			// 
			// radioButton_Move
			// 
			this.radioButton_Move.AutoSize = true;
			this.radioButton_Move.Checked = true;
			this.radioButton_Move.Location = new Point(16, 18);
			this.radioButton_Move.Name = "radioButton_Move";
			this.radioButton_Move.Size = new Size(67, 16);
			this.radioButton_Move.TabIndex = 0;
			this.radioButton_Move.TabStop = true;
			this.radioButton_Move.Text = "移動する";
			this.radioButton_Move.UseVisualStyleBackColor = true;
			// 
			// radioButton_Copy
			// 
			this.radioButton_Copy.AutoSize = true;
			this.radioButton_Copy.Location = new Point(120, 18);
			this.radioButton_Copy.Name = "radioButton_Copy";
			this.radioButton_Copy.Size = new Size(74, 16);
			this.radioButton_Copy.TabIndex = 1;
			this.radioButton_Copy.Text = "コピーする";
			this.radioButton_Copy.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(12, 122);
			this.label4.Name = "label4";
			this.label4.Size = new Size(460, 12);
			this.label4.TabIndex = 8;
			this.label4.Text = "分類の内容（分類先フォルダ名は 年・月・日・付加文字列 を区切り文字でつないだ名前です）";
			// 
			// Classify_dataGridView
			// 
			this.Classify_dataGridView.AllowUserToAddRows = false;
			this.Classify_dataGridView.AllowUserToDeleteRows = false;
			this.Classify_dataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.Classify_dataGridView.BackgroundColor = SystemColors.ControlLight;
			this.Classify_dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.Classify_dataGridView.ColumnHeadersHeight = 20;
			this.Classify_dataGridView.Columns.AddRange(new DataGridViewColumn[] {
			this.Column_ExcuteCheck,
			this.Column_FileName,
			this.Column_TakeDate,
			this.Column_ArrowStr,
			this.Column_DistFolder,
			this.Column_FolderPath,
			this.SelectedItems_Index_Column});
			this.Classify_dataGridView.Location = new Point(12, 140);
			this.Classify_dataGridView.MultiSelect = false;
			this.Classify_dataGridView.Name = "Classify_dataGridView";
			this.Classify_dataGridView.RowHeadersVisible = false;
			this.Classify_dataGridView.RowTemplate.Height = 21;
			this.Classify_dataGridView.Size = new Size(576, 226);
			this.Classify_dataGridView.TabIndex = 9;
			// 
			// Column_ExcuteCheck
			// 
			this.Column_ExcuteCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Column_ExcuteCheck.HeaderText = "実行";
			this.Column_ExcuteCheck.Name = "Column_ExcuteCheck";
			this.Column_ExcuteCheck.Resizable = DataGridViewTriState.False;
			this.Column_ExcuteCheck.Width = 38;
			// 
			// Column_FileName
			// 
			this.Column_FileName.HeaderText = "ファイルの名前";
			this.Column_FileName.Name = "Column_FileName";
			this.Column_FileName.ReadOnly = true;
			// 
			// Column_TakeDate
			// 
			this.Column_TakeDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column_TakeDate.HeaderText = "撮影日時";
			this.Column_TakeDate.Name = "Column_TakeDate";
			this.Column_TakeDate.ReadOnly = true;
			// 
			// Column_ArrowStr
			// 
			this.Column_ArrowStr.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column_ArrowStr.HeaderText = "";
			this.Column_ArrowStr.Name = "Column_ArrowStr";
			this.Column_ArrowStr.ReadOnly = true;
			this.Column_ArrowStr.Resizable = DataGridViewTriState.False;
			this.Column_ArrowStr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column_ArrowStr.Width = 5;
			// 
			// Column_DistFolder
			// 
			this.Column_DistFolder.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column_DistFolder.HeaderText = "分類先フォルダ名";
			this.Column_DistFolder.Name = "Column_DistFolder";
			this.Column_DistFolder.ReadOnly = true;
			// 
			// Column_FolderPath
			// 
			this.Column_FolderPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column_FolderPath.HeaderText = "ファイルの場所";
			this.Column_FolderPath.Name = "Column_FolderPath";
			this.Column_FolderPath.ReadOnly = true;
			// 
			// SelectedItems_Index_Column
			// 
			this.SelectedItems_Index_Column.HeaderText = "SelectedItems_Index";
			this.SelectedItems_Index_Column.Name = "SelectedItems_Index_Column";
			this.SelectedItems_Index_Column.ReadOnly = true;
			this.SelectedItems_Index_Column.Resizable = DataGridViewTriState.False;
			this.SelectedItems_Index_Column.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.SelectedItems_Index_Column.Visible = false;
			// 
			// ClassifyExcute_button
			// 
			this.ClassifyExcute_button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ClassifyExcute_button.Location = new Point(500, 374);
			this.ClassifyExcute_button.Name = "ClassifyExcute_button";
			this.ClassifyExcute_button.Size = new Size(88, 25);
			this.ClassifyExcute_button.TabIndex = 10;
			this.ClassifyExcute_button.Text = "分類実行";
			this.toolTip1.SetToolTip(this.ClassifyExcute_button, "実行チェックのついたファイルを分類先フォルダへ移動またはコピーします。");
			this.ClassifyExcute_button.UseVisualStyleBackColor = true;
			this.ClassifyExcute_button.Click += new EventHandler(this.Click_ClassifyExcute_button);
			// 
			// button_Finish
			// 
			this.button_Finish.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.button_Finish.DialogResult = DialogResult.OK;
			this.button_Finish.Enabled = false;
			this.button_Finish.Location = new Point(452, 410);
			this.button_Finish.Name = "button_Finish";
			this.button_Finish.Size = new Size(65, 25);
			this.button_Finish.TabIndex = 11;
			this.button_Finish.Text = "完了";
			this.button_Finish.UseVisualStyleBackColor = true;
			this.button_Finish.Click += new EventHandler(this.Click_button_Fisnish);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.button_Cancel.Location = new Point(523, 410);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new Size(65, 25);
			this.button_Cancel.TabIndex = 12;
			this.button_Cancel.Text = "キャンセル";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new EventHandler(this.Click_button_Cancel);
			// 
			// Form_FileClassify
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(600, 445);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ClassfyFolderPath_textBox);
			this.Controls.Add(this.ClassfyFolderSelect_button);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.AddString_textBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.SeparateString_textBox);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.Classify_dataGridView);
			this.Controls.Add(this.ClassifyExcute_button);
			this.Controls.Add(this.button_Finish);
			this.Controls.Add(this.button_Cancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_FileClassify";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "写真の分類整理";
			this.Shown += new EventHandler(this.Shown_Form_FileClassify);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)(this.Classify_dataGridView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
