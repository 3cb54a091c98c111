/*
 * Shows a property dialog for one image file entry. The constructor fills the basic-file tab from
 * a FileInfo, which is either the local file or the temporary local copy of a downloaded one. When
 * the image info is not "Non", it also fills the two image tabs, points an embedded map browser at
 * the entry and loads a rotated thumbnail through showImage. When the entry carries a link, the
 * link's image info and file info replace the entry's own for the image fields. On close, the zoom
 * value is read back from the map page and stored as the global initial zoom, then the form
 * disposes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

namespace RensaVio
{
	/// <summary>
	/// Form_FileProperty の概要の説明です。
	/// </summary>
	/// 
	///          System.Windows.Forms.Form
	///    ⇒ RensaVio.Form_FileProperty
	/// 
	public class Form_FileProperty : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_BasicProperty;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.TextBox textBox_FileName;
		private System.Windows.Forms.TextBox textBox_FilePath;
		private System.Windows.Forms.Label label_FileWriteDate;
		private System.Windows.Forms.Label label_FileCreateDateTitle;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label_FileType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label_FileWriteDateTitle;
		private System.Windows.Forms.Label label_FileAccessDateTitle;
		private System.Windows.Forms.Label label_FileAccessDate;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label_FileCreateDate;
		private System.Windows.Forms.Label label_FileSize;
		private System.Windows.Forms.TabPage tab_ImageProperty;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label_TakePoint;
		private System.Windows.Forms.Label label_TakeDate;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel_Form_FileProperty_BrowserArea;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label_Type;
		private System.Windows.Forms.Label label_Size;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.PictureBox pictureBox_Thumbnail;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textBox_PointAddress;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label_ImgDirection;
		private System.Windows.Forms.TabPage tab_ImageElseProperty;
		private System.Windows.Forms.Label label_CameraModel;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label_CameraMaker;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label_ExposureTime;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label_FocalLength;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label_FNumber;
		private System.Windows.Forms.Label label_ExposureProgram;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label_MeteringMode;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label_ExposureBiasValue;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label_FlashEmission;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox textBox_Link;
		private System.Windows.Forms.Label label_linkTitle;



		/// <summary>
		/// Created only in the constructor's image branch and hosted in the browser panel; the
		/// close handler reads the zoom back through it.
		/// </summary>
		private Class_BrowserManger MapBrowser;
		/// <summary>
		/// Entry passed to the constructor; showImage and the close handler read it again later, so
		/// it is stored before anything else uses it.
		/// </summary>
		private Class_FileJpgInfo file;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		/// 
		///     ※::clear
		/// 
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///     ※::clear ok
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True only when called through Dispose(), so managed components are released only
			// then; finalizer calls skip them.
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
		///     プロパティ画面を開く              
		///     ※::clear ok
		/// </summary>
		public Form_FileProperty(Class_FileJpgInfo infile)
		{
			InitializeComponent();

			file = infile;

			//表示
			FileInfo fileinfo;

			// For downloaded entries, fileinfo describes the temporary local copy named from the
			// URI, while the name and path boxes show the URI and its parent URI.
			if (file.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
			{

				fileinfo = new FileInfo(Form1.GetFileStreamOfInetData.GetTempFileName(file.UriInfo.UriData.OriginalString));
				textBox_FileName.Text = file.UriInfo.UriData.OriginalString;
				// The designer title is "のプロパティ", so a file a.jpg gives the title "a.jpg のプロパティ".
				this.Text = file.UriInfo.UriData.OriginalString+" "+this.Text;
				textBox_FilePath.Text = file.UriInfo.ParentUri.OriginalString;
				
				// Creation and access times are hidden here, so only the local copy's size and
				// write time are shown for downloaded entries.
				label_FileCreateDate.Visible = false;
				label_FileAccessDate.Visible=false;
				label_FileCreateDateTitle.Visible=false;
				label_FileAccessDateTitle.Visible=false;


			}
			else
			{
				fileinfo= file.FileInfo;
				textBox_FileName.Text = fileinfo.Name;
				this.Text = fileinfo.Name+" "+this.Text;
				textBox_FilePath.Text = fileinfo.DirectoryName;
				
				// Long date and long time in the current culture, joined by a space.
				label_FileCreateDate.Text = fileinfo.CreationTime.ToLongDateString() + " " + fileinfo.CreationTime.ToLongTimeString();
				label_FileAccessDate.Text = fileinfo.LastAccessTime.ToLongDateString() + " " + fileinfo.LastAccessTime.ToLongTimeString();
				label_FileCreateDate.Visible = true;
				label_FileAccessDate.Visible=true;
				label_FileCreateDateTitle.Visible=true;
				label_FileAccessDateTitle.Visible=true;

			}
			
			// The type name is taken from fileinfo, which for a downloaded file is its local temporary copy.
			label_FileType.Text = RensaVio.Form1.WinApi.GetTypeName( fileinfo.FullName);
			
			// GetExtension returns "" when there is no extension; then the type name stands alone,
			// otherwise e.g. " (.jpg)" is appended.
			string ext = System.IO.Path.GetExtension(fileinfo.FullName);
			if(ext!="")
			{
				label_FileType.Text += " (" + ext + ")";
			}
			


			// The link row appears only when the entry has a link file; otherwise both the title
			// and the box are hidden.
			if(null!=file.LinkFileInfo)
			{
				textBox_Link.Text = file.LinkFileInfo.FullName;
				label_linkTitle.Visible=true;
				textBox_Link.Visible=true;
	
			}
			else
			{
				label_linkTitle.Visible=false;
				textBox_Link.Visible=false;
			}

			// "N0" adds group separators without decimals, e.g. 1234567 becomes "1,234,567バイト".
			label_FileSize.Text = fileinfo.Length.ToString("N0") + "バイト";
			label_FileWriteDate.Text = fileinfo.LastWriteTime.ToLongDateString() + " " + fileinfo.LastWriteTime.ToLongTimeString();

			// Linked image info, when present, replaces the entry's own for every image field and
			// for the tab decision below.
			class_JpgInfo cji = file.JpgInfo;
		
			if(null!=file.LinkJpgInfo)
			{
				cji = file.LinkJpgInfo;
			}

			//画像以外はタブ削除
			if (cji.FlType == "Non")
			{
				// Only the basic tab remains, and MapBrowser is never created for this entry.
				tabControl1.TabPages.Remove(this.tab_ImageProperty);
				tabControl1.TabPages.Remove(tab_ImageElseProperty);
			}
			else
			{

				label_TakeDate.Text = cji.TakeDateJpStr;
				label_TakePoint.Text = cji.IdoKeidoJpStr;
				label_Type.Text = cji.FileTypeJpStr;
				// E.g. 4000 and 3000 give "4,000 x 3,000".
				label_Size.Text = cji.Width.ToString("N0") + " x " + cji.Height.ToString("N0");
				textBox_PointAddress.Text = cji.Address;

				label_ImgDirection.Text = cji.ImgDirectionJpStr;
				label_CameraMaker.Text = cji.CameraMaker;
				label_CameraModel.Text = cji.CameraModel;
				label_ExposureTime.Text = class_JpgInfo.ExposureTime2JpStr(cji.ExposureTime);
				label_FNumber.Text = class_JpgInfo.FNumber2Str(cji.FNumber);
				label_FocalLength.Text = class_JpgInfo.FocalLength2Str(cji.FocalLength);
				label_ExposureProgram.Text = class_JpgInfo.ExposureProgram2JpStr(cji.ExposureProgram);
				label_MeteringMode.Text = class_JpgInfo.MeteringMode2JpStr(cji.MeteringMode);
				label_ExposureBiasValue.Text = class_JpgInfo.ExposureBiasValue2JpStr(cji.ExposureBiasValue);
				label_FlashEmission.Text = class_JpgInfo.FlashEmission2JpStr(cji.FlashEmission);

				//撮影方角も表示
				if (cji.ImgDirection != RensaVio.Form1.InitData.Dt.ImgDirection_unknown)
				{
					// Appends the clockwise-from-north degree text only when the direction differs
					// from the configured unknown value.
					label_ImgDirection.Text = label_ImgDirection.Text + "( 北から時計回りに" + cji.ImgDirectionDegreeStr + ")";
				}

				//ブラウザの管理クラス生成・保持
				MapBrowser = new Class_BrowserManger(this.panel_Form_FileProperty_BrowserArea, Class_BrowserManger.enum_Target.Property);

				//選択した画像ファイル
				Class_FileManager insideFileManager = new Class_FileManager(new RensaVio.Class_FileJpgInfo[] { file });


				//プロパティ画面にマップ表示

				// RensaVio.Form1.nowListSortType は グローバルの現在並び順
				if(MapBrowser.NavigateFileWaitToMap(insideFileManager, Class_BrowserManger.enum_DispType.map, Form1.nowListSortType, Class_BrowserManger.UrlType.Property))
				{
						// The map is given a one-entry file manager and the global sort order; the
						// result is only logged, so a failed navigation still lets the dialog
						// open.
						Form1.LogOut.LogStringOut("Form_FileProperty", "ブラウザが指定ＵＲＬ移動完了");
				}
				else
				{
						Form1.LogOut.LogStringOut("Form_FileProperty", "ブラウザが指定ＵＲＬに移動できない");
				}

				// The thumbnail is loaded last, after all labels and the map are set.
				showImage(file);
			}

		}



		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		///     ※::clear ok
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tab_ImageProperty = new System.Windows.Forms.TabPage();
			this.label_ImgDirection = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.textBox_PointAddress = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label_Type = new System.Windows.Forms.Label();
			this.label_Size = new System.Windows.Forms.Label();
			this.label_TakePoint = new System.Windows.Forms.Label();
			this.label_TakeDate = new System.Windows.Forms.Label();
			this.pictureBox_Thumbnail = new System.Windows.Forms.PictureBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.panel_Form_FileProperty_BrowserArea = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tab_ImageElseProperty = new System.Windows.Forms.TabPage();
			this.label_FlashEmission = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label_ExposureBiasValue = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label_MeteringMode = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label_ExposureProgram = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label_FocalLength = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label_FNumber = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label_ExposureTime = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label_CameraModel = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label_CameraMaker = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.tabPage_BasicProperty = new System.Windows.Forms.TabPage();
			this.label_FileSize = new System.Windows.Forms.Label();
			this.label_FileCreateDate = new System.Windows.Forms.Label();
			this.label_FileAccessDate = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label_FileAccessDateTitle = new System.Windows.Forms.Label();
			this.label_FileWriteDateTitle = new System.Windows.Forms.Label();
			this.textBox_FileName = new System.Windows.Forms.TextBox();
			this.textBox_FilePath = new System.Windows.Forms.TextBox();
			this.label_FileWriteDate = new System.Windows.Forms.Label();
			this.label_FileCreateDateTitle = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_FileType = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.textBox_Link = new System.Windows.Forms.TextBox();
			this.label_linkTitle = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tab_ImageProperty.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Thumbnail)).BeginInit();
			this.tab_ImageElseProperty.SuspendLayout();
			this.tabPage_BasicProperty.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tab_ImageProperty);
			this.tabControl1.Controls.Add(this.tab_ImageElseProperty);
			this.tabControl1.Controls.Add(this.tabPage_BasicProperty);
			this.tabControl1.Location = new System.Drawing.Point(5, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(415, 378);
			this.tabControl1.TabIndex = 0;
			// 
			// tab_ImageProperty
			// 
			this.tab_ImageProperty.Controls.Add(this.label_ImgDirection);
			this.tab_ImageProperty.Controls.Add(this.label13);
			this.tab_ImageProperty.Controls.Add(this.textBox_PointAddress);
			this.tab_ImageProperty.Controls.Add(this.label12);
			this.tab_ImageProperty.Controls.Add(this.label_Type);
			this.tab_ImageProperty.Controls.Add(this.label_Size);
			this.tab_ImageProperty.Controls.Add(this.label_TakePoint);
			this.tab_ImageProperty.Controls.Add(this.label_TakeDate);
			this.tab_ImageProperty.Controls.Add(this.pictureBox_Thumbnail);
			this.tab_ImageProperty.Controls.Add(this.label11);
			this.tab_ImageProperty.Controls.Add(this.label10);
			this.tab_ImageProperty.Controls.Add(this.panel_Form_FileProperty_BrowserArea);
			this.tab_ImageProperty.Controls.Add(this.label9);
			this.tab_ImageProperty.Controls.Add(this.label2);
			this.tab_ImageProperty.Location = new System.Drawing.Point(4, 22);
			this.tab_ImageProperty.Name = "tab_ImageProperty";
			this.tab_ImageProperty.Padding = new System.Windows.Forms.Padding(3);
			this.tab_ImageProperty.Size = new System.Drawing.Size(407, 352);
			this.tab_ImageProperty.TabIndex = 2;
			this.tab_ImageProperty.Text = "画像情報";
			this.tab_ImageProperty.UseVisualStyleBackColor = true;
			// 
			// label_ImgDirection
			// 
			this.label_ImgDirection.AutoSize = true;
			this.label_ImgDirection.Location = new System.Drawing.Point(55, 106);
			this.label_ImgDirection.Name = "label_ImgDirection";
			this.label_ImgDirection.Size = new System.Drawing.Size(17, 12);
			this.label_ImgDirection.TabIndex = 11;
			this.label_ImgDirection.Text = "…";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(1, 106);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(55, 12);
			this.label13.TabIndex = 10;
			this.label13.Text = "撮影方角:";
			// 
			// textBox_PointAddress
			// 
			this.textBox_PointAddress.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_PointAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_PointAddress.Location = new System.Drawing.Point(58, 87);
			this.textBox_PointAddress.Name = "textBox_PointAddress";
			this.textBox_PointAddress.ReadOnly = true;
			this.textBox_PointAddress.Size = new System.Drawing.Size(198, 12);
			this.textBox_PointAddress.TabIndex = 9;
			this.textBox_PointAddress.TabStop = false;
			this.textBox_PointAddress.Text = "…";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(1, 86);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(55, 12);
			this.label12.TabIndex = 8;
			this.label12.Text = "地点住所:";
			// 
			// label_Type
			// 
			this.label_Type.AutoSize = true;
			this.label_Type.Location = new System.Drawing.Point(55, 10);
			this.label_Type.Name = "label_Type";
			this.label_Type.Size = new System.Drawing.Size(17, 12);
			this.label_Type.TabIndex = 1;
			this.label_Type.Text = "…";
			// 
			// label_Size
			// 
			this.label_Size.AutoSize = true;
			this.label_Size.Location = new System.Drawing.Point(92, 29);
			this.label_Size.Name = "label_Size";
			this.label_Size.Size = new System.Drawing.Size(17, 12);
			this.label_Size.TabIndex = 3;
			this.label_Size.Text = "…";
			// 
			// label_TakePoint
			// 
			this.label_TakePoint.AutoSize = true;
			this.label_TakePoint.Location = new System.Drawing.Point(55, 66);
			this.label_TakePoint.Name = "label_TakePoint";
			this.label_TakePoint.Size = new System.Drawing.Size(17, 12);
			this.label_TakePoint.TabIndex = 7;
			this.label_TakePoint.Text = "…";
			// 
			// label_TakeDate
			// 
			this.label_TakeDate.AutoSize = true;
			this.label_TakeDate.Location = new System.Drawing.Point(55, 47);
			this.label_TakeDate.Name = "label_TakeDate";
			this.label_TakeDate.Size = new System.Drawing.Size(17, 12);
			this.label_TakeDate.TabIndex = 5;
			this.label_TakeDate.Text = "…";
			// 
			// pictureBox_Thumbnail
			// 
			this.pictureBox_Thumbnail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox_Thumbnail.Location = new System.Drawing.Point(264, 3);
			this.pictureBox_Thumbnail.Name = "pictureBox_Thumbnail";
			this.pictureBox_Thumbnail.Size = new System.Drawing.Size(140, 119);
			this.pictureBox_Thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_Thumbnail.TabIndex = 30;
			this.pictureBox_Thumbnail.TabStop = false;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(1, 29);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(91, 12);
			this.label11.TabIndex = 2;
			this.label11.Text = "画像サイズ(WxH):";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(1, 10);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(55, 12);
			this.label10.TabIndex = 0;
			this.label10.Text = "画像種類:";
			// 
			// panel_Form_FileProperty_BrowserArea
			// 
			this.panel_Form_FileProperty_BrowserArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel_Form_FileProperty_BrowserArea.BackColor = System.Drawing.Color.LightGray;
			this.panel_Form_FileProperty_BrowserArea.Location = new System.Drawing.Point(1, 125);
			this.panel_Form_FileProperty_BrowserArea.Name = "panel_Form_FileProperty_BrowserArea";
			this.panel_Form_FileProperty_BrowserArea.Size = new System.Drawing.Size(403, 225);
			this.panel_Form_FileProperty_BrowserArea.TabIndex = 12;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(1, 66);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(55, 12);
			this.label9.TabIndex = 6;
			this.label9.Text = "撮影地点:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(1, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "撮影日時:";
			// 
			// tab_ImageElseProperty
			// 
			this.tab_ImageElseProperty.Controls.Add(this.label_FlashEmission);
			this.tab_ImageElseProperty.Controls.Add(this.label24);
			this.tab_ImageElseProperty.Controls.Add(this.label_ExposureBiasValue);
			this.tab_ImageElseProperty.Controls.Add(this.label23);
			this.tab_ImageElseProperty.Controls.Add(this.label_MeteringMode);
			this.tab_ImageElseProperty.Controls.Add(this.label22);
			this.tab_ImageElseProperty.Controls.Add(this.label_ExposureProgram);
			this.tab_ImageElseProperty.Controls.Add(this.label21);
			this.tab_ImageElseProperty.Controls.Add(this.label_FocalLength);
			this.tab_ImageElseProperty.Controls.Add(this.label19);
			this.tab_ImageElseProperty.Controls.Add(this.label_FNumber);
			this.tab_ImageElseProperty.Controls.Add(this.label18);
			this.tab_ImageElseProperty.Controls.Add(this.label_ExposureTime);
			this.tab_ImageElseProperty.Controls.Add(this.label14);
			this.tab_ImageElseProperty.Controls.Add(this.label_CameraModel);
			this.tab_ImageElseProperty.Controls.Add(this.label17);
			this.tab_ImageElseProperty.Controls.Add(this.label_CameraMaker);
			this.tab_ImageElseProperty.Controls.Add(this.label15);
			this.tab_ImageElseProperty.Location = new System.Drawing.Point(4, 22);
			this.tab_ImageElseProperty.Name = "tab_ImageElseProperty";
			this.tab_ImageElseProperty.Size = new System.Drawing.Size(407, 352);
			this.tab_ImageElseProperty.TabIndex = 3;
			this.tab_ImageElseProperty.Text = "画像その他の情報";
			this.tab_ImageElseProperty.UseVisualStyleBackColor = true;
			// 
			// label_FlashEmission
			// 
			this.label_FlashEmission.AutoSize = true;
			this.label_FlashEmission.Location = new System.Drawing.Point(99, 188);
			this.label_FlashEmission.Name = "label_FlashEmission";
			this.label_FlashEmission.Size = new System.Drawing.Size(17, 12);
			this.label_FlashEmission.TabIndex = 17;
			this.label_FlashEmission.Text = "…";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(7, 188);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(72, 12);
			this.label24.TabIndex = 16;
			this.label24.Text = "フラッシュ発光:";
			// 
			// label_ExposureBiasValue
			// 
			this.label_ExposureBiasValue.AutoSize = true;
			this.label_ExposureBiasValue.Location = new System.Drawing.Point(99, 166);
			this.label_ExposureBiasValue.Name = "label_ExposureBiasValue";
			this.label_ExposureBiasValue.Size = new System.Drawing.Size(17, 12);
			this.label_ExposureBiasValue.TabIndex = 15;
			this.label_ExposureBiasValue.Text = "…";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(7, 166);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(67, 12);
			this.label23.TabIndex = 14;
			this.label23.Text = "露出補正値:";
			// 
			// label_MeteringMode
			// 
			this.label_MeteringMode.AutoSize = true;
			this.label_MeteringMode.Location = new System.Drawing.Point(99, 144);
			this.label_MeteringMode.Name = "label_MeteringMode";
			this.label_MeteringMode.Size = new System.Drawing.Size(17, 12);
			this.label_MeteringMode.TabIndex = 13;
			this.label_MeteringMode.Text = "…";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(7, 144);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(55, 12);
			this.label22.TabIndex = 12;
			this.label22.Text = "測光方式:";
			// 
			// label_ExposureProgram
			// 
			this.label_ExposureProgram.AutoSize = true;
			this.label_ExposureProgram.Location = new System.Drawing.Point(99, 122);
			this.label_ExposureProgram.Name = "label_ExposureProgram";
			this.label_ExposureProgram.Size = new System.Drawing.Size(17, 12);
			this.label_ExposureProgram.TabIndex = 11;
			this.label_ExposureProgram.Text = "…";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(7, 122);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(59, 12);
			this.label21.TabIndex = 10;
			this.label21.Text = "露出モード:";
			// 
			// label_FocalLength
			// 
			this.label_FocalLength.AutoSize = true;
			this.label_FocalLength.Location = new System.Drawing.Point(99, 100);
			this.label_FocalLength.Name = "label_FocalLength";
			this.label_FocalLength.Size = new System.Drawing.Size(17, 12);
			this.label_FocalLength.TabIndex = 9;
			this.label_FocalLength.Text = "…";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(7, 100);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(55, 12);
			this.label19.TabIndex = 8;
			this.label19.Text = "焦点距離:";
			// 
			// label_FNumber
			// 
			this.label_FNumber.AutoSize = true;
			this.label_FNumber.Location = new System.Drawing.Point(99, 78);
			this.label_FNumber.Name = "label_FNumber";
			this.label_FNumber.Size = new System.Drawing.Size(17, 12);
			this.label_FNumber.TabIndex = 7;
			this.label_FNumber.Text = "…";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(7, 78);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(26, 12);
			this.label18.TabIndex = 6;
			this.label18.Text = "F値:";
			// 
			// label_ExposureTime
			// 
			this.label_ExposureTime.AutoSize = true;
			this.label_ExposureTime.Location = new System.Drawing.Point(99, 56);
			this.label_ExposureTime.Name = "label_ExposureTime";
			this.label_ExposureTime.Size = new System.Drawing.Size(17, 12);
			this.label_ExposureTime.TabIndex = 5;
			this.label_ExposureTime.Text = "…";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(7, 56);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(87, 12);
			this.label14.TabIndex = 4;
			this.label14.Text = "シャッタースピード:";
			// 
			// label_CameraModel
			// 
			this.label_CameraModel.AutoSize = true;
			this.label_CameraModel.Location = new System.Drawing.Point(99, 34);
			this.label_CameraModel.Name = "label_CameraModel";
			this.label_CameraModel.Size = new System.Drawing.Size(17, 12);
			this.label_CameraModel.TabIndex = 3;
			this.label_CameraModel.Text = "…";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(7, 34);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(61, 12);
			this.label17.TabIndex = 2;
			this.label17.Text = "カメラモデル:";
			// 
			// label_CameraMaker
			// 
			this.label_CameraMaker.AutoSize = true;
			this.label_CameraMaker.Location = new System.Drawing.Point(99, 12);
			this.label_CameraMaker.Name = "label_CameraMaker";
			this.label_CameraMaker.Size = new System.Drawing.Size(17, 12);
			this.label_CameraMaker.TabIndex = 1;
			this.label_CameraMaker.Text = "…";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(7, 12);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(69, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "カメラメーカー:";
			// 
			// tabPage_BasicProperty
			// 
			this.tabPage_BasicProperty.Controls.Add(this.textBox_Link);
			this.tabPage_BasicProperty.Controls.Add(this.label_linkTitle);
			this.tabPage_BasicProperty.Controls.Add(this.label_FileSize);
			this.tabPage_BasicProperty.Controls.Add(this.label_FileCreateDate);
			this.tabPage_BasicProperty.Controls.Add(this.label_FileAccessDate);
			this.tabPage_BasicProperty.Controls.Add(this.label8);
			this.tabPage_BasicProperty.Controls.Add(this.label_FileAccessDateTitle);
			this.tabPage_BasicProperty.Controls.Add(this.label_FileWriteDateTitle);
			this.tabPage_BasicProperty.Controls.Add(this.textBox_FileName);
			this.tabPage_BasicProperty.Controls.Add(this.textBox_FilePath);
			this.tabPage_BasicProperty.Controls.Add(this.label_FileWriteDate);
			this.tabPage_BasicProperty.Controls.Add(this.label_FileCreateDateTitle);
			this.tabPage_BasicProperty.Controls.Add(this.label4);
			this.tabPage_BasicProperty.Controls.Add(this.label3);
			this.tabPage_BasicProperty.Controls.Add(this.label_FileType);
			this.tabPage_BasicProperty.Controls.Add(this.label1);
			this.tabPage_BasicProperty.Location = new System.Drawing.Point(4, 22);
			this.tabPage_BasicProperty.Name = "tabPage_BasicProperty";
			this.tabPage_BasicProperty.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_BasicProperty.Size = new System.Drawing.Size(407, 352);
			this.tabPage_BasicProperty.TabIndex = 1;
			this.tabPage_BasicProperty.Text = "ファイル基本情報";
			this.tabPage_BasicProperty.UseVisualStyleBackColor = true;
			// 
			// label_FileSize
			// 
			this.label_FileSize.AutoSize = true;
			this.label_FileSize.Location = new System.Drawing.Point(47, 100);
			this.label_FileSize.Name = "label_FileSize";
			this.label_FileSize.Size = new System.Drawing.Size(17, 12);
			this.label_FileSize.TabIndex = 9;
			this.label_FileSize.Text = "…";
			// 
			// label_FileCreateDate
			// 
			this.label_FileCreateDate.AutoSize = true;
			this.label_FileCreateDate.Location = new System.Drawing.Point(81, 120);
			this.label_FileCreateDate.Name = "label_FileCreateDate";
			this.label_FileCreateDate.Size = new System.Drawing.Size(17, 12);
			this.label_FileCreateDate.TabIndex = 11;
			this.label_FileCreateDate.Text = "…";
			// 
			// label_FileAccessDate
			// 
			this.label_FileAccessDate.AutoSize = true;
			this.label_FileAccessDate.Location = new System.Drawing.Point(81, 162);
			this.label_FileAccessDate.Name = "label_FileAccessDate";
			this.label_FileAccessDate.Size = new System.Drawing.Size(17, 12);
			this.label_FileAccessDate.TabIndex = 15;
			this.label_FileAccessDate.Text = "…";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(7, 100);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(36, 12);
			this.label8.TabIndex = 8;
			this.label8.Text = "サイズ:";
			// 
			// label_FileAccessDateTitle
			// 
			this.label_FileAccessDateTitle.AutoSize = true;
			this.label_FileAccessDateTitle.Location = new System.Drawing.Point(7, 162);
			this.label_FileAccessDateTitle.Name = "label_FileAccessDateTitle";
			this.label_FileAccessDateTitle.Size = new System.Drawing.Size(67, 12);
			this.label_FileAccessDateTitle.TabIndex = 14;
			this.label_FileAccessDateTitle.Text = "アクセス日時:";
			// 
			// label_FileWriteDateTitle
			// 
			this.label_FileWriteDateTitle.AutoSize = true;
			this.label_FileWriteDateTitle.Location = new System.Drawing.Point(7, 141);
			this.label_FileWriteDateTitle.Name = "label_FileWriteDateTitle";
			this.label_FileWriteDateTitle.Size = new System.Drawing.Size(55, 12);
			this.label_FileWriteDateTitle.TabIndex = 12;
			this.label_FileWriteDateTitle.Text = "更新日時:";
			// 
			// textBox_FileName
			// 
			this.textBox_FileName.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_FileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_FileName.Location = new System.Drawing.Point(49, 12);
			this.textBox_FileName.Name = "textBox_FileName";
			this.textBox_FileName.ReadOnly = true;
			this.textBox_FileName.Size = new System.Drawing.Size(351, 12);
			this.textBox_FileName.TabIndex = 1;
			this.textBox_FileName.TabStop = false;
			this.textBox_FileName.Text = "…";
			// 
			// textBox_FilePath
			// 
			this.textBox_FilePath.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_FilePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_FilePath.Location = new System.Drawing.Point(49, 56);
			this.textBox_FilePath.Name = "textBox_FilePath";
			this.textBox_FilePath.ReadOnly = true;
			this.textBox_FilePath.Size = new System.Drawing.Size(351, 12);
			this.textBox_FilePath.TabIndex = 5;
			this.textBox_FilePath.TabStop = false;
			this.textBox_FilePath.Text = "…";
			// 
			// label_FileWriteDate
			// 
			this.label_FileWriteDate.AutoSize = true;
			this.label_FileWriteDate.Location = new System.Drawing.Point(81, 141);
			this.label_FileWriteDate.Name = "label_FileWriteDate";
			this.label_FileWriteDate.Size = new System.Drawing.Size(17, 12);
			this.label_FileWriteDate.TabIndex = 13;
			this.label_FileWriteDate.Text = "…";
			// 
			// label_FileCreateDateTitle
			// 
			this.label_FileCreateDateTitle.AutoSize = true;
			this.label_FileCreateDateTitle.Location = new System.Drawing.Point(7, 120);
			this.label_FileCreateDateTitle.Name = "label_FileCreateDateTitle";
			this.label_FileCreateDateTitle.Size = new System.Drawing.Size(55, 12);
			this.label_FileCreateDateTitle.TabIndex = 10;
			this.label_FileCreateDateTitle.Text = "作成日時:";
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
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(31, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "場所:";
			// 
			// label_FileType
			// 
			this.label_FileType.AutoSize = true;
			this.label_FileType.Location = new System.Drawing.Point(47, 34);
			this.label_FileType.Name = "label_FileType";
			this.label_FileType.Size = new System.Drawing.Size(17, 12);
			this.label_FileType.TabIndex = 3;
			this.label_FileType.Text = "…";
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
			// button_OK
			// 
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.button_OK.Location = new System.Drawing.Point(345, 396);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 1;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// textBox_Link
			// 
			this.textBox_Link.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBox_Link.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_Link.Location = new System.Drawing.Point(57, 76);
			this.textBox_Link.Name = "textBox_Link";
			this.textBox_Link.ReadOnly = true;
			this.textBox_Link.Size = new System.Drawing.Size(343, 12);
			this.textBox_Link.TabIndex = 7;
			this.textBox_Link.TabStop = false;
			this.textBox_Link.Text = "…";
			// 
			// label_linkTitle
			// 
			this.label_linkTitle.AutoSize = true;
			this.label_linkTitle.Location = new System.Drawing.Point(7, 76);
			this.label_linkTitle.Name = "label_linkTitle";
			this.label_linkTitle.Size = new System.Drawing.Size(43, 12);
			this.label_linkTitle.TabIndex = 6;
			this.label_linkTitle.Text = "リンク先:";
			// 
			// Form_FileProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(424, 424);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_FileProperty";
			this.ShowInTaskbar = false;
			this.Text = "のプロパティ";
			this.FormClosed += new FormClosedEventHandler(this.FormClosed_Form_FileProperty);
			this.tabControl1.ResumeLayout(false);
			this.tab_ImageProperty.ResumeLayout(false);
			this.tab_ImageProperty.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Thumbnail)).EndInit();
			this.tab_ImageElseProperty.ResumeLayout(false);
			this.tab_ImageElseProperty.PerformLayout();
			this.tabPage_BasicProperty.ResumeLayout(false);
			this.tabPage_BasicProperty.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion



		/// <summary>
		///※::clear ok
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// Close raises FormClosed, whose handler stores the zoom and disposes the form.
			Close();
		}



		/// <summary>
		///※::clear ok
		/// </summary>
		// プロパティ画面が閉じられた後に呼ばれる
		private void FormClosed_Form_FileProperty(object sender, FormClosedEventArgs e)
		{
			//マップ画面がZoom操作されていたら、グローバルの初期Zoom値に記憶する
			if (file.JpgInfo.FlType != "Non")
			{

				// Reads the text of the page element "map_zoom"; only the first returned string is
				// used.
				string[] temp = MapBrowser.GetText_by_GetElementById("map_zoom", MapBrowser);
				Form1.LogOut.LogStringOut("Form_FileProperty", temp[0]);
				// With ECMAScript, \d matches only ASCII digits, so "15" is stored as 15 while "",
				// "15.5" or "-1" leave the global zoom unchanged.
				if (System.Text.RegularExpressions.Regex.IsMatch(temp[0], @"^\d+$", System.Text.RegularExpressions.RegexOptions.ECMAScript))
				{
					Form1.InitData.Dt.MapZoom_init = int.Parse(temp[0]);
				}

			}

			// Runs after the browser is read, since disposing tears down the panel that hosts it.
			Dispose();
		}



		/// <summary>
		///※::clear ok
		/// </summary>
		public void showImage(Class_FileJpgInfo inFileJpgInfo)
		{
			// Orientation comes from the linked image info when there is one.
			RensaVio.class_JpgInfo ji = inFileJpgInfo.JpgInfo;

			if(null!=file.LinkJpgInfo)
			{
				ji = inFileJpgInfo.LinkJpgInfo;
			}

			FileInfo inFileInfo =   inFileJpgInfo.FileInfo;

			if(null!=file.LinkFileInfo)
			{
				inFileInfo = inFileJpgInfo.LinkFileInfo;
			}
		
			string filename = "";
			// Downloaded entries load from the temporary copy, whatever FileInfo holds.
			if (inFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
			{
				filename = Form1.GetFileStreamOfInetData.GetTempFileName(inFileJpgInfo.UriInfo.UriData.OriginalString);
			}
			else
			{
				filename = inFileInfo.FullName;
			}

			try
			{
				// Image.FromFile keeps the file open until the image is disposed; copying into a
				// new Bitmap lets img be disposed and the file released while the copy stays on
				// screen.
				System.Drawing.Image img = Image.FromFile(filename);
				System.Drawing.Bitmap bmp = new Bitmap(img);
				// The copy is rotated or flipped according to the image's orientation value before
				// display.
				pictureBox_Thumbnail.Image = (Image)Class_ImageConverter.RotateFlip(bmp, ji.Orientation);
				img.Dispose();

			}
			catch (Exception ex)
			{
				// Any load or convert failure is logged and shown in a message box; the picture
				// box keeps whatever image it had, which is none on first load.
				Form1.LogOut.LogStringOut("Form_FileProperty", "画像描画で例外発生：" + filename + " ExceptMsg:" + ex.ToString());
				MessageBox.Show("指定画像を表示できません GDI+ で対応されていないようです ExceptMsg:" + ex.ToString());
			}

		}




	}



}
