/*
 * A modal dialog asks for a new folder name and offers earlier entries from GetString_History in
 * the combo box. The caller must set GetString_History before the form loads, because Load
 * iterates over it. When the dialog closes with OK, the typed text goes into GetString and is
 * checked against the characters the file system forbids in names. If any of them appear, a
 * message is shown and the close is cancelled so the user can edit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace RensaVio
{
	/// <summary>
	/// Form_GetFolderNameString の概要の説明です。
	/// </summary>
	public class Form_GetFolderNameString : System.Windows.Forms.Form
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private ComboBox GetStingPath_comboBox;
		private Button GetStringPath__Cancel_button;
		private Button GetStringPath_OkButton;
		private Label label_Title;

		public List<string> GetString_History;
		public string GetString;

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
			this.GetStingPath_comboBox = new System.Windows.Forms.ComboBox();
			this.GetStringPath__Cancel_button = new System.Windows.Forms.Button();
			this.GetStringPath_OkButton = new System.Windows.Forms.Button();
			this.label_Title = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// GetStingPath_comboBox
			// 
			this.GetStingPath_comboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GetStingPath_comboBox.FormattingEnabled = true;
			this.GetStingPath_comboBox.Location = new System.Drawing.Point(12, 28);
			this.GetStingPath_comboBox.Name = "GetStingPath_comboBox";
			this.GetStingPath_comboBox.Size = new System.Drawing.Size(287, 20);
			this.GetStingPath_comboBox.TabIndex = 0;
			// 
			// GetStringPath__Cancel_button
			// 
			this.GetStringPath__Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.GetStringPath__Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.GetStringPath__Cancel_button.Location = new System.Drawing.Point(230, 67);
			this.GetStringPath__Cancel_button.Name = "GetStringPath__Cancel_button";
			this.GetStringPath__Cancel_button.Size = new System.Drawing.Size(69, 24);
			this.GetStringPath__Cancel_button.TabIndex = 13;
			this.GetStringPath__Cancel_button.Text = "キャンセル";
			this.GetStringPath__Cancel_button.UseVisualStyleBackColor = true;
			// 
			// GetStringPath_OkButton
			// 
			this.GetStringPath_OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.GetStringPath_OkButton.BackColor = System.Drawing.SystemColors.Control;
			this.GetStringPath_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.GetStringPath_OkButton.Location = new System.Drawing.Point(143, 67);
			this.GetStringPath_OkButton.Name = "GetStringPath_OkButton";
			this.GetStringPath_OkButton.Size = new System.Drawing.Size(69, 24);
			this.GetStringPath_OkButton.TabIndex = 12;
			this.GetStringPath_OkButton.Text = "OK";
			this.GetStringPath_OkButton.UseVisualStyleBackColor = false;
			// 
			// label_Title
			// 
			this.label_Title.AutoSize = true;
			this.label_Title.Location = new System.Drawing.Point(15, 13);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(105, 12);
			this.label_Title.TabIndex = 14;
			this.label_Title.Text = "新しいフォルダの名前";
			// 
			// Form_GetFolderNameString
			// 
			this.AcceptButton = this.GetStringPath_OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(311, 103);
			this.Controls.Add(this.label_Title);
			this.Controls.Add(this.GetStringPath__Cancel_button);
			this.Controls.Add(this.GetStringPath_OkButton);
			this.Controls.Add(this.GetStingPath_comboBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_GetFolderNameString";
			this.ShowInTaskbar = false;
			this.Text = "フォルダの作成";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_GetStringPath);
			this.Load += new System.EventHandler(this.Load_Form_GetStringPath);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private System.ComponentModel.IContainer components = null;

		public Form_GetFolderNameString()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		private void Load_Form_GetStringPath(object sender, EventArgs e)
			{
				foreach (string hist_str in GetString_History)
					{
						GetStingPath_comboBox.Items.Add(hist_str);
					}
			}
		private void FormClosing_Form_GetStringPath(object sender, FormClosingEventArgs e)
			{
				if(this.DialogResult == DialogResult.OK)
					{
						GetString = GetStingPath_comboBox.Text;
						
						char[] invalid_char = Path.GetInvalidFileNameChars();
						// IndexOfAny returns -1 when no forbidden character occurs, so any index
						// of 0 or more rejects the name.
						if(GetString.IndexOfAny(invalid_char)<0)
							{}
						else
							{
								MessageBox.Show("使用できない文字を含んでいます。",this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand); 
								e.Cancel = true;
							}
					}
			}
	}
}
