namespace RensaVio
{
	partial class FormTextEdit
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTextEdit));
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.Cancel_button = new System.Windows.Forms.Button();
			this.OK_button = new System.Windows.Forms.Button();
			this.TextBox_panel1 = new System.Windows.Forms.Panel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.Edit_toolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			this.EditMenuAndMouseMenu_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.Undo_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Redo_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.Cut_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Copy_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Paste_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Delete_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Init_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.AllSelect_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Cut_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Copy_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Paste_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.Undo_toolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Redo_toolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.MaxCulumNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.MaxCulumLabel = new System.Windows.Forms.Label();
			this.MaxCulumCheckBox = new System.Windows.Forms.CheckBox();
			this.toolStrip1.SuspendLayout();
			this.EditMenuAndMouseMenu_contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MaxCulumNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(292, 28);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(185, 343);
			this.flowLayoutPanel1.TabIndex = 2;
			// 
			// Cancel_button
			// 
			this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_button.Location = new System.Drawing.Point(386, 380);
			this.Cancel_button.Name = "Cancel_button";
			this.Cancel_button.Size = new System.Drawing.Size(71, 23);
			this.Cancel_button.TabIndex = 7;
			this.Cancel_button.Text = "キャンセル";
			this.Cancel_button.UseVisualStyleBackColor = true;
			// 
			// OK_button
			// 
			this.OK_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_button.Location = new System.Drawing.Point(300, 380);
			this.OK_button.Name = "OK_button";
			this.OK_button.Size = new System.Drawing.Size(71, 23);
			this.OK_button.TabIndex = 6;
			this.OK_button.Text = "OK";
			this.OK_button.UseVisualStyleBackColor = true;
			// 
			// TextBox_panel1
			// 
			this.TextBox_panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.TextBox_panel1.BackColor = System.Drawing.SystemColors.Window;
			this.TextBox_panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.TextBox_panel1.Location = new System.Drawing.Point(3, 28);
			this.TextBox_panel1.Name = "TextBox_panel1";
			this.TextBox_panel1.Size = new System.Drawing.Size(287, 343);
			this.TextBox_panel1.TabIndex = 1;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.Edit_toolStripDropDownButton,
			this.toolStripSeparator1,
			this.Cut_ToolStripButton,
			this.Copy_ToolStripButton,
			this.Paste_ToolStripButton,
			this.toolStripSeparator3,
			this.Undo_toolStripButton,
			this.Redo_toolStripButton,
			this.toolStripSeparator2});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(477, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// Edit_toolStripDropDownButton
			// 
			this.Edit_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.Edit_toolStripDropDownButton.DropDown = this.EditMenuAndMouseMenu_contextMenuStrip;
			this.Edit_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Edit_toolStripDropDownButton.Name = "Edit_toolStripDropDownButton";
			this.Edit_toolStripDropDownButton.Size = new System.Drawing.Size(42, 22);
			this.Edit_toolStripDropDownButton.Text = "編集";
			// 
			// EditMenuAndMouseMenu_contextMenuStrip
			// 
			this.EditMenuAndMouseMenu_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.Undo_ToolStripMenuItem,
			this.Redo_ToolStripMenuItem,
			this.toolStripSeparator4,
			this.Cut_toolStripMenuItem,
			this.Copy_ToolStripMenuItem,
			this.Paste_ToolStripMenuItem,
			this.Delete_ToolStripMenuItem,
			this.Init_ToolStripMenuItem,
			this.toolStripSeparator5,
			this.AllSelect_ToolStripMenuItem});
			this.EditMenuAndMouseMenu_contextMenuStrip.Name = "EditMenuAndMouseMenu_contextMenuStrip1";
			this.EditMenuAndMouseMenu_contextMenuStrip.OwnerItem = this.Edit_toolStripDropDownButton;
			this.EditMenuAndMouseMenu_contextMenuStrip.Size = new System.Drawing.Size(167, 192);
			// 
			// Undo_ToolStripMenuItem
			// 
			this.Undo_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Undo_ToolStripMenuItem.Image")));
			this.Undo_ToolStripMenuItem.Name = "Undo_ToolStripMenuItem";
			this.Undo_ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Z";
			this.Undo_ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.Undo_ToolStripMenuItem.Text = "元に戻す(&U)";
			this.Undo_ToolStripMenuItem.Click += new System.EventHandler(this.Undo_ToolStripMenuItem_Click);
			// 
			// Redo_ToolStripMenuItem
			// 
			this.Redo_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Redo_ToolStripMenuItem.Image")));
			this.Redo_ToolStripMenuItem.Name = "Redo_ToolStripMenuItem";
			this.Redo_ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
			this.Redo_ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.Redo_ToolStripMenuItem.Text = "やり直し(&R)";
			this.Redo_ToolStripMenuItem.Click += new System.EventHandler(this.Redo_ToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(163, 6);
			// 
			// Cut_toolStripMenuItem
			// 
			this.Cut_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Cut_toolStripMenuItem.Image")));
			this.Cut_toolStripMenuItem.Name = "Cut_toolStripMenuItem";
			this.Cut_toolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
			this.Cut_toolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.Cut_toolStripMenuItem.Text = "切り取り(&T)";
			this.Cut_toolStripMenuItem.Click += new System.EventHandler(this.Cut_toolStripMenuItem_Click);
			// 
			// Copy_ToolStripMenuItem
			// 
			this.Copy_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Copy_ToolStripMenuItem.Image")));
			this.Copy_ToolStripMenuItem.Name = "Copy_ToolStripMenuItem";
			this.Copy_ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
			this.Copy_ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.Copy_ToolStripMenuItem.Text = "コピー(&C)";
			this.Copy_ToolStripMenuItem.Click += new System.EventHandler(this.Copy_ToolStripMenuItem_Click);
			// 
			// Paste_ToolStripMenuItem
			// 
			this.Paste_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Paste_ToolStripMenuItem.Image")));
			this.Paste_ToolStripMenuItem.Name = "Paste_ToolStripMenuItem";
			this.Paste_ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
			this.Paste_ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.Paste_ToolStripMenuItem.Text = "貼り付け(&P)";
			this.Paste_ToolStripMenuItem.Click += new System.EventHandler(this.Paste_ToolStripMenuItem_Click);
			// 
			// Delete_ToolStripMenuItem
			// 
			this.Delete_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Delete_ToolStripMenuItem.Image")));
			this.Delete_ToolStripMenuItem.Name = "Delete_ToolStripMenuItem";
			this.Delete_ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.Delete_ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.Delete_ToolStripMenuItem.Text = "削除(&L)";
			this.Delete_ToolStripMenuItem.Click += new System.EventHandler(this.Delete_ToolStripMenuItem_Click);
			// 
			// Init_ToolStripMenuItem
			// 
			this.Init_ToolStripMenuItem.Name = "Init_ToolStripMenuItem";
			this.Init_ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.Init_ToolStripMenuItem.Text = "最初に戻す( &I )";
			this.Init_ToolStripMenuItem.Click += new System.EventHandler(this.Init_ToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(163, 6);
			// 
			// AllSelect_ToolStripMenuItem
			// 
			this.AllSelect_ToolStripMenuItem.Name = "AllSelect_ToolStripMenuItem";
			this.AllSelect_ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
			this.AllSelect_ToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
			this.AllSelect_ToolStripMenuItem.Text = "すべて選択";
			this.AllSelect_ToolStripMenuItem.Click += new System.EventHandler(this.AllSelect_ToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// Cut_ToolStripButton
			// 
			this.Cut_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Cut_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Cut_ToolStripButton.Image")));
			this.Cut_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Cut_ToolStripButton.Name = "Cut_ToolStripButton";
			this.Cut_ToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.Cut_ToolStripButton.Text = "切り取り(Ctrl+X)";
			this.Cut_ToolStripButton.Click += new System.EventHandler(this.Click_Cut_ToolStripButton);
			// 
			// Copy_ToolStripButton
			// 
			this.Copy_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Copy_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Copy_ToolStripButton.Image")));
			this.Copy_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Copy_ToolStripButton.Name = "Copy_ToolStripButton";
			this.Copy_ToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.Copy_ToolStripButton.Text = "コピー(Ctrl+C)";
			this.Copy_ToolStripButton.Click += new System.EventHandler(this.Click_Copy_ToolStripButton);
			// 
			// Paste_ToolStripButton
			// 
			this.Paste_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Paste_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Paste_ToolStripButton.Image")));
			this.Paste_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Paste_ToolStripButton.Name = "Paste_ToolStripButton";
			this.Paste_ToolStripButton.Size = new System.Drawing.Size(23, 22);
			this.Paste_ToolStripButton.Text = "貼り付け(Ctrl+V)";
			this.Paste_ToolStripButton.Click += new System.EventHandler(this.Click_Paste_ToolStripButton);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// Undo_toolStripButton
			// 
			this.Undo_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Undo_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Undo_toolStripButton.Image")));
			this.Undo_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Undo_toolStripButton.Name = "Undo_toolStripButton";
			this.Undo_toolStripButton.Size = new System.Drawing.Size(23, 22);
			this.Undo_toolStripButton.Text = "元に戻す(Ctrl+Z)";
			this.Undo_toolStripButton.Click += new System.EventHandler(this.Click_Undo_toolStripButton);
			// 
			// Redo_toolStripButton
			// 
			this.Redo_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Redo_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Redo_toolStripButton.Image")));
			this.Redo_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Redo_toolStripButton.Name = "Redo_toolStripButton";
			this.Redo_toolStripButton.Size = new System.Drawing.Size(23, 22);
			this.Redo_toolStripButton.Text = "やり直し(Ctrl+Y)";
			this.Redo_toolStripButton.Click += new System.EventHandler(this.Click_Redo_toolStripButton);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// MaxCulumNumericUpDown
			// 
			this.MaxCulumNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.MaxCulumNumericUpDown.Location = new System.Drawing.Point(167, 380);
			this.MaxCulumNumericUpDown.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			0});
			this.MaxCulumNumericUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.MaxCulumNumericUpDown.Name = "MaxCulumNumericUpDown";
			this.MaxCulumNumericUpDown.Size = new System.Drawing.Size(40, 19);
			this.MaxCulumNumericUpDown.TabIndex = 5;
			this.MaxCulumNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.MaxCulumNumericUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// MaxCulumLabel
			// 
			this.MaxCulumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.MaxCulumLabel.AutoSize = true;
			this.MaxCulumLabel.Location = new System.Drawing.Point(132, 382);
			this.MaxCulumLabel.Name = "MaxCulumLabel";
			this.MaxCulumLabel.Size = new System.Drawing.Size(29, 12);
			this.MaxCulumLabel.TabIndex = 4;
			this.MaxCulumLabel.Text = "桁数";
			// 
			// MaxCulumCheckBox
			// 
			this.MaxCulumCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.MaxCulumCheckBox.AutoSize = true;
			this.MaxCulumCheckBox.Location = new System.Drawing.Point(12, 381);
			this.MaxCulumCheckBox.Name = "MaxCulumCheckBox";
			this.MaxCulumCheckBox.Size = new System.Drawing.Size(114, 16);
			this.MaxCulumCheckBox.TabIndex = 3;
			this.MaxCulumCheckBox.Text = "最大桁数設定あり";
			this.MaxCulumCheckBox.UseVisualStyleBackColor = true;
			this.MaxCulumCheckBox.CheckedChanged += new System.EventHandler(this.CheckedChanged_MaxCulumCheckBox);
			// 
			// FormTextEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel_button;
			this.ClientSize = new System.Drawing.Size(477, 408);
			this.Controls.Add(this.MaxCulumCheckBox);
			this.Controls.Add(this.MaxCulumLabel);
			this.Controls.Add(this.MaxCulumNumericUpDown);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.TextBox_panel1);
			this.Controls.Add(this.OK_button);
			this.Controls.Add(this.Cancel_button);
			this.Controls.Add(this.flowLayoutPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormTextEdit";
			this.ShowInTaskbar = false;
			this.Text = "テキスト編集";
			this.Activated += new System.EventHandler(this.FormTextEditActivated_);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosed_FormTextEdit);
			this.Load += new System.EventHandler(this.Load_FormTextEdit);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.EditMenuAndMouseMenu_contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MaxCulumNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button Cancel_button;
		private System.Windows.Forms.Button OK_button;
		private System.Windows.Forms.Panel TextBox_panel1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton Redo_toolStripButton;
		private System.Windows.Forms.ToolStripButton Undo_toolStripButton;
		private System.Windows.Forms.ToolStripDropDownButton Edit_toolStripDropDownButton;
		private System.Windows.Forms.ContextMenuStrip EditMenuAndMouseMenu_contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem Cut_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Copy_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Paste_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Undo_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Redo_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem AllSelect_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Delete_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Init_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton Cut_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Copy_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Paste_ToolStripButton;
		private System.Windows.Forms.NumericUpDown MaxCulumNumericUpDown;
		private System.Windows.Forms.Label MaxCulumLabel;
		private System.Windows.Forms.CheckBox MaxCulumCheckBox;
	}
}
