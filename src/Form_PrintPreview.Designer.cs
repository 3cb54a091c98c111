namespace RensaVio {
    partial class Form_PrintPreview {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Form_PrintPreview));
            this.printPreviewControl1 = new global::System.Windows.Forms.PrintPreviewControl();
            this.toolStrip1 = new global::System.Windows.Forms.ToolStrip();
            this.PrintExcute_toolStripButton = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
            this.RePreview_toolStripButton = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
            this.Layout_toolStripButton = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new global::System.Windows.Forms.ToolStripSeparator();
            this.PrinterSet_toolStripButton = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.AutoZoom_toolStripButton = new global::System.Windows.Forms.ToolStripButton();
            this.Reduce_toolStripButton = new global::System.Windows.Forms.ToolStripButton();
            this.EnLarge_toolStripButton = new global::System.Windows.Forms.ToolStripButton();
            this.Zoom_toolStripComboBox = new global::System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new global::System.Windows.Forms.ToolStripLabel();
            this.Close_toolStripButton = new global::System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new global::System.Windows.Forms.StatusStrip();
            this.contextMenuStrip = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.PrintExcute_ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.RePreview_ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.Layout_ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.PrinterSet_ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.AutoZoom_ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.Reduce_ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.EnLarge_ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.InfoPanel = new global::System.Windows.Forms.Panel();
            this.linkLabel_info = new global::System.Windows.Forms.LinkLabel();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.InfoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // printPreviewControl1
            //
            this.printPreviewControl1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.printPreviewControl1.Location = new global::System.Drawing.Point(4, 28);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new global::System.Drawing.Size(574, 404);
            this.printPreviewControl1.TabIndex = 3;
            // 
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(
                new global::System.Windows.Forms.ToolStripItem[] {
            this.PrintExcute_toolStripButton,
            this.toolStripSeparator2,
            this.RePreview_toolStripButton,
            this.toolStripSeparator3,
            this.Layout_toolStripButton,
            this.toolStripSeparator4,
            this.PrinterSet_toolStripButton,
            this.toolStripSeparator1,
            this.AutoZoom_toolStripButton,
            this.Reduce_toolStripButton,
            this.EnLarge_toolStripButton,
            this.Zoom_toolStripComboBox,
            this.toolStripLabel1,
            this.Close_toolStripButton
        }
            );
            this.toolStrip1.Location = new global::System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new global::System.Drawing.Size(575, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // PrintExcute_toolStripButton
            //
            this.PrintExcute_toolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.PrintExcute_toolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("PrintExcute_toolStripButton.Image")));
            this.PrintExcute_toolStripButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.PrintExcute_toolStripButton.Name = "PrintExcute_toolStripButton";
            this.PrintExcute_toolStripButton.Size = new global::System.Drawing.Size(57, 22);
            this.PrintExcute_toolStripButton.Text = "印刷実行";
            this.PrintExcute_toolStripButton.ToolTipText = "印刷実行(Ctrl+P)";
            this.PrintExcute_toolStripButton.Click += new global::System.EventHandler(this.Click_PrintExcute_toolStripButton);
            // 
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new global::System.Drawing.Size(6, 25);
            // 
            // RePreview_toolStripButton
            //
            this.RePreview_toolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.RePreview_toolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("RePreview_toolStripButton.Image")));
            this.RePreview_toolStripButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.RePreview_toolStripButton.Name = "RePreview_toolStripButton";
            this.RePreview_toolStripButton.Size = new global::System.Drawing.Size(65, 22);
            this.RePreview_toolStripButton.Text = "再プレビュー";
            this.RePreview_toolStripButton.ToolTipText = "再プレビュー(Ctrl+V)";
            this.RePreview_toolStripButton.Click += new global::System.EventHandler(this.Click_RePreview_toolStripButton);
            // 
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new global::System.Drawing.Size(6, 25);
            // 
            // Layout_toolStripButton
            //
            this.Layout_toolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Layout_toolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("Layout_toolStripButton.Image")));
            this.Layout_toolStripButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.Layout_toolStripButton.Name = "Layout_toolStripButton";
            this.Layout_toolStripButton.Size = new global::System.Drawing.Size(77, 22);
            this.Layout_toolStripButton.Text = "印刷レイアウト";
            this.Layout_toolStripButton.ToolTipText = "印刷レイアウト(Alt+U)";
            this.Layout_toolStripButton.Click += new global::System.EventHandler(this.Click_Layout_toolStripButton);
            // 
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new global::System.Drawing.Size(6, 25);
            // 
            // PrinterSet_toolStripButton
            //
            this.PrinterSet_toolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.PrinterSet_toolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("PrinterSet_toolStripButton.Image")));
            this.PrinterSet_toolStripButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.PrinterSet_toolStripButton.Name = "PrinterSet_toolStripButton";
            this.PrinterSet_toolStripButton.Size = new global::System.Drawing.Size(76, 22);
            this.PrinterSet_toolStripButton.Text = "プリンター選択";
            this.PrinterSet_toolStripButton.Click += new global::System.EventHandler(this.Click_PrinterSet_toolStripButton);
            // 
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new global::System.Drawing.Size(6, 25);
            // 
            // AutoZoom_toolStripButton
            //
            this.AutoZoom_toolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AutoZoom_toolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("AutoZoom_toolStripButton.Image")));
            this.AutoZoom_toolStripButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.AutoZoom_toolStripButton.Name = "AutoZoom_toolStripButton";
            this.AutoZoom_toolStripButton.Size = new global::System.Drawing.Size(23, 22);
            this.AutoZoom_toolStripButton.Text = "Set_by_program";
            this.AutoZoom_toolStripButton.Click += new global::System.EventHandler(this.Click_AutoZoom_toolStripButton);
            // 
            // Reduce_toolStripButton
            //
            this.Reduce_toolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Reduce_toolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("Reduce_toolStripButton.Image")));
            this.Reduce_toolStripButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.Reduce_toolStripButton.Name = "Reduce_toolStripButton";
            this.Reduce_toolStripButton.Size = new global::System.Drawing.Size(23, 22);
            this.Reduce_toolStripButton.Text = "縮小";
            this.Reduce_toolStripButton.ToolTipText = "縮小(Ctrl+↓)";
            this.Reduce_toolStripButton.Click += new global::System.EventHandler(this.Click_Reduce_toolStripButton);
            // 
            // EnLarge_toolStripButton
            //
            this.EnLarge_toolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EnLarge_toolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("EnLarge_toolStripButton.Image")));
            this.EnLarge_toolStripButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.EnLarge_toolStripButton.Name = "EnLarge_toolStripButton";
            this.EnLarge_toolStripButton.Size = new global::System.Drawing.Size(23, 22);
            this.EnLarge_toolStripButton.Text = "拡大";
            this.EnLarge_toolStripButton.ToolTipText = "拡大(Ctrl+↑)";
            this.EnLarge_toolStripButton.Click += new global::System.EventHandler(this.Click_EnLarge_toolStripButton);
            // 
            // Zoom_toolStripComboBox
            //
            this.Zoom_toolStripComboBox.Name = "Zoom_toolStripComboBox";
            this.Zoom_toolStripComboBox.Overflow = global::System.Windows.Forms.ToolStripItemOverflow.Never;
            this.Zoom_toolStripComboBox.Size = new global::System.Drawing.Size(75, 25);
            this.Zoom_toolStripComboBox.ToolTipText = "表示倍率";
            this.Zoom_toolStripComboBox.SelectedIndexChanged += new global::System.EventHandler(this.SelectedIndexChanged_Zoom_toolStripComboBox);
            // 
            // toolStripLabel1
            //
            this.toolStripLabel1.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new global::System.Drawing.Size(9, 22);
            this.toolStripLabel1.Text = " ";
            // 
            // Close_toolStripButton
            //
            this.Close_toolStripButton.Alignment = global::System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Close_toolStripButton.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.Close_toolStripButton.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Close_toolStripButton.Image = ((global::System.Drawing.Image)(resources.GetObject("Close_toolStripButton.Image")));
            this.Close_toolStripButton.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.Close_toolStripButton.Name = "Close_toolStripButton";
            this.Close_toolStripButton.Size = new global::System.Drawing.Size(55, 22);
            this.Close_toolStripButton.Text = "[ 閉じる ]";
            this.Close_toolStripButton.ToolTipText = "閉じる(Alt+F4)";
            this.Close_toolStripButton.Click += new global::System.EventHandler(this.Click_Close_toolStripButton);
            // 
            // statusStrip1
            //
            this.statusStrip1.Location = new global::System.Drawing.Point(0, 451);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new global::System.Drawing.Size(575, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // contextMenuStrip1
            //
            this.contextMenuStrip.Items.AddRange(
                new global::System.Windows.Forms.ToolStripItem[] {
            this.PrintExcute_ToolStripMenuItem,
            this.RePreview_ToolStripMenuItem,
            this.Layout_ToolStripMenuItem,
            this.PrinterSet_ToolStripMenuItem,
            this.AutoZoom_ToolStripMenuItem,
            this.Reduce_ToolStripMenuItem,
            this.EnLarge_ToolStripMenuItem
        }
            );
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new global::System.Drawing.Size(238, 158);
            // 
            // PrintExcute_ToolStripMenuItem
            //
            this.PrintExcute_ToolStripMenuItem.Name = "PrintExcute_ToolStripMenuItem";
            this.PrintExcute_ToolStripMenuItem.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.P)));
            this.PrintExcute_ToolStripMenuItem.Size = new global::System.Drawing.Size(237, 22);
            this.PrintExcute_ToolStripMenuItem.Text = "印刷実行";
            this.PrintExcute_ToolStripMenuItem.Click += new global::System.EventHandler(this.Click_PrintExcute_toolStripButton);
            // 
            // RePreview_ToolStripMenuItem
            //
            this.RePreview_ToolStripMenuItem.Name = "RePreview_ToolStripMenuItem";
            this.RePreview_ToolStripMenuItem.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.V)));
            this.RePreview_ToolStripMenuItem.Size = new global::System.Drawing.Size(237, 22);
            this.RePreview_ToolStripMenuItem.Text = "再プレビュー";
            this.RePreview_ToolStripMenuItem.Click += new global::System.EventHandler(this.Click_RePreview_toolStripButton);
            // 
            // Layout_ToolStripMenuItem
            //
            this.Layout_ToolStripMenuItem.Name = "Layout_ToolStripMenuItem";
            this.Layout_ToolStripMenuItem.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Alt | global::System.Windows.Forms.Keys.U)));
            this.Layout_ToolStripMenuItem.Size = new global::System.Drawing.Size(237, 22);
            this.Layout_ToolStripMenuItem.Text = "印刷レイアウト";
            this.Layout_ToolStripMenuItem.Click += new global::System.EventHandler(this.Click_Layout_toolStripButton);
            // 
            // PrinterSet_ToolStripMenuItem
            //
            this.PrinterSet_ToolStripMenuItem.Name = "PrinterSet_ToolStripMenuItem";
            this.PrinterSet_ToolStripMenuItem.Size = new global::System.Drawing.Size(237, 22);
            this.PrinterSet_ToolStripMenuItem.Text = "プリンター選択";
            this.PrinterSet_ToolStripMenuItem.Click += new global::System.EventHandler(this.Click_PrinterSet_toolStripButton);
            // 
            // AutoZoom_ToolStripMenuItem
            //
            this.AutoZoom_ToolStripMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject("AutoZoom_ToolStripMenuItem.Image")));
            this.AutoZoom_ToolStripMenuItem.Name = "AutoZoom_ToolStripMenuItem";
            this.AutoZoom_ToolStripMenuItem.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.O)));
            this.AutoZoom_ToolStripMenuItem.Size = new global::System.Drawing.Size(237, 22);
            this.AutoZoom_ToolStripMenuItem.Text = "AutoZoom_SetByProgram";
            this.AutoZoom_ToolStripMenuItem.Click += new global::System.EventHandler(this.Click_AutoZoom_toolStripButton);
            // 
            // Reduce_ToolStripMenuItem
            //
            this.Reduce_ToolStripMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject("Reduce_ToolStripMenuItem.Image")));
            this.Reduce_ToolStripMenuItem.Name = "Reduce_ToolStripMenuItem";
            this.Reduce_ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+↓";
            this.Reduce_ToolStripMenuItem.ShortcutKeys = ((global::System.Windows.Forms.Keys)((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Down)));
            this.Reduce_ToolStripMenuItem.Size = new global::System.Drawing.Size(237, 22);
            this.Reduce_ToolStripMenuItem.Text = "縮小";
            this.Reduce_ToolStripMenuItem.Click += new global::System.EventHandler(this.Click_Reduce_toolStripButton);
            // 
            // EnLarge_ToolStripMenuItem
            //
            this.EnLarge_ToolStripMenuItem.Image = ((global::System.Drawing.Image)(resources.GetObject("EnLarge_ToolStripMenuItem.Image")));
            this.EnLarge_ToolStripMenuItem.Name = "EnLarge_ToolStripMenuItem";
            this.EnLarge_ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+↑";
            this.EnLarge_ToolStripMenuItem.ShortcutKeys = ((global::System.Windows.Forms.Keys)((((global::System.Windows.Forms.Keys.Control | global::System.Windows.Forms.Keys.Space) 
            | global::System.Windows.Forms.Keys.RButton) 
            | global::System.Windows.Forms.Keys.MButton)));
            this.EnLarge_ToolStripMenuItem.Size = new global::System.Drawing.Size(237, 22);
            this.EnLarge_ToolStripMenuItem.Text = "拡大";
            this.EnLarge_ToolStripMenuItem.Click += new global::System.EventHandler(this.Click_EnLarge_toolStripButton);
            // 
            // InfoPanel
            // 
            this.InfoPanel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.InfoPanel.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.InfoPanel.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            this.InfoPanel.Controls.Add(this.linkLabel_info);
            this.InfoPanel.Location = new global::System.Drawing.Point(4, 431);
            this.InfoPanel.Name = "InfoPanel";
            this.InfoPanel.Size = new global::System.Drawing.Size(574, 20);
            this.InfoPanel.TabIndex = 6;
            // 
            // linkLabel_info
            //
            this.linkLabel_info.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_info.AutoSize = true;
            this.linkLabel_info.LinkBehavior = global::System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_info.LinkColor = global::System.Drawing.SystemColors.ControlText;
            this.linkLabel_info.Location = new global::System.Drawing.Point(274, 2);
            this.linkLabel_info.Name = "linkLabel_info";
            this.linkLabel_info.Size = new global::System.Drawing.Size(21, 12);
            this.linkLabel_info.TabIndex = 2;
            this.linkLabel_info.TabStop = true;
            this.linkLabel_info.Text = "- -";
            // 
            // Form_PrintPreview
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(575, 473);
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.InfoPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.printPreviewControl1);
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Form_PrintPreview";
            this.Text = "印刷プレビュー";
            this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new global::System.EventHandler(this.Activated_Form_PrintPreview);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_PrintPreview);
            this.Load += new global::System.EventHandler(this.Load_Form_PrintPreview);
            this.SizeChanged += new global::System.EventHandler(this.SizeChanged_Form_PrintPreview);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.InfoPanel.ResumeLayout(false);
            this.InfoPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton PrinterSet_toolStripButton;
        private System.Windows.Forms.ToolStripButton PrintExcute_toolStripButton;
        private System.Windows.Forms.ToolStripButton RePreview_toolStripButton;
        private System.Windows.Forms.ToolStripButton Layout_toolStripButton;
        private System.Windows.Forms.ToolStripComboBox Zoom_toolStripComboBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton AutoZoom_toolStripButton;
        private System.Windows.Forms.ToolStripButton Reduce_toolStripButton;
        private System.Windows.Forms.ToolStripButton EnLarge_toolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem PrintExcute_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem RePreview_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Layout_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrinterSet_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AutoZoom_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Reduce_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EnLarge_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton Close_toolStripButton;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Panel InfoPanel;
        private System.Windows.Forms.LinkLabel linkLabel_info;
    }
}
