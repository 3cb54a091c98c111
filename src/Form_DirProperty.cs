/*
 * Builds a folder property dialog. The constructor fills in the name, parent path, type and three
 * timestamps from a DirectoryInfo. It then calls CountDir once, which walks the subtree and adds
 * to the three counters. Those counters then fill the size and contents labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace RensaVio
{
	/// <summary>
	/// フォルダのプロパティ画面
	/// </summary>
	/// 
	///          System.Windows.Forms.Form
	///    ⇒ RensaVio.Form_DirProperty
	/// 
	public partial class Form_DirProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_BasicProperty;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox_DirName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_DirType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox_DirPath;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label_DirSize;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label_DirContents;
		private System.Windows.Forms.Label label_DirCreateDateTitle;
		private System.Windows.Forms.Label label_DirCreateDate;
		private System.Windows.Forms.Label label_DirWriteDateTitle;
		private System.Windows.Forms.Label label_DirWriteDate;
		private System.Windows.Forms.Label label_DirAccessDateTitle;
		private System.Windows.Forms.Label label_DirAccessDate;

		/// <summary>フォルダ内（サブフォルダ含む）のファイル数</summary>
		private long FileCount = 0;
		/// <summary>フォルダ内（サブフォルダ含む）のフォルダ数</summary>
		private long DirCount = 0;
		/// <summary>フォルダ内（サブフォルダ含む）のファイルサイズ合計</summary>
		private long TotalSize = 0;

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

		/// <summary>
		///     フォルダのプロパティ画面を開く
		/// </summary>
		/// <param name="dirFullPath">フォルダのフルパス（存在しなければ DirectoryNotFoundException）</param>
		public Form_DirProperty(string dirFullPath)
		{
			// Must run first, because every label and text box set below is created here.
			InitializeComponent();

			DirectoryInfo dirinfo = new DirectoryInfo(dirFullPath);
			// The check comes before any display, so a missing folder throws out of the
			// constructor and the caller must catch it.
			if (!dirinfo.Exists)
			{
				throw new DirectoryNotFoundException(dirFullPath);
			}

			//表示
			textBox_DirName.Text = dirinfo.Name;
			// Prefixes the designer title "のプロパティ", so a folder named Docs gives "Docs のプロパティ".
			this.Text = dirinfo.Name + " " + this.Text;
			// A drive root has no parent, so its location shows empty.
			textBox_DirPath.Text = (dirinfo.Parent != null) ? dirinfo.Parent.FullName : "";

			label_DirType.Text = RensaVio.Form1.WinApi.GetTypeName(dirinfo.FullName);
			// 種類が取れない場合
			if (label_DirType.Text == "")
			{
				label_DirType.Text = "ファイル フォルダ";
			}

			label_DirCreateDate.Text = dirinfo.CreationTime.ToLongDateString() + " " + dirinfo.CreationTime.ToLongTimeString();
			label_DirWriteDate.Text = dirinfo.LastWriteTime.ToLongDateString() + " " + dirinfo.LastWriteTime.ToLongTimeString();
			label_DirAccessDate.Text = dirinfo.LastAccessTime.ToLongDateString() + " " + dirinfo.LastAccessTime.ToLongTimeString();

			//サブフォルダも含めて数える
			CountDir(dirinfo);
			// The counters start at 0 and are filled only by the CountDir call above. With N0
			// under the current culture, 1234567 shows as "1,234,567バイト".
			label_DirSize.Text = TotalSize.ToString("N0") + "バイト";
			label_DirContents.Text = "ファイル数 " + FileCount.ToString("N0") + "、フォルダ数 " + DirCount.ToString("N0");
		}

		/// <summary>
		/// フォルダ内のファイル数・フォルダ数・サイズ合計をサブフォルダまで数える
		/// </summary>
		/// <remarks>読めないフォルダの中は数えない。リンク（ジャンクション等）の先には入らない。</remarks>
		private void CountDir(DirectoryInfo inDir)
		{
			DirectoryInfo[] subDirs;
			try
			{
				// Files are counted before GetDirectories. If it throws partway, the files already
				// added stay in the totals.
				foreach (FileInfo file in inDir.GetFiles())
				{
					FileCount++;
					TotalSize += file.Length;
				}
				// Assigned inside the try, so the loop below runs only when both listings
				// succeeded.
				subDirs = inDir.GetDirectories();
			}
			catch (Exception ex)
			{
				// The failure is logged and the method returns, so nothing under an unreadable
				// folder is counted. The walk of its sibling folders goes on.
				Form1.LogOut.LogStringOut("Form_DirProperty", "フォルダが読めない:" + inDir.FullName + " ExceptMsg:" + ex.ToString());
				return;
			}

			foreach (DirectoryInfo subDir in subDirs)
			{
				// Every subfolder is counted, reparse points included. Only non-reparse folders
				// are entered, so a junction pointing back up the tree cannot recurse forever.
				DirCount++;
				if ((subDir.Attributes & FileAttributes.ReparsePoint) != FileAttributes.ReparsePoint)
				{
					CountDir(subDir);
				}
			}
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_BasicProperty = new System.Windows.Forms.TabPage();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox_DirName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label_DirType = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox_DirPath = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label_DirSize = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label_DirContents = new System.Windows.Forms.Label();
			this.label_DirCreateDateTitle = new System.Windows.Forms.Label();
			this.label_DirCreateDate = new System.Windows.Forms.Label();
			this.label_DirWriteDateTitle = new System.Windows.Forms.Label();
			this.label_DirWriteDate = new System.Windows.Forms.Label();
			this.label_DirAccessDateTitle = new System.Windows.Forms.Label();
			this.label_DirAccessDate = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage_BasicProperty.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage_BasicProperty);
			this.tabControl1.Location = new System.Drawing.Point(5, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(415, 240);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage_BasicProperty
			// 
			this.tabPage_BasicProperty.Controls.Add(this.label_DirAccessDate);
			this.tabPage_BasicProperty.Controls.Add(this.label_DirAccessDateTitle);
			this.tabPage_BasicProperty.Controls.Add(this.label_DirWriteDate);
			this.tabPage_BasicProperty.Controls.Add(this.label_DirWriteDateTitle);
			this.tabPage_BasicProperty.Controls.Add(this.label_DirCreateDate);
			this.tabPage_BasicProperty.Controls.Add(this.label_DirCreateDateTitle);
			this.tabPage_BasicProperty.Controls.Add(this.label_DirContents);
			this.tabPage_BasicProperty.Controls.Add(this.label5);
			this.tabPage_BasicProperty.Controls.Add(this.label_DirSize);
			this.tabPage_BasicProperty.Controls.Add(this.label8);
			this.tabPage_BasicProperty.Controls.Add(this.textBox_DirPath);
			this.tabPage_BasicProperty.Controls.Add(this.label3);
			this.tabPage_BasicProperty.Controls.Add(this.label_DirType);
			this.tabPage_BasicProperty.Controls.Add(this.label1);
			this.tabPage_BasicProperty.Controls.Add(this.textBox_DirName);
			this.tabPage_BasicProperty.Controls.Add(this.label4);
			this.tabPage_BasicProperty.Location = new System.Drawing.Point(4, 22);
			this.tabPage_BasicProperty.Name = "tabPage_BasicProperty";
			this.tabPage_BasicProperty.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_BasicProperty.Size = new System.Drawing.Size(407, 214);
			this.tabPage_BasicProperty.TabIndex = 0;
			this.tabPage_BasicProperty.Text = "フォルダ基本情報";
			this.tabPage_BasicProperty.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(31, 12);
			this.label4.TabIndex = 0;
			this.label4.Text = "名前:";
			// 
			// textBox_DirName
			// 
			this.textBox_DirName.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_DirName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_DirName.Location = new System.Drawing.Point(49, 12);
			this.textBox_DirName.Name = "textBox_DirName";
			this.textBox_DirName.ReadOnly = true;
			this.textBox_DirName.Size = new System.Drawing.Size(351, 12);
			this.textBox_DirName.TabIndex = 1;
			this.textBox_DirName.TabStop = false;
			this.textBox_DirName.Text = "…";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "種類:";
			// 
			// label_DirType
			// 
			this.label_DirType.AutoSize = true;
			this.label_DirType.Location = new System.Drawing.Point(47, 34);
			this.label_DirType.Name = "label_DirType";
			this.label_DirType.Size = new System.Drawing.Size(17, 12);
			this.label_DirType.TabIndex = 3;
			this.label_DirType.Text = "…";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "場所:";
			// 
			// textBox_DirPath
			// 
			this.textBox_DirPath.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_DirPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_DirPath.Location = new System.Drawing.Point(49, 56);
			this.textBox_DirPath.Name = "textBox_DirPath";
			this.textBox_DirPath.ReadOnly = true;
			this.textBox_DirPath.Size = new System.Drawing.Size(351, 12);
			this.textBox_DirPath.TabIndex = 5;
			this.textBox_DirPath.TabStop = false;
			this.textBox_DirPath.Text = "…";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(7, 100);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(36, 12);
			this.label8.TabIndex = 6;
			this.label8.Text = "サイズ:";
			// 
			// label_DirSize
			// 
			this.label_DirSize.AutoSize = true;
			this.label_DirSize.Location = new System.Drawing.Point(47, 100);
			this.label_DirSize.Name = "label_DirSize";
			this.label_DirSize.Size = new System.Drawing.Size(17, 12);
			this.label_DirSize.TabIndex = 7;
			this.label_DirSize.Text = "…";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 120);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(31, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "内容:";
			// 
			// label_DirContents
			// 
			this.label_DirContents.AutoSize = true;
			this.label_DirContents.Location = new System.Drawing.Point(47, 120);
			this.label_DirContents.Name = "label_DirContents";
			this.label_DirContents.Size = new System.Drawing.Size(17, 12);
			this.label_DirContents.TabIndex = 9;
			this.label_DirContents.Text = "…";
			// 
			// label_DirCreateDateTitle
			// 
			this.label_DirCreateDateTitle.AutoSize = true;
			this.label_DirCreateDateTitle.Location = new System.Drawing.Point(7, 150);
			this.label_DirCreateDateTitle.Name = "label_DirCreateDateTitle";
			this.label_DirCreateDateTitle.Size = new System.Drawing.Size(55, 12);
			this.label_DirCreateDateTitle.TabIndex = 10;
			this.label_DirCreateDateTitle.Text = "作成日時:";
			// 
			// label_DirCreateDate
			// 
			this.label_DirCreateDate.AutoSize = true;
			this.label_DirCreateDate.Location = new System.Drawing.Point(81, 150);
			this.label_DirCreateDate.Name = "label_DirCreateDate";
			this.label_DirCreateDate.Size = new System.Drawing.Size(17, 12);
			this.label_DirCreateDate.TabIndex = 11;
			this.label_DirCreateDate.Text = "…";
			// 
			// label_DirWriteDateTitle
			// 
			this.label_DirWriteDateTitle.AutoSize = true;
			this.label_DirWriteDateTitle.Location = new System.Drawing.Point(7, 171);
			this.label_DirWriteDateTitle.Name = "label_DirWriteDateTitle";
			this.label_DirWriteDateTitle.Size = new System.Drawing.Size(55, 12);
			this.label_DirWriteDateTitle.TabIndex = 12;
			this.label_DirWriteDateTitle.Text = "更新日時:";
			// 
			// label_DirWriteDate
			// 
			this.label_DirWriteDate.AutoSize = true;
			this.label_DirWriteDate.Location = new System.Drawing.Point(81, 171);
			this.label_DirWriteDate.Name = "label_DirWriteDate";
			this.label_DirWriteDate.Size = new System.Drawing.Size(17, 12);
			this.label_DirWriteDate.TabIndex = 13;
			this.label_DirWriteDate.Text = "…";
			// 
			// label_DirAccessDateTitle
			// 
			this.label_DirAccessDateTitle.AutoSize = true;
			this.label_DirAccessDateTitle.Location = new System.Drawing.Point(7, 192);
			this.label_DirAccessDateTitle.Name = "label_DirAccessDateTitle";
			this.label_DirAccessDateTitle.Size = new System.Drawing.Size(67, 12);
			this.label_DirAccessDateTitle.TabIndex = 14;
			this.label_DirAccessDateTitle.Text = "アクセス日時:";
			// 
			// label_DirAccessDate
			// 
			this.label_DirAccessDate.AutoSize = true;
			this.label_DirAccessDate.Location = new System.Drawing.Point(81, 192);
			this.label_DirAccessDate.Name = "label_DirAccessDate";
			this.label_DirAccessDate.Size = new System.Drawing.Size(17, 12);
			this.label_DirAccessDate.TabIndex = 15;
			this.label_DirAccessDate.Text = "…";
			// 
			// button_OK
			// 
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(341, 262);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 1;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			// 
			// Form_DirProperty
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_OK;
			this.ClientSize = new System.Drawing.Size(424, 297);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_DirProperty";
			this.ShowInTaskbar = false;
			this.Text = "のプロパティ";
			this.tabControl1.ResumeLayout(false);
			this.tabPage_BasicProperty.ResumeLayout(false);
			this.tabPage_BasicProperty.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
