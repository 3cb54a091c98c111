/*
 * A tool window shows a map in a browser hosted on a docked panel, for the files shown by a
 * Form_PictureEnlarge. The constructor builds the browser, picks the files to map and navigates at
 * once. MapNavigate can be called again to refresh, and it logs whether navigation succeeded. A
 * user close only hides the window and unchecks the owner's two map menu items, and key presses in
 * the form or the browser are passed back to the owner.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace RensaVio
{
	/// <summary>
	/// Form_map_Form_PictureEnlarge の概要の説明です。
	/// </summary>
	public class Form_map_Form_PictureEnlarge : Form
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private Panel panel_ForBrowser_Form_PictureEnlarge;
		private System.ComponentModel.IContainer components = null;

		private Form_PictureEnlarge CallForm_PictureEnlarge;
		public Class_BrowserManger PictureEnlargeMapBrowser;

		private Class_FileManager FileManager;

		public Form_map_Form_PictureEnlarge(Form_PictureEnlarge inCallForm_PictureEnlarge)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			CallForm_PictureEnlarge = inCallForm_PictureEnlarge;
			// Places the window at the top with its right edge on the right edge of the working
			// area; the Manual start position keeps this.
			this.DesktopLocation = new Point(Screen.GetWorkingArea(this).Width - this.Width, 0);
			PictureEnlargeMapBrowser = new Class_BrowserManger(this.panel_ForBrowser_Form_PictureEnlarge, Class_BrowserManger.enum_Target.Property);
			PictureEnlargeMapBrowser.PreviewKeyDown += new PreviewKeyDownEventHandler(PreviewKeyDown_PictureEnlargeMapBrowser);
			this.Text = CallForm_PictureEnlarge.Text;
			
			// In single-picture mode only the picture on show is mapped, wrapped in a one-element
			// manager; otherwise the owner's whole file manager is shared.
			if(CallForm_PictureEnlarge.NowLargePictureWindow)
				{
					Class_FileJpgInfo[] showFiles = { CallForm_PictureEnlarge.showImageFile };
					FileManager = new Class_FileManager(showFiles);				
				}
			else
				{
					FileManager = CallForm_PictureEnlarge.FileManager;
				}
			
			MapNavigate();
		}

		public void MapNavigate() 
			{
				if(PictureEnlargeMapBrowser.NavigateFileWaitToMap(FileManager,Class_BrowserManger.enum_DispType.map,CallForm_PictureEnlarge.SlideShowSortType,Class_BrowserManger.UrlType.SlideShow))
					{Form1.LogOut.LogStringOut("Form_map_Form_PictureEnlarge","ブラウザが指定ＵＲＬ移動完了");}
				else
					{Form1.LogOut.LogStringOut("Form_map_Form_PictureEnlarge","ブラウザが指定ＵＲＬに移動できない");}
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

		private void InitializeComponent()
		{
			this.panel_ForBrowser_Form_PictureEnlarge = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panel_ForBrowser_Form_PictureEnlarge
			// 
			this.panel_ForBrowser_Form_PictureEnlarge.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_ForBrowser_Form_PictureEnlarge.Location = new System.Drawing.Point(0, 0);
			this.panel_ForBrowser_Form_PictureEnlarge.Name = "panel_ForBrowser_Form_PictureEnlarge";
			this.panel_ForBrowser_Form_PictureEnlarge.Size = new System.Drawing.Size(341, 250);
			this.panel_ForBrowser_Form_PictureEnlarge.TabIndex = 0;

			// 
			// Form_map_Form_PictureEnlarge
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 11F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(341, 250);
			this.Controls.Add(this.panel_ForBrowser_Form_PictureEnlarge);
			this.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "Form_map_Form_PictureEnlarge";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "_";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_map_Form_PictureEnlarge);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_Form_map_Form_PictureEnlarge);
			this.ResumeLayout(false);
		}
		private void Click_Hide_button_Form_map_Form_PictureEnlarge(object sender, EventArgs e)
		{
			HideExcute();
		}

		private void FormClosing_Form_map_Form_PictureEnlarge(object sender, FormClosingEventArgs e)
		{
			// Cancelling only user closes keeps the form for reuse, while other close reasons
			// still close it; it is hidden either way.
			if(e.CloseReason == CloseReason.UserClosing)
				{e.Cancel = true;}
			HideExcute();
		}

		private void HideExcute()
			{
				this.TopMost = false;
				this.Hide();
				CallForm_PictureEnlarge.MapDsp_FormEnalargeSlideShowToolStripMenuItem.Checked = false;
				CallForm_PictureEnlarge.MapDsp_FormEnalargeToolStripMenuItem.Checked = false;
			}
		private void KeyDown_Form_map_Form_PictureEnlarge(object sender, KeyEventArgs e)
			{
				CallForm_PictureEnlarge.KeyDownProcess_Excute(e.KeyData);
			}

		public void PreviewKeyDown_PictureEnlargeMapBrowser(object sender, PreviewKeyDownEventArgs e)
			{
				CallForm_PictureEnlarge.KeyDownProcess_Excute(e.KeyData);
			}
	}
}
