namespace RensaVio
{
    partial class Form_PictureEnlarge
    {
        /// <summary>
        /// Windowsフォーム デザイナで生成されたコード
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_PictureEnlarge));
            this.PicureEnlarge_pictureBox = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip_FormEnlarge = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MapDsp_FormEnalargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Lrotate_FormEnalargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Rrotate_FormEnalargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Close_FormEnalargeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Form_PictureEnlarge_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripContainer_FormEnlarge = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip_FormEnlarge_SlideShow = new System.Windows.Forms.ToolStrip();
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar = new RensaVio.ToolStripTrackBar();
            this.toolStrip_FormEnlarge_SlideShow_toolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip_FormEnlarge_SlideShow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MapDsp_FormEnalargeSlideShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Close_FormEnalargeSlideShowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PicureEnlarge_pictureBox)).BeginInit();
            this.contextMenuStrip_FormEnlarge.SuspendLayout();
            this.toolStripContainer_FormEnlarge.ContentPanel.SuspendLayout();
            this.toolStripContainer_FormEnlarge.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer_FormEnlarge.SuspendLayout();
            this.toolStrip_FormEnlarge_SlideShow.SuspendLayout();
            this.contextMenuStrip_FormEnlarge_SlideShow.SuspendLayout();
            this.SuspendLayout();
            // 
            // PicureEnlarge_pictureBox
            // 
            this.PicureEnlarge_pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PicureEnlarge_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.PicureEnlarge_pictureBox.Name = "PicureEnlarge_pictureBox";
            this.PicureEnlarge_pictureBox.Size = new System.Drawing.Size(569, 402);
            this.PicureEnlarge_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicureEnlarge_pictureBox.TabIndex = 0;
            this.PicureEnlarge_pictureBox.TabStop = false;
            // 
            // contextMenuStrip_FormEnlarge
            // 
            this.contextMenuStrip_FormEnlarge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapDsp_FormEnalargeToolStripMenuItem,
            this.Lrotate_FormEnalargeToolStripMenuItem,
            this.Rrotate_FormEnalargeToolStripMenuItem,
            this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem,
            this.Close_FormEnalargeToolStripMenuItem});
            this.contextMenuStrip_FormEnlarge.Name = "contextMenuStrip_FormEnlarge";
            this.contextMenuStrip_FormEnlarge.Size = new System.Drawing.Size(172, 114);
            // 
            // MapDsp_FormEnalargeToolStripMenuItem
            // 
            this.MapDsp_FormEnalargeToolStripMenuItem.Name = "MapDsp_FormEnalargeToolStripMenuItem";
            this.MapDsp_FormEnalargeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.MapDsp_FormEnalargeToolStripMenuItem.Text = "地図表示(&M)";
            this.MapDsp_FormEnalargeToolStripMenuItem.Click += new System.EventHandler(this.Click_MapDsp_ToolStripMenuItem);
            // 
            // Lrotate_FormEnalargeToolStripMenuItem
            // 
            this.Lrotate_FormEnalargeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Lrotate_FormEnalargeToolStripMenuItem.Image")));
            this.Lrotate_FormEnalargeToolStripMenuItem.Name = "Lrotate_FormEnalargeToolStripMenuItem";
            this.Lrotate_FormEnalargeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.Lrotate_FormEnalargeToolStripMenuItem.Text = "左　90°回転(&L)";
            this.Lrotate_FormEnalargeToolStripMenuItem.Click += new System.EventHandler(this.Click_Lrotate_ToolStripMenuItem);
            // 
            // Rrotate_FormEnalargeToolStripMenuItem
            // 
            this.Rrotate_FormEnalargeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Rrotate_FormEnalargeToolStripMenuItem.Image")));
            this.Rrotate_FormEnalargeToolStripMenuItem.Name = "Rrotate_FormEnalargeToolStripMenuItem";
            this.Rrotate_FormEnalargeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.Rrotate_FormEnalargeToolStripMenuItem.Text = "右　90°回転(&R)";
            this.Rrotate_FormEnalargeToolStripMenuItem.Click += new System.EventHandler(this.Click_Rrotate_ToolStripMenuItem);
            // 
            // Change_FormEnalargeFormBorderSizable_ToolStripMenuItem
            // 
            this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem.Name = "Change_FormEnalargeFormBorderSizable_ToolStripMenuItem";
            this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem.Text = "サイズ変更 可能(&S)";
            this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem.Click += new System.EventHandler(this.Click_Change_FormBorderSizable_ToolStripMenuItem);
            // 
            // Close_FormEnalargeToolStripMenuItem
            // 
            this.Close_FormEnalargeToolStripMenuItem.Name = "Close_FormEnalargeToolStripMenuItem";
            this.Close_FormEnalargeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.Close_FormEnalargeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.Close_FormEnalargeToolStripMenuItem.Text = "閉じる(&C)";
            this.Close_FormEnalargeToolStripMenuItem.Click += new System.EventHandler(this.Click_Close_ToolStripMenuItem);
            // 
            // Form_PictureEnlarge_textBox
            // 
            this.Form_PictureEnlarge_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Form_PictureEnlarge_textBox.BackColor = System.Drawing.SystemColors.Control;
            this.Form_PictureEnlarge_textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Form_PictureEnlarge_textBox.Location = new System.Drawing.Point(0, 402);
            this.Form_PictureEnlarge_textBox.Name = "Form_PictureEnlarge_textBox";
            this.Form_PictureEnlarge_textBox.ReadOnly = true;
            this.Form_PictureEnlarge_textBox.Size = new System.Drawing.Size(566, 12);
            this.Form_PictureEnlarge_textBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(449, 402);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "( H　でキーヘルプ表示 )";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripContainer_FormEnlarge
            // 
            // 
            // toolStripContainer_FormEnlarge.ContentPanel
            // 
            this.toolStripContainer_FormEnlarge.ContentPanel.Controls.Add(this.label1);
            this.toolStripContainer_FormEnlarge.ContentPanel.Controls.Add(this.Form_PictureEnlarge_textBox);
            this.toolStripContainer_FormEnlarge.ContentPanel.Controls.Add(this.PicureEnlarge_pictureBox);
            this.toolStripContainer_FormEnlarge.ContentPanel.Size = new System.Drawing.Size(569, 414);
            this.toolStripContainer_FormEnlarge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer_FormEnlarge.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer_FormEnlarge.Name = "toolStripContainer_FormEnlarge";
            this.toolStripContainer_FormEnlarge.Size = new System.Drawing.Size(569, 462);
            this.toolStripContainer_FormEnlarge.TabIndex = 4;
            this.toolStripContainer_FormEnlarge.Text = "toolStripContainer1";
            // 
            // toolStripContainer_FormEnlarge.TopToolStripPanel
            // 
            this.toolStripContainer_FormEnlarge.TopToolStripPanel.Controls.Add(this.toolStrip_FormEnlarge_SlideShow);
            // 
            // toolStrip_FormEnlarge_SlideShow
            // 
            this.toolStrip_FormEnlarge_SlideShow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStrip_FormEnlarge_SlideShow.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip_FormEnlarge_SlideShow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton,
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton,
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton,
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton,
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton,
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton,
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton,
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton,
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton,
            this.toolStripSeparator1,
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar,
            this.toolStrip_FormEnlarge_SlideShow_toolStripLabel,
            this.toolStripSeparator2,
            this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox,
            this.toolStripSeparator3,
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton});
            this.toolStrip_FormEnlarge_SlideShow.Location = new System.Drawing.Point(3, 0);
            this.toolStrip_FormEnlarge_SlideShow.Name = "toolStrip_FormEnlarge_SlideShow";
            this.toolStrip_FormEnlarge_SlideShow.Size = new System.Drawing.Size(557, 48);
            this.toolStrip_FormEnlarge_SlideShow.TabIndex = 0;
            // 
            // toolStrip_FormEnlarge_SlideShow_first_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_first_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_first_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton.Text = "最初へ(Home)";
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_first_toolStripButton);
            // 
            // toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.Text = "巻き戻し(-)";
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton);
            // 
            // toolStrip_FormEnlarge_SlideShow_playback_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_playback_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.Text = "逆再生(BackSpace)";
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_playback_toolStripButton);
            // 
            // toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.Text = "ステップバック(←)";
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton);
            // 
            // toolStrip_FormEnlarge_SlideShow_stop_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_stop_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Text = "停止(Space)";
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_stop_toolStripButton);
            // 
            // toolStrip_FormEnlarge_SlideShow_step_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_step_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_step_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton.Text = "ステップ再生(→)";
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_step_toolStripButton);
            // 
            // toolStrip_FormEnlarge_SlideShow_play_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_play_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_play_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton.Text = "再生(Enter)";
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_play_toolStripButton);
            // 
            // toolStrip_FormEnlarge_SlideShow_forward_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_forward_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.Text = "早送り(+)";
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_forward_toolStripButton);
            // 
            // toolStrip_FormEnlarge_SlideShow_last_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_last_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_last_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton.Text = "最後へ(End)";
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_last_toolStripButton);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 48);
            // 
            // toolStrip_FormEnlarge_SlideShow_toolStripTrackBar
            // 
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.AutoSize = false;
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Maximum = 10;
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Minimum = 0;
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Name = "toolStrip_FormEnlarge_SlideShow_toolStripTrackBar";
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Size = new System.Drawing.Size(104, 45);
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.TickFrequency = 1;
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.ToolTipText = "速度変更(↑↓)";
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value = 0;
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.ValueChanged += new System.EventHandler(this.ValueChanged_toolStrip_FormEnlarge_SlideShow_toolStripTrackBar);
            // 
            // toolStrip_FormEnlarge_SlideShow_toolStripLabel
            // 
            this.toolStrip_FormEnlarge_SlideShow_toolStripLabel.Name = "toolStrip_FormEnlarge_SlideShow_toolStripLabel";
            this.toolStrip_FormEnlarge_SlideShow_toolStripLabel.Size = new System.Drawing.Size(19, 45);
            this.toolStrip_FormEnlarge_SlideShow_toolStripLabel.Text = "0.0";
            this.toolStrip_FormEnlarge_SlideShow_toolStripLabel.ToolTipText = "切替時間(枚/分)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 48);
            // 
            // toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox
            // 
            this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Name = "toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox";
            this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Size = new System.Drawing.Size(141, 48);
            this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.ToolTipText = "表示順(PageUp PageDown)";
            this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged_toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 48);
            // 
            // toolStrip_FormEnlarge_SlideShow_close_toolStripButton
            // 
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_FormEnlarge_SlideShow_close_toolStripButton.Image")));
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.Name = "toolStrip_FormEnlarge_SlideShow_close_toolStripButton";
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.Size = new System.Drawing.Size(23, 45);
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.Text = "このツールバーを消す";
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.ToolTipText = "このツールバーを消す(T)";
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.Click += new System.EventHandler(this.Click_toolStrip_FormEnlarge_SlideShow_close_toolStripButton);
            // 
            // contextMenuStrip_FormEnlarge_SlideShow
            // 
            this.contextMenuStrip_FormEnlarge_SlideShow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapDsp_FormEnalargeSlideShowToolStripMenuItem,
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem,
            this.Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem,
            this.Close_FormEnalargeSlideShowToolStripMenuItem});
            this.contextMenuStrip_FormEnlarge_SlideShow.Name = "contextMenuStrip_FormEnlarge";
            this.contextMenuStrip_FormEnlarge_SlideShow.Size = new System.Drawing.Size(172, 92);
            // 
            // MapDsp_FormEnalargeSlideShowToolStripMenuItem
            // 
            this.MapDsp_FormEnalargeSlideShowToolStripMenuItem.Name = "MapDsp_FormEnalargeSlideShowToolStripMenuItem";
            this.MapDsp_FormEnalargeSlideShowToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.MapDsp_FormEnalargeSlideShowToolStripMenuItem.Text = "地図表示(&M)";
            this.MapDsp_FormEnalargeSlideShowToolStripMenuItem.Click += new System.EventHandler(this.Click_MapDsp_FormEnalargeSlideShowToolStripMenuItem);
            // 
            // showToolBar_FormEnlargeSlideShowToolStripMenuItem
            // 
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.Checked = true;
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.Name = "showToolBar_FormEnlargeSlideShowToolStripMenuItem";
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.Text = "ツールバー 表示(&T)";
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.Click += new System.EventHandler(this.Click_showToolBar_FormEnlargeSlideShowToolStripMenuItem);
            // 
            // Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem
            // 
            this.Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem.Name = "Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem";
            this.Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem.Text = "サイズ変更 可能(&S)";
            this.Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem.Click += new System.EventHandler(this.Click_Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem);
            // 
            // Close_FormEnalargeSlideShowToolStripMenuItem
            // 
            this.Close_FormEnalargeSlideShowToolStripMenuItem.Name = "Close_FormEnalargeSlideShowToolStripMenuItem";
            this.Close_FormEnalargeSlideShowToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.Close_FormEnalargeSlideShowToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.Close_FormEnalargeSlideShowToolStripMenuItem.Text = "閉じる(&C)";
            this.Close_FormEnalargeSlideShowToolStripMenuItem.Click += new System.EventHandler(this.Click_Close_FormEnalargeSlideShowToolStripMenuItem);
            // 
            // Form_PictureEnlarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 462);
            this.ContextMenuStrip = this.contextMenuStrip_FormEnlarge;
            this.Controls.Add(this.toolStripContainer_FormEnlarge);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form_PictureEnlarge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosed_Forn_PictureEnlarge);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_Form_PictureEnlarge);
            ((System.ComponentModel.ISupportInitialize)(this.PicureEnlarge_pictureBox)).EndInit();
            this.contextMenuStrip_FormEnlarge.ResumeLayout(false);
            this.toolStripContainer_FormEnlarge.ContentPanel.ResumeLayout(false);
            this.toolStripContainer_FormEnlarge.ContentPanel.PerformLayout();
            this.toolStripContainer_FormEnlarge.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer_FormEnlarge.TopToolStripPanel.PerformLayout();
            this.toolStripContainer_FormEnlarge.ResumeLayout(false);
            this.toolStripContainer_FormEnlarge.PerformLayout();
            this.toolStrip_FormEnlarge_SlideShow.ResumeLayout(false);
            this.toolStrip_FormEnlarge_SlideShow.PerformLayout();
            this.contextMenuStrip_FormEnlarge_SlideShow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
