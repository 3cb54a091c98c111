/*
 * Shows a confirmation dialog for when a file or folder already exists where a copy or move is
 * going, and reports the choice only through the buttons' DialogResult values: Yes, No, Ignore for
 * overwrite-all, and Cancel. The constructor only stores the kind and the two paths. The Load
 * handler reads the file sizes and last-write times and rewrites every label, so the labels show
 * their designer placeholders until the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace RensaVio
{
	public class Form_OverWriteConfirm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label Msg_label;
		private System.Windows.Forms.Label New_label;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label Current_label;
		private System.Windows.Forms.Button No_button;
		private System.Windows.Forms.Button AllOverWrite_button;
		private System.Windows.Forms.Button Yes_button;
		private System.Windows.Forms.Label CurrnetDetail_label;
		private System.Windows.Forms.Label NewDetail_label;

		// ファイル用の変数
		private System.IO.FileInfo SourceFileInfo;
		private System.IO.FileInfo DistnationFileInfo;

		// ディレクトリ用変数
		private System.IO.DirectoryInfo SourceDirectoryInfo;
		private System.IO.DirectoryInfo DistnationDirectoryInfo;

		// 種別
		public enum enumType {
			File,
			Directory,
		}
		private enumType Type;
		private string SourcePath;
		private string DistnationPath;


		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.Msg_label = new System.Windows.Forms.Label();
			this.Current_label = new System.Windows.Forms.Label();
			this.New_label = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.No_button = new System.Windows.Forms.Button();
			this.AllOverWrite_button = new System.Windows.Forms.Button();
			this.Yes_button = new System.Windows.Forms.Button();
			this.CurrnetDetail_label = new System.Windows.Forms.Label();
			this.NewDetail_label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Msg_label
			// 
			this.Msg_label.Location = new System.Drawing.Point(16, 9);
			this.Msg_label.Name = "Msg_label";
			this.Msg_label.Size = new System.Drawing.Size(408, 18);
			this.Msg_label.TabIndex = 0;
			this.Msg_label.Text = "このフォルダには既に、XXX　が存在します。";
			// 
			// Current_label
			// 
			this.Current_label.Location = new System.Drawing.Point(27, 33);
			this.Current_label.Name = "Current_label";
			this.Current_label.Size = new System.Drawing.Size(400, 18);
			this.Current_label.TabIndex = 1;
			this.Current_label.Text = "現在のXXX";
			// 
			// New_label
			// 
			this.New_label.Location = new System.Drawing.Point(27, 93);
			this.New_label.Name = "New_label";
			this.New_label.Size = new System.Drawing.Size(403, 18);
			this.New_label.TabIndex = 2;
			this.New_label.Text = "に次の新しいXXXを上書きしますか？";
			this.New_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(330, 154);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(93, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "キャンセル";
			// 
			// No_button
			// 
			this.No_button.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.No_button.DialogResult = System.Windows.Forms.DialogResult.No;
			this.No_button.Location = new System.Drawing.Point(226, 154);
			this.No_button.Name = "No_button";
			this.No_button.Size = new System.Drawing.Size(93, 23);
			this.No_button.TabIndex = 5;
			this.No_button.Text = "いいえ(&N)";
			// 
			// AllOverWrite_button
			// 
			this.AllOverWrite_button.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.AllOverWrite_button.DialogResult = System.Windows.Forms.DialogResult.Ignore;
			this.AllOverWrite_button.Location = new System.Drawing.Point(122, 154);
			this.AllOverWrite_button.Name = "AllOverWrite_button";
			this.AllOverWrite_button.Size = new System.Drawing.Size(93, 23);
			this.AllOverWrite_button.TabIndex = 6;
			this.AllOverWrite_button.Text = "すべて上書き(&A)";
			// 
			// Yes_button
			// 
			this.Yes_button.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Yes_button.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.Yes_button.Location = new System.Drawing.Point(18, 154);
			this.Yes_button.Name = "Yes_button";
			this.Yes_button.Size = new System.Drawing.Size(93, 23);
			this.Yes_button.TabIndex = 7;
			this.Yes_button.Text = "はい(&Y)";
			// 
			// CurrnetDetail_label
			// 
			this.CurrnetDetail_label.Location = new System.Drawing.Point(40, 56);
			this.CurrnetDetail_label.Name = "CurrnetDetail_label";
			this.CurrnetDetail_label.Size = new System.Drawing.Size(390, 37);
			this.CurrnetDetail_label.TabIndex = 8;
			this.CurrnetDetail_label.Text = "サイズ：XXX";
			// 
			// NewDetail_label
			// 
			this.NewDetail_label.Location = new System.Drawing.Point(40, 116);
			this.NewDetail_label.Name = "NewDetail_label";
			this.NewDetail_label.Size = new System.Drawing.Size(390, 35);
			this.NewDetail_label.TabIndex = 9;
			this.NewDetail_label.Text = "サイズ：XXX";
			// 
			// Form_OverWriteConfirm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(440, 189);
			this.Controls.Add(this.NewDetail_label);
			this.Controls.Add(this.CurrnetDetail_label);
			this.Controls.Add(this.Yes_button);
			this.Controls.Add(this.AllOverWrite_button);
			this.Controls.Add(this.No_button);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.New_label);
			this.Controls.Add(this.Current_label);
			this.Controls.Add(this.Msg_label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_OverWriteConfirm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "XXXの上書きの確認";
			this.Load += new System.EventHandler(this.Load_Form_OverWriteConfirm);
			this.ResumeLayout(false);

		}
		#endregion

		public Form_OverWriteConfirm(Form_OverWriteConfirm.enumType inType, string inSourcePath, string inDistnationPath)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			Type = inType;
			SourcePath = inSourcePath;
			DistnationPath = inDistnationPath;
		}

		private void Load_Form_OverWriteConfirm(object sender, System.EventArgs e)
		{
			// 既にあるファイル・ディレクトリのパス
			string strFilePath = System.IO.Path.GetFileName(SourcePath);

			// 種別
			string Adj = "";

			if ( Type == enumType.File) {
				SourceFileInfo = new System.IO.FileInfo( SourcePath);
				DistnationFileInfo = new System.IO.FileInfo( DistnationPath);
				Adj = "ファイル";
				// ToString("N") adds group separators and two decimals, so 1234 bytes shows as
				// 1,234.00; FileInfo.Length throws when the file does not exist, so in file mode
				// both paths must name existing files when the form loads.
				CurrnetDetail_label.Text = "サイズ：" + SourceFileInfo.Length.ToString("N") + "バイト\r\n作成日付:" + SourceFileInfo.LastWriteTime.ToString();
				NewDetail_label.Text = "サイズ：" + DistnationFileInfo.Length.ToString("N") + "バイト\r\n作成日付:" + DistnationFileInfo.LastWriteTime.ToString();
			} else if ( Type == enumType.Directory) { 
				SourceDirectoryInfo = new System.IO.DirectoryInfo( SourcePath);
				DistnationDirectoryInfo = new System.IO.DirectoryInfo( DistnationPath);
				Adj = "フォルダ";
				// フォルダ種別では、サイズ・時刻の情報を出力しない。合致判定に入れてしまうと同じ場合、上書きOKになってしまうため。
				CurrnetDetail_label.Text = "現在のフォルダのファイルと移動またはコピーしようとしているフォルダのファイルが同じ名前の場合、新しいファイルで上書きされます。\r\nフォルダを移動またはコピーしますか？";
				Current_label.Visible = false;
				// In folder mode only Msg_label and CurrnetDetail_label stay visible, and the
				// latter holds the explanation instead of size details.
				New_label.Visible = false;
				NewDetail_label.Visible = false;
			}

			
			// The title and three labels are rebuilt from Adj for either kind, which replaces the
			// designer placeholder texts; in folder mode two of these labels are hidden.
			this.Text = Adj + "の上書き確認";
			Msg_label.Text = "このフォルダには既に 「 " + strFilePath + " 」" + Adj + " が存在します。";
			Current_label.Text = "現在の" + Adj;
			New_label.Text = "に次の新しい" + Adj + "を上書きしますか？";

		}
	}
}
