/*
 * Shows a dialog where the user enters a key in four parts, and stores the parts in the shared
 * init data when OK is clicked. Every text box change runs the same completeness check, which
 * turns the OK button on or off. The OK handler runs that check again before it writes. The form
 * logs the entry but does not judge whether the key is valid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RensaVio
{
	/// <summary>
	/// ライセンスキー入力画面（「寄付」メニュー）
	/// </summary>
	/// <remarks>
	/// 入力されたキーを initData.Dt.LicenseKeyArray（4文字×4つ）に入れるだけ。
	/// 終了時に初期値ファイルへ保存され、次回起動時から有効になる。キーの判定はここでは行わない。
	/// </remarks>
	public partial class Form_LicenseKeyInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_Title;
		private System.Windows.Forms.TextBox textBox_Key1;
		private System.Windows.Forms.TextBox textBox_Key2;
		private System.Windows.Forms.TextBox textBox_Key3;
		private System.Windows.Forms.TextBox textBox_Key4;
		private System.Windows.Forms.Label label_Separator1;
		private System.Windows.Forms.Label label_Separator2;
		private System.Windows.Forms.Label label_Separator3;
		private System.Windows.Forms.Label label_Note;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		/// <summary>キーの保存先の初期値データ</summary>
		private Class_SetInitData InitData;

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
			this.label_Title = new System.Windows.Forms.Label();
			this.textBox_Key1 = new System.Windows.Forms.TextBox();
			this.label_Separator1 = new System.Windows.Forms.Label();
			this.textBox_Key2 = new System.Windows.Forms.TextBox();
			this.label_Separator2 = new System.Windows.Forms.Label();
			this.textBox_Key3 = new System.Windows.Forms.TextBox();
			this.label_Separator3 = new System.Windows.Forms.Label();
			this.textBox_Key4 = new System.Windows.Forms.TextBox();
			this.label_Note = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Title
			// 
			this.label_Title.Location = new System.Drawing.Point(12, 12);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(300, 30);
			this.label_Title.TabIndex = 0;
			this.label_Title.Text = "寄付のお礼にお知らせしたライセンスキー（4文字×4）を入力してください。";
			// 
			// textBox_Key1
			// 
			this.textBox_Key1.Location = new System.Drawing.Point(14, 48);
			this.textBox_Key1.MaxLength = 4;
			this.textBox_Key1.Name = "textBox_Key1";
			this.textBox_Key1.Size = new System.Drawing.Size(56, 19);
			this.textBox_Key1.TabIndex = 1;
			this.textBox_Key1.TextChanged += new System.EventHandler(this.TextChanged_textBox_Key);
			// 
			// label_Separator1
			// 
			this.label_Separator1.AutoSize = true;
			this.label_Separator1.Location = new System.Drawing.Point(74, 51);
			this.label_Separator1.Name = "label_Separator1";
			this.label_Separator1.Size = new System.Drawing.Size(11, 12);
			this.label_Separator1.TabIndex = 2;
			this.label_Separator1.Text = "-";
			// 
			// textBox_Key2
			// 
			this.textBox_Key2.Location = new System.Drawing.Point(90, 48);
			this.textBox_Key2.MaxLength = 4;
			this.textBox_Key2.Name = "textBox_Key2";
			this.textBox_Key2.Size = new System.Drawing.Size(56, 19);
			this.textBox_Key2.TabIndex = 3;
			this.textBox_Key2.TextChanged += new System.EventHandler(this.TextChanged_textBox_Key);
			// 
			// label_Separator2
			// 
			this.label_Separator2.AutoSize = true;
			this.label_Separator2.Location = new System.Drawing.Point(150, 51);
			this.label_Separator2.Name = "label_Separator2";
			this.label_Separator2.Size = new System.Drawing.Size(11, 12);
			this.label_Separator2.TabIndex = 4;
			this.label_Separator2.Text = "-";
			// 
			// textBox_Key3
			// 
			this.textBox_Key3.Location = new System.Drawing.Point(166, 48);
			this.textBox_Key3.MaxLength = 4;
			this.textBox_Key3.Name = "textBox_Key3";
			this.textBox_Key3.Size = new System.Drawing.Size(56, 19);
			this.textBox_Key3.TabIndex = 5;
			this.textBox_Key3.TextChanged += new System.EventHandler(this.TextChanged_textBox_Key);
			// 
			// label_Separator3
			// 
			this.label_Separator3.AutoSize = true;
			this.label_Separator3.Location = new System.Drawing.Point(226, 51);
			this.label_Separator3.Name = "label_Separator3";
			this.label_Separator3.Size = new System.Drawing.Size(11, 12);
			this.label_Separator3.TabIndex = 6;
			this.label_Separator3.Text = "-";
			// 
			// textBox_Key4
			// 
			this.textBox_Key4.Location = new System.Drawing.Point(242, 48);
			this.textBox_Key4.MaxLength = 4;
			this.textBox_Key4.Name = "textBox_Key4";
			this.textBox_Key4.Size = new System.Drawing.Size(56, 19);
			this.textBox_Key4.TabIndex = 7;
			this.textBox_Key4.TextChanged += new System.EventHandler(this.TextChanged_textBox_Key);
			// 
			// label_Note
			// 
			this.label_Note.Location = new System.Drawing.Point(12, 78);
			this.label_Note.Name = "label_Note";
			this.label_Note.Size = new System.Drawing.Size(300, 18);
			this.label_Note.TabIndex = 8;
			this.label_Note.Text = "入力したライセンスキーは次回の起動時から有効になります。";
			// 
			// button_OK
			// 
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Enabled = false;
			this.button_OK.Location = new System.Drawing.Point(156, 106);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 9;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.Click_button_OK);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(237, 106);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 10;
			this.button_Cancel.Text = "キャンセル";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Form_LicenseKeyInput
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(324, 141);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_Note);
			this.Controls.Add(this.textBox_Key4);
			this.Controls.Add(this.label_Separator3);
			this.Controls.Add(this.textBox_Key3);
			this.Controls.Add(this.label_Separator2);
			this.Controls.Add(this.textBox_Key2);
			this.Controls.Add(this.label_Separator1);
			this.Controls.Add(this.textBox_Key1);
			this.Controls.Add(this.label_Title);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_LicenseKeyInput";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ライセンスキーの入力";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public Form_LicenseKeyInput(Class_SetInitData inInitData, Form1 inOwner)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Kept for Click_button_OK, which writes into InitData.Dt, so the caller must pass a
			// non-null object.
			InitData = inInitData;
		}

		/// <summary>
		/// 入力されたキー4つ。どれも4文字（URL用キー作成で各4文字を使う）の時だけ返し、それ以外は null。
		/// </summary>
		private string[] GetInputKeyArray()
		{
			// The parts are kept in box order 1 to 4. MaxLength is 4 on every box, so a typed part
			// that passes the length check is exactly four characters, for example "AB12".
			string[] keyArray = { textBox_Key1.Text, textBox_Key2.Text, textBox_Key3.Text, textBox_Key4.Text };
			foreach (string key in keyArray)
			{
				if (key.Length < 4)
				{
					return null;
				}
			}
			return keyArray;
		}

		private void TextChanged_textBox_Key(object sender, EventArgs e)
		{
			// 4つとも正しく入力されるまでOKは押せない
			button_OK.Enabled = (GetInputKeyArray() != null);
		}

		private void Click_button_OK(object sender, EventArgs e)
		{
			// The key is read again rather than cached from the last TextChanged, so the stored
			// value matches the boxes at click time.
			string[] keyArray = GetInputKeyArray();
			if (keyArray != null)
			{
				// 保存は終了時（Class_SetInitData.WriteDt）
				InitData.Dt.LicenseKeyArray = keyArray;
				// The log is written only when keys were actually assigned.
				Form1.LogOut.LogStringOut("Form_LicenseKeyInput", "ライセンスキーを入力した（次回起動時から有効）");
			}
		}
	}
}
