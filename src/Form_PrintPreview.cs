/*
 * Lays out one photo for printing and shows it in a print preview window, together with optional
 * title, date, comment and map images. The constructor reads saved settings from
 * Form1.InitData.Dt, sets up a PrintDocument and builds a PrintLayout value. makePrintDocument
 * then turns the three texts into images, captures the map when the photo has a latitude string,
 * and calls SetPrintLayout. SetPrintLayout converts every item's pixel size into page units and
 * places each item in one of sixteen slots around or inside the photo. printDoc_PrintPage draws
 * the result, both for the preview and for real printing. The toolbar and context menu handlers
 * change PrintLayoutData or the page settings and rebuild through makePrintDocument, and
 * FormClosing writes the final choices back into the settings and the photo's print data.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RensaVio {
    public partial class Form_PrintPreview : Form {
        /// <summary>
        /// Static, so it is shared by every instance of this form, and each constructor replaces it
        /// with a manager bound to its own InfoPanel. The SizeChanged handler checks it for null,
        /// because InitializeComponent sets ClientSize before the constructor assigns it.
        /// </summary>
        private static Class_InfoPanel_Manager PrintInfoPanelManager;
        /// <summary>
        /// Holds the complete state of one print. Because PrintLayout is a struct, passing it to
        /// SetPrintLayout or to the layout dialog hands over a copy, and changes only take effect
        /// once the returned value is assigned back here.
        /// </summary>
        public PrintLayout PrintLayoutData;
        /// <summary>
        /// Where the whole printed block (photo plus any outer items) is placed across the margin
        /// area. SetPrintLayout turns this value into an X offset.
        /// </summary>
        public enum enumHorizontalPosition {
            Left,
            Center,
            Right
        }
        /// <summary>
        /// Where the printed block is placed down the margin area. SetPrintLayout turns this value
        /// into a Y offset, the same way it uses the horizontal setting.
        /// </summary>
        public enum enumVerticalPosition {
            Up,
            Middle,
            Down
        }
        /// <summary>
        /// The eight slots an item can occupy. The first word is the side of the photo: Left and
        /// Right slots sit beside it and go through setEachLeftRightAreaLayout, while Up and Down
        /// slots sit above or below it and go through setEachUpDownAreaLayout. The second word is
        /// the end of that side, so LeftUp is top-aligned on the left and UpRight is right-aligned
        /// above.
        /// </summary>
        public enum enumItemPosition {
            LeftUp,
            LeftDown,
            RightUp,
            RightDown,
            UpLeft,
            UpRight,
            DownLeft,
            DownRight
        }
        /// <summary>
        /// PhotoPrintArea is the final page rectangle for the photo. DotWidth and DotHeight hold
        /// the image's pixel size, which SetPrintLayout passes on when it sizes that rectangle.
        /// </summary>
        public struct PhotoData {
            public Rectangle PhotoPrintArea;
            public int DotWidth;
            public int DotHeight;
        }
        /// <summary>
        /// Settings and computed geometry for the map image. SetPrintLayout converts DotWidth and
        /// DotHeight into page units as dots × 100 / TransformDPI. A zero dot size makes
        /// printDoc_PrintPage skip the map.
        /// </summary>
        public struct MapData {
            public bool PrintExist;
            public Rectangle MapPrintArea;
            public int DotWidth;
            public int DotHeight;
            public int TransformDPI;
            public bool InPicture;
            public enumItemPosition Position;
            public Size MapPrintSize;
            public string MapPrintTypeId;
            public int MapPrintZoom;
            public double MapPrintCenterLat;
            public double MapPrintCenterLng;
            public Color FramePrintColor;
            public int FramePrintBold;
        }
        /// <summary>
        /// PaperSizeWidth and PaperSizeHeight are the paper size exactly as the PaperSize reports
        /// it. Width and Height are the same values swapped when Landscape is set, so they always
        /// describe the page as it is printed.
        /// </summary>
        public struct PaperData {
            public int PaperSizeWidth;
            public int PaperSizeHeight;
            public string SizeName;
            public int Width;
            public int Height;
            public bool Landscape;
        }
        /// <summary>
        /// One of the sixteen slots built by SetPrintLayout. The Exist flags mark which items the
        /// slot holds, and AreaRectangle is the slot's size and later its position. The four Points
        /// are item offsets from the slot's top-left corner, which Set_PrintLayout_InRelativeArea
        /// later adds to the slot position.
        /// </summary>
        private struct EachAreaLayout {
            public enumItemPosition AreaPosition;
            public bool AreaInPicture;
            public bool TitleExist;
            public bool TakeDateExist;
            public bool CommentExist;
            public bool MapExist;
            public Rectangle AreaRectangle;
            public Point TitlePoint;
            public Point TakeDatePoint;
            public Point CommentPoint;
            public Point MapPoint;
            //-
            public EachAreaLayout(enumItemPosition inAreaPosition, bool inAreaInPicture) {
                this.AreaPosition = inAreaPosition;
                this.AreaInPicture = inAreaInPicture;
                this.TitleExist = false;
                this.TakeDateExist = false;
                this.CommentExist = false;
                this.MapExist = false;
                this.AreaRectangle = new Rectangle(0, 0, 0, 0);
                this.TitlePoint = new Point(0, 0);
                this.TakeDatePoint = new Point(0, 0);
                this.CommentPoint = new Point(0, 0);
                this.MapPoint = new Point(0, 0);
            }
        }
        /// <summary>
        /// Created once at the end of the constructor and reused on every Layout click, then
        /// disposed in FormClosing. It is never created when the printer probe fails.
        /// </summary>
        private Form_Layout_Form_PrintPreview Form_Layout_Form_PrintPreview_dialog;
        /// <summary>
        /// Created only when the photo's IdoStr is not empty. makePrintDocument resizes it and
        /// captures its browser to produce MapImage.
        /// </summary>
        public Form_map_Form_PrintPreview Form_map_Form_PrintPreview_Dialog;
        /// <summary>
        /// A text item such as the title or comment. MaxLineLength is the wrap width in characters,
        /// used by RetMaxLineLimitted only when MaxLineLengthEnable is true. StringPrintArea
        /// receives the computed page rectangle of the rendered text image.
        /// </summary>
        public struct StringData {
            public bool PrintExist;
            public Rectangle StringPrintArea;
            public string PrintString;
            public Font PrintFont;
            public StringFormat PrintStringFormat;
            public Color PrintColor;
            public Color BackPrintColor;
            public int DotWidth;
            public int DotHeight;
            public int TransformDPI;
            public bool InPicture;
            public enumItemPosition Position;
            public decimal MaxLineLength;
            public bool MaxLineLengthEnable;
        }
        /// <summary>
        /// The capture-date item. It has the same layout fields as StringData plus PrintDateTime,
        /// from which the PrintLayout constructor builds PrintString when no text has been saved
        /// for it.
        /// </summary>
        public struct DateTimeData {
            public bool PrintExist;
            public Rectangle StringPrintArea;
            public DateTime PrintDateTime;
            public string PrintString;
            public Font PrintFont;
            public StringFormat PrintStringFormat;
            public Color PrintColor;
            public Color BackPrintColor;
            public int DotWidth;
            public int DotHeight;
            public int TransformDPI;
            public bool InPicture;
            public enumItemPosition Position;
            public decimal MaxLineLength;
            public bool MaxLineLengthEnable;
        }
        /// <summary>
        /// The photo's metadata object. The constructor reads print direction, texts and
        /// coordinates from it, and FormClosing writes the final texts and direction back into its
        /// PrintData.
        /// </summary>
        public Class_FileJpgInfo printFileJpgInfo;
        /// <summary>
        /// The photo drawn on every page. Its pixel size sets the photo's DotWidth and DotHeight in
        /// SetPrintLayout, and its aspect decides the orientation when none is stored.
        /// </summary>
        public Image printImage;
        /// <summary>
        /// The captured map image. It is null when the photo has no latitude string or when the
        /// capture throws, and SetPrintLayout then gives the map zero size so it is not drawn.
        /// </summary>
        public Image MapImage;
        /// <summary>
        /// Rendered text images, rebuilt on every makePrintDocument call. This lets font, colour or
        /// wrap changes made in the layout dialog reach the page.
        /// </summary>
        public Image TitleImage;
        public Image TakeDateImage;
        public Image CommentImage;
        public PrintDocument printDoc;
        /// <summary>
        /// The label for whole-page zoom. It is used both as a combo box entry and as the value the
        /// zoom handlers compare Text against.
        /// </summary>
        public String Zoom_comboBox_AutoZoomString = "全体表示";
        /// <summary>
        /// Zoom entries ordered from largest to smallest, so Reduce steps to a higher index and
        /// EnLarge to a lower one. When the constructor fills the combo box it swaps the entry
        /// "AutoZoomString" for the text in Zoom_comboBox_AutoZoomString, which puts whole-page
        /// zoom last.
        /// </summary>
        public String[] Zoom_comboBox_ItemArray = new string[] { "500%", "200%", "150%", "100%", "75%", "50%", "25%", "10%", "AutoZoomString" };
        /// <summary>
        /// Set when reading the printer's first paper size throws. After that the constructor
        /// builds no layout, Load shows the error and closes, and FormClosing skips all saving.
        /// </summary>
        private bool PrinterError = false;
        private string PrinterErrorStr = "";
        /// <summary>
        /// Everything needed to place and draw one page. Rectangles are in PrintDocument page
        /// units, which are hundredths of an inch.
        /// </summary>
        public struct PrintLayout {
            public PaperData Paper;
            public Margins PrintMargins;
            public string PrinterName;
            public Rectangle PrintAreaInMargin;
            public Rectangle RealPrintArea;
            public enumVerticalPosition VerticalPosition;
            public enumHorizontalPosition HorizontalPosition;
            public PhotoData Photo;
            public MapData Map;
            public StringData Title;
            public DateTimeData TakeDate;
            public StringData Comment;
            /// <summary>
            /// Builds the initial layout from the document's current page settings and the saved
            /// settings. This needs Landscape to be set on inPrintDocument beforehand, because the
            /// paper orientation is read here.
            /// </summary>
            public PrintLayout(
                string TitlePrintString,
                DateTime inTakeDateTime,
                string TakeDatePrintString,
                string CommentPrintString,
                Class_FileJpgInfo inFileJpgInfo,
                PrintDocument inPrintDocument
            ) {
                this.Paper.Landscape = inPrintDocument.DefaultPageSettings.Landscape;
                this.Paper.PaperSizeWidth = inPrintDocument.DefaultPageSettings.PaperSize.Width;
                this.Paper.PaperSizeHeight = inPrintDocument.DefaultPageSettings.PaperSize.Height;
                this.Paper.SizeName = inPrintDocument.DefaultPageSettings.PaperSize.PaperName;
                // PaperSize always reports portrait dimensions, so landscape swaps them. For
                // example, A4 at 827 × 1169 becomes Width 1169 and Height 827.
                if (this.Paper.Landscape) {
                    this.Paper.Height = this.Paper.PaperSizeWidth;
                    this.Paper.Width = this.Paper.PaperSizeHeight;
                }
                else {
                    this.Paper.Width = this.Paper.PaperSizeWidth;
                    this.Paper.Height = this.Paper.PaperSizeHeight;
                }
                // Left empty here and computed by SetPrintLayout once the item images exist.
                this.PrintAreaInMargin = new Rectangle(0, 0, 0, 0);
                this.RealPrintArea = new Rectangle(0, 0, 0, 0);
                //-
                this.VerticalPosition = Form1.InitData.Dt.PrintVerticalPosition;
                this.HorizontalPosition = Form1.InitData.Dt.PrintHorizontalPosition;
                //-
                this.PrintMargins = inPrintDocument.DefaultPageSettings.Margins;
                this.PrinterName = inPrintDocument.PrinterSettings.PrinterName;
                this.Photo.DotWidth = 0;
                this.Photo.DotHeight = 0;
                this.Photo.PhotoPrintArea = new Rectangle(0, 0, 0, 0);
                // Map settings come from the saved settings, while the map centre comes from the
                // photo's own IdoValue and KeidoValue.
                this.Map.PrintExist = Form1.InitData.Dt.MapPrintExist;
                this.Map.DotWidth = 0;
                this.Map.DotHeight = 0;
                this.Map.MapPrintArea = new Rectangle(0, 0, 0, 0);
                this.Map.TransformDPI = Form1.InitData.Dt.Print_MapTransformDPI;
                this.Map.InPicture = Form1.InitData.Dt.MapPrintInPicture;
                this.Map.Position = Form1.InitData.Dt.MapPrintPosition;
                //-
                this.Map.MapPrintSize = Form1.InitData.Dt.MapPrintSize;
                this.Map.MapPrintTypeId = Form1.InitData.Dt.MapPrintTypeId;
                this.Map.MapPrintZoom = Form1.InitData.Dt.MapPrintZoom;
                this.Map.MapPrintCenterLat = inFileJpgInfo.JpgInfo.IdoValue;
                this.Map.MapPrintCenterLng = inFileJpgInfo.JpgInfo.KeidoValue;
                // Colours are stored as hex ARGB strings. Convert.ToInt32 with base 16 accepts all
                // eight digits, so "FF0000FF" becomes a negative int that Color.FromArgb reads as
                // opaque blue. FormClosing writes colours back in the same form.
                this.Map.FramePrintColor = Color.FromArgb(Convert.ToInt32(Form1.InitData.Dt.MapPrintFrameColorHex, 16));
                this.Map.FramePrintBold = Form1.InitData.Dt.MapPrintFrameBold;
                //-
                this.Title.PrintExist = Form1.InitData.Dt.TitlePrintExist;
                this.Title.StringPrintArea = new Rectangle(0, 0, 0, 0);
                this.Title.PrintString = TitlePrintString;
                // The font starts Regular, and each enabled flag rebuilds it with one more style
                // bit OR-ed in. With Bold and Underline set, the result is Bold | Underline.
                this.Title.PrintFont = new Font(Form1.InitData.Dt.TitlePrintFontName, Form1.InitData.Dt.TitlePrintFontSize, FontStyle.Regular);
                if (Form1.InitData.Dt.TitlePrintFontBold) {
                    this.Title.PrintFont = new Font(this.Title.PrintFont, this.Title.PrintFont.Style | FontStyle.Bold);
                }
                if (Form1.InitData.Dt.TitlePrintFontItalic) {
                    this.Title.PrintFont = new Font(this.Title.PrintFont, this.Title.PrintFont.Style | FontStyle.Italic);
                }
                if (Form1.InitData.Dt.TitlePrintFontStrikeout) {
                    this.Title.PrintFont = new Font(this.Title.PrintFont, this.Title.PrintFont.Style | FontStyle.Strikeout);
                }
                if (Form1.InitData.Dt.TitlePrintFontUnderline) {
                    this.Title.PrintFont = new Font(this.Title.PrintFont, this.Title.PrintFont.Style | FontStyle.Underline);
                }
                // Foreground and background colours of the title image, passed later to
                // Class_ImageConverter.GetStringImage.
                this.Title.PrintColor = Color.FromArgb(Convert.ToInt32(Form1.InitData.Dt.TitlePrintColorHex, 16));
                this.Title.BackPrintColor = Color.FromArgb(Convert.ToInt32(Form1.InitData.Dt.TitleBackPrintColorHex, 16));
                this.Title.DotHeight = 0;
                this.Title.DotWidth = 0;
                // Shared string DPI setting. SetPrintLayout divides the text image's pixel size by
                // it to get page units.
                this.Title.TransformDPI = Form1.InitData.Dt.Print_StringTransformDPI;
                this.Title.PrintStringFormat = new StringFormat();
                this.Title.InPicture = Form1.InitData.Dt.TitlePrintInPicture;
                this.Title.Position = Form1.InitData.Dt.TitlePrintPosition;
                //-
                this.Title.MaxLineLength = Form1.InitData.Dt.TitleMaxLineLength;
                this.Title.MaxLineLengthEnable = Form1.InitData.Dt.TitleMaxLineLengthEnable;
                //-
                this.TakeDate.PrintExist = Form1.InitData.Dt.TakeDatePrintExist;
                this.TakeDate.StringPrintArea = new Rectangle(0, 0, 0, 0);
                this.TakeDate.PrintDateTime = inTakeDateTime;
                // An empty saved date text means the date is built from the capture time.
                // DateTime's default value has Year 1, so a missing capture time gives an empty
                // string and the date is then not printed.
                if (TakeDatePrintString == "") {
                    if (TakeDate.PrintDateTime.Year > 1) {
                        this.TakeDate.PrintString = TakeDate.PrintDateTime.ToString();
                    }
                    else {
                        this.TakeDate.PrintString = "";
                    }
                }
                else {
                    // A saved date text takes priority over the formatted capture time, including
                    // text the layout dialog changed.
                    this.TakeDate.PrintString = TakeDatePrintString;
                }
                this.TakeDate.PrintFont = new Font(Form1.InitData.Dt.TakeDatePrintFontName, Form1.InitData.Dt.TakeDatePrintFontSize, FontStyle.Regular);
                if (Form1.InitData.Dt.TakeDatePrintFontBold) {
                    this.TakeDate.PrintFont = new Font(this.TakeDate.PrintFont, this.TakeDate.PrintFont.Style | FontStyle.Bold);
                }
                if (Form1.InitData.Dt.TakeDatePrintFontItalic) {
                    this.TakeDate.PrintFont = new Font(this.TakeDate.PrintFont, this.TakeDate.PrintFont.Style | FontStyle.Italic);
                }
                if (Form1.InitData.Dt.TakeDatePrintFontStrikeout) {
                    this.TakeDate.PrintFont = new Font(this.TakeDate.PrintFont, this.TakeDate.PrintFont.Style | FontStyle.Strikeout);
                }
                if (Form1.InitData.Dt.TakeDatePrintFontUnderline) {
                    this.TakeDate.PrintFont = new Font(this.TakeDate.PrintFont, this.TakeDate.PrintFont.Style | FontStyle.Underline);
                }
                this.TakeDate.PrintColor = Color.FromArgb(Convert.ToInt32(Form1.InitData.Dt.TakeDatePrintColorHex, 16));
                this.TakeDate.BackPrintColor = Color.FromArgb(Convert.ToInt32(Form1.InitData.Dt.TakeDateBackPrintColorHex, 16));
                this.TakeDate.DotHeight = 0;
                this.TakeDate.DotWidth = 0;
                // The date uses the same string DPI setting as the title and comment, so all three
                // scale the same way.
                this.TakeDate.TransformDPI = Form1.InitData.Dt.Print_StringTransformDPI;
                this.TakeDate.PrintStringFormat = new StringFormat();
                this.TakeDate.InPicture = Form1.InitData.Dt.TakeDatePrintInPicture;
                this.TakeDate.Position = Form1.InitData.Dt.TakeDatePrintPosition;
                //-
                this.TakeDate.MaxLineLength = Form1.InitData.Dt.TakeDateMaxLineLength;
                this.TakeDate.MaxLineLengthEnable = Form1.InitData.Dt.TakeDateMaxLineLengthEnable;
                //-
                this.Comment.PrintExist = Form1.InitData.Dt.CommentPrintExist;
                this.Comment.StringPrintArea = new Rectangle(0, 0, 0, 0);
                // Comment text as saved for the photo. It is wrapped later by RetMaxLineLimitted
                // when its limit is enabled.
                this.Comment.PrintString = CommentPrintString;
                this.Comment.PrintFont = new Font(Form1.InitData.Dt.CommentPrintFontName, Form1.InitData.Dt.CommentPrintFontSize, FontStyle.Regular);
                if (Form1.InitData.Dt.CommentPrintFontBold) {
                    this.Comment.PrintFont = new Font(this.Comment.PrintFont, this.Comment.PrintFont.Style | FontStyle.Bold);
                }
                if (Form1.InitData.Dt.CommentPrintFontItalic) {
                    this.Comment.PrintFont = new Font(this.Comment.PrintFont, this.Comment.PrintFont.Style | FontStyle.Italic);
                }
                if (Form1.InitData.Dt.CommentPrintFontStrikeout) {
                    this.Comment.PrintFont = new Font(this.Comment.PrintFont, this.Comment.PrintFont.Style | FontStyle.Strikeout);
                }
                if (Form1.InitData.Dt.CommentPrintFontUnderline) {
                    this.Comment.PrintFont = new Font(this.Comment.PrintFont, this.Comment.PrintFont.Style | FontStyle.Underline);
                }
                this.Comment.PrintColor = Color.FromArgb(Convert.ToInt32(Form1.InitData.Dt.CommentPrintColorHex, 16));
                this.Comment.BackPrintColor = Color.FromArgb(Convert.ToInt32(Form1.InitData.Dt.CommentBackPrintColorHex, 16));
                this.Comment.DotHeight = 0;
                this.Comment.DotWidth = 0;
                this.Comment.TransformDPI = Form1.InitData.Dt.Print_StringTransformDPI;
                // Each item gets its own StringFormat instance.
                this.Comment.PrintStringFormat = new StringFormat();
                this.Comment.InPicture = Form1.InitData.Dt.CommentPrintInPicture;
                this.Comment.Position = Form1.InitData.Dt.CommentPrintPosition;
                //-
                this.Comment.MaxLineLength = Form1.InitData.Dt.CommentMaxLineLength;
                this.Comment.MaxLineLengthEnable = Form1.InitData.Dt.CommentMaxLineLengthEnable;
                //-
            }
        }
        /// <summary>
        /// The order matters here. The controls are sized first, then the photo and map dialog are
        /// stored, the zoom list and window size are set, and only then is the printer probed. The
        /// print layout is built and rendered only when that probe succeeds.
        /// </summary>
        public Form_PrintPreview(Image inImage, Class_FileJpgInfo infile) {
            InitializeComponent();
            //-
            // Form_PrintPreview位置判定
            PrintInfoPanelManager = new Class_InfoPanel_Manager(
                   InfoPanel,
                   Form1.NetInitData.NetDt.Print_InfoPanelData
               );
            // The manager decides the panel height. For example, a designer height of 20 and a
            // requested 50 give SubH 30: the preview shrinks by 30, and the panel grows to 50 and
            // moves up 30 so its bottom edge stays put. A height of 0 hides the panel, and the
            // preview takes over its 20 pixels.
            int NewInfoPanelHeight = PrintInfoPanelManager.GetInfoPanelHeight();
            int FormInfoPanelHeight = InfoPanel.Height;
            int SubH;
            if (NewInfoPanelHeight > 0) {
                //-
                SubH = NewInfoPanelHeight - FormInfoPanelHeight;
                printPreviewControl1.Height -= SubH;
                InfoPanel.Height = InfoPanel.Height + SubH;
                InfoPanel.Top = InfoPanel.Top - SubH;
                PrintInfoPanelManager.TargrtInfoPanelUsed = true;
                PrintInfoPanelManager.ReadyInfoPanel();
            }
            else {
                InfoPanel.Visible = false;
                printPreviewControl1.Height += FormInfoPanelHeight;
            }
            // Prefixes the window title with the program name from Class_InitData.realName.
            this.Text = Class_InitData.realName + ":" + this.Text;
            //-
            printFileJpgInfo = infile;
            printImage = inImage;
            //-
            if (printFileJpgInfo.JpgInfo.IdoStr != "") {
                PrintPreviewMapDsp(printFileJpgInfo);
            }
            //-
            //-
            Zoom_toolStripComboBox.BeginUpdate();
            foreach (String Str in Zoom_comboBox_ItemArray) {
                if (Str == "AutoZoomString") {
                    Zoom_toolStripComboBox.Items.Add(Zoom_comboBox_AutoZoomString);
                }
                else {
                    Zoom_toolStripComboBox.Items.Add(Str);
                }
            }
            Zoom_toolStripComboBox.Text = Zoom_comboBox_AutoZoomString;
            Zoom_toolStripComboBox.EndUpdate();
            //-
            this.AutoZoom_toolStripButton.ToolTipText = Zoom_comboBox_AutoZoomString + "(Ctrl+O)"; ;
            //-
            this.AutoZoom_ToolStripMenuItem.Text = Zoom_comboBox_AutoZoomString;
            //-
            this.Width = (int)(Screen.GetWorkingArea(this).Width * 0.95);
            this.Height = (int)(Screen.GetWorkingArea(this).Height * 0.95);
            this.DesktopLocation = new Point(0, (Screen.GetWorkingArea(this).Height - this.Height));
            //-
            Change_PrintExcute_toolStripButton_Enabled(false);
            //-
            printDoc = new PrintDocument();
            // Selects the printer saved from the previous session, which FormClosing stores.
            printDoc.PrinterSettings.PrinterName = Form1.InitData.Dt.UsePrinter;
            //-
			//開発用環境にメーカードライバーのみのプリンターがある場合、ここで例外になり、メーカードライバーでなくSPL 文書印刷で始める対応とした
			try {
				// Any exception thrown by this probe is caught below and recorded in PrinterError
				// together with the exception text, which Load later shows.
				int checkW = printDoc.PrinterSettings.PaperSizes[0].Width;	//ここで例外になる場合あり
			}
			catch (Exception ep) {
                PrinterError = true;
				PrinterErrorStr =" ExceptMsg:" + ep.ToString();
			}
			// On error, none of the following runs: no margins, orientation, PrintPage handler,
			// PrintLayoutData or layout dialog are set up.
			if (PrinterError) {
			}
			else {
	            // Margins are stored in the order left, top, right, bottom, in hundredths of an
	            // inch, matching what FormClosing saves.
	            if (Form1.InitData.Dt.PrintMarginArray[0] >= 0) {       //使用するプリンターがない初期状態は -1
                    printDoc.DefaultPageSettings.Margins.Left = Form1.InitData.Dt.PrintMarginArray[0];
                    printDoc.DefaultPageSettings.Margins.Top = Form1.InitData.Dt.PrintMarginArray[1];
                    printDoc.DefaultPageSettings.Margins.Right = Form1.InitData.Dt.PrintMarginArray[2];
                    printDoc.DefaultPageSettings.Margins.Bottom = Form1.InitData.Dt.PrintMarginArray[3];
                }
	            // A photo with no stored direction gets one from its shape. For example, 4000 ×
	            // 3000 becomes Horizon, while a square or tall image becomes Vertical.
	            if (printFileJpgInfo.JpgInfo.PrintData.PrintDirection == class_JpgInfo.enumPrintDirection.Unknown) {
	                if (printImage.Size.Height < printImage.Size.Width) {
	                    printFileJpgInfo.JpgInfo.PrintData.PrintDirection = class_JpgInfo.enumPrintDirection.Horizon;
	                }
	                else {
	                    printFileJpgInfo.JpgInfo.PrintData.PrintDirection = class_JpgInfo.enumPrintDirection.Vertical;
	                }
	            }
	            // The direction decides the page orientation. It must be set before PrintLayout is
	            // built, because that constructor reads Landscape.
	            if (printFileJpgInfo.JpgInfo.PrintData.PrintDirection == class_JpgInfo.enumPrintDirection.Horizon) {
	                printDoc.DefaultPageSettings.Landscape = true;
	            }
	            else {
	                printDoc.DefaultPageSettings.Landscape = false;
	            }
	            // The handler is attached once here, and every later preview refresh or Print call
	            // raises it again.
	            printDoc.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
	            //-
	            //-
	            PrintLayoutData = new PrintLayout(
	                    printFileJpgInfo.JpgInfo.PrintData.PrintTitle,
	                    printFileJpgInfo.JpgInfo.TakeDate,
	                    printFileJpgInfo.JpgInfo.PrintData.PrintTakeDate,
	                    printFileJpgInfo.JpgInfo.PrintData.PrintComment,
	                    printFileJpgInfo,
	                    printDoc
	                );
	            //-
	            makePrintDocument();
	            //-
	            PrintInfoPanelRefresh(true);
				// Created last so it exists only for a usable printer.
				// Click_Layout_toolStripButton loads it with the current state before every
				// showing.
				Form_Layout_Form_PrintPreview_dialog = new Form_Layout_Form_PrintPreview(this);
			}
        }
        /// <summary>
        /// Creates the hidden map dialog from the photo's metadata. makePrintDocument later sets
        /// its size and centre and captures its browser.
        /// </summary>
        private void PrintPreviewMapDsp(Class_FileJpgInfo FileJpgInfo) {
            Form_map_Form_PrintPreview_Dialog = new Form_map_Form_PrintPreview(FileJpgInfo);
        }
        /// <summary>
        /// Rebuilds everything that depends on PrintLayoutData. It renders the three text images,
        /// recaptures the map, recomputes the layout, refreshes the preview, re-enables printing
        /// and refreshes the info panel. It is called from the constructor and from the re-preview,
        /// printer, page setup and layout paths.
        /// </summary>
        private void makePrintDocument() {
            string inString = "";
            //-
            inString = RetMaxLineLimitted(PrintLayoutData.Title.PrintString, PrintLayoutData.Title.MaxLineLengthEnable, PrintLayoutData.Title.MaxLineLength);
            TitleImage = Class_ImageConverter.GetStringImage(
                inString,
                PrintLayoutData.Title.PrintFont,
                PrintLayoutData.Title.PrintColor,
                PrintLayoutData.Title.BackPrintColor,
                PrintLayoutData.Title.PrintStringFormat
            );
            //-
            inString = RetMaxLineLimitted(PrintLayoutData.TakeDate.PrintString, PrintLayoutData.TakeDate.MaxLineLengthEnable, PrintLayoutData.TakeDate.MaxLineLength);
            TakeDateImage = Class_ImageConverter.GetStringImage(
                inString,
                PrintLayoutData.TakeDate.PrintFont,
                PrintLayoutData.TakeDate.PrintColor,
                PrintLayoutData.TakeDate.BackPrintColor,
                PrintLayoutData.TakeDate.PrintStringFormat
            );
            //-
            inString = RetMaxLineLimitted(PrintLayoutData.Comment.PrintString, PrintLayoutData.Comment.MaxLineLengthEnable, PrintLayoutData.Comment.MaxLineLength);
            CommentImage = Class_ImageConverter.GetStringImage(
                inString,
                PrintLayoutData.Comment.PrintFont,
                PrintLayoutData.Comment.PrintColor,
                PrintLayoutData.Comment.BackPrintColor,
                PrintLayoutData.Comment.PrintStringFormat
            );
            //-
            if (printFileJpgInfo.JpgInfo.IdoStr != "") {
                // Applies the map size, centre, zoom and type ID from the layout to the dialog's
                // browser before the capture.
                Form_map_Form_PrintPreview_Dialog.MapChangeSize(PrintLayoutData.Map.MapPrintSize);
                Form_map_Form_PrintPreview_Dialog.PrintPreviewMapBrowser.ChangeAttribute(
                    PrintLayoutData.Map.MapPrintSize,
                    PrintLayoutData.Map.MapPrintCenterLat,
                    PrintLayoutData.Map.MapPrintCenterLng,
                    PrintLayoutData.Map.MapPrintZoom,
                    PrintLayoutData.Map.MapPrintTypeId
                );
                //-
                DateTime start = DateTime.Now;
                TimeSpan end = new TimeSpan(0, 0, 0, 0, Form1.InitData.Dt.MapPrintCaptureWaitMilSec);
                while (true) {
                    if ((DateTime.Now - start) > end) {
                        break;
                    }
                    Application.DoEvents();
                }
                //-
                try {
                // Captures the browser as an image with a frame in the layout's frame colour and
                // thickness.
                MapImage = Class_ImageConverter.ExcuteCapture(
                        Form_map_Form_PrintPreview_Dialog.PrintPreviewMapBrowser,
                        PrintLayoutData.Map.FramePrintColor,
                        PrintLayoutData.Map.FramePrintBold
                    );
                }
                catch (Exception ep) {
                    // 地図を取り込めない環境（Mono の WebBrowser など）では地図なしで印刷する
                    Form1.LogOut.LogStringOut("Form_PrintPreview", "地図を取り込めません:" + ep.Message);
                    MapImage = null;
                }
                //-
            }
            //-
            PrintLayoutData = SetPrintLayout(PrintLayoutData, MapImage, TitleImage, TakeDateImage, CommentImage);
            //-
            printPreviewControl1.Document = printDoc;
            printPreviewControl1.InvalidatePreview();
            //-
            Change_PrintExcute_toolStripButton_Enabled(true);
            //-
            PrintInfoPanelRefresh(true);
        }
        /// <summary>
        /// Draws one page for both the preview and the printer into the rectangles from
        /// SetPrintLayout, setting quality modes from the settings before each image. The photo is
        /// always drawn. Map and text images are drawn only when their dot sizes are non-zero, so
        /// disabled, empty or missing items are skipped. HasMorePages false limits the output to
        /// one page.
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e) {
            //-
            e.Graphics.CompositingQuality = Form1.InitData.Dt.Print_PhotoDraw_CompositingQuality;
            e.Graphics.SmoothingMode = Form1.InitData.Dt.Print_PhotoDraw_SmoothingMode;
            e.Graphics.InterpolationMode = Form1.InitData.Dt.Print_PhotoDraw_InterpolationMode;
            e.Graphics.DrawImage(printImage, PrintLayoutData.Photo.PhotoPrintArea);
            //-
            if ((PrintLayoutData.Map.DotHeight != 0) && (PrintLayoutData.Map.DotWidth != 0)) {
                e.Graphics.CompositingQuality = Form1.InitData.Dt.Print_MapCapture_CompositingQuality;
                e.Graphics.SmoothingMode = Form1.InitData.Dt.Print_MapCapture_SmoothingMode;
                e.Graphics.InterpolationMode = Form1.InitData.Dt.Print_MapCapture_InterpolationMode;
                e.Graphics.DrawImage(MapImage, PrintLayoutData.Map.MapPrintArea);
            }
            // Text items use a separate group of string-drawing quality settings, applied again
            // before each text image.
            if ((PrintLayoutData.Title.DotHeight != 0) && (PrintLayoutData.Title.DotWidth != 0)) {
                e.Graphics.CompositingQuality = Form1.InitData.Dt.Print_StringDraw_CompositingQuality;
                e.Graphics.SmoothingMode = Form1.InitData.Dt.Print_StringDraw_SmoothingMode;
                e.Graphics.InterpolationMode = Form1.InitData.Dt.Print_StringDraw_InterpolationMode;
                e.Graphics.DrawImage(TitleImage, PrintLayoutData.Title.StringPrintArea);
            }
            if ((PrintLayoutData.TakeDate.DotHeight != 0) && (PrintLayoutData.TakeDate.DotWidth != 0)) {
                e.Graphics.CompositingQuality = Form1.InitData.Dt.Print_StringDraw_CompositingQuality;
                e.Graphics.SmoothingMode = Form1.InitData.Dt.Print_StringDraw_SmoothingMode;
                e.Graphics.InterpolationMode = Form1.InitData.Dt.Print_StringDraw_InterpolationMode;
                e.Graphics.DrawImage(TakeDateImage, PrintLayoutData.TakeDate.StringPrintArea);
            }
            if ((PrintLayoutData.Comment.DotHeight != 0) && (PrintLayoutData.Comment.DotWidth != 0)) {
                e.Graphics.CompositingQuality = Form1.InitData.Dt.Print_StringDraw_CompositingQuality;
                e.Graphics.SmoothingMode = Form1.InitData.Dt.Print_StringDraw_SmoothingMode;
                e.Graphics.InterpolationMode = Form1.InitData.Dt.Print_StringDraw_InterpolationMode;
                e.Graphics.DrawImage(CommentImage, PrintLayoutData.Comment.StringPrintArea);
            }
            e.HasMorePages = false;
        }
        /// <summary>
        /// Opens the printer dialog on printDoc. On OK it disables printing, copies the new paper
        /// size into the layout and rebuilds. makePrintDocument runs SetPrintLayout again with
        /// freshly rendered images, so the final layout comes from that second call.
        /// </summary>
        private void Click_PrinterSet_toolStripButton(object sender, EventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = printDoc;
            if (printDialog.ShowDialog() == DialogResult.OK) {
                Change_PrintExcute_toolStripButton_Enabled(false);
                PrintLayoutData.Paper.PaperSizeWidth = printDoc.DefaultPageSettings.PaperSize.Width;
                PrintLayoutData.Paper.PaperSizeHeight = printDoc.DefaultPageSettings.PaperSize.Height;
                PrintLayoutData.Paper.SizeName = printDoc.DefaultPageSettings.PaperSize.PaperName;
                PrintLayoutData = SetPrintLayout(PrintLayoutData, MapImage, TitleImage, TakeDateImage, CommentImage);
                makePrintDocument();
            }

        }
        /// <summary>
        /// Asks for confirmation with Cancel as the default button, then checks the margins against
        /// the printer's hard margins before printing.
        /// </summary>
        private void Click_PrintExcute_toolStripButton(object sender, EventArgs e) {
            DialogResult result;
            //-
            result = MessageBox.Show("印刷処理を開始します。\nよろしいですか？", "印刷の開始", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Cancel) {
            }
            else {
                // Each margin is compared with the printer's minimum for its axis in hundredths of
                // an inch. For example, a left margin of 10 with HardMarginX 16.7 triggers the
                // warning, and the dialog shows both minimums.
                if (printDoc.DefaultPageSettings.Margins.Left < printDoc.PrinterSettings.DefaultPageSettings.HardMarginX || printDoc.DefaultPageSettings.Margins.Right < printDoc.PrinterSettings.DefaultPageSettings.HardMarginX ||
                     printDoc.DefaultPageSettings.Margins.Top < printDoc.PrinterSettings.DefaultPageSettings.HardMarginY || printDoc.DefaultPageSettings.Margins.Bottom < printDoc.PrinterSettings.DefaultPageSettings.HardMarginY) {
                    result = MessageBox.Show(
                        "余白の設定がプリンターの制限を下回っています。\n印刷しますか？\n" +
                        "マージン最小値　上と下:" + printDoc.PrinterSettings.DefaultPageSettings.HardMarginY.ToString() + "　右と左:" + printDoc.PrinterSettings.DefaultPageSettings.HardMarginX.ToString(),
                        "余白の設定",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2
                    );
                    if (result == DialogResult.Cancel) {
                        return;
                    }
                }
                //プレビューが残した印刷コントローラではなく、プリンタへ出力する（Mono のプレビューは元に戻さない）
                printDoc.PrintController = new StandardPrintController();
                // Printing raises printDoc_PrintPage again with the printer's Graphics and the
                // same PrintLayoutData as the preview.
                printDoc.Print();
            }
        }
        /// <summary>
        /// Saves the session's choices when the form closes, unless the printer probe failed. The
        /// texts, the direction and, for files on disk, the saved print data go back to the photo.
        /// The printer, margins, alignment and every item setting go back to Form1.InitData.Dt,
        /// which the next constructor reads. The form is disposed on both paths.
        /// </summary>
        private void FormClosing_Form_PrintPreview(object sender, FormClosingEventArgs e) {
            if (PrinterError) {
            }
            else {
                // Texts may have been edited in the layout dialog, and storing them here lets the
                // next preview of this photo start with the same texts.
                printFileJpgInfo.JpgInfo.PrintData.PrintTitle = PrintLayoutData.Title.PrintString;
                printFileJpgInfo.JpgInfo.PrintData.PrintComment = PrintLayoutData.Comment.PrintString;
                printFileJpgInfo.JpgInfo.PrintData.PrintTakeDate = PrintLayoutData.TakeDate.PrintString;
                // The direction is stored from the current orientation, so the next opening uses
                // it instead of guessing from the image shape.
                if (printDoc.DefaultPageSettings.Landscape) {
                    printFileJpgInfo.JpgInfo.PrintData.PrintDirection = class_JpgInfo.enumPrintDirection.Horizon;
                }
                else {
                    printFileJpgInfo.JpgInfo.PrintData.PrintDirection = class_JpgInfo.enumPrintDirection.Vertical;

                }
                // Only files on disk get their print data copied into SavedJpgInfoData.
                if (printFileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk){
                    printFileJpgInfo.JpgInfo.SavedJpgInfoData.getsetPrintData = printFileJpgInfo.JpgInfo.PrintData;
                }
                //-
                Form1.InitData.Dt.UsePrinter = printDoc.PrinterSettings.PrinterName;
                Form1.InitData.Dt.PrintMarginArray[0] = printDoc.DefaultPageSettings.Margins.Left;
                Form1.InitData.Dt.PrintMarginArray[1] = printDoc.DefaultPageSettings.Margins.Top;
                Form1.InitData.Dt.PrintMarginArray[2] = printDoc.DefaultPageSettings.Margins.Right;
                Form1.InitData.Dt.PrintMarginArray[3] = printDoc.DefaultPageSettings.Margins.Bottom;
                //-
                Form1.InitData.Dt.PrintVerticalPosition = PrintLayoutData.VerticalPosition;
                Form1.InitData.Dt.PrintHorizontalPosition = PrintLayoutData.HorizontalPosition;
                //-
                Form1.InitData.Dt.MapPrintExist = PrintLayoutData.Map.PrintExist;
                Form1.InitData.Dt.MapPrintInPicture = PrintLayoutData.Map.InPicture;
                Form1.InitData.Dt.MapPrintPosition = PrintLayoutData.Map.Position;
                //-
                Form1.InitData.Dt.MapPrintSize = PrintLayoutData.Map.MapPrintSize;
                Form1.InitData.Dt.MapPrintTypeId = PrintLayoutData.Map.MapPrintTypeId;
                Form1.InitData.Dt.MapPrintZoom = PrintLayoutData.Map.MapPrintZoom;
                // ToArgb().ToString("X") writes the colour in the hex form the PrintLayout
                // constructor parses. For example, opaque blue becomes "FF0000FF".
                Form1.InitData.Dt.MapPrintFrameColorHex = PrintLayoutData.Map.FramePrintColor.ToArgb().ToString("X");
                Form1.InitData.Dt.MapPrintFrameBold = PrintLayoutData.Map.FramePrintBold;
                Form1.InitData.Dt.Print_MapTransformDPI = PrintLayoutData.Map.TransformDPI;
                //-
                Form1.InitData.Dt.TitlePrintExist = PrintLayoutData.Title.PrintExist;
                // The font is stored as name, size and four style flags, which is how the
                // PrintLayout constructor rebuilds it.
                Form1.InitData.Dt.TitlePrintFontName = PrintLayoutData.Title.PrintFont.Name;
                Form1.InitData.Dt.TitlePrintFontSize = PrintLayoutData.Title.PrintFont.Size;
                Form1.InitData.Dt.TitlePrintFontBold = PrintLayoutData.Title.PrintFont.Bold;
                Form1.InitData.Dt.TitlePrintFontItalic = PrintLayoutData.Title.PrintFont.Italic;
                Form1.InitData.Dt.TitlePrintFontStrikeout = PrintLayoutData.Title.PrintFont.Strikeout;
                Form1.InitData.Dt.TitlePrintFontUnderline = PrintLayoutData.Title.PrintFont.Underline;
                Form1.InitData.Dt.TitlePrintColorHex = PrintLayoutData.Title.PrintColor.ToArgb().ToString("X");
                Form1.InitData.Dt.TitleBackPrintColorHex = PrintLayoutData.Title.BackPrintColor.ToArgb().ToString("X");
                Form1.InitData.Dt.TitlePrintInPicture = PrintLayoutData.Title.InPicture;
                Form1.InitData.Dt.TitlePrintPosition = PrintLayoutData.Title.Position;
                //-
                Form1.InitData.Dt.TitleMaxLineLength = PrintLayoutData.Title.MaxLineLength;
                Form1.InitData.Dt.TitleMaxLineLengthEnable = PrintLayoutData.Title.MaxLineLengthEnable;
                //-
                Form1.InitData.Dt.TakeDatePrintExist = PrintLayoutData.TakeDate.PrintExist;
                Form1.InitData.Dt.TakeDatePrintFontName = PrintLayoutData.TakeDate.PrintFont.Name;
                Form1.InitData.Dt.TakeDatePrintFontSize = PrintLayoutData.TakeDate.PrintFont.Size;
                Form1.InitData.Dt.TakeDatePrintFontBold = PrintLayoutData.TakeDate.PrintFont.Bold;
                Form1.InitData.Dt.TakeDatePrintFontItalic = PrintLayoutData.TakeDate.PrintFont.Italic;
                Form1.InitData.Dt.TakeDatePrintFontStrikeout = PrintLayoutData.TakeDate.PrintFont.Strikeout;
                Form1.InitData.Dt.TakeDatePrintFontUnderline = PrintLayoutData.TakeDate.PrintFont.Underline;
                Form1.InitData.Dt.TakeDatePrintColorHex = PrintLayoutData.TakeDate.PrintColor.ToArgb().ToString("X");
                Form1.InitData.Dt.TakeDateBackPrintColorHex = PrintLayoutData.TakeDate.BackPrintColor.ToArgb().ToString("X");
                Form1.InitData.Dt.TakeDatePrintInPicture = PrintLayoutData.TakeDate.InPicture;
                Form1.InitData.Dt.TakeDatePrintPosition = PrintLayoutData.TakeDate.Position;
                //-
                Form1.InitData.Dt.TakeDateMaxLineLength = PrintLayoutData.TakeDate.MaxLineLength;
                Form1.InitData.Dt.TakeDateMaxLineLengthEnable = PrintLayoutData.TakeDate.MaxLineLengthEnable;
                //-
                Form1.InitData.Dt.CommentPrintExist = PrintLayoutData.Comment.PrintExist;
                Form1.InitData.Dt.CommentPrintFontName = PrintLayoutData.Comment.PrintFont.Name;
                Form1.InitData.Dt.CommentPrintFontSize = PrintLayoutData.Comment.PrintFont.Size;
                Form1.InitData.Dt.CommentPrintFontBold = PrintLayoutData.Comment.PrintFont.Bold;
                Form1.InitData.Dt.CommentPrintFontItalic = PrintLayoutData.Comment.PrintFont.Italic;
                Form1.InitData.Dt.CommentPrintFontStrikeout = PrintLayoutData.Comment.PrintFont.Strikeout;
                Form1.InitData.Dt.CommentPrintFontUnderline = PrintLayoutData.Comment.PrintFont.Underline;
                Form1.InitData.Dt.CommentPrintColorHex = PrintLayoutData.Comment.PrintColor.ToArgb().ToString("X");
                Form1.InitData.Dt.CommentBackPrintColorHex = PrintLayoutData.Comment.BackPrintColor.ToArgb().ToString("X");
                Form1.InitData.Dt.CommentPrintInPicture = PrintLayoutData.Comment.InPicture;
                Form1.InitData.Dt.CommentPrintPosition = PrintLayoutData.Comment.Position;
                //-
                Form1.InitData.Dt.CommentMaxLineLength = PrintLayoutData.Comment.MaxLineLength;
                Form1.InitData.Dt.CommentMaxLineLengthEnable = PrintLayoutData.Comment.MaxLineLengthEnable;
                //-
                if (Form_map_Form_PrintPreview_Dialog != null) {
                    this.Form_map_Form_PrintPreview_Dialog.Dispose();
                    this.Form_map_Form_PrintPreview_Dialog = null;
                }
                this.Form_Layout_Form_PrintPreview_dialog.Dispose();
            }
            this.Dispose();
        }
        /// <summary>
        /// Rebuilds from the current layout, including a fresh map capture after the wait.
        /// </summary>
        private void Click_RePreview_toolStripButton(object sender, EventArgs e) {
            makePrintDocument();
        }
        /// <summary>
        /// Opens the page setup dialog on printDoc. On a metric region with PageSetupDialog_Bug
        /// set, the margins are multiplied by 2.54 before the dialog is shown. For example, 100
        /// becomes 254; OK keeps the dialog's values, and Cancel divides by 2.54 so 254 returns to
        /// 100. On OK the printer name is saved at once, and the orientation, paper and margins are
        /// copied into the layout before it is rebuilt.
        /// </summary>
        private void Show_PageSetupDialog() {
            PageSetupDialog pageSetDialog = new PageSetupDialog();
            pageSetDialog.Document = printDoc;
            if (RegionInfo.CurrentRegion.IsMetric) {
                if (Form1.InitData.Dt.PageSetupDialog_Bug) {
                    pageSetDialog.PageSettings.Margins.Top = (int)Math.Round(pageSetDialog.PageSettings.Margins.Top * 2.54);
                    pageSetDialog.PageSettings.Margins.Bottom = (int)Math.Round(pageSetDialog.PageSettings.Margins.Bottom * 2.54);
                    pageSetDialog.PageSettings.Margins.Left = (int)Math.Round(pageSetDialog.PageSettings.Margins.Left * 2.54);
                    pageSetDialog.PageSettings.Margins.Right = (int)Math.Round(pageSetDialog.PageSettings.Margins.Right * 2.54);
                }
            }
            // On OK the page settings as returned are used directly for orientation, paper size
            // and margins.
            if (pageSetDialog.ShowDialog() == DialogResult.OK) {
                Form1.InitData.Dt.UsePrinter = printDoc.PrinterSettings.PrinterName;
                Change_PrintExcute_toolStripButton_Enabled(false);
                PrintLayoutData.Paper.Landscape = printDoc.DefaultPageSettings.Landscape;
                PrintLayoutData.Paper.PaperSizeWidth = printDoc.DefaultPageSettings.PaperSize.Width;
                PrintLayoutData.Paper.PaperSizeHeight = printDoc.DefaultPageSettings.PaperSize.Height;
                PrintLayoutData.Paper.SizeName = printDoc.DefaultPageSettings.PaperSize.PaperName;
                PrintLayoutData.PrintMargins = printDoc.DefaultPageSettings.Margins;
                PrintLayoutData = SetPrintLayout(PrintLayoutData, MapImage, TitleImage, TakeDateImage, CommentImage);
                makePrintDocument();
            }
            else {
                // The cancel path reverses the earlier scaling, so the margins end up as they were
                // before the dialog. Rounding can shift a value by one unit.
                if (RegionInfo.CurrentRegion.IsMetric) {
                    if (Form1.InitData.Dt.PageSetupDialog_Bug) {
                        pageSetDialog.PageSettings.Margins.Top = (int)Math.Round(pageSetDialog.PageSettings.Margins.Top / 2.54);
                        pageSetDialog.PageSettings.Margins.Bottom = (int)Math.Round(pageSetDialog.PageSettings.Margins.Bottom / 2.54);
                        pageSetDialog.PageSettings.Margins.Left = (int)Math.Round(pageSetDialog.PageSettings.Margins.Left / 2.54);
                        pageSetDialog.PageSettings.Margins.Right = (int)Math.Round(pageSetDialog.PageSettings.Margins.Right / 2.54);
                    }
                }
            }
        }
        /// <summary>
        /// Enables or disables the toolbar button and the context menu item together. The menu item
        /// carries the Ctrl+P shortcut, so both ways of starting a print stay in step.
        /// </summary>
        public void Change_PrintExcute_toolStripButton_Enabled(bool EnabledBool) {
            if (EnabledBool) {
                this.PrintExcute_toolStripButton.Enabled = true;
                this.PrintExcute_ToolStripMenuItem.Enabled = true;
            }
            else {
                this.PrintExcute_toolStripButton.Enabled = false;
                this.PrintExcute_ToolStripMenuItem.Enabled = false;
            }
        }
        /// <summary>
        /// Hands the dialog copies of the four images, the layout and the page settings, and hides
        /// this form while the dialog is open. On OK it takes back the layout and images, applies
        /// the orientation, picks the printer paper whose name matches, and rebuilds. With no
        /// matching name the paper size stays as it was. The form is shown again either way.
        /// </summary>
        private void Click_Layout_toolStripButton(object sender, EventArgs e) {
            Form_Layout_Form_PrintPreview_dialog.Form_LayoutPrintPreview_MapImage = this.MapImage;
            Form_Layout_Form_PrintPreview_dialog.Form_LayoutPrintPreview_TitleImage = this.TitleImage;
            Form_Layout_Form_PrintPreview_dialog.Form_LayoutPrintPreview_TakeDateImage = this.TakeDateImage;
            Form_Layout_Form_PrintPreview_dialog.Form_LayoutPrintPreview_CommentImage = this.CommentImage;
            Form_Layout_Form_PrintPreview_dialog.PrintLayoutData = this.PrintLayoutData;
            Form_Layout_Form_PrintPreview_dialog.printDocDefaultPageSettings = this.printDoc.DefaultPageSettings;
            this.Hide();
            if (Form_Layout_Form_PrintPreview_dialog.ShowDialog() == DialogResult.OK) {
                PrintLayoutData = Form_Layout_Form_PrintPreview_dialog.PrintLayoutData;
                MapImage = Form_Layout_Form_PrintPreview_dialog.Form_LayoutPrintPreview_MapImage;
                TitleImage = Form_Layout_Form_PrintPreview_dialog.Form_LayoutPrintPreview_TitleImage;
                TakeDateImage = Form_Layout_Form_PrintPreview_dialog.Form_LayoutPrintPreview_TakeDateImage;
                CommentImage = Form_Layout_Form_PrintPreview_dialog.Form_LayoutPrintPreview_CommentImage;
                printDoc.DefaultPageSettings.Landscape = PrintLayoutData.Paper.Landscape;
                for (int Idx = 0; Idx < printDoc.PrinterSettings.PaperSizes.Count; Idx++) {
                    if (printDoc.PrinterSettings.PaperSizes[Idx].PaperName == PrintLayoutData.Paper.SizeName) {
                        printDoc.DefaultPageSettings.PaperSize = printDoc.PrinterSettings.PaperSizes[Idx];
                        break;
                    }
                }
                Change_PrintExcute_toolStripButton_Enabled(false);
                makePrintDocument();
            }
            this.Show();
        }
        /// <summary>
        /// Turns the offsets inside one slot into page positions by adding the slot's X and Y to
        /// each contained item. Only X and Y change; the widths and heights set earlier stay. Each
        /// item belongs to exactly one of the sixteen slots, so exactly one call moves it.
        /// </summary>
        private PrintLayout Set_PrintLayout_InRelativeArea(PrintLayout inPrintLayoutData, EachAreaLayout inEachAreaLayout) {
            PrintLayout outPrintLayoutData = inPrintLayoutData;
            if (inEachAreaLayout.TitleExist) {
                outPrintLayoutData.Title.StringPrintArea.X = inEachAreaLayout.AreaRectangle.X + inEachAreaLayout.TitlePoint.X;
                outPrintLayoutData.Title.StringPrintArea.Y = inEachAreaLayout.AreaRectangle.Y + inEachAreaLayout.TitlePoint.Y;
            }
            if (inEachAreaLayout.TakeDateExist) {
                outPrintLayoutData.TakeDate.StringPrintArea.X = inEachAreaLayout.AreaRectangle.X + inEachAreaLayout.TakeDatePoint.X;
                outPrintLayoutData.TakeDate.StringPrintArea.Y = inEachAreaLayout.AreaRectangle.Y + inEachAreaLayout.TakeDatePoint.Y;
            }
            if (inEachAreaLayout.CommentExist) {
                outPrintLayoutData.Comment.StringPrintArea.X = inEachAreaLayout.AreaRectangle.X + inEachAreaLayout.CommentPoint.X;
                outPrintLayoutData.Comment.StringPrintArea.Y = inEachAreaLayout.AreaRectangle.Y + inEachAreaLayout.CommentPoint.Y;
            }
            if (inEachAreaLayout.MapExist) {
                outPrintLayoutData.Map.MapPrintArea.X = inEachAreaLayout.AreaRectangle.X + inEachAreaLayout.MapPoint.X;
                outPrintLayoutData.Map.MapPrintArea.Y = inEachAreaLayout.AreaRectangle.Y + inEachAreaLayout.MapPoint.Y;
            }
            return outPrintLayoutData;
        }
        /// <summary>
        /// Computes every page rectangle. It fixes the paper orientation and margin area, converts
        /// item pixel sizes to page units, and measures the eight outer and eight inner slots. It
        /// then reserves outer bands around the photo, sizes the photo in the remaining space, and
        /// places the slots relative to the photo. Finally it shifts everything by the margin
        /// origin and the chosen alignment. It reads printImage and printFileJpgInfo, so both must
        /// be set first.
        /// </summary>
        public PrintLayout SetPrintLayout(PrintLayout inPrintLayoutData, Image inMapImage, Image inTitleImage, Image inTakeDateImage, Image inCommentImage) {
            PrintLayout outPrintLayoutData = inPrintLayoutData;
            if (outPrintLayoutData.Paper.Landscape) {
                outPrintLayoutData.Paper.Height = outPrintLayoutData.Paper.PaperSizeWidth;
                outPrintLayoutData.Paper.Width = outPrintLayoutData.Paper.PaperSizeHeight;
            }
            else {
                outPrintLayoutData.Paper.Width = outPrintLayoutData.Paper.PaperSizeWidth;
                outPrintLayoutData.Paper.Height = outPrintLayoutData.Paper.PaperSizeHeight;
            }
            // The printable area inside the margins. For example, A4 landscape (1169 × 827) with
            // margins of 50 on every side gives 50, 50, 1069, 727.
            outPrintLayoutData.PrintAreaInMargin = new Rectangle(
                outPrintLayoutData.PrintMargins.Left,
                outPrintLayoutData.PrintMargins.Top,
                outPrintLayoutData.Paper.Width - (outPrintLayoutData.PrintMargins.Left + outPrintLayoutData.PrintMargins.Right),
                outPrintLayoutData.Paper.Height - (outPrintLayoutData.PrintMargins.Top + outPrintLayoutData.PrintMargins.Bottom)
            );
            outPrintLayoutData.Photo.DotHeight = printImage.Height;
            outPrintLayoutData.Photo.DotWidth = printImage.Width;
            // The map gets zero size when it is switched off, the photo has no latitude string, or
            // no map image exists. Zero then makes both the slot sizing and printDoc_PrintPage
            // ignore it.
            if ((!(outPrintLayoutData.Map.PrintExist)) || (printFileJpgInfo.JpgInfo.IdoStr == "") || (inMapImage == null)) {
                outPrintLayoutData.Map.DotHeight = 0;
                outPrintLayoutData.Map.DotWidth = 0;
            }
            else {
                outPrintLayoutData.Map.DotHeight = inMapImage.Height;
                outPrintLayoutData.Map.DotWidth = inMapImage.Width;
            }
            outPrintLayoutData.Map.MapPrintArea.X = 20;
            outPrintLayoutData.Map.MapPrintArea.Y = 20;
            // Converts pixels to page units as dots × 100 / TransformDPI. For example, a 600-pixel
            // map at 300 DPI becomes 200 hundredths of an inch, which is two inches.
            outPrintLayoutData.Map.MapPrintArea.Height = (int)(outPrintLayoutData.Map.DotHeight * 100.0 / outPrintLayoutData.Map.TransformDPI);
            outPrintLayoutData.Map.MapPrintArea.Width = (int)(outPrintLayoutData.Map.DotWidth * 100.0 / outPrintLayoutData.Map.TransformDPI);
            // A text item switched off or with empty text gets zero size. It therefore adds
            // nothing to its slot and is not drawn.
            if ((!(outPrintLayoutData.Title.PrintExist)) || (outPrintLayoutData.Title.PrintString == "")) {
                outPrintLayoutData.Title.DotHeight = 0;
                outPrintLayoutData.Title.DotWidth = 0;
            }
            else {
                outPrintLayoutData.Title.DotHeight = inTitleImage.Height;
                outPrintLayoutData.Title.DotWidth = inTitleImage.Width;
            }
            outPrintLayoutData.Title.StringPrintArea.X = 80;
            outPrintLayoutData.Title.StringPrintArea.Y = 80;
            // Uses the same conversion as the map. For example, a 90-pixel-high title image at 300
            // DPI becomes 30 units high.
            outPrintLayoutData.Title.StringPrintArea.Height = (int)(outPrintLayoutData.Title.DotHeight * 100.0 / outPrintLayoutData.Title.TransformDPI);
            outPrintLayoutData.Title.StringPrintArea.Width = (int)(outPrintLayoutData.Title.DotWidth * 100.0 / outPrintLayoutData.Title.TransformDPI);
            if ((!(outPrintLayoutData.TakeDate.PrintExist)) || (outPrintLayoutData.TakeDate.PrintString == "")) {
                outPrintLayoutData.TakeDate.DotHeight = 0;
                outPrintLayoutData.TakeDate.DotWidth = 0;
            }
            else {
                outPrintLayoutData.TakeDate.DotHeight = inTakeDateImage.Height;
                outPrintLayoutData.TakeDate.DotWidth = inTakeDateImage.Width;
            }
            outPrintLayoutData.TakeDate.StringPrintArea.X = 180;
            outPrintLayoutData.TakeDate.StringPrintArea.Y = 80;
            outPrintLayoutData.TakeDate.StringPrintArea.Height = (int)(outPrintLayoutData.TakeDate.DotHeight * 100.0 / outPrintLayoutData.TakeDate.TransformDPI);
            outPrintLayoutData.TakeDate.StringPrintArea.Width = (int)(outPrintLayoutData.TakeDate.DotWidth * 100.0 / outPrintLayoutData.TakeDate.TransformDPI);
            if ((!(outPrintLayoutData.Comment.PrintExist)) || (outPrintLayoutData.Comment.PrintString == "")) {
                outPrintLayoutData.Comment.DotHeight = 0;
                outPrintLayoutData.Comment.DotWidth = 0;
            }
            else {
                outPrintLayoutData.Comment.DotHeight = inCommentImage.Height;
                outPrintLayoutData.Comment.DotWidth = inCommentImage.Width;
            }
            outPrintLayoutData.Comment.StringPrintArea.X = 80;
            outPrintLayoutData.Comment.StringPrintArea.Y = 180;
            outPrintLayoutData.Comment.StringPrintArea.Height = (int)(outPrintLayoutData.Comment.DotHeight * 100.0 / outPrintLayoutData.Comment.TransformDPI);
            outPrintLayoutData.Comment.StringPrintArea.Width = (int)(outPrintLayoutData.Comment.DotWidth * 100.0 / outPrintLayoutData.Comment.TransformDPI);
            // Outer slots hold items whose InPicture is false. Their sizes decide how much room is
            // taken from the photo.
            EachAreaLayout UpLeftLayout = new EachAreaLayout(enumItemPosition.UpLeft, false);
            UpLeftLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture == false) && (outPrintLayoutData.Title.Position == enumItemPosition.UpLeft)) {
                UpLeftLayout.TitleExist = true;
            }
            UpLeftLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture == false) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.UpLeft)) {
                UpLeftLayout.TakeDateExist = true;
            }
            UpLeftLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture == false) && (outPrintLayoutData.Comment.Position == enumItemPosition.UpLeft)) {
                UpLeftLayout.CommentExist = true;
            }
            UpLeftLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture == false) && (outPrintLayoutData.Map.Position == enumItemPosition.UpLeft)) {
                UpLeftLayout.MapExist = true;
            }
            // The slot's size and the item offsets inside it are computed by the up/down layout,
            // which stacks the texts and places the map beside them.
            UpLeftLayout = setEachUpDownAreaLayout(UpLeftLayout, outPrintLayoutData);
            //-
            EachAreaLayout UpRightLayout = new EachAreaLayout(enumItemPosition.UpRight, false);
            UpRightLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture == false) && (outPrintLayoutData.Title.Position == enumItemPosition.UpRight)) {
                UpRightLayout.TitleExist = true;
            }
            UpRightLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture == false) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.UpRight)) {
                UpRightLayout.TakeDateExist = true;
            }
            UpRightLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture == false) && (outPrintLayoutData.Comment.Position == enumItemPosition.UpRight)) {
                UpRightLayout.CommentExist = true;
            }
            UpRightLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture == false) && (outPrintLayoutData.Map.Position == enumItemPosition.UpRight)) {
                UpRightLayout.MapExist = true;
            }
            UpRightLayout = setEachUpDownAreaLayout(UpRightLayout, outPrintLayoutData);
            //-
            EachAreaLayout DownLeftLayout = new EachAreaLayout(enumItemPosition.DownLeft, false);
            DownLeftLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture == false) && (outPrintLayoutData.Title.Position == enumItemPosition.DownLeft)) {
                DownLeftLayout.TitleExist = true;
            }
            DownLeftLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture == false) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.DownLeft)) {
                DownLeftLayout.TakeDateExist = true;
            }
            DownLeftLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture == false) && (outPrintLayoutData.Comment.Position == enumItemPosition.DownLeft)) {
                DownLeftLayout.CommentExist = true;
            }
            DownLeftLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture == false) && (outPrintLayoutData.Map.Position == enumItemPosition.DownLeft)) {
                DownLeftLayout.MapExist = true;
            }
            DownLeftLayout = setEachUpDownAreaLayout(DownLeftLayout, outPrintLayoutData);
            //-
            EachAreaLayout DownRightLayout = new EachAreaLayout(enumItemPosition.DownRight, false);
            DownRightLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture == false) && (outPrintLayoutData.Title.Position == enumItemPosition.DownRight)) {
                DownRightLayout.TitleExist = true;
            }
            DownRightLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture == false) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.DownRight)) {
                DownRightLayout.TakeDateExist = true;
            }
            DownRightLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture == false) && (outPrintLayoutData.Comment.Position == enumItemPosition.DownRight)) {
                DownRightLayout.CommentExist = true;
            }
            DownRightLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture == false) && (outPrintLayoutData.Map.Position == enumItemPosition.DownRight)) {
                DownRightLayout.MapExist = true;
            }
            DownRightLayout = setEachUpDownAreaLayout(DownRightLayout, outPrintLayoutData);
            //-
            EachAreaLayout LeftUpLayout = new EachAreaLayout(enumItemPosition.LeftUp, false);
            LeftUpLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture == false) && (outPrintLayoutData.Title.Position == enumItemPosition.LeftUp)) {
                LeftUpLayout.TitleExist = true;
            }
            LeftUpLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture == false) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.LeftUp)) {
                LeftUpLayout.TakeDateExist = true;
            }
            LeftUpLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture == false) && (outPrintLayoutData.Comment.Position == enumItemPosition.LeftUp)) {
                LeftUpLayout.CommentExist = true;
            }
            LeftUpLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture == false) && (outPrintLayoutData.Map.Position == enumItemPosition.LeftUp)) {
                LeftUpLayout.MapExist = true;
            }
            // Left and right slots use the other layout, which stacks every item, the map
            // included, into one column.
            LeftUpLayout = setEachLeftRightAreaLayout(LeftUpLayout, outPrintLayoutData);
            //-
            EachAreaLayout LeftDownLayout = new EachAreaLayout(enumItemPosition.LeftDown, false);
            LeftDownLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture == false) && (outPrintLayoutData.Title.Position == enumItemPosition.LeftDown)) {
                LeftDownLayout.TitleExist = true;
            }
            LeftDownLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture == false) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.LeftDown)) {
                LeftDownLayout.TakeDateExist = true;
            }
            LeftDownLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture == false) && (outPrintLayoutData.Comment.Position == enumItemPosition.LeftDown)) {
                LeftDownLayout.CommentExist = true;
            }
            LeftDownLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture == false) && (outPrintLayoutData.Map.Position == enumItemPosition.LeftDown)) {
                LeftDownLayout.MapExist = true;
            }
            LeftDownLayout = setEachLeftRightAreaLayout(LeftDownLayout, outPrintLayoutData);
            //-
            EachAreaLayout RightUpLayout = new EachAreaLayout(enumItemPosition.RightUp, false);
            RightUpLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture == false) && (outPrintLayoutData.Title.Position == enumItemPosition.RightUp)) {
                RightUpLayout.TitleExist = true;
            }
            RightUpLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture == false) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.RightUp)) {
                RightUpLayout.TakeDateExist = true;
            }
            RightUpLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture == false) && (outPrintLayoutData.Comment.Position == enumItemPosition.RightUp)) {
                RightUpLayout.CommentExist = true;
            }
            RightUpLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture == false) && (outPrintLayoutData.Map.Position == enumItemPosition.RightUp)) {
                RightUpLayout.MapExist = true;
            }
            RightUpLayout = setEachLeftRightAreaLayout(RightUpLayout, outPrintLayoutData);
            //-
            EachAreaLayout RightDownLayout = new EachAreaLayout(enumItemPosition.RightDown, false);
            RightDownLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture == false) && (outPrintLayoutData.Title.Position == enumItemPosition.RightDown)) {
                RightDownLayout.TitleExist = true;
            }
            RightDownLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture == false) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.RightDown)) {
                RightDownLayout.TakeDateExist = true;
            }
            RightDownLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture == false) && (outPrintLayoutData.Comment.Position == enumItemPosition.RightDown)) {
                RightDownLayout.CommentExist = true;
            }
            RightDownLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture == false) && (outPrintLayoutData.Map.Position == enumItemPosition.RightDown)) {
                RightDownLayout.MapExist = true;
            }
            RightDownLayout = setEachLeftRightAreaLayout(RightDownLayout, outPrintLayoutData);
            //-
            EachAreaLayout POstUpLeftLayout = new EachAreaLayout(enumItemPosition.UpLeft, true);
            POstUpLeftLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture) && (outPrintLayoutData.Title.Position == enumItemPosition.UpLeft)) {
                POstUpLeftLayout.TitleExist = true;
            }
            POstUpLeftLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.UpLeft)) {
                POstUpLeftLayout.TakeDateExist = true;
            }
            POstUpLeftLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture) && (outPrintLayoutData.Comment.Position == enumItemPosition.UpLeft)) {
                POstUpLeftLayout.CommentExist = true;
            }
            POstUpLeftLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture) && (outPrintLayoutData.Map.Position == enumItemPosition.UpLeft)) {
                POstUpLeftLayout.MapExist = true;
            }
            POstUpLeftLayout = setEachUpDownAreaLayout(POstUpLeftLayout, outPrintLayoutData);
            //-
            EachAreaLayout POstUpRightLayout = new EachAreaLayout(enumItemPosition.UpRight, true);
            POstUpRightLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture) && (outPrintLayoutData.Title.Position == enumItemPosition.UpRight)) {
                POstUpRightLayout.TitleExist = true;
            }
            POstUpRightLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.UpRight)) {
                POstUpRightLayout.TakeDateExist = true;
            }
            POstUpRightLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture) && (outPrintLayoutData.Comment.Position == enumItemPosition.UpRight)) {
                POstUpRightLayout.CommentExist = true;
            }
            POstUpRightLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture) && (outPrintLayoutData.Map.Position == enumItemPosition.UpRight)) {
                POstUpRightLayout.MapExist = true;
            }
            POstUpRightLayout = setEachUpDownAreaLayout(POstUpRightLayout, outPrintLayoutData);
            //-
            EachAreaLayout POstDownLeftLayout = new EachAreaLayout(enumItemPosition.DownLeft, true);
            POstDownLeftLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture) && (outPrintLayoutData.Title.Position == enumItemPosition.DownLeft)) {
                POstDownLeftLayout.TitleExist = true;
            }
            POstDownLeftLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.DownLeft)) {
                POstDownLeftLayout.TakeDateExist = true;
            }
            POstDownLeftLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture) && (outPrintLayoutData.Comment.Position == enumItemPosition.DownLeft)) {
                POstDownLeftLayout.CommentExist = true;
            }
            POstDownLeftLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture) && (outPrintLayoutData.Map.Position == enumItemPosition.DownLeft)) {
                POstDownLeftLayout.MapExist = true;
            }
            POstDownLeftLayout = setEachUpDownAreaLayout(POstDownLeftLayout, outPrintLayoutData);
            //-
            EachAreaLayout POstDownRightLayout = new EachAreaLayout(enumItemPosition.DownRight, true);
            POstDownRightLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture) && (outPrintLayoutData.Title.Position == enumItemPosition.DownRight)) {
                POstDownRightLayout.TitleExist = true;
            }
            POstDownRightLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.DownRight)) {
                POstDownRightLayout.TakeDateExist = true;
            }
            POstDownRightLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture) && (outPrintLayoutData.Comment.Position == enumItemPosition.DownRight)) {
                POstDownRightLayout.CommentExist = true;
            }
            POstDownRightLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture) && (outPrintLayoutData.Map.Position == enumItemPosition.DownRight)) {
                POstDownRightLayout.MapExist = true;
            }
            POstDownRightLayout = setEachUpDownAreaLayout(POstDownRightLayout, outPrintLayoutData);
            //-
            EachAreaLayout POstLeftUpLayout = new EachAreaLayout(enumItemPosition.LeftUp, false);
            POstLeftUpLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture) && (outPrintLayoutData.Title.Position == enumItemPosition.LeftUp)) {
                POstLeftUpLayout.TitleExist = true;
            }
            POstLeftUpLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.LeftUp)) {
                POstLeftUpLayout.TakeDateExist = true;
            }
            POstLeftUpLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture) && (outPrintLayoutData.Comment.Position == enumItemPosition.LeftUp)) {
                POstLeftUpLayout.CommentExist = true;
            }
            POstLeftUpLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture) && (outPrintLayoutData.Map.Position == enumItemPosition.LeftUp)) {
                POstLeftUpLayout.MapExist = true;
            }
            POstLeftUpLayout = setEachLeftRightAreaLayout(POstLeftUpLayout, outPrintLayoutData);
            //-
            EachAreaLayout POstLeftDownLayout = new EachAreaLayout(enumItemPosition.LeftDown, false);
            POstLeftDownLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture) && (outPrintLayoutData.Title.Position == enumItemPosition.LeftDown)) {
                POstLeftDownLayout.TitleExist = true;
            }
            POstLeftDownLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.LeftDown)) {
                POstLeftDownLayout.TakeDateExist = true;
            }
            POstLeftDownLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture) && (outPrintLayoutData.Comment.Position == enumItemPosition.LeftDown)) {
                POstLeftDownLayout.CommentExist = true;
            }
            POstLeftDownLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture) && (outPrintLayoutData.Map.Position == enumItemPosition.LeftDown)) {
                POstLeftDownLayout.MapExist = true;
            }
            POstLeftDownLayout = setEachLeftRightAreaLayout(POstLeftDownLayout, outPrintLayoutData);
            //-
            EachAreaLayout POstRightUpLayout = new EachAreaLayout(enumItemPosition.RightUp, false);
            POstRightUpLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture) && (outPrintLayoutData.Title.Position == enumItemPosition.RightUp)) {
                POstRightUpLayout.TitleExist = true;
            }
            POstRightUpLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.RightUp)) {
                POstRightUpLayout.TakeDateExist = true;
            }
            POstRightUpLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture) && (outPrintLayoutData.Comment.Position == enumItemPosition.RightUp)) {
                POstRightUpLayout.CommentExist = true;
            }
            POstRightUpLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture) && (outPrintLayoutData.Map.Position == enumItemPosition.RightUp)) {
                POstRightUpLayout.MapExist = true;
            }
            POstRightUpLayout = setEachLeftRightAreaLayout(POstRightUpLayout, outPrintLayoutData);
            //-
            EachAreaLayout POstRightDownLayout = new EachAreaLayout(enumItemPosition.RightDown, false);
            POstRightDownLayout.TitleExist = false;
            if ((outPrintLayoutData.Title.InPicture) && (outPrintLayoutData.Title.Position == enumItemPosition.RightDown)) {
                POstRightDownLayout.TitleExist = true;
            }
            POstRightDownLayout.TakeDateExist = false;
            if ((outPrintLayoutData.TakeDate.InPicture) && (outPrintLayoutData.TakeDate.Position == enumItemPosition.RightDown)) {
                POstRightDownLayout.TakeDateExist = true;
            }
            POstRightDownLayout.CommentExist = false;
            if ((outPrintLayoutData.Comment.InPicture) && (outPrintLayoutData.Comment.Position == enumItemPosition.RightDown)) {
                POstRightDownLayout.CommentExist = true;
            }
            POstRightDownLayout.MapExist = false;
            if ((outPrintLayoutData.Map.InPicture) && (outPrintLayoutData.Map.Position == enumItemPosition.RightDown)) {
                POstRightDownLayout.MapExist = true;
            }
            POstRightDownLayout = setEachLeftRightAreaLayout(POstRightDownLayout, outPrintLayoutData);
            //-
            //-
            int UpperHeight = UpLeftLayout.AreaRectangle.Height;
            if (UpperHeight < UpRightLayout.AreaRectangle.Height) {
                UpperHeight = UpRightLayout.AreaRectangle.Height;
            }
            int DownHeight = DownLeftLayout.AreaRectangle.Height;
            if (DownHeight < DownRightLayout.AreaRectangle.Height) {
                DownHeight = DownRightLayout.AreaRectangle.Height;
            }
            int LeftWidth = LeftUpLayout.AreaRectangle.Width;
            if (LeftWidth < LeftDownLayout.AreaRectangle.Width) {
                LeftWidth = LeftDownLayout.AreaRectangle.Width;
            }
            int RightWidth = RightUpLayout.AreaRectangle.Width;
            if (RightWidth < RightDownLayout.AreaRectangle.Width) {
                RightWidth = RightDownLayout.AreaRectangle.Width;
            }
            //-
            Rectangle PhotoPure = new Rectangle(0, 0,
                outPrintLayoutData.PrintAreaInMargin.Width - (int)LeftWidth - (int)RightWidth,
                outPrintLayoutData.PrintAreaInMargin.Height - (int)UpperHeight - (int)DownHeight
            );
            // Class_ImageConverter.GetCenterRectangle receives the free space and the photo's
            // pixel size, and only the Width and Height of its result are used below.
            PhotoPure = Class_ImageConverter.GetCenterRectangle(
                PhotoPure,
                PhotoPure.Width, PhotoPure.Height, outPrintLayoutData.Photo.DotWidth, outPrintLayoutData.Photo.DotHeight);
            // The full block of photo plus bands, used below to align the block inside the margin
            // area.
            outPrintLayoutData.RealPrintArea.Width = PhotoPure.Width + LeftWidth + RightWidth;
            outPrintLayoutData.RealPrintArea.Height = PhotoPure.Height + UpperHeight + DownHeight;
            //-
            outPrintLayoutData.RealPrintArea.X = outPrintLayoutData.PrintAreaInMargin.X;
            outPrintLayoutData.RealPrintArea.Y = outPrintLayoutData.PrintAreaInMargin.Y;
            //-
            // 実印刷領域の余白
            int UpperDotSpace_ItemUp = (int)Math.Round(Form1.InitData.Dt.Print_UpperDownItemSpace / 2.54);
            int UpperDotSpace_ItemDown = (int)Math.Round(Form1.InitData.Dt.Print_UpperDownItemSpace / 2.54);
            int LeftDotSpace_ItemLeft = (int)Math.Round(Form1.InitData.Dt.Print_LeftRightItemSpace / 2.54);
            int LeftDotSpace_ItemRight = (int)Math.Round(Form1.InitData.Dt.Print_LeftRightItemSpace / 2.54);
            int DownDotSpace_ItemUp = (int)Math.Round(Form1.InitData.Dt.Print_UpperDownItemSpace / 2.54);
            int DownDotSpace_ItemDown = (int)Math.Round(Form1.InitData.Dt.Print_UpperDownItemSpace / 2.54);
            int RightDotSpace_ItemLeft = (int)Math.Round(Form1.InitData.Dt.Print_LeftRightItemSpace / 2.54);
            int RightDotSpace_ItemRight = (int)Math.Round(Form1.InitData.Dt.Print_LeftRightItemSpace / 2.54);
            //-
            outPrintLayoutData.Photo.PhotoPrintArea.X = (int)LeftWidth;
            if (LeftWidth > 0) {
                outPrintLayoutData.Photo.PhotoPrintArea.X = outPrintLayoutData.Photo.PhotoPrintArea.X + LeftDotSpace_ItemRight;
            }
            outPrintLayoutData.Photo.PhotoPrintArea.Y = (int)UpperHeight;
            if (UpperHeight > 0) {
                outPrintLayoutData.Photo.PhotoPrintArea.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y + UpperDotSpace_ItemDown;
            }
            outPrintLayoutData.Photo.PhotoPrintArea.Width = PhotoPure.Width;
            if (LeftWidth > 0) {
                outPrintLayoutData.Photo.PhotoPrintArea.Width = outPrintLayoutData.Photo.PhotoPrintArea.Width - LeftDotSpace_ItemRight;
            }
            if (RightWidth > 0) {
                outPrintLayoutData.Photo.PhotoPrintArea.Width = outPrintLayoutData.Photo.PhotoPrintArea.Width - RightDotSpace_ItemLeft;
            }
            outPrintLayoutData.Photo.PhotoPrintArea.Height = PhotoPure.Height;
            if (UpperHeight > 0) {
                outPrintLayoutData.Photo.PhotoPrintArea.Height = outPrintLayoutData.Photo.PhotoPrintArea.Height - UpperDotSpace_ItemDown;
            }
            if (DownHeight > 0) {
                outPrintLayoutData.Photo.PhotoPrintArea.Height = outPrintLayoutData.Photo.PhotoPrintArea.Height - DownDotSpace_ItemUp;
            }
            //-
            //-
            UpLeftLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.X;
            // The photo's Y is the top band height plus the gap, so a slot as tall as the band
            // lands at Y 0 with its bottom one gap above the photo.
            UpLeftLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y - UpLeftLayout.AreaRectangle.Height - UpperDotSpace_ItemDown;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, UpLeftLayout);
            //-
            UpRightLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.Right - UpRightLayout.AreaRectangle.Width;
            UpRightLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y - UpRightLayout.AreaRectangle.Height - UpperDotSpace_ItemDown;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, UpRightLayout);
            //-
            DownLeftLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.X;
            DownLeftLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Bottom + DownDotSpace_ItemUp;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, DownLeftLayout);
            //-
            DownRightLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.Right - DownRightLayout.AreaRectangle.Width;
            DownRightLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Bottom + DownDotSpace_ItemUp;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, DownRightLayout);
            //-
            LeftUpLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.X - LeftUpLayout.AreaRectangle.Width - LeftDotSpace_ItemLeft;
            LeftUpLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, LeftUpLayout);
            //-
            LeftDownLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.X - LeftDownLayout.AreaRectangle.Width - LeftDotSpace_ItemLeft;
            LeftDownLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Bottom - LeftDownLayout.AreaRectangle.Height;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, LeftDownLayout);
            //-
            RightUpLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.Right + RightDotSpace_ItemLeft;
            RightUpLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, RightUpLayout);
            //-
            RightDownLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.Right + RightDotSpace_ItemLeft;
            RightDownLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Bottom - RightDownLayout.AreaRectangle.Height;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, RightDownLayout);
            //-
            //-
            POstUpLeftLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.X + LeftDotSpace_ItemRight;
            POstUpLeftLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y + UpperDotSpace_ItemDown;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, POstUpLeftLayout);
            //-
            POstUpRightLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.Right - POstUpRightLayout.AreaRectangle.Width - RightDotSpace_ItemLeft;
            POstUpRightLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y + UpperDotSpace_ItemDown;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, POstUpRightLayout);
            //-
            POstDownLeftLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.X + LeftDotSpace_ItemRight;
            POstDownLeftLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Bottom - POstDownLeftLayout.AreaRectangle.Height - DownDotSpace_ItemUp;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, POstDownLeftLayout);
            //-
            POstDownRightLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.Right - POstDownRightLayout.AreaRectangle.Width - RightDotSpace_ItemLeft;
            POstDownRightLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Bottom - POstDownRightLayout.AreaRectangle.Height - DownDotSpace_ItemUp;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, POstDownRightLayout);
            //-
            POstLeftUpLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.X + LeftDotSpace_ItemRight;
            POstLeftUpLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y + UpperDotSpace_ItemDown;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, POstLeftUpLayout);
            //-
            POstLeftDownLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.X + LeftDotSpace_ItemRight;
            POstLeftDownLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Bottom - POstLeftDownLayout.AreaRectangle.Height - DownDotSpace_ItemUp;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, POstLeftDownLayout);
            //-
            POstRightUpLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.Right - POstRightUpLayout.AreaRectangle.Width - RightDotSpace_ItemLeft;
            POstRightUpLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y + UpperDotSpace_ItemDown;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, POstRightUpLayout);
            //-
            POstRightDownLayout.AreaRectangle.X = outPrintLayoutData.Photo.PhotoPrintArea.Right - POstRightDownLayout.AreaRectangle.Width - RightDotSpace_ItemLeft;
            POstRightDownLayout.AreaRectangle.Y = outPrintLayoutData.Photo.PhotoPrintArea.Bottom - POstRightDownLayout.AreaRectangle.Height - DownDotSpace_ItemUp;
            outPrintLayoutData = Set_PrintLayout_InRelativeArea(outPrintLayoutData, POstRightDownLayout);
            //-
            //-
            int SubY = 0;
            //--
            outPrintLayoutData.Photo.PhotoPrintArea.X = outPrintLayoutData.Photo.PhotoPrintArea.X + outPrintLayoutData.PrintAreaInMargin.X;
            outPrintLayoutData.Map.MapPrintArea.X = outPrintLayoutData.Map.MapPrintArea.X + outPrintLayoutData.PrintAreaInMargin.X;
            outPrintLayoutData.Title.StringPrintArea.X = outPrintLayoutData.Title.StringPrintArea.X + outPrintLayoutData.PrintAreaInMargin.X;
            outPrintLayoutData.TakeDate.StringPrintArea.X = outPrintLayoutData.TakeDate.StringPrintArea.X + outPrintLayoutData.PrintAreaInMargin.X;
            outPrintLayoutData.Comment.StringPrintArea.X = outPrintLayoutData.Comment.StringPrintArea.X + outPrintLayoutData.PrintAreaInMargin.X;
            if (outPrintLayoutData.HorizontalPosition == enumHorizontalPosition.Left) {
                SubY = 0;
            }
            else if (outPrintLayoutData.HorizontalPosition == enumHorizontalPosition.Center) {
                // Centering splits the spare width with integer division. For example, 1069 − 900
                // = 169 gives an offset of 84.
                SubY = ((outPrintLayoutData.PrintAreaInMargin.Width - outPrintLayoutData.RealPrintArea.Width) / 2);
            }
            else if (outPrintLayoutData.HorizontalPosition == enumHorizontalPosition.Right) {
                SubY = outPrintLayoutData.PrintAreaInMargin.Width - outPrintLayoutData.RealPrintArea.Width;
            }
            else {
                // Reached only for a value outside the three defined alignments. In that case no
                // offset is added.
                MessageBox.Show("印刷位置確定処理未実装");
            }
            outPrintLayoutData.Photo.PhotoPrintArea.X = outPrintLayoutData.Photo.PhotoPrintArea.X + SubY;
            outPrintLayoutData.Map.MapPrintArea.X = outPrintLayoutData.Map.MapPrintArea.X + SubY;
            outPrintLayoutData.Title.StringPrintArea.X = outPrintLayoutData.Title.StringPrintArea.X + SubY;
            outPrintLayoutData.TakeDate.StringPrintArea.X = outPrintLayoutData.TakeDate.StringPrintArea.X + SubY;
            outPrintLayoutData.Comment.StringPrintArea.X = outPrintLayoutData.Comment.StringPrintArea.X + SubY;
            //--
            outPrintLayoutData.Photo.PhotoPrintArea.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y + outPrintLayoutData.PrintAreaInMargin.Y;
            outPrintLayoutData.Map.MapPrintArea.Y = outPrintLayoutData.Map.MapPrintArea.Y + outPrintLayoutData.PrintAreaInMargin.Y;
            outPrintLayoutData.Title.StringPrintArea.Y = outPrintLayoutData.Title.StringPrintArea.Y + outPrintLayoutData.PrintAreaInMargin.Y;
            outPrintLayoutData.TakeDate.StringPrintArea.Y = outPrintLayoutData.TakeDate.StringPrintArea.Y + outPrintLayoutData.PrintAreaInMargin.Y;
            outPrintLayoutData.Comment.StringPrintArea.Y = outPrintLayoutData.Comment.StringPrintArea.Y + outPrintLayoutData.PrintAreaInMargin.Y;
            if (outPrintLayoutData.VerticalPosition == enumVerticalPosition.Up) {
                SubY = 0;
            }
            else if (outPrintLayoutData.VerticalPosition == enumVerticalPosition.Middle) {
                SubY = ((outPrintLayoutData.PrintAreaInMargin.Height - outPrintLayoutData.RealPrintArea.Height) / 2);
            }
            else if (outPrintLayoutData.VerticalPosition == enumVerticalPosition.Down) {
                SubY = outPrintLayoutData.PrintAreaInMargin.Height - outPrintLayoutData.RealPrintArea.Height;
            }
            else {
                MessageBox.Show("印刷位置確定処理未実装");
            }
            outPrintLayoutData.Photo.PhotoPrintArea.Y = outPrintLayoutData.Photo.PhotoPrintArea.Y + SubY;
            outPrintLayoutData.Map.MapPrintArea.Y = outPrintLayoutData.Map.MapPrintArea.Y + SubY;
            outPrintLayoutData.Title.StringPrintArea.Y = outPrintLayoutData.Title.StringPrintArea.Y + SubY;
            outPrintLayoutData.TakeDate.StringPrintArea.Y = outPrintLayoutData.TakeDate.StringPrintArea.Y + SubY;
            outPrintLayoutData.Comment.StringPrintArea.Y = outPrintLayoutData.Comment.StringPrintArea.Y + SubY;
            //-
            return outPrintLayoutData;
        }
        /// <summary>
        /// Sizes and fills an Up or Down slot. The texts stack vertically, and the map sits to the
        /// right of the text column. The slot's height is the stacked text height, or the map
        /// height if that is larger. Its width is the widest text plus the map width. For example,
        /// a title 300 × 40 and a comment 200 × 30 with a 150 × 150 map give a 450 × 150 slot.
        /// </summary>
        private EachAreaLayout setEachUpDownAreaLayout(EachAreaLayout inEachAreaLayout, PrintLayout inPrintLayoutData) {
            EachAreaLayout outEachAreaLayout = inEachAreaLayout;
            int inHeight = 0; //上下は高さは足し算
            if (outEachAreaLayout.TitleExist) {
                inHeight += inPrintLayoutData.Title.StringPrintArea.Height;
            }
            if (outEachAreaLayout.TakeDateExist) {
                inHeight += inPrintLayoutData.TakeDate.StringPrintArea.Height;
            }
            if (outEachAreaLayout.CommentExist) {
                inHeight += inPrintLayoutData.Comment.StringPrintArea.Height;
            }
            outEachAreaLayout.AreaRectangle.Height = inHeight;
            if (outEachAreaLayout.MapExist) {
                if (inHeight < inPrintLayoutData.Map.MapPrintArea.Height) {
                    outEachAreaLayout.AreaRectangle.Height = inPrintLayoutData.Map.MapPrintArea.Height; //図の片側としてこのエリア方向のサイズに収まっている場合に地図のほうが大きい場合
                }
            }
            //-
            int innerWidth = 0; //左右は幅は大きいほう
            if (outEachAreaLayout.TitleExist) {
                if (innerWidth < inPrintLayoutData.Title.StringPrintArea.Width) {
                    innerWidth = inPrintLayoutData.Title.StringPrintArea.Width;
                }
            }
            if (outEachAreaLayout.TakeDateExist) {
                if (innerWidth < inPrintLayoutData.TakeDate.StringPrintArea.Width) {
                    innerWidth = inPrintLayoutData.TakeDate.StringPrintArea.Width;
                }
            }
            if (outEachAreaLayout.CommentExist) {
                if (innerWidth < inPrintLayoutData.Comment.StringPrintArea.Width) {
                    innerWidth = inPrintLayoutData.Comment.StringPrintArea.Width;
                }
            }
            outEachAreaLayout.AreaRectangle.Width = innerWidth;
            if (outEachAreaLayout.MapExist) {
                outEachAreaLayout.AreaRectangle.Width = outEachAreaLayout.AreaRectangle.Width + inPrintLayoutData.Map.MapPrintArea.Width;
            }
            //-
            if (((outEachAreaLayout.AreaPosition == enumItemPosition.DownLeft) || (outEachAreaLayout.AreaPosition == enumItemPosition.DownRight)) && (outEachAreaLayout.AreaInPicture)) {
                outEachAreaLayout.TitlePoint.X = 0;
                outEachAreaLayout.TitlePoint.Y = outEachAreaLayout.AreaRectangle.Height - inPrintLayoutData.Title.StringPrintArea.Height;
                if (outEachAreaLayout.TakeDateExist) {
                    outEachAreaLayout.TitlePoint.Y = outEachAreaLayout.TitlePoint.Y - inPrintLayoutData.TakeDate.StringPrintArea.Height;
                }
                if (outEachAreaLayout.CommentExist) {
                    outEachAreaLayout.TitlePoint.Y = outEachAreaLayout.TitlePoint.Y - inPrintLayoutData.Comment.StringPrintArea.Height;
                }
                outEachAreaLayout.TakeDatePoint.X = 0;
                if (outEachAreaLayout.TakeDateExist) {
                    // The date and comment are right-aligned to the text column. For example, a
                    // column 300 wide and a comment 200 wide give the comment X 100.
                    outEachAreaLayout.TakeDatePoint.X = innerWidth - inPrintLayoutData.TakeDate.StringPrintArea.Width;
                }
                outEachAreaLayout.TakeDatePoint.Y = outEachAreaLayout.AreaRectangle.Height - inPrintLayoutData.TakeDate.StringPrintArea.Height;
                if (outEachAreaLayout.CommentExist) {
                    outEachAreaLayout.TakeDatePoint.Y = outEachAreaLayout.TakeDatePoint.Y - inPrintLayoutData.Comment.StringPrintArea.Height;
                }
                //-
                outEachAreaLayout.CommentPoint.X = 0;
                if (outEachAreaLayout.CommentExist) {
                    outEachAreaLayout.CommentPoint.X = innerWidth - inPrintLayoutData.Comment.StringPrintArea.Width;
                }
                outEachAreaLayout.CommentPoint.Y = outEachAreaLayout.AreaRectangle.Height - inPrintLayoutData.Comment.StringPrintArea.Height;
                //-
                outEachAreaLayout.MapPoint.Y = outEachAreaLayout.AreaRectangle.Height - inPrintLayoutData.Map.MapPrintArea.Height;
                outEachAreaLayout.MapPoint.X = innerWidth;
            }
            else {
                // All other cases stack from the top in the order title, date, comment, each one
                // starting where the previous one ends.
                outEachAreaLayout.TitlePoint.X = 0;
                outEachAreaLayout.TitlePoint.Y = 0;
                //-
                outEachAreaLayout.TakeDatePoint.X = 0;
                if (outEachAreaLayout.TakeDateExist) {
                    outEachAreaLayout.TakeDatePoint.X = innerWidth - inPrintLayoutData.TakeDate.StringPrintArea.Width;
                }
                outEachAreaLayout.TakeDatePoint.Y = 0;
                if (outEachAreaLayout.TitleExist) {
                    outEachAreaLayout.TakeDatePoint.Y = outEachAreaLayout.TakeDatePoint.Y + inPrintLayoutData.Title.StringPrintArea.Height;
                }
                //-
                outEachAreaLayout.CommentPoint.X = 0;
                if (outEachAreaLayout.CommentExist) {
                    outEachAreaLayout.CommentPoint.X = innerWidth - inPrintLayoutData.Comment.StringPrintArea.Width;
                }
                outEachAreaLayout.CommentPoint.Y = 0;
                if (outEachAreaLayout.TitleExist) {
                    outEachAreaLayout.CommentPoint.Y = outEachAreaLayout.CommentPoint.Y + inPrintLayoutData.Title.StringPrintArea.Height;
                }
                if (outEachAreaLayout.TakeDateExist) {
                    outEachAreaLayout.CommentPoint.Y = outEachAreaLayout.CommentPoint.Y + inPrintLayoutData.TakeDate.StringPrintArea.Height;
                }
                //-
                outEachAreaLayout.MapPoint.Y = 0;
                // In Up slots the map is bottom-aligned when the texts are taller than it, so it
                // rests against the photo below. In Down slots it stays at the top.
                if ((outEachAreaLayout.AreaPosition == enumItemPosition.UpLeft) || (outEachAreaLayout.AreaPosition == enumItemPosition.UpRight)) {
                    if (outEachAreaLayout.AreaRectangle.Height > inPrintLayoutData.Map.MapPrintArea.Height) {
                        outEachAreaLayout.MapPoint.Y = outEachAreaLayout.AreaRectangle.Height - inPrintLayoutData.Map.MapPrintArea.Height;
                    }
                }
                outEachAreaLayout.MapPoint.X = innerWidth;
            }
            return outEachAreaLayout;
        }
        /// <summary>
        /// Sizes and fills a Left or Right slot as one column. Its width is the widest item, the
        /// map included, and its height is the sum of all item heights. Items are placed top-down
        /// in the order title, date, comment, map, building each Y from the heights above it and
        /// the zeroed Points.
        /// </summary>
        private EachAreaLayout setEachLeftRightAreaLayout(EachAreaLayout inEachAreaLayout, PrintLayout inPrintLayoutData) {
            EachAreaLayout outEachAreaLayout = inEachAreaLayout;
            outEachAreaLayout.AreaRectangle.Width = 0; //左右は高さは足し算
            if (outEachAreaLayout.TitleExist) {
                if (outEachAreaLayout.AreaRectangle.Width < inPrintLayoutData.Title.StringPrintArea.Width) {
                    outEachAreaLayout.AreaRectangle.Width = inPrintLayoutData.Title.StringPrintArea.Width;
                }
            }
            if (outEachAreaLayout.TakeDateExist) {
                if (outEachAreaLayout.AreaRectangle.Width < inPrintLayoutData.TakeDate.StringPrintArea.Width) {
                    outEachAreaLayout.AreaRectangle.Width = inPrintLayoutData.TakeDate.StringPrintArea.Width;
                }
            }
            if (outEachAreaLayout.CommentExist) {
                if (outEachAreaLayout.AreaRectangle.Width < inPrintLayoutData.Comment.StringPrintArea.Width) {
                    outEachAreaLayout.AreaRectangle.Width = inPrintLayoutData.Comment.StringPrintArea.Width;
                }
            }
            if (outEachAreaLayout.MapExist) {
                if (outEachAreaLayout.AreaRectangle.Width < inPrintLayoutData.Map.MapPrintArea.Width) {
                    outEachAreaLayout.AreaRectangle.Width = inPrintLayoutData.Map.MapPrintArea.Width;
                }
            }
            //-
            outEachAreaLayout.AreaRectangle.Height = 0;
            if (outEachAreaLayout.TitleExist) {
                outEachAreaLayout.AreaRectangle.Height = outEachAreaLayout.AreaRectangle.Height + inPrintLayoutData.Title.StringPrintArea.Height;
            }
            if (outEachAreaLayout.TakeDateExist) {
                outEachAreaLayout.AreaRectangle.Height = outEachAreaLayout.AreaRectangle.Height + inPrintLayoutData.TakeDate.StringPrintArea.Height;
            }
            if (outEachAreaLayout.CommentExist) {
                outEachAreaLayout.AreaRectangle.Height = outEachAreaLayout.AreaRectangle.Height + inPrintLayoutData.Comment.StringPrintArea.Height;
            }
            if (outEachAreaLayout.MapExist) {
                outEachAreaLayout.AreaRectangle.Height = outEachAreaLayout.AreaRectangle.Height + inPrintLayoutData.Map.MapPrintArea.Height;
            }
            //-
            outEachAreaLayout.TitlePoint.X = 0;
            outEachAreaLayout.TitlePoint.Y = 0;
            if (outEachAreaLayout.TakeDateExist) {
                // The date and comment are right-aligned to the column width, while the title
                // stays at the left.
                outEachAreaLayout.TakeDatePoint.X = outEachAreaLayout.AreaRectangle.Width - inPrintLayoutData.TakeDate.StringPrintArea.Width;
                if (outEachAreaLayout.TitleExist) {
                    outEachAreaLayout.TakeDatePoint.Y = inPrintLayoutData.Title.StringPrintArea.Height;
                }
            }
            if (outEachAreaLayout.CommentExist) {
                outEachAreaLayout.CommentPoint.X = outEachAreaLayout.AreaRectangle.Width - inPrintLayoutData.Comment.StringPrintArea.Width;
                if (outEachAreaLayout.TitleExist) {
                    outEachAreaLayout.CommentPoint.Y = outEachAreaLayout.CommentPoint.Y + inPrintLayoutData.Title.StringPrintArea.Height;
                }
                if (outEachAreaLayout.TakeDateExist) {
                    outEachAreaLayout.CommentPoint.Y = outEachAreaLayout.CommentPoint.Y + inPrintLayoutData.TakeDate.StringPrintArea.Height;
                }
            }
            if (outEachAreaLayout.MapExist) {
                outEachAreaLayout.MapPoint.X = 0;
                // In Left slots the map is pushed to the column's right edge, next to the photo.
                // In Right slots it stays at X 0.
                if ((outEachAreaLayout.AreaPosition == enumItemPosition.LeftUp) || (outEachAreaLayout.AreaPosition == enumItemPosition.LeftDown)) {
                    outEachAreaLayout.MapPoint.X = outEachAreaLayout.AreaRectangle.Width - inPrintLayoutData.Map.MapPrintArea.Width;
                }
                if (outEachAreaLayout.TitleExist) {
                    outEachAreaLayout.MapPoint.Y = outEachAreaLayout.MapPoint.Y + inPrintLayoutData.Title.StringPrintArea.Height;
                }
                if (outEachAreaLayout.TakeDateExist) {
                    outEachAreaLayout.MapPoint.Y = outEachAreaLayout.MapPoint.Y + inPrintLayoutData.TakeDate.StringPrintArea.Height;
                }
                if (outEachAreaLayout.CommentExist) {
                    outEachAreaLayout.MapPoint.Y = outEachAreaLayout.MapPoint.Y + inPrintLayoutData.Comment.StringPrintArea.Height;
                }
            }
            return outEachAreaLayout;
        }
        /// <summary>
        /// Applies the zoom that matches the combo text. The whole-page label turns on AutoZoom,
        /// and a number followed by % sets Zoom to that number divided by 100, so "150%" gives 1.5.
        /// Any other text shows a message and leaves the zoom unchanged.
        /// </summary>
        private void SelectedIndexChanged_Zoom_toolStripComboBox(object sender, EventArgs e) {
            if (Zoom_toolStripComboBox.Text == Zoom_comboBox_AutoZoomString) {
                printPreviewControl1.AutoZoom = true;
            }
            else if (Regex.IsMatch(Zoom_toolStripComboBox.Text, @"^\d+%$")) {
                printPreviewControl1.Zoom = (double)int.Parse(Zoom_toolStripComboBox.Text.Substring(0, Zoom_toolStripComboBox.Text.Length - 1)) / 100;
            }
            else {
                MessageBox.Show("選択され表示倍率ComboBox.Text 不明");
            }
        }
        /// <summary>
        /// Setting Text to the whole-page label selects that entry, and the SelectedIndexChanged
        /// handler then switches on AutoZoom.
        /// </summary>
        private void Click_AutoZoom_toolStripButton(object sender, EventArgs e) {
            Zoom_toolStripComboBox.Text = Zoom_comboBox_AutoZoomString;
        }
        /// <summary>
        /// From whole page, the first step goes to 75%. After that each click moves to the next
        /// entry down the list, which is smaller, but only if it is a percentage. For example, 100%
        /// at index 3 becomes 75% at index 4. The whole-page entry at the end is never reached this
        /// way, so the smallest step is 10%.
        /// </summary>
        private void Click_Reduce_toolStripButton(object sender, EventArgs e) {
            if (Zoom_toolStripComboBox.Text == Zoom_comboBox_AutoZoomString) {
                Zoom_toolStripComboBox.Text = "75%";
            }
            else {
                if (Zoom_toolStripComboBox.SelectedIndex < Zoom_toolStripComboBox.Items.Count - 1) {
                    if (Regex.IsMatch(Zoom_toolStripComboBox.Items[Zoom_toolStripComboBox.SelectedIndex + 1].ToString(), @"^\d+%$")) {
                        Zoom_toolStripComboBox.SelectedIndex = Zoom_toolStripComboBox.SelectedIndex + 1;
                    }
                }
            }
        }
        /// <summary>
        /// Works like Reduce in the other direction. From whole page it goes to 75%, then moves
        /// toward index 0. For example, 75% becomes 100%, and 500% is the largest step.
        /// </summary>
        private void Click_EnLarge_toolStripButton(object sender, EventArgs e) {
            if (Zoom_toolStripComboBox.Text == Zoom_comboBox_AutoZoomString) {
                Zoom_toolStripComboBox.Text = "75%";
            }
            else {
                if (Zoom_toolStripComboBox.SelectedIndex > 0) {
                    if (Regex.IsMatch(Zoom_toolStripComboBox.Items[Zoom_toolStripComboBox.SelectedIndex - 1].ToString(), @"^\d+%$")) {
                        Zoom_toolStripComboBox.SelectedIndex = Zoom_toolStripComboBox.SelectedIndex - 1;
                    }
                }
            }
        }
        /// <summary>
        /// Splits each line longer than the limit into pieces of at most inMaxLineLength characters
        /// and joins all lines with CRLF. For example, "ABCDEFG" with a limit of 3 becomes "ABC",
        /// "DEF", "G". An empty input gives an empty result.
        /// </summary>
        public static string RetMaxLineLimitted(string inString, bool inMaxLineLengthEnable, decimal inMaxLineLength) {
            string retString = "";
            StringReader sr = new StringReader(inString);
            string Str;
            while ((Str = sr.ReadLine()) != null) {
                if (inMaxLineLengthEnable && Str.Length > inMaxLineLength) {
                    int Idx = 0;
                    // The loop adds only full pieces with text left after them, and the check
                    // below adds the remainder. For "ABCDEF" with a limit of 3, the loop adds ABC,
                    // stops at index 3 because 6 < 6 is false, and the check adds DEF.
                    for (Idx = 0; Idx + inMaxLineLength < Str.Length; Idx = Idx + (int)inMaxLineLength) {
                        retString = retString + Str.Substring(Idx, (int)inMaxLineLength) + "\r\n";
                    }
                    if (Idx < Str.Length) {
                        retString = retString + Str.Substring(Idx, Str.Length - Idx) + "\r\n";
                    }
                }
                else {
                    retString = retString + Str + "\r\n";
                }

            }
            // Every added line ends with CRLF, so a non-empty result has at least two characters.
            // Removing the last two drops the final line break.
            if (retString.Length > 1) {
                retString = retString.Substring(0, retString.Length - 2);
            }
            return retString;
        }
        /// <summary>
        /// Closing raises FormClosing, which saves the settings and disposes the form.
        /// </summary>
        private void Click_Close_toolStripButton(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Refreshes the info panel without forcing it each time the window is activated, unlike
        /// the forced refreshes after each rebuild.
        /// </summary>
        private void Activated_Form_PrintPreview(object sender, EventArgs e) {
            PrintInfoPanelRefresh(false);
        }
        /// <summary>
        /// Fills the info panel's post data with the current printer name and the photo's camera
        /// maker, coordinates and address, then asks the manager to refresh. ForceRefresh is true
        /// after a rebuild and false on activation.
        /// </summary>
        private void PrintInfoPanelRefresh(bool ForceRefresh) {
            Class_InfoPanel_Manager.PostData Data = new Class_InfoPanel_Manager.PostData();
            Data.Printer = printDoc.PrinterSettings.PrinterName;
            Data.CameraMaker = printFileJpgInfo.JpgInfo.CameraMaker;
            Data.Lat = printFileJpgInfo.JpgInfo.IdoValue;
            Data.Lng = printFileJpgInfo.JpgInfo.KeidoValue;
            Data.Adderss = printFileJpgInfo.JpgInfo.Address;
            Data.Setted = true;
            //-
            PrintInfoPanelManager.SendPostData = Data;
            PrintInfoPanelManager.Refresh(ForceRefresh);
        }
        /// <summary>
        /// Resets the panel's controls after any resize that is not a minimize.
        /// </summary>
        private void SizeChanged_Form_PrintPreview(object sender, EventArgs e) {
            if (WindowState != FormWindowState.Minimized) {
                if (PrintInfoPanelManager != null) {
                    PrintInfoPanelManager.ControlPosiotionReset();
                }
            }
        }
        /// <summary>
        /// The constructor cannot close the window, so a failed printer probe is reported here when
        /// the form loads, with the exception text appended. The window then closes, and
        /// FormClosing skips saving because PrinterError is set.
        /// </summary>
        private void Load_Form_PrintPreview(object sender, EventArgs e) {
            if (PrinterError) {
                MessageBox.Show("プリンターの設定に問題があり、印刷プレビューができません。"+PrinterErrorStr, "プリンターエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }
    }
}
