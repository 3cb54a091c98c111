/*
 * Shows a key-help list over the fullscreen or slideshow view and passes every key pressed in it
 * on to the parent view. The constructor reads the parent's NowLargePictureWindow flag and picks
 * either the rotation rows or the slideshow rows; the rows shared by both modes come before and
 * after that block. KeyPreview is on, so the form's KeyDown handler sees each key before the list
 * does. When the window closes, it clears the parent's KeyMenuShow flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RensaVio
{
	/// <summary>
	/// フルスクリーン表示・スライドショーのキーヘルプ画面（Hキーで表示）
	/// </summary>
	/// <remarks>
	/// 一覧は Form_PictureEnlarge.KeyDownProcess_Excute が今の表示モードで受け付けるキー。
	/// この画面で押されたキーも親に渡すので、表示中でも親と同じ操作ができる。
	/// </remarks>
	public partial class Form_KeyMenu_Form_PictureEnlarge : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView_KeyMenu;
		private System.Windows.Forms.ColumnHeader columnHeader_Key;
		private System.Windows.Forms.ColumnHeader columnHeader_Operation;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The parent view. It must not be null, because the constructor reads
		/// NowLargePictureWindow from it right after storing it.
		/// </summary>
		private Form_PictureEnlarge CallForm_PictureEnlarge;

		public Form_KeyMenu_Form_PictureEnlarge(Form_PictureEnlarge inCallForm_PictureEnlarge)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			CallForm_PictureEnlarge = inCallForm_PictureEnlarge;

			// 全モード共通
			AddKeyMenu("C", "閉じる");
			AddKeyMenu("H", "キーヘルプ表示");
			AddKeyMenu("M", "地図表示 ON/OFF");
			// When the flag is true, the parent is the enlarged-picture view and only the two
			// rotation keys are added; when it is false, the slideshow control rows are added. The
			// window title changes to match.
			if (CallForm_PictureEnlarge.NowLargePictureWindow)
			{
				// 画像拡大表示の場合
				this.Text = "キーヘルプ：フルスクリーン";
				AddKeyMenu("L", "画像を左に90度回転");
				AddKeyMenu("R", "画像を右に90度回転");
			}
			else
			{
				// スライドショーの場合
				this.Text = "キーヘルプ：スライドショー";
				AddKeyMenu("Home", "最初へ");
				AddKeyMenu("－(テンキー)", "巻き戻し");
				AddKeyMenu("BackSpace", "逆再生");
				AddKeyMenu("←", "ステップバック");
				AddKeyMenu("Space", "停止");
				AddKeyMenu("→", "ステップ送り");
				AddKeyMenu("Enter", "再生");
				AddKeyMenu("＋(テンキー)", "早送り");
				AddKeyMenu("End", "最後へ");
				AddKeyMenu("↑", "切替時間を短く");
				AddKeyMenu("↓", "切替時間を長く");
				AddKeyMenu("PageDown", "表示順を次へ");
				AddKeyMenu("PageUp", "表示順を前へ");
				AddKeyMenu("T", "ツールバーの表示/非表示");
			}
			AddKeyMenu("S", "ウィンドウ枠の表示/非表示");
			AddKeyMenu("Esc", "キーヘルプを閉じる");
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.listView_KeyMenu = new System.Windows.Forms.ListView();
			this.columnHeader_Key = new System.Windows.Forms.ColumnHeader();
			this.columnHeader_Operation = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listView_KeyMenu
			// 
			this.listView_KeyMenu.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Key,
            this.columnHeader_Operation});
			this.listView_KeyMenu.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView_KeyMenu.FullRowSelect = true;
			this.listView_KeyMenu.GridLines = true;
			this.listView_KeyMenu.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView_KeyMenu.Location = new System.Drawing.Point(0, 0);
			this.listView_KeyMenu.MultiSelect = false;
			this.listView_KeyMenu.Name = "listView_KeyMenu";
			this.listView_KeyMenu.Size = new System.Drawing.Size(284, 361);
			this.listView_KeyMenu.TabIndex = 0;
			this.listView_KeyMenu.UseCompatibleStateImageBehavior = false;
			this.listView_KeyMenu.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_Key
			// 
			this.columnHeader_Key.Text = "キー";
			this.columnHeader_Key.Width = 90;
			// 
			// columnHeader_Operation
			// 
			this.columnHeader_Operation.Text = "操作";
			this.columnHeader_Operation.Width = 170;
			// 
			// Form_KeyMenu_Form_PictureEnlarge
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 361);
			this.Controls.Add(this.listView_KeyMenu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "Form_KeyMenu_Form_PictureEnlarge";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "キーヘルプ";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosed_Form_KeyMenu_Form_PictureEnlarge);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_Form_KeyMenu_Form_PictureEnlarge);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// キー一覧に1行追加
		/// </summary>
		private void AddKeyMenu(string inKey, string inOperation)
		{
			// Each row has two subitems, the key in the first column and the operation in the
			// second. Rows appear in the order the constructor adds them.
			this.listView_KeyMenu.Items.Add(new ListViewItem(new string[] { inKey, inOperation }));
		}

		private void KeyDown_Form_KeyMenu_Form_PictureEnlarge(object sender, KeyEventArgs e)
		{
			// キーは全て親に渡す（一覧の矢印キー移動などはさせない）
			CallForm_PictureEnlarge.KeyDownProcess_Excute(e.KeyData);
			// Marking the key handled stops the ListView from also acting on it, for example
			// moving the selection with the arrow keys.
			e.Handled = true;
		}

		private void FormClosed_Form_KeyMenu_Form_PictureEnlarge(object sender, FormClosedEventArgs e)
		{
			// ×で閉じられても、次のHキーで再び開けるようにする
			CallForm_PictureEnlarge.KeyMenuShow = false;
		}
	}
}
