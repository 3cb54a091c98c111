/*
 * Edits one Form_PrintPreview.PrintLayout value and previews it. Each time the dialog becomes
 * visible, PrintLayoutData is copied into the controls (SetControls); events raised during that
 * copy are ignored through ControlSetting. Any later control change copies the controls back
 * (GetControls), then RefreshPreview rebuilds the title, take-date and comment images and a map
 * preview image. RefreshPreview then lets the owner's SetPrintLayout place those images, and
 * Paint_Preview_pictureBox draws the result scaled onto a paper rectangle. Text, fonts, colors and
 * the map are edited through child dialogs that write straight into PrintLayoutData fields. Date
 * formats are edited on a copy of the settings array that only OK writes back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace RensaVio {
    /// <summary>
    /// 印刷レイアウトの設定ダイアログ
    /// 用紙・向き・印刷位置と、地図・タイトル・撮影日時・コメントの印刷の有無、位置、フォント、色、最大桁数を設定する。
    /// 印刷プレビュー(Form_PrintPreview)のコンストラクタで一度作られ、レイアウトボタンのたびに再表示される。
    /// </summary>
    public partial class Form_Layout_Form_PrintPreview : Form {
        /// <summary>
        /// Map image captured after the map adjust dialog. MakeMapPreviewImage only stretches it
        /// onto a new bitmap, and RefreshPreview never disposes this object.
        /// </summary>
        public Image Form_LayoutPrintPreview_MapImage;
        /// <summary>
        /// String images rebuilt by every RefreshPreview from the text limited by the max-column
        /// setting, with the current font and colors.
        /// </summary>
        public Image Form_LayoutPrintPreview_TitleImage;
        public Image Form_LayoutPrintPreview_TakeDateImage;
        public Image Form_LayoutPrintPreview_CommentImage;
        /// <summary>
        /// The layout being edited. The caller sets it before showing the dialog. Each
        /// RefreshPreview replaces it with the value returned by SetPrintLayout, so the print areas
        /// and dot sizes used in Paint come from the owner's calculation.
        /// </summary>
        public Form_PrintPreview.PrintLayout PrintLayoutData;
        /// <summary>
        /// Source of the paper list. If it is null, the paper combo stays empty and GetControls
        /// leaves the stored paper unchanged.
        /// </summary>
        public PageSettings printDocDefaultPageSettings;
        //-
        private Form_PrintPreview OwnerPrintPreview;
        /// <summary>コントロールへの値設定中はイベントから設定値を読み戻さない</summary>
        private bool ControlSetting = false;
        /// <summary>用紙コンボの並びと同じ順の用紙</summary>
        private List<PaperSize> PaperSizeList = new List<PaperSize>();
        /// <summary>日時書式（OKでInitDataへ戻す）</summary>
        private string[] DateTimeFormatArray;
        /// <summary>プレビュー表示用の地図画像（現在の大きさと枠で作り直したもの）</summary>
        private Image MapPreviewImage;
        //-
        private static readonly Form_PrintPreview.enumItemPosition[] ItemPositionArray = {
            Form_PrintPreview.enumItemPosition.UpLeft,
            Form_PrintPreview.enumItemPosition.UpRight,
            Form_PrintPreview.enumItemPosition.DownLeft,
            Form_PrintPreview.enumItemPosition.DownRight,
            Form_PrintPreview.enumItemPosition.LeftUp,
            Form_PrintPreview.enumItemPosition.LeftDown,
            Form_PrintPreview.enumItemPosition.RightUp,
            Form_PrintPreview.enumItemPosition.RightDown
        };
        /// <summary>
        /// Display names for the positions, matched index for index with ItemPositionArray. The
        /// position combos hold these names, and their SelectedIndex is the index into
        /// ItemPositionArray.
        /// </summary>
        private static readonly string[] ItemPositionNameArray = {
            "上側の左", "上側の右", "下側の左", "下側の右",
            "左側の上", "左側の下", "右側の上", "右側の下"
        };
        /// <summary>
        /// Map type ids matched index for index with MapTypeNameArray, so "" pairs with 標準. A
        /// stored id that is not in this array gives index -1, which leaves the combo unselected
        /// and keeps the id unchanged in GetControls.
        /// </summary>
        private static readonly string[] MapTypeIdArray = { "", "roadmap", "satellite", "terrain", "hybrid" };
        private static readonly string[] MapTypeNameArray = { "標準", "地図", "航空写真", "地形", "地図＋航空写真" };

        /// <summary>
        /// Fills the combo lists once; the layout values are loaded later, on each show.
        /// </summary>
        public Form_Layout_Form_PrintPreview(Form_PrintPreview inOwner) {
            InitializeComponent();
            //-
            OwnerPrintPreview = inOwner;
            // Prefixes the designer title with the application name from Class_InitData.
            this.Text = Class_InitData.realName + ":" + this.Text;
            //-
            Title_Position_comboBox.Items.AddRange(ItemPositionNameArray);
            // The four position combos share one name list, so ItemPositionArray converts between
            // index and position for every item.
            TakeDate_Position_comboBox.Items.AddRange(ItemPositionNameArray);
            Comment_Position_comboBox.Items.AddRange(ItemPositionNameArray);
            Map_Position_comboBox.Items.AddRange(ItemPositionNameArray);
            Map_Type_comboBox.Items.AddRange(MapTypeNameArray);
            // enumHorizontalPosition / enumVerticalPosition の並び順
            Horizontal_comboBox.Items.AddRange(new string[] { "左", "中央", "右" });
            Vertical_comboBox.Items.AddRange(new string[] { "上", "中央", "下" });
            // The zoom range comes from the settings and replaces the designer range of 1 to 19;
            // RetInRange later clamps the stored zoom to this range.
            Map_Zoom_numericUpDown.Minimum = Form1.InitData.Dt.MapZoom_min;
            Map_Zoom_numericUpDown.Maximum = Form1.InitData.Dt.MapZoom_max;
        }
        /// <summary>
        /// 表示のたびに、呼び出し元が設定したレイアウトをコントロールに反映する（ダイアログは使い回されるため Load ではなくここで行う）
        /// </summary>
        private void VisibleChanged_Form_Layout_Form_PrintPreview(object sender, EventArgs e) {
            // VisibleChanged is also raised on hiding, so the controls are loaded only when the
            // dialog becomes visible.
            if (this.Visible) {
                // The formats are cloned so that formats added in this session reach the settings
                // only through Click_OK_button.
                DateTimeFormatArray = (string[])Form1.InitData.Dt.PrintDateTimeFormatArray.Clone();
                // SetControls must run before RefreshPreview, because the preview reads the map
                // size and other values already on the controls.
                SetControls();
                RefreshPreview();
            }
        }
        /// <summary>
        /// PrintLayoutData → コントロール
        /// </summary>
        private void SetControls() {
            // Setting each control raises its changed event. Without this flag,
            // Changed_LayoutControl would run GetControls while later controls still held old
            // values, and those old values would overwrite PrintLayoutData.
            ControlSetting = true;
            //-
            // 用紙
            Paper_comboBox.Items.Clear();
            PaperSizeList.Clear();
            // The paper list and the combo items are filled in the same loop, so PaperSizeList[i]
            // is the paper for combo item i.
            if (printDocDefaultPageSettings != null) {
                foreach (PaperSize Ps in printDocDefaultPageSettings.PrinterSettings.PaperSizes) {
                    PaperSizeList.Add(Ps);
                    Paper_comboBox.Items.Add(Ps.PaperName);
                }
            }
            // The paper is matched by name. A name the printer does not offer gives -1 (nothing
            // selected), so the stored paper stays as it was.
            Paper_comboBox.SelectedIndex = Paper_comboBox.Items.IndexOf(PrintLayoutData.Paper.SizeName);
            // Both radio buttons are set, so the pair always shows the stored orientation.
            Landscape_radioButton.Checked = PrintLayoutData.Paper.Landscape;
            Portrait_radioButton.Checked = !PrintLayoutData.Paper.Landscape;
            // The enum value is cast straight to the combo index, which relies on the item order
            // set in the constructor.
            Horizontal_comboBox.SelectedIndex = (int)PrintLayoutData.HorizontalPosition;
            Vertical_comboBox.SelectedIndex = (int)PrintLayoutData.VerticalPosition;
            //-
            // 地図
            Map_PrintExist_checkBox.Checked = PrintLayoutData.Map.PrintExist;
            Map_InPicture_checkBox.Checked = PrintLayoutData.Map.InPicture;
            // A position not in ItemPositionArray gives -1, and the combo shows nothing.
            Map_Position_comboBox.SelectedIndex = Array.IndexOf(ItemPositionArray, PrintLayoutData.Map.Position);
            // NumericUpDown.Value throws when it is set outside Minimum to Maximum, so stored
            // values are clamped first; a saved width of 30 shows as 50.
            Map_Width_numericUpDown.Value = RetInRange(PrintLayoutData.Map.MapPrintSize.Width, Map_Width_numericUpDown);
            Map_Height_numericUpDown.Value = RetInRange(PrintLayoutData.Map.MapPrintSize.Height, Map_Height_numericUpDown);
            Map_Zoom_numericUpDown.Value = RetInRange(PrintLayoutData.Map.MapPrintZoom, Map_Zoom_numericUpDown);
            Map_Type_comboBox.SelectedIndex = Array.IndexOf(MapTypeIdArray, PrintLayoutData.Map.MapPrintTypeId);
            // A stored value of 0 would give -1, which is clamped to 0 and saved back as 1 by
            // GetControls.
            Map_FrameBold_numericUpDown.Value = RetInRange(PrintLayoutData.Map.FramePrintBold - 1, Map_FrameBold_numericUpDown); //保存値は設定値＋1
            // An empty latitude string means the photo has no shooting position.
            // MakeMapPreviewImage uses the same test to return no map.
            bool PositionExist = (OwnerPrintPreview.printFileJpgInfo.JpgInfo.IdoStr != "");
            Map_Adjust_button.Enabled = PositionExist;
            Map_NoPosition_label.Visible = !PositionExist;
            //-
            // タイトル・撮影日時・コメント
            Title_PrintExist_checkBox.Checked = PrintLayoutData.Title.PrintExist;
            Title_InPicture_checkBox.Checked = PrintLayoutData.Title.InPicture;
            Title_Position_comboBox.SelectedIndex = Array.IndexOf(ItemPositionArray, PrintLayoutData.Title.Position);
            TakeDate_PrintExist_checkBox.Checked = PrintLayoutData.TakeDate.PrintExist;
            TakeDate_InPicture_checkBox.Checked = PrintLayoutData.TakeDate.InPicture;
            TakeDate_Position_comboBox.SelectedIndex = Array.IndexOf(ItemPositionArray, PrintLayoutData.TakeDate.Position);
            Comment_PrintExist_checkBox.Checked = PrintLayoutData.Comment.PrintExist;
            Comment_InPicture_checkBox.Checked = PrintLayoutData.Comment.InPicture;
            Comment_Position_comboBox.SelectedIndex = Array.IndexOf(ItemPositionArray, PrintLayoutData.Comment.Position);
            //-
            // 日時の書式
            TakeDate_Format_comboBox.Items.Clear();
            // Empty entries are free slots that Click_TakeDate_Format_button can fill, so they are
            // not listed.
            foreach (string Format in DateTimeFormatArray) {
                if (Format != "") {
                    TakeDate_Format_comboBox.Items.Add(Format);
                }
            }
            // Selecting the first format changes the combo text, and TextChanged then fills the
            // sample label.
            if (TakeDate_Format_comboBox.Items.Count > 0) {
                TakeDate_Format_comboBox.SelectedIndex = 0;
            }
            // 撮影日時のない写真(既定値の年1)は書式から文字列を作れない
            TakeDate_Format_button.Enabled = (PrintLayoutData.TakeDate.PrintDateTime.Year > 1);
            //-
            ControlSetting = false;
        }
        /// <summary>
        /// コントロール → PrintLayoutData（文字列・フォント・色は各ボタンで直接設定）
        /// </summary>
        private void GetControls() {
            // Each combo is read only when something is selected, so -1 keeps the stored value.
            if (Paper_comboBox.SelectedIndex >= 0) {
                PaperSize Ps = PaperSizeList[Paper_comboBox.SelectedIndex];
                PrintLayoutData.Paper.SizeName = Ps.PaperName;
                PrintLayoutData.Paper.PaperSizeWidth = Ps.Width;
                PrintLayoutData.Paper.PaperSizeHeight = Ps.Height;
            }
            // Portrait needs no field; it is stored as Landscape being false.
            PrintLayoutData.Paper.Landscape = Landscape_radioButton.Checked;
            if (Horizontal_comboBox.SelectedIndex >= 0) {
                PrintLayoutData.HorizontalPosition = (Form_PrintPreview.enumHorizontalPosition)Horizontal_comboBox.SelectedIndex;
            }
            if (Vertical_comboBox.SelectedIndex >= 0) {
                PrintLayoutData.VerticalPosition = (Form_PrintPreview.enumVerticalPosition)Vertical_comboBox.SelectedIndex;
            }
            //-
            PrintLayoutData.Map.PrintExist = Map_PrintExist_checkBox.Checked;
            PrintLayoutData.Map.InPicture = Map_InPicture_checkBox.Checked;
            if (Map_Position_comboBox.SelectedIndex >= 0) {
                PrintLayoutData.Map.Position = ItemPositionArray[Map_Position_comboBox.SelectedIndex];
            }
            // The width and height controls are limited to 50 to 1000 in the designer, so the
            // stored map size stays in that range.
            PrintLayoutData.Map.MapPrintSize = new Size((int)Map_Width_numericUpDown.Value, (int)Map_Height_numericUpDown.Value);
            PrintLayoutData.Map.MapPrintZoom = (int)Map_Zoom_numericUpDown.Value;
            if (Map_Type_comboBox.SelectedIndex >= 0) {
                PrintLayoutData.Map.MapPrintTypeId = MapTypeIdArray[Map_Type_comboBox.SelectedIndex];
            }
            // The control shows the stored value minus one; for example, 0 on the control is saved
            // as 1.
            PrintLayoutData.Map.FramePrintBold = (int)Map_FrameBold_numericUpDown.Value + 1;
            //-
            PrintLayoutData.Title.PrintExist = Title_PrintExist_checkBox.Checked;
            PrintLayoutData.Title.InPicture = Title_InPicture_checkBox.Checked;
            if (Title_Position_comboBox.SelectedIndex >= 0) {
                PrintLayoutData.Title.Position = ItemPositionArray[Title_Position_comboBox.SelectedIndex];
            }
            PrintLayoutData.TakeDate.PrintExist = TakeDate_PrintExist_checkBox.Checked;
            PrintLayoutData.TakeDate.InPicture = TakeDate_InPicture_checkBox.Checked;
            if (TakeDate_Position_comboBox.SelectedIndex >= 0) {
                PrintLayoutData.TakeDate.Position = ItemPositionArray[TakeDate_Position_comboBox.SelectedIndex];
            }
            PrintLayoutData.Comment.PrintExist = Comment_PrintExist_checkBox.Checked;
            PrintLayoutData.Comment.InPicture = Comment_InPicture_checkBox.Checked;
            if (Comment_Position_comboBox.SelectedIndex >= 0) {
                PrintLayoutData.Comment.Position = ItemPositionArray[Comment_Position_comboBox.SelectedIndex];
            }
        }
        /// <summary>
        /// Clamps an int into the control's range and returns it as decimal: with a range of 1 to
        /// 19, 25 becomes 19 and 0 becomes 1.
        /// </summary>
        private static decimal RetInRange(int inValue, NumericUpDown inNumericUpDown) {
            decimal Value = inValue;
            if (Value < inNumericUpDown.Minimum) {
                Value = inNumericUpDown.Minimum;
            }
            if (Value > inNumericUpDown.Maximum) {
                Value = inNumericUpDown.Maximum;
            }
            return Value;
        }
        /// <summary>
        /// 用紙・位置・地図・各項目のチェックやコンボ、数値が変わった
        /// </summary>
        private void Changed_LayoutControl(object sender, EventArgs e) {
            // Changes made by SetControls are skipped; see ControlSetting.
            if (ControlSetting) {
                return;
            }
            // The controls are read first, so the preview is built from the current values.
            GetControls();
            RefreshPreview();
        }
        /// <summary>
        /// 文字列画像と地図のプレビュー画像を作り直し、印刷プレビューと同じ計算(SetPrintLayout)で配置してプレビューを再描画する
        /// </summary>
        private void RefreshPreview() {
            string inString;
            //-
            inString = Form_PrintPreview.RetMaxLineLimitted(PrintLayoutData.Title.PrintString, PrintLayoutData.Title.MaxLineLengthEnable, PrintLayoutData.Title.MaxLineLength);
            Form_LayoutPrintPreview_TitleImage = Class_ImageConverter.GetStringImage(
                inString,
                PrintLayoutData.Title.PrintFont,
                PrintLayoutData.Title.PrintColor,
                PrintLayoutData.Title.BackPrintColor,
                PrintLayoutData.Title.PrintStringFormat
            );
            Title_Text_label.Text = inString;
            Title_Info_label.Text = RetInfoString(PrintLayoutData.Title.PrintFont, PrintLayoutData.Title.MaxLineLengthEnable, PrintLayoutData.Title.MaxLineLength);
            //-
            inString = Form_PrintPreview.RetMaxLineLimitted(PrintLayoutData.TakeDate.PrintString, PrintLayoutData.TakeDate.MaxLineLengthEnable, PrintLayoutData.TakeDate.MaxLineLength);
            Form_LayoutPrintPreview_TakeDateImage = Class_ImageConverter.GetStringImage(
                inString,
                PrintLayoutData.TakeDate.PrintFont,
                PrintLayoutData.TakeDate.PrintColor,
                PrintLayoutData.TakeDate.BackPrintColor,
                PrintLayoutData.TakeDate.PrintStringFormat
            );
            TakeDate_Text_label.Text = inString;
            TakeDate_Info_label.Text = RetInfoString(PrintLayoutData.TakeDate.PrintFont, PrintLayoutData.TakeDate.MaxLineLengthEnable, PrintLayoutData.TakeDate.MaxLineLength);
            //-
            inString = Form_PrintPreview.RetMaxLineLimitted(PrintLayoutData.Comment.PrintString, PrintLayoutData.Comment.MaxLineLengthEnable, PrintLayoutData.Comment.MaxLineLength);
            Form_LayoutPrintPreview_CommentImage = Class_ImageConverter.GetStringImage(
                inString,
                PrintLayoutData.Comment.PrintFont,
                PrintLayoutData.Comment.PrintColor,
                PrintLayoutData.Comment.BackPrintColor,
                PrintLayoutData.Comment.PrintStringFormat
            );
            Comment_Text_label.Text = inString;
            Comment_Info_label.Text = RetInfoString(PrintLayoutData.Comment.PrintFont, PrintLayoutData.Comment.MaxLineLengthEnable, PrintLayoutData.Comment.MaxLineLength);
            //-
            if (MapPreviewImage != null && MapPreviewImage != Form_LayoutPrintPreview_MapImage) {
                MapPreviewImage.Dispose();
            }
            MapPreviewImage = MakeMapPreviewImage();
            //-
            PrintLayoutData = OwnerPrintPreview.SetPrintLayout(
                PrintLayoutData,
                MapPreviewImage,
                Form_LayoutPrintPreview_TitleImage,
                Form_LayoutPrintPreview_TakeDateImage,
                Form_LayoutPrintPreview_CommentImage
            );
            // Invalidate queues Paint_Preview_pictureBox, which draws the new layout.
            Preview_pictureBox.Invalidate();
        }
        /// <summary>
        /// Builds the info line: with the limit off it ends in 最大桁数：指定なし, and with the limit on at
        /// 20 it ends in 最大桁数：20桁; the font name and point size come first.
        /// </summary>
        private static string RetInfoString(Font inFont, bool inMaxLineLengthEnable, decimal inMaxLineLength) {
            string MaxStr = "指定なし";
            if (inMaxLineLengthEnable) {
                MaxStr = inMaxLineLength.ToString() + "桁";
            }
            return "フォント：" + inFont.Name + " " + inFont.SizeInPoints.ToString() + "pt　最大桁数：" + MaxStr;
        }
        /// <summary>
        /// プレビュー用の地図画像。撮影地点のない写真は地図を印刷しないので null。
        /// 取込み済みの地図があれば今の大きさに伸縮し、なければ灰色の四角とし、今の枠の色と太さで囲む
        /// （印刷する地図は OK 後に印刷プレビューが取り込み直す）
        /// </summary>
        private Image MakeMapPreviewImage() {
            // Returns null for a photo without a position, and Paint then skips the map.
            if (OwnerPrintPreview.printFileJpgInfo.JpgInfo.IdoStr == "") {
                return null;
            }
            // Math.Max keeps both sides at least 1, because a Bitmap cannot have a zero size.
            int Width = Math.Max(1, PrintLayoutData.Map.MapPrintSize.Width);
            int Height = Math.Max(1, PrintLayoutData.Map.MapPrintSize.Height);
            int Bold = PrintLayoutData.Map.FramePrintBold;
            // The new bitmap belongs to the caller; RefreshPreview stores it in MapPreviewImage
            // and disposes it on the next refresh.
            Bitmap Bmp = new Bitmap(Width, Height);
            using (Graphics G = Graphics.FromImage(Bmp)) {
                if (Form_LayoutPrintPreview_MapImage != null) {
                    // The captured map is stretched to the current size, so a size change shows
                    // before a new capture.
                    G.DrawImage(Form_LayoutPrintPreview_MapImage, 0, 0, Width, Height);
                }
                else {
                    G.Clear(Color.LightGray);
                    // The placeholder label is offset by Bold + 2 so that it clears the frame.
                    G.DrawString("地図", this.Font, Brushes.DimGray, Bold + 2, Bold + 2);
                }
                using (Pen FramePen = new Pen(PrintLayoutData.Map.FramePrintColor, Bold)) {
                    // The pen is Bold wide and centered on the rectangle. With Bold 1 the
                    // rectangle is (0, 0, Width - 1, Height - 1), the outermost pixel ring; each
                    // extra unit moves the line one pixel inward and shrinks it by one on each
                    // side.
                    G.DrawRectangle(FramePen, Bold - 1, Bold - 1, Width - Bold - Bold + 1, Height - Bold - Bold + 1);
                }
            }
            return Bmp;
        }
        /// <summary>
        /// 用紙の上に、SetPrintLayout で求めた位置（1/100インチ）を縮小して描く
        /// </summary>
        private void Paint_Preview_pictureBox(object sender, PaintEventArgs e) {
            // A zero paper size would make the scale divide by zero, so nothing is drawn.
            if ((PrintLayoutData.Paper.Width <= 0) || (PrintLayoutData.Paper.Height <= 0)) {
                return;
            }
            // Eight pixels are kept free on each side of the paper.
            int Space = 8;
            // The paper is fitted by the smaller ratio. For a 330×455 client and an 827×1169
            // paper, this is min(314/827, 439/1169) ≈ 0.3755, so the height fits, the width
            // becomes about 310.6 px, and the paper is centered with offsets of about 9.7 and 8.
            float Scale = Math.Min(
                (float)(Preview_pictureBox.ClientSize.Width - Space - Space) / PrintLayoutData.Paper.Width,
                (float)(Preview_pictureBox.ClientSize.Height - Space - Space) / PrintLayoutData.Paper.Height
            );
            // A client area of 16 pixels or less leaves no room, so the scale would be zero or
            // negative.
            if (Scale <= 0) {
                return;
            }
            // The translation is applied before the scale, so the centering offsets are in screen
            // pixels and everything after is in paper units.
            e.Graphics.TranslateTransform(
                (Preview_pictureBox.ClientSize.Width - PrintLayoutData.Paper.Width * Scale) / 2,
                (Preview_pictureBox.ClientSize.Height - PrintLayoutData.Paper.Height * Scale) / 2
            );
            e.Graphics.ScaleTransform(Scale, Scale);
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            //-
            e.Graphics.FillRectangle(Brushes.White, 0, 0, PrintLayoutData.Paper.Width, PrintLayoutData.Paper.Height);
            // A width of 1/Scale keeps the dashed margin line about one screen pixel wide after
            // scaling.
            using (Pen MarginPen = new Pen(Color.Silver, 1 / Scale)) {
                MarginPen.DashStyle = DashStyle.Dash;
                e.Graphics.DrawRectangle(MarginPen, PrintLayoutData.PrintAreaInMargin);
            }
            // The photo is always drawn. The other items are drawn only when SetPrintLayout gave
            // them a non-zero size, and the map also needs a preview image.
            e.Graphics.DrawImage(OwnerPrintPreview.printImage, PrintLayoutData.Photo.PhotoPrintArea);
            if ((PrintLayoutData.Map.DotHeight != 0) && (PrintLayoutData.Map.DotWidth != 0) && (MapPreviewImage != null)) {
                e.Graphics.DrawImage(MapPreviewImage, PrintLayoutData.Map.MapPrintArea);
            }
            if ((PrintLayoutData.Title.DotHeight != 0) && (PrintLayoutData.Title.DotWidth != 0)) {
                e.Graphics.DrawImage(Form_LayoutPrintPreview_TitleImage, PrintLayoutData.Title.StringPrintArea);
            }
            if ((PrintLayoutData.TakeDate.DotHeight != 0) && (PrintLayoutData.TakeDate.DotWidth != 0)) {
                e.Graphics.DrawImage(Form_LayoutPrintPreview_TakeDateImage, PrintLayoutData.TakeDate.StringPrintArea);
            }
            if ((PrintLayoutData.Comment.DotHeight != 0) && (PrintLayoutData.Comment.DotWidth != 0)) {
                e.Graphics.DrawImage(Form_LayoutPrintPreview_CommentImage, PrintLayoutData.Comment.StringPrintArea);
            }
        }
        private void SizeChanged_Preview_pictureBox(object sender, EventArgs e) {
            // The scale depends on the client size, so a resize needs a full repaint.
            Preview_pictureBox.Invalidate();
        }
        //-
        // 文字列の編集（定型句ボタン付き、最大桁数あり）
        private void Click_Title_TextEdit_button(object sender, EventArgs e) {
            // Only the take-date editor passes true, which adds the list of formatted dates.
            if (EditPrintString("タイトルの編集", ref PrintLayoutData.Title.PrintString, ref PrintLayoutData.Title.MaxLineLengthEnable, ref PrintLayoutData.Title.MaxLineLength, false)) {
                RefreshPreview();
            }
        }
        private void Click_TakeDate_TextEdit_button(object sender, EventArgs e) {
            if (EditPrintString("撮影日時の編集", ref PrintLayoutData.TakeDate.PrintString, ref PrintLayoutData.TakeDate.MaxLineLengthEnable, ref PrintLayoutData.TakeDate.MaxLineLength, true)) {
                RefreshPreview();
            }
        }
        private void Click_Comment_TextEdit_button(object sender, EventArgs e) {
            if (EditPrintString("コメントの編集", ref PrintLayoutData.Comment.PrintString, ref PrintLayoutData.Comment.MaxLineLengthEnable, ref PrintLayoutData.Comment.MaxLineLength, false)) {
                RefreshPreview();
            }
        }
        /// <summary>
        /// Writes the ref fields only when the dialog returns OK, and returns true then, so callers
        /// refresh only after an actual change.
        /// </summary>
        private bool EditPrintString(string inTitle, ref string ioString, ref bool ioMaxLineLengthEnable, ref decimal ioMaxLineLength, bool inDateTimeList) {
            bool Ret = false;
            FormTextEdit TextEditDialog = new FormTextEdit();
            TextEditDialog.HeadTitleText = inTitle;
            TextEditDialog.EditString = ioString;
            TextEditDialog.AddControlListArray = RetPhraseList(inDateTimeList);
            TextEditDialog.MaxCulumSetAreaExist = true;
            TextEditDialog.MaxCulumExist = ioMaxLineLengthEnable;
            // FormTextEdit の桁数は 1～999
            TextEditDialog.MaxCulumNo = Math.Min(Math.Max(ioMaxLineLength, 1), 999);
            if (TextEditDialog.ShowDialog(this) == DialogResult.OK) {
                ioString = TextEditDialog.EditString;
                ioMaxLineLengthEnable = TextEditDialog.MaxCulumExist;
                ioMaxLineLength = TextEditDialog.MaxCulumNo;
                Ret = true;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            TextEditDialog.Dispose();
            return Ret;
        }
        /// <summary>
        /// 写真の情報から作る定型句。撮影日時では書式ごとの日時の一覧も付ける
        /// </summary>
        private FormTextEdit.AddControlList[] RetPhraseList(bool inDateTimeList) {
            class_JpgInfo JpgInfo = OwnerPrintPreview.printFileJpgInfo.JpgInfo;
            List<FormTextEdit.AddControlList> PhraseList = new List<FormTextEdit.AddControlList>();
            // One button per photo detail; AddPhraseButton drops details that are empty.
            AddPhraseButton(PhraseList, "ファイル名", JpgInfo.FlName);
            AddPhraseButton(PhraseList, "撮影日", JpgInfo.TakeDayJpStr);
            AddPhraseButton(PhraseList, "撮影地の住所", JpgInfo.Address);
            // Trim removes the joining space when the maker or model is missing; if both are empty
            // the result is "" and no button is added.
            AddPhraseButton(PhraseList, "カメラ", (JpgInfo.CameraMaker + " " + JpgInfo.CameraModel).Trim());
            // Year 1 is the DateTime default, meaning no shooting date, so no date list is built.
            if (inDateTimeList && (PrintLayoutData.TakeDate.PrintDateTime.Year > 1)) {
                List<string> DateTimeList = new List<string>();
                foreach (string Format in DateTimeFormatArray) {
                    // Formats that are empty or fail return "", and they are left out of the list.
                    string Str = RetDateTimeString(PrintLayoutData.TakeDate.PrintDateTime, Format);
                    if (Str != "") {
                        DateTimeList.Add(Str);
                    }
                }
                // 空のリストは FormTextEdit で扱えない
                if (DateTimeList.Count > 0) {
                    FormTextEdit.AddControlList DateTimeListBox = new FormTextEdit.AddControlList();
                    DateTimeListBox.Title = "撮影日時の書式";
                    DateTimeListBox.Type = FormTextEdit.EnumAddControlType.listBox;
                    DateTimeListBox.AddStringArray = DateTimeList.ToArray();
                    PhraseList.Add(DateTimeListBox);
                }
            }
            return PhraseList.ToArray();
        }
        private static void AddPhraseButton(List<FormTextEdit.AddControlList> ioPhraseList, string inTitle, string inPhrase) {
            // Null, empty and "Non" values add no button.
            if ((inPhrase == null) || (inPhrase == "") || (inPhrase == "Non")) {
                return;
            }
            FormTextEdit.AddControlList Phrase = new FormTextEdit.AddControlList();
            Phrase.Title = inTitle;
            Phrase.Type = FormTextEdit.EnumAddControlType.button;
            Phrase.AddStringArray = new string[] { inPhrase };
            ioPhraseList.Add(Phrase);
        }
        /// <summary>
        /// 日時書式で日時文字列を作る。先頭が J の書式は日本語・和暦（例 "Jggy年M月d日" → 平成20年5月3日）、
        /// それ以外は言語に依存しない書式（"(ddd)" → (Sat)）。空の書式や不正な書式は ""
        /// </summary>
        private static string RetDateTimeString(DateTime inDateTime, string inFormat) {
            // Empty format slots give an empty result without any formatting attempt.
            if (inFormat == "") {
                return "";
            }
            try {
                if (inFormat.StartsWith("J")) {
                    // The ja-JP culture gets a JapaneseCalendar, so era and year patterns print in
                    // era form; the J itself is cut off before formatting.
                    CultureInfo JpCulture = new CultureInfo("ja-JP", true);
                    JpCulture.DateTimeFormat.Calendar = new JapaneseCalendar();
                    return inDateTime.ToString(inFormat.Substring(1), JpCulture);
                }
                return inDateTime.ToString(inFormat, CultureInfo.InvariantCulture);
            }
            catch (Exception) {
                return "";
            }
        }
        private void TextChanged_TakeDate_Format_comboBox(object sender, EventArgs e) {
            // The sample follows typing in the editable combo; an invalid format shows a blank
            // sample.
            TakeDate_FormatSample_label.Text = RetDateTimeString(PrintLayoutData.TakeDate.PrintDateTime, TakeDate_Format_comboBox.Text);
        }
        /// <summary>
        /// 撮影日時の文字列を選んだ書式の日時にする。新しい書式は空いている欄に覚える
        /// </summary>
        private void Click_TakeDate_Format_button(object sender, EventArgs e) {
            // Text is used rather than the selected item, so a newly typed format can be applied.
            string Format = TakeDate_Format_comboBox.Text;
            string Str = RetDateTimeString(PrintLayoutData.TakeDate.PrintDateTime, Format);
            if (Str == "") {
                MessageBox.Show("日時の書式が正しくありません。", "日時の書式", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A format not yet known is stored in the first empty slot and added to the combo.
            // When no slot is empty, it is applied this time but not remembered. A known format is
            // never added twice.
            if (Array.IndexOf(DateTimeFormatArray, Format) < 0) {
                int EmptyIdx = Array.IndexOf(DateTimeFormatArray, "");
                if (EmptyIdx >= 0) {
                    DateTimeFormatArray[EmptyIdx] = Format;
                    TakeDate_Format_comboBox.Items.Add(Format);
                }
            }
            // The generated date replaces the whole take-date text, including any text edited
            // earlier.
            PrintLayoutData.TakeDate.PrintString = Str;
            RefreshPreview();
        }
        //-
        // フォント
        private void Click_Title_Font_button(object sender, EventArgs e) {
            if (SelectFont(ref PrintLayoutData.Title.PrintFont)) {
                RefreshPreview();
            }
        }
        private void Click_TakeDate_Font_button(object sender, EventArgs e) {
            if (SelectFont(ref PrintLayoutData.TakeDate.PrintFont)) {
                RefreshPreview();
            }
        }
        private void Click_Comment_Font_button(object sender, EventArgs e) {
            if (SelectFont(ref PrintLayoutData.Comment.PrintFont)) {
                RefreshPreview();
            }
        }
        /// <summary>
        /// Writes the chosen font only on OK; the size range offered in the dialog comes from the
        /// settings.
        /// </summary>
        private bool SelectFont(ref Font ioFont) {
            bool Ret = false;
            FontDialog PrintFontDialog = new FontDialog();
            PrintFontDialog.Font = ioFont;
            PrintFontDialog.ShowColor = false;
            PrintFontDialog.MinSize = Form1.InitData.Dt.Print_StringFontMinSize;
            PrintFontDialog.MaxSize = Form1.InitData.Dt.Print_StringFontMaxSize;
            if (PrintFontDialog.ShowDialog(this) == DialogResult.OK) {
                ioFont = PrintFontDialog.Font;
                Ret = true;
            }
            PrintFontDialog.Dispose();
            return Ret;
        }
        //-
        // 色（「色指定なし」は透明）
        private void Click_Title_Color_button(object sender, EventArgs e) {
            if (SelectColor("タイトルの文字色", ref PrintLayoutData.Title.PrintColor)) {
                RefreshPreview();
            }
        }
        private void Click_Title_BackColor_button(object sender, EventArgs e) {
            if (SelectColor("タイトルの背景色", ref PrintLayoutData.Title.BackPrintColor)) {
                RefreshPreview();
            }
        }
        private void Click_TakeDate_Color_button(object sender, EventArgs e) {
            if (SelectColor("撮影日時の文字色", ref PrintLayoutData.TakeDate.PrintColor)) {
                RefreshPreview();
            }
        }
        private void Click_TakeDate_BackColor_button(object sender, EventArgs e) {
            if (SelectColor("撮影日時の背景色", ref PrintLayoutData.TakeDate.BackPrintColor)) {
                RefreshPreview();
            }
        }
        private void Click_Comment_Color_button(object sender, EventArgs e) {
            if (SelectColor("コメントの文字色", ref PrintLayoutData.Comment.PrintColor)) {
                RefreshPreview();
            }
        }
        private void Click_Comment_BackColor_button(object sender, EventArgs e) {
            if (SelectColor("コメントの背景色", ref PrintLayoutData.Comment.BackPrintColor)) {
                RefreshPreview();
            }
        }
        private void Click_Map_FrameColor_button(object sender, EventArgs e) {
            if (SelectColor("地図の枠の色", ref PrintLayoutData.Map.FramePrintColor)) {
                RefreshPreview();
            }
        }
        /// <summary>
        /// Writes the chosen color only on OK and returns true so the caller refreshes.
        /// </summary>
        private bool SelectColor(string inTitle, ref Color ioColor) {
            bool Ret = false;
            FormSetColor SetColorDialog = new FormSetColor();
            SetColorDialog.Text = inTitle;
            SetColorDialog.SelectedColor = ioColor;
            if (SetColorDialog.ShowDialog(this) == DialogResult.OK) {
                ioColor = SetColorDialog.SelectedColor;
                Ret = true;
            }
            SetColorDialog.Dispose();
            return Ret;
        }
        //-
        /// <summary>
        /// 地図の調整ウインドウで中心・縮尺・種類・大きさを決め、地図を取り込む。
        /// 地図ページが読めていないと調整ウインドウが閉じる時の読取りで例外になるので、その時は元の地図の設定のままとする
        /// </summary>
        private void Click_Map_Adjust_button(object sender, EventArgs e) {
            // Starting from null lets the Dispose check below work even when the constructor
            // throws.
            Form_map_Form_Layout_Form_PrintPreview MapDialog = null;
            DialogResult Result = DialogResult.Cancel;
            try {
                MapDialog = new Form_map_Form_Layout_Form_PrintPreview(OwnerPrintPreview.printFileJpgInfo);
                MapDialog.MapSize = PrintLayoutData.Map.MapPrintSize;
                MapDialog.MapTypeId = PrintLayoutData.Map.MapPrintTypeId;
                MapDialog.MapZoom = PrintLayoutData.Map.MapPrintZoom;
                MapDialog.MapCenterLat = PrintLayoutData.Map.MapPrintCenterLat;
                MapDialog.MapCenterLng = PrintLayoutData.Map.MapPrintCenterLng;
                // Called after all five map properties are assigned from the layout.
                MapDialog.MapChangeAttribute();
                Result = MapDialog.ShowDialog(this);
            }
            catch (Exception ep) {
                Form1.LogOut.LogStringOut("Form_Layout_Form_PrintPreview", "地図の調整を反映できません:" + ep.Message);
                Result = DialogResult.Cancel;
            }
            if (Result == DialogResult.OK) {
                // Size, type, zoom and center are copied back only on OK.
                PrintLayoutData.Map.MapPrintSize = MapDialog.MapSize;
                PrintLayoutData.Map.MapPrintTypeId = MapDialog.MapTypeId;
                PrintLayoutData.Map.MapPrintZoom = MapDialog.MapZoom;
                PrintLayoutData.Map.MapPrintCenterLat = MapDialog.MapCenterLat;
                PrintLayoutData.Map.MapPrintCenterLng = MapDialog.MapCenterLng;
                try {
                    // The capture reads the dialog's browser, so it must happen before the dialog
                    // is disposed below.
                    Form_LayoutPrintPreview_MapImage = Class_ImageConverter.ExcuteCapture(
                        MapDialog.LayoutPrintPreviewMapBrowser,
                        PrintLayoutData.Map.FramePrintColor,
                        PrintLayoutData.Map.FramePrintBold
                    );
                }
                catch (Exception ep) {
                    // On a capture failure the earlier map image stays in use.
                    Form1.LogOut.LogStringOut("Form_Layout_Form_PrintPreview", "地図を取り込めません:" + ep.Message);
                }
                // SetControls shows the new size, zoom and type on the controls without running
                // GetControls; RefreshPreview then redraws.
                SetControls();
                RefreshPreview();
            }
            if (MapDialog != null) {
                MapDialog.Dispose();
            }
        }
        private void Click_OK_button(object sender, EventArgs e) {
            // The working format array becomes the settings array. The OK button's DialogResult
            // closes the dialog after this handler, and the next show clones the array again.
            Form1.InitData.Dt.PrintDateTimeFormatArray = DateTimeFormatArray;
        }
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer components only when called from Dispose(), not from the
            // finalizer.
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
            this.Preview_label = new System.Windows.Forms.Label();
            this.Preview_pictureBox = new System.Windows.Forms.PictureBox();
            this.Layout_tabControl = new System.Windows.Forms.TabControl();
            this.Paper_tabPage = new System.Windows.Forms.TabPage();
            this.Paper_label = new System.Windows.Forms.Label();
            this.Paper_comboBox = new System.Windows.Forms.ComboBox();
            this.Direction_groupBox = new System.Windows.Forms.GroupBox();
            this.Portrait_radioButton = new System.Windows.Forms.RadioButton();
            this.Landscape_radioButton = new System.Windows.Forms.RadioButton();
            this.PagePosition_groupBox = new System.Windows.Forms.GroupBox();
            this.Horizontal_label = new System.Windows.Forms.Label();
            this.Horizontal_comboBox = new System.Windows.Forms.ComboBox();
            this.Vertical_label = new System.Windows.Forms.Label();
            this.Vertical_comboBox = new System.Windows.Forms.ComboBox();
            this.Map_tabPage = new System.Windows.Forms.TabPage();
            this.Map_PrintExist_checkBox = new System.Windows.Forms.CheckBox();
            this.Map_InPicture_checkBox = new System.Windows.Forms.CheckBox();
            this.Map_Position_label = new System.Windows.Forms.Label();
            this.Map_Position_comboBox = new System.Windows.Forms.ComboBox();
            this.Map_Size_label = new System.Windows.Forms.Label();
            this.Map_Width_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Map_X_label = new System.Windows.Forms.Label();
            this.Map_Height_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Map_Zoom_label = new System.Windows.Forms.Label();
            this.Map_Zoom_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Map_Type_label = new System.Windows.Forms.Label();
            this.Map_Type_comboBox = new System.Windows.Forms.ComboBox();
            this.Map_FrameColor_button = new System.Windows.Forms.Button();
            this.Map_FrameBold_label = new System.Windows.Forms.Label();
            this.Map_FrameBold_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Map_Adjust_button = new System.Windows.Forms.Button();
            this.Map_NoPosition_label = new System.Windows.Forms.Label();
            this.Title_tabPage = new System.Windows.Forms.TabPage();
            this.Title_PrintExist_checkBox = new System.Windows.Forms.CheckBox();
            this.Title_InPicture_checkBox = new System.Windows.Forms.CheckBox();
            this.Title_Position_label = new System.Windows.Forms.Label();
            this.Title_Position_comboBox = new System.Windows.Forms.ComboBox();
            this.Title_TextEdit_button = new System.Windows.Forms.Button();
            this.Title_Font_button = new System.Windows.Forms.Button();
            this.Title_Color_button = new System.Windows.Forms.Button();
            this.Title_BackColor_button = new System.Windows.Forms.Button();
            this.Title_Text_label = new System.Windows.Forms.Label();
            this.Title_Info_label = new System.Windows.Forms.Label();
            this.TakeDate_tabPage = new System.Windows.Forms.TabPage();
            this.TakeDate_PrintExist_checkBox = new System.Windows.Forms.CheckBox();
            this.TakeDate_InPicture_checkBox = new System.Windows.Forms.CheckBox();
            this.TakeDate_Position_label = new System.Windows.Forms.Label();
            this.TakeDate_Position_comboBox = new System.Windows.Forms.ComboBox();
            this.TakeDate_TextEdit_button = new System.Windows.Forms.Button();
            this.TakeDate_Font_button = new System.Windows.Forms.Button();
            this.TakeDate_Color_button = new System.Windows.Forms.Button();
            this.TakeDate_BackColor_button = new System.Windows.Forms.Button();
            this.TakeDate_Text_label = new System.Windows.Forms.Label();
            this.TakeDate_Info_label = new System.Windows.Forms.Label();
            this.TakeDate_Format_label = new System.Windows.Forms.Label();
            this.TakeDate_Format_comboBox = new System.Windows.Forms.ComboBox();
            this.TakeDate_Format_button = new System.Windows.Forms.Button();
            this.TakeDate_FormatSample_label = new System.Windows.Forms.Label();
            this.Comment_tabPage = new System.Windows.Forms.TabPage();
            this.Comment_PrintExist_checkBox = new System.Windows.Forms.CheckBox();
            this.Comment_InPicture_checkBox = new System.Windows.Forms.CheckBox();
            this.Comment_Position_label = new System.Windows.Forms.Label();
            this.Comment_Position_comboBox = new System.Windows.Forms.ComboBox();
            this.Comment_TextEdit_button = new System.Windows.Forms.Button();
            this.Comment_Font_button = new System.Windows.Forms.Button();
            this.Comment_Color_button = new System.Windows.Forms.Button();
            this.Comment_BackColor_button = new System.Windows.Forms.Button();
            this.Comment_Text_label = new System.Windows.Forms.Label();
            this.Comment_Info_label = new System.Windows.Forms.Label();
            this.OK_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.Layout_tabControl.SuspendLayout();
            this.Paper_tabPage.SuspendLayout();
            this.Direction_groupBox.SuspendLayout();
            this.PagePosition_groupBox.SuspendLayout();
            this.Map_tabPage.SuspendLayout();
            this.Title_tabPage.SuspendLayout();
            this.TakeDate_tabPage.SuspendLayout();
            this.Comment_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Map_Width_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Map_Height_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Map_Zoom_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Map_FrameBold_numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Preview_label
            // 
            this.Preview_label.AutoSize = true;
            this.Preview_label.Location = new System.Drawing.Point(12, 9);
            this.Preview_label.Name = "Preview_label";
            this.Preview_label.TabIndex = 1;
            this.Preview_label.Text = "プレビュー";
            // 
            // Preview_pictureBox
            // 
            this.Preview_pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Preview_pictureBox.BackColor = System.Drawing.Color.DarkGray;
            this.Preview_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Preview_pictureBox.Location = new System.Drawing.Point(12, 27);
            this.Preview_pictureBox.Name = "Preview_pictureBox";
            this.Preview_pictureBox.Size = new System.Drawing.Size(330, 455);
            this.Preview_pictureBox.TabIndex = 2;
            this.Preview_pictureBox.TabStop = false;
            this.Preview_pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.Paint_Preview_pictureBox);
            this.Preview_pictureBox.SizeChanged += new System.EventHandler(this.SizeChanged_Preview_pictureBox);
            // 
            // Layout_tabControl
            // 
            this.Layout_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Layout_tabControl.Controls.Add(this.Paper_tabPage);
            this.Layout_tabControl.Controls.Add(this.Map_tabPage);
            this.Layout_tabControl.Controls.Add(this.Title_tabPage);
            this.Layout_tabControl.Controls.Add(this.TakeDate_tabPage);
            this.Layout_tabControl.Controls.Add(this.Comment_tabPage);
            this.Layout_tabControl.Location = new System.Drawing.Point(354, 27);
            this.Layout_tabControl.Name = "Layout_tabControl";
            this.Layout_tabControl.SelectedIndex = 0;
            this.Layout_tabControl.Size = new System.Drawing.Size(394, 455);
            this.Layout_tabControl.TabIndex = 3;
            // 
            // Paper_tabPage
            // 
            this.Paper_tabPage.Controls.Add(this.Paper_label);
            this.Paper_tabPage.Controls.Add(this.Paper_comboBox);
            this.Paper_tabPage.Controls.Add(this.Direction_groupBox);
            this.Paper_tabPage.Controls.Add(this.PagePosition_groupBox);
            this.Paper_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Paper_tabPage.Name = "Paper_tabPage";
            this.Paper_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Paper_tabPage.Size = new System.Drawing.Size(386, 429);
            this.Paper_tabPage.TabIndex = 4;
            this.Paper_tabPage.Text = "用紙";
            this.Paper_tabPage.UseVisualStyleBackColor = true;
            // 
            // Paper_label
            // 
            this.Paper_label.AutoSize = true;
            this.Paper_label.Location = new System.Drawing.Point(15, 20);
            this.Paper_label.Name = "Paper_label";
            this.Paper_label.TabIndex = 5;
            this.Paper_label.Text = "用紙サイズ";
            // 
            // Paper_comboBox
            // 
            this.Paper_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Paper_comboBox.FormattingEnabled = true;
            this.Paper_comboBox.Location = new System.Drawing.Point(100, 17);
            this.Paper_comboBox.Name = "Paper_comboBox";
            this.Paper_comboBox.Size = new System.Drawing.Size(200, 20);
            this.Paper_comboBox.TabIndex = 6;
            this.Paper_comboBox.SelectedIndexChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Direction_groupBox
            // 
            this.Direction_groupBox.Controls.Add(this.Portrait_radioButton);
            this.Direction_groupBox.Controls.Add(this.Landscape_radioButton);
            this.Direction_groupBox.Location = new System.Drawing.Point(15, 55);
            this.Direction_groupBox.Name = "Direction_groupBox";
            this.Direction_groupBox.Size = new System.Drawing.Size(300, 50);
            this.Direction_groupBox.TabIndex = 7;
            this.Direction_groupBox.TabStop = false;
            this.Direction_groupBox.Text = "印刷の向き";
            // 
            // Portrait_radioButton
            // 
            this.Portrait_radioButton.AutoSize = true;
            this.Portrait_radioButton.Location = new System.Drawing.Point(15, 20);
            this.Portrait_radioButton.Name = "Portrait_radioButton";
            this.Portrait_radioButton.Size = new System.Drawing.Size(40, 16);
            this.Portrait_radioButton.TabIndex = 8;
            this.Portrait_radioButton.TabStop = true;
            this.Portrait_radioButton.Text = "縦";
            this.Portrait_radioButton.UseVisualStyleBackColor = true;
            this.Portrait_radioButton.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Landscape_radioButton
            // 
            this.Landscape_radioButton.AutoSize = true;
            this.Landscape_radioButton.Location = new System.Drawing.Point(120, 20);
            this.Landscape_radioButton.Name = "Landscape_radioButton";
            this.Landscape_radioButton.Size = new System.Drawing.Size(40, 16);
            this.Landscape_radioButton.TabIndex = 9;
            this.Landscape_radioButton.TabStop = true;
            this.Landscape_radioButton.Text = "横";
            this.Landscape_radioButton.UseVisualStyleBackColor = true;
            this.Landscape_radioButton.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // PagePosition_groupBox
            // 
            this.PagePosition_groupBox.Controls.Add(this.Horizontal_label);
            this.PagePosition_groupBox.Controls.Add(this.Horizontal_comboBox);
            this.PagePosition_groupBox.Controls.Add(this.Vertical_label);
            this.PagePosition_groupBox.Controls.Add(this.Vertical_comboBox);
            this.PagePosition_groupBox.Location = new System.Drawing.Point(15, 120);
            this.PagePosition_groupBox.Name = "PagePosition_groupBox";
            this.PagePosition_groupBox.Size = new System.Drawing.Size(300, 85);
            this.PagePosition_groupBox.TabIndex = 10;
            this.PagePosition_groupBox.TabStop = false;
            this.PagePosition_groupBox.Text = "用紙の中の印刷位置";
            // 
            // Horizontal_label
            // 
            this.Horizontal_label.AutoSize = true;
            this.Horizontal_label.Location = new System.Drawing.Point(15, 25);
            this.Horizontal_label.Name = "Horizontal_label";
            this.Horizontal_label.TabIndex = 11;
            this.Horizontal_label.Text = "横方向";
            // 
            // Horizontal_comboBox
            // 
            this.Horizontal_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Horizontal_comboBox.FormattingEnabled = true;
            this.Horizontal_comboBox.Location = new System.Drawing.Point(90, 22);
            this.Horizontal_comboBox.Name = "Horizontal_comboBox";
            this.Horizontal_comboBox.Size = new System.Drawing.Size(120, 20);
            this.Horizontal_comboBox.TabIndex = 12;
            this.Horizontal_comboBox.SelectedIndexChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Vertical_label
            // 
            this.Vertical_label.AutoSize = true;
            this.Vertical_label.Location = new System.Drawing.Point(15, 55);
            this.Vertical_label.Name = "Vertical_label";
            this.Vertical_label.TabIndex = 13;
            this.Vertical_label.Text = "縦方向";
            // 
            // Vertical_comboBox
            // 
            this.Vertical_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Vertical_comboBox.FormattingEnabled = true;
            this.Vertical_comboBox.Location = new System.Drawing.Point(90, 52);
            this.Vertical_comboBox.Name = "Vertical_comboBox";
            this.Vertical_comboBox.Size = new System.Drawing.Size(120, 20);
            this.Vertical_comboBox.TabIndex = 14;
            this.Vertical_comboBox.SelectedIndexChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_tabPage
            // 
            this.Map_tabPage.Controls.Add(this.Map_PrintExist_checkBox);
            this.Map_tabPage.Controls.Add(this.Map_InPicture_checkBox);
            this.Map_tabPage.Controls.Add(this.Map_Position_label);
            this.Map_tabPage.Controls.Add(this.Map_Position_comboBox);
            this.Map_tabPage.Controls.Add(this.Map_Size_label);
            this.Map_tabPage.Controls.Add(this.Map_Width_numericUpDown);
            this.Map_tabPage.Controls.Add(this.Map_X_label);
            this.Map_tabPage.Controls.Add(this.Map_Height_numericUpDown);
            this.Map_tabPage.Controls.Add(this.Map_Zoom_label);
            this.Map_tabPage.Controls.Add(this.Map_Zoom_numericUpDown);
            this.Map_tabPage.Controls.Add(this.Map_Type_label);
            this.Map_tabPage.Controls.Add(this.Map_Type_comboBox);
            this.Map_tabPage.Controls.Add(this.Map_FrameColor_button);
            this.Map_tabPage.Controls.Add(this.Map_FrameBold_label);
            this.Map_tabPage.Controls.Add(this.Map_FrameBold_numericUpDown);
            this.Map_tabPage.Controls.Add(this.Map_Adjust_button);
            this.Map_tabPage.Controls.Add(this.Map_NoPosition_label);
            this.Map_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Map_tabPage.Name = "Map_tabPage";
            this.Map_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Map_tabPage.Size = new System.Drawing.Size(386, 429);
            this.Map_tabPage.TabIndex = 15;
            this.Map_tabPage.Text = "地図";
            this.Map_tabPage.UseVisualStyleBackColor = true;
            // 
            // Map_PrintExist_checkBox
            // 
            this.Map_PrintExist_checkBox.AutoSize = true;
            this.Map_PrintExist_checkBox.Location = new System.Drawing.Point(15, 15);
            this.Map_PrintExist_checkBox.Name = "Map_PrintExist_checkBox";
            this.Map_PrintExist_checkBox.Size = new System.Drawing.Size(108, 16);
            this.Map_PrintExist_checkBox.TabIndex = 16;
            this.Map_PrintExist_checkBox.Text = "地図を印刷する";
            this.Map_PrintExist_checkBox.UseVisualStyleBackColor = true;
            this.Map_PrintExist_checkBox.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_InPicture_checkBox
            // 
            this.Map_InPicture_checkBox.AutoSize = true;
            this.Map_InPicture_checkBox.Location = new System.Drawing.Point(15, 40);
            this.Map_InPicture_checkBox.Name = "Map_InPicture_checkBox";
            this.Map_InPicture_checkBox.Size = new System.Drawing.Size(132, 16);
            this.Map_InPicture_checkBox.TabIndex = 17;
            this.Map_InPicture_checkBox.Text = "写真の中に印刷する";
            this.Map_InPicture_checkBox.UseVisualStyleBackColor = true;
            this.Map_InPicture_checkBox.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_Position_label
            // 
            this.Map_Position_label.AutoSize = true;
            this.Map_Position_label.Location = new System.Drawing.Point(15, 70);
            this.Map_Position_label.Name = "Map_Position_label";
            this.Map_Position_label.TabIndex = 18;
            this.Map_Position_label.Text = "位置";
            // 
            // Map_Position_comboBox
            // 
            this.Map_Position_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Map_Position_comboBox.FormattingEnabled = true;
            this.Map_Position_comboBox.Location = new System.Drawing.Point(130, 67);
            this.Map_Position_comboBox.Name = "Map_Position_comboBox";
            this.Map_Position_comboBox.Size = new System.Drawing.Size(145, 20);
            this.Map_Position_comboBox.TabIndex = 19;
            this.Map_Position_comboBox.SelectedIndexChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_Size_label
            // 
            this.Map_Size_label.AutoSize = true;
            this.Map_Size_label.Location = new System.Drawing.Point(15, 102);
            this.Map_Size_label.Name = "Map_Size_label";
            this.Map_Size_label.TabIndex = 20;
            this.Map_Size_label.Text = "大きさ(幅×高さ)";
            // 
            // Map_Width_numericUpDown
            // 
            this.Map_Width_numericUpDown.Location = new System.Drawing.Point(130, 100);
            this.Map_Width_numericUpDown.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.Map_Width_numericUpDown.Minimum = new decimal(new int[] {50, 0, 0, 0});
            this.Map_Width_numericUpDown.Name = "Map_Width_numericUpDown";
            this.Map_Width_numericUpDown.Size = new System.Drawing.Size(60, 19);
            this.Map_Width_numericUpDown.TabIndex = 21;
            this.Map_Width_numericUpDown.Value = new decimal(new int[] {50, 0, 0, 0});
            this.Map_Width_numericUpDown.ValueChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_X_label
            // 
            this.Map_X_label.AutoSize = true;
            this.Map_X_label.Location = new System.Drawing.Point(196, 102);
            this.Map_X_label.Name = "Map_X_label";
            this.Map_X_label.TabIndex = 22;
            this.Map_X_label.Text = "×";
            // 
            // Map_Height_numericUpDown
            // 
            this.Map_Height_numericUpDown.Location = new System.Drawing.Point(215, 100);
            this.Map_Height_numericUpDown.Maximum = new decimal(new int[] {1000, 0, 0, 0});
            this.Map_Height_numericUpDown.Minimum = new decimal(new int[] {50, 0, 0, 0});
            this.Map_Height_numericUpDown.Name = "Map_Height_numericUpDown";
            this.Map_Height_numericUpDown.Size = new System.Drawing.Size(60, 19);
            this.Map_Height_numericUpDown.TabIndex = 23;
            this.Map_Height_numericUpDown.Value = new decimal(new int[] {50, 0, 0, 0});
            this.Map_Height_numericUpDown.ValueChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_Zoom_label
            // 
            this.Map_Zoom_label.AutoSize = true;
            this.Map_Zoom_label.Location = new System.Drawing.Point(15, 134);
            this.Map_Zoom_label.Name = "Map_Zoom_label";
            this.Map_Zoom_label.TabIndex = 24;
            this.Map_Zoom_label.Text = "縮尺(ズーム)";
            // 
            // Map_Zoom_numericUpDown
            // 
            this.Map_Zoom_numericUpDown.Location = new System.Drawing.Point(130, 132);
            this.Map_Zoom_numericUpDown.Maximum = new decimal(new int[] {19, 0, 0, 0});
            this.Map_Zoom_numericUpDown.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.Map_Zoom_numericUpDown.Name = "Map_Zoom_numericUpDown";
            this.Map_Zoom_numericUpDown.Size = new System.Drawing.Size(60, 19);
            this.Map_Zoom_numericUpDown.TabIndex = 25;
            this.Map_Zoom_numericUpDown.Value = new decimal(new int[] {1, 0, 0, 0});
            this.Map_Zoom_numericUpDown.ValueChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_Type_label
            // 
            this.Map_Type_label.AutoSize = true;
            this.Map_Type_label.Location = new System.Drawing.Point(15, 166);
            this.Map_Type_label.Name = "Map_Type_label";
            this.Map_Type_label.TabIndex = 26;
            this.Map_Type_label.Text = "地図の種類";
            // 
            // Map_Type_comboBox
            // 
            this.Map_Type_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Map_Type_comboBox.FormattingEnabled = true;
            this.Map_Type_comboBox.Location = new System.Drawing.Point(130, 163);
            this.Map_Type_comboBox.Name = "Map_Type_comboBox";
            this.Map_Type_comboBox.Size = new System.Drawing.Size(145, 20);
            this.Map_Type_comboBox.TabIndex = 27;
            this.Map_Type_comboBox.SelectedIndexChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_FrameColor_button
            // 
            this.Map_FrameColor_button.Location = new System.Drawing.Point(15, 198);
            this.Map_FrameColor_button.Name = "Map_FrameColor_button";
            this.Map_FrameColor_button.Size = new System.Drawing.Size(100, 23);
            this.Map_FrameColor_button.TabIndex = 28;
            this.Map_FrameColor_button.Text = "枠の色...";
            this.Map_FrameColor_button.UseVisualStyleBackColor = true;
            this.Map_FrameColor_button.Click += new System.EventHandler(this.Click_Map_FrameColor_button);
            // 
            // Map_FrameBold_label
            // 
            this.Map_FrameBold_label.AutoSize = true;
            this.Map_FrameBold_label.Location = new System.Drawing.Point(130, 203);
            this.Map_FrameBold_label.Name = "Map_FrameBold_label";
            this.Map_FrameBold_label.TabIndex = 29;
            this.Map_FrameBold_label.Text = "枠の太さ";
            // 
            // Map_FrameBold_numericUpDown
            // 
            this.Map_FrameBold_numericUpDown.Location = new System.Drawing.Point(215, 200);
            this.Map_FrameBold_numericUpDown.Maximum = new decimal(new int[] {10, 0, 0, 0});
            this.Map_FrameBold_numericUpDown.Minimum = new decimal(new int[] {0, 0, 0, 0});
            this.Map_FrameBold_numericUpDown.Name = "Map_FrameBold_numericUpDown";
            this.Map_FrameBold_numericUpDown.Size = new System.Drawing.Size(60, 19);
            this.Map_FrameBold_numericUpDown.TabIndex = 30;
            this.Map_FrameBold_numericUpDown.Value = new decimal(new int[] {0, 0, 0, 0});
            this.Map_FrameBold_numericUpDown.ValueChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Map_Adjust_button
            // 
            this.Map_Adjust_button.Location = new System.Drawing.Point(15, 235);
            this.Map_Adjust_button.Name = "Map_Adjust_button";
            this.Map_Adjust_button.Size = new System.Drawing.Size(160, 23);
            this.Map_Adjust_button.TabIndex = 31;
            this.Map_Adjust_button.Text = "地図の調整...";
            this.Map_Adjust_button.UseVisualStyleBackColor = true;
            this.Map_Adjust_button.Click += new System.EventHandler(this.Click_Map_Adjust_button);
            // 
            // Map_NoPosition_label
            // 
            this.Map_NoPosition_label.Location = new System.Drawing.Point(15, 270);
            this.Map_NoPosition_label.Name = "Map_NoPosition_label";
            this.Map_NoPosition_label.Size = new System.Drawing.Size(355, 30);
            this.Map_NoPosition_label.TabIndex = 32;
            this.Map_NoPosition_label.Text = "この写真には撮影地点がないため、地図は印刷されません。";
            // 
            // Title_tabPage
            // 
            this.Title_tabPage.Controls.Add(this.Title_PrintExist_checkBox);
            this.Title_tabPage.Controls.Add(this.Title_InPicture_checkBox);
            this.Title_tabPage.Controls.Add(this.Title_Position_label);
            this.Title_tabPage.Controls.Add(this.Title_Position_comboBox);
            this.Title_tabPage.Controls.Add(this.Title_TextEdit_button);
            this.Title_tabPage.Controls.Add(this.Title_Font_button);
            this.Title_tabPage.Controls.Add(this.Title_Color_button);
            this.Title_tabPage.Controls.Add(this.Title_BackColor_button);
            this.Title_tabPage.Controls.Add(this.Title_Text_label);
            this.Title_tabPage.Controls.Add(this.Title_Info_label);
            this.Title_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Title_tabPage.Name = "Title_tabPage";
            this.Title_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Title_tabPage.Size = new System.Drawing.Size(386, 429);
            this.Title_tabPage.TabIndex = 33;
            this.Title_tabPage.Text = "タイトル";
            this.Title_tabPage.UseVisualStyleBackColor = true;
            // 
            // Title_PrintExist_checkBox
            // 
            this.Title_PrintExist_checkBox.AutoSize = true;
            this.Title_PrintExist_checkBox.Location = new System.Drawing.Point(15, 15);
            this.Title_PrintExist_checkBox.Name = "Title_PrintExist_checkBox";
            this.Title_PrintExist_checkBox.Size = new System.Drawing.Size(72, 16);
            this.Title_PrintExist_checkBox.TabIndex = 34;
            this.Title_PrintExist_checkBox.Text = "印刷する";
            this.Title_PrintExist_checkBox.UseVisualStyleBackColor = true;
            this.Title_PrintExist_checkBox.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Title_InPicture_checkBox
            // 
            this.Title_InPicture_checkBox.AutoSize = true;
            this.Title_InPicture_checkBox.Location = new System.Drawing.Point(15, 40);
            this.Title_InPicture_checkBox.Name = "Title_InPicture_checkBox";
            this.Title_InPicture_checkBox.Size = new System.Drawing.Size(132, 16);
            this.Title_InPicture_checkBox.TabIndex = 35;
            this.Title_InPicture_checkBox.Text = "写真の中に印刷する";
            this.Title_InPicture_checkBox.UseVisualStyleBackColor = true;
            this.Title_InPicture_checkBox.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Title_Position_label
            // 
            this.Title_Position_label.AutoSize = true;
            this.Title_Position_label.Location = new System.Drawing.Point(15, 70);
            this.Title_Position_label.Name = "Title_Position_label";
            this.Title_Position_label.TabIndex = 36;
            this.Title_Position_label.Text = "位置";
            // 
            // Title_Position_comboBox
            // 
            this.Title_Position_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Title_Position_comboBox.FormattingEnabled = true;
            this.Title_Position_comboBox.Location = new System.Drawing.Point(100, 67);
            this.Title_Position_comboBox.Name = "Title_Position_comboBox";
            this.Title_Position_comboBox.Size = new System.Drawing.Size(150, 20);
            this.Title_Position_comboBox.TabIndex = 37;
            this.Title_Position_comboBox.SelectedIndexChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Title_TextEdit_button
            // 
            this.Title_TextEdit_button.Location = new System.Drawing.Point(15, 100);
            this.Title_TextEdit_button.Name = "Title_TextEdit_button";
            this.Title_TextEdit_button.Size = new System.Drawing.Size(110, 23);
            this.Title_TextEdit_button.TabIndex = 38;
            this.Title_TextEdit_button.Text = "文字の編集...";
            this.Title_TextEdit_button.UseVisualStyleBackColor = true;
            this.Title_TextEdit_button.Click += new System.EventHandler(this.Click_Title_TextEdit_button);
            // 
            // Title_Font_button
            // 
            this.Title_Font_button.Location = new System.Drawing.Point(130, 100);
            this.Title_Font_button.Name = "Title_Font_button";
            this.Title_Font_button.Size = new System.Drawing.Size(80, 23);
            this.Title_Font_button.TabIndex = 39;
            this.Title_Font_button.Text = "フォント...";
            this.Title_Font_button.UseVisualStyleBackColor = true;
            this.Title_Font_button.Click += new System.EventHandler(this.Click_Title_Font_button);
            // 
            // Title_Color_button
            // 
            this.Title_Color_button.Location = new System.Drawing.Point(215, 100);
            this.Title_Color_button.Name = "Title_Color_button";
            this.Title_Color_button.Size = new System.Drawing.Size(75, 23);
            this.Title_Color_button.TabIndex = 40;
            this.Title_Color_button.Text = "文字色...";
            this.Title_Color_button.UseVisualStyleBackColor = true;
            this.Title_Color_button.Click += new System.EventHandler(this.Click_Title_Color_button);
            // 
            // Title_BackColor_button
            // 
            this.Title_BackColor_button.Location = new System.Drawing.Point(295, 100);
            this.Title_BackColor_button.Name = "Title_BackColor_button";
            this.Title_BackColor_button.Size = new System.Drawing.Size(75, 23);
            this.Title_BackColor_button.TabIndex = 41;
            this.Title_BackColor_button.Text = "背景色...";
            this.Title_BackColor_button.UseVisualStyleBackColor = true;
            this.Title_BackColor_button.Click += new System.EventHandler(this.Click_Title_BackColor_button);
            // 
            // Title_Text_label
            // 
            this.Title_Text_label.AutoEllipsis = true;
            this.Title_Text_label.BackColor = System.Drawing.SystemColors.Window;
            this.Title_Text_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Title_Text_label.Location = new System.Drawing.Point(15, 135);
            this.Title_Text_label.Name = "Title_Text_label";
            this.Title_Text_label.Size = new System.Drawing.Size(355, 120);
            this.Title_Text_label.TabIndex = 42;
            // 
            // Title_Info_label
            // 
            this.Title_Info_label.Location = new System.Drawing.Point(15, 262);
            this.Title_Info_label.Name = "Title_Info_label";
            this.Title_Info_label.Size = new System.Drawing.Size(355, 24);
            this.Title_Info_label.TabIndex = 43;
            // 
            // TakeDate_tabPage
            // 
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_PrintExist_checkBox);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_InPicture_checkBox);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Position_label);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Position_comboBox);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_TextEdit_button);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Font_button);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Color_button);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_BackColor_button);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Text_label);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Info_label);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Format_label);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Format_comboBox);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_Format_button);
            this.TakeDate_tabPage.Controls.Add(this.TakeDate_FormatSample_label);
            this.TakeDate_tabPage.Location = new System.Drawing.Point(4, 22);
            this.TakeDate_tabPage.Name = "TakeDate_tabPage";
            this.TakeDate_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.TakeDate_tabPage.Size = new System.Drawing.Size(386, 429);
            this.TakeDate_tabPage.TabIndex = 44;
            this.TakeDate_tabPage.Text = "撮影日時";
            this.TakeDate_tabPage.UseVisualStyleBackColor = true;
            // 
            // TakeDate_PrintExist_checkBox
            // 
            this.TakeDate_PrintExist_checkBox.AutoSize = true;
            this.TakeDate_PrintExist_checkBox.Location = new System.Drawing.Point(15, 15);
            this.TakeDate_PrintExist_checkBox.Name = "TakeDate_PrintExist_checkBox";
            this.TakeDate_PrintExist_checkBox.Size = new System.Drawing.Size(72, 16);
            this.TakeDate_PrintExist_checkBox.TabIndex = 45;
            this.TakeDate_PrintExist_checkBox.Text = "印刷する";
            this.TakeDate_PrintExist_checkBox.UseVisualStyleBackColor = true;
            this.TakeDate_PrintExist_checkBox.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // TakeDate_InPicture_checkBox
            // 
            this.TakeDate_InPicture_checkBox.AutoSize = true;
            this.TakeDate_InPicture_checkBox.Location = new System.Drawing.Point(15, 40);
            this.TakeDate_InPicture_checkBox.Name = "TakeDate_InPicture_checkBox";
            this.TakeDate_InPicture_checkBox.Size = new System.Drawing.Size(132, 16);
            this.TakeDate_InPicture_checkBox.TabIndex = 46;
            this.TakeDate_InPicture_checkBox.Text = "写真の中に印刷する";
            this.TakeDate_InPicture_checkBox.UseVisualStyleBackColor = true;
            this.TakeDate_InPicture_checkBox.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // TakeDate_Position_label
            // 
            this.TakeDate_Position_label.AutoSize = true;
            this.TakeDate_Position_label.Location = new System.Drawing.Point(15, 70);
            this.TakeDate_Position_label.Name = "TakeDate_Position_label";
            this.TakeDate_Position_label.TabIndex = 47;
            this.TakeDate_Position_label.Text = "位置";
            // 
            // TakeDate_Position_comboBox
            // 
            this.TakeDate_Position_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TakeDate_Position_comboBox.FormattingEnabled = true;
            this.TakeDate_Position_comboBox.Location = new System.Drawing.Point(100, 67);
            this.TakeDate_Position_comboBox.Name = "TakeDate_Position_comboBox";
            this.TakeDate_Position_comboBox.Size = new System.Drawing.Size(150, 20);
            this.TakeDate_Position_comboBox.TabIndex = 48;
            this.TakeDate_Position_comboBox.SelectedIndexChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // TakeDate_TextEdit_button
            // 
            this.TakeDate_TextEdit_button.Location = new System.Drawing.Point(15, 100);
            this.TakeDate_TextEdit_button.Name = "TakeDate_TextEdit_button";
            this.TakeDate_TextEdit_button.Size = new System.Drawing.Size(110, 23);
            this.TakeDate_TextEdit_button.TabIndex = 49;
            this.TakeDate_TextEdit_button.Text = "文字の編集...";
            this.TakeDate_TextEdit_button.UseVisualStyleBackColor = true;
            this.TakeDate_TextEdit_button.Click += new System.EventHandler(this.Click_TakeDate_TextEdit_button);
            // 
            // TakeDate_Font_button
            // 
            this.TakeDate_Font_button.Location = new System.Drawing.Point(130, 100);
            this.TakeDate_Font_button.Name = "TakeDate_Font_button";
            this.TakeDate_Font_button.Size = new System.Drawing.Size(80, 23);
            this.TakeDate_Font_button.TabIndex = 50;
            this.TakeDate_Font_button.Text = "フォント...";
            this.TakeDate_Font_button.UseVisualStyleBackColor = true;
            this.TakeDate_Font_button.Click += new System.EventHandler(this.Click_TakeDate_Font_button);
            // 
            // TakeDate_Color_button
            // 
            this.TakeDate_Color_button.Location = new System.Drawing.Point(215, 100);
            this.TakeDate_Color_button.Name = "TakeDate_Color_button";
            this.TakeDate_Color_button.Size = new System.Drawing.Size(75, 23);
            this.TakeDate_Color_button.TabIndex = 51;
            this.TakeDate_Color_button.Text = "文字色...";
            this.TakeDate_Color_button.UseVisualStyleBackColor = true;
            this.TakeDate_Color_button.Click += new System.EventHandler(this.Click_TakeDate_Color_button);
            // 
            // TakeDate_BackColor_button
            // 
            this.TakeDate_BackColor_button.Location = new System.Drawing.Point(295, 100);
            this.TakeDate_BackColor_button.Name = "TakeDate_BackColor_button";
            this.TakeDate_BackColor_button.Size = new System.Drawing.Size(75, 23);
            this.TakeDate_BackColor_button.TabIndex = 52;
            this.TakeDate_BackColor_button.Text = "背景色...";
            this.TakeDate_BackColor_button.UseVisualStyleBackColor = true;
            this.TakeDate_BackColor_button.Click += new System.EventHandler(this.Click_TakeDate_BackColor_button);
            // 
            // TakeDate_Text_label
            // 
            this.TakeDate_Text_label.AutoEllipsis = true;
            this.TakeDate_Text_label.BackColor = System.Drawing.SystemColors.Window;
            this.TakeDate_Text_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TakeDate_Text_label.Location = new System.Drawing.Point(15, 135);
            this.TakeDate_Text_label.Name = "TakeDate_Text_label";
            this.TakeDate_Text_label.Size = new System.Drawing.Size(355, 120);
            this.TakeDate_Text_label.TabIndex = 53;
            // 
            // TakeDate_Info_label
            // 
            this.TakeDate_Info_label.Location = new System.Drawing.Point(15, 262);
            this.TakeDate_Info_label.Name = "TakeDate_Info_label";
            this.TakeDate_Info_label.Size = new System.Drawing.Size(355, 24);
            this.TakeDate_Info_label.TabIndex = 54;
            // 
            // TakeDate_Format_label
            // 
            this.TakeDate_Format_label.AutoSize = true;
            this.TakeDate_Format_label.Location = new System.Drawing.Point(15, 298);
            this.TakeDate_Format_label.Name = "TakeDate_Format_label";
            this.TakeDate_Format_label.TabIndex = 55;
            this.TakeDate_Format_label.Text = "日時の書式";
            // 
            // TakeDate_Format_comboBox
            // 
            this.TakeDate_Format_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.TakeDate_Format_comboBox.FormattingEnabled = true;
            this.TakeDate_Format_comboBox.Location = new System.Drawing.Point(100, 295);
            this.TakeDate_Format_comboBox.Name = "TakeDate_Format_comboBox";
            this.TakeDate_Format_comboBox.Size = new System.Drawing.Size(150, 20);
            this.TakeDate_Format_comboBox.TabIndex = 56;
            this.TakeDate_Format_comboBox.TextChanged += new System.EventHandler(this.TextChanged_TakeDate_Format_comboBox);
            // 
            // TakeDate_Format_button
            // 
            this.TakeDate_Format_button.Location = new System.Drawing.Point(260, 293);
            this.TakeDate_Format_button.Name = "TakeDate_Format_button";
            this.TakeDate_Format_button.Size = new System.Drawing.Size(110, 23);
            this.TakeDate_Format_button.TabIndex = 57;
            this.TakeDate_Format_button.Text = "書式で設定";
            this.TakeDate_Format_button.UseVisualStyleBackColor = true;
            this.TakeDate_Format_button.Click += new System.EventHandler(this.Click_TakeDate_Format_button);
            // 
            // TakeDate_FormatSample_label
            // 
            this.TakeDate_FormatSample_label.Location = new System.Drawing.Point(100, 322);
            this.TakeDate_FormatSample_label.Name = "TakeDate_FormatSample_label";
            this.TakeDate_FormatSample_label.Size = new System.Drawing.Size(270, 24);
            this.TakeDate_FormatSample_label.TabIndex = 58;
            // 
            // Comment_tabPage
            // 
            this.Comment_tabPage.Controls.Add(this.Comment_PrintExist_checkBox);
            this.Comment_tabPage.Controls.Add(this.Comment_InPicture_checkBox);
            this.Comment_tabPage.Controls.Add(this.Comment_Position_label);
            this.Comment_tabPage.Controls.Add(this.Comment_Position_comboBox);
            this.Comment_tabPage.Controls.Add(this.Comment_TextEdit_button);
            this.Comment_tabPage.Controls.Add(this.Comment_Font_button);
            this.Comment_tabPage.Controls.Add(this.Comment_Color_button);
            this.Comment_tabPage.Controls.Add(this.Comment_BackColor_button);
            this.Comment_tabPage.Controls.Add(this.Comment_Text_label);
            this.Comment_tabPage.Controls.Add(this.Comment_Info_label);
            this.Comment_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Comment_tabPage.Name = "Comment_tabPage";
            this.Comment_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Comment_tabPage.Size = new System.Drawing.Size(386, 429);
            this.Comment_tabPage.TabIndex = 59;
            this.Comment_tabPage.Text = "コメント";
            this.Comment_tabPage.UseVisualStyleBackColor = true;
            // 
            // Comment_PrintExist_checkBox
            // 
            this.Comment_PrintExist_checkBox.AutoSize = true;
            this.Comment_PrintExist_checkBox.Location = new System.Drawing.Point(15, 15);
            this.Comment_PrintExist_checkBox.Name = "Comment_PrintExist_checkBox";
            this.Comment_PrintExist_checkBox.Size = new System.Drawing.Size(72, 16);
            this.Comment_PrintExist_checkBox.TabIndex = 60;
            this.Comment_PrintExist_checkBox.Text = "印刷する";
            this.Comment_PrintExist_checkBox.UseVisualStyleBackColor = true;
            this.Comment_PrintExist_checkBox.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Comment_InPicture_checkBox
            // 
            this.Comment_InPicture_checkBox.AutoSize = true;
            this.Comment_InPicture_checkBox.Location = new System.Drawing.Point(15, 40);
            this.Comment_InPicture_checkBox.Name = "Comment_InPicture_checkBox";
            this.Comment_InPicture_checkBox.Size = new System.Drawing.Size(132, 16);
            this.Comment_InPicture_checkBox.TabIndex = 61;
            this.Comment_InPicture_checkBox.Text = "写真の中に印刷する";
            this.Comment_InPicture_checkBox.UseVisualStyleBackColor = true;
            this.Comment_InPicture_checkBox.CheckedChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Comment_Position_label
            // 
            this.Comment_Position_label.AutoSize = true;
            this.Comment_Position_label.Location = new System.Drawing.Point(15, 70);
            this.Comment_Position_label.Name = "Comment_Position_label";
            this.Comment_Position_label.TabIndex = 62;
            this.Comment_Position_label.Text = "位置";
            // 
            // Comment_Position_comboBox
            // 
            this.Comment_Position_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Comment_Position_comboBox.FormattingEnabled = true;
            this.Comment_Position_comboBox.Location = new System.Drawing.Point(100, 67);
            this.Comment_Position_comboBox.Name = "Comment_Position_comboBox";
            this.Comment_Position_comboBox.Size = new System.Drawing.Size(150, 20);
            this.Comment_Position_comboBox.TabIndex = 63;
            this.Comment_Position_comboBox.SelectedIndexChanged += new System.EventHandler(this.Changed_LayoutControl);
            // 
            // Comment_TextEdit_button
            // 
            this.Comment_TextEdit_button.Location = new System.Drawing.Point(15, 100);
            this.Comment_TextEdit_button.Name = "Comment_TextEdit_button";
            this.Comment_TextEdit_button.Size = new System.Drawing.Size(110, 23);
            this.Comment_TextEdit_button.TabIndex = 64;
            this.Comment_TextEdit_button.Text = "文字の編集...";
            this.Comment_TextEdit_button.UseVisualStyleBackColor = true;
            this.Comment_TextEdit_button.Click += new System.EventHandler(this.Click_Comment_TextEdit_button);
            // 
            // Comment_Font_button
            // 
            this.Comment_Font_button.Location = new System.Drawing.Point(130, 100);
            this.Comment_Font_button.Name = "Comment_Font_button";
            this.Comment_Font_button.Size = new System.Drawing.Size(80, 23);
            this.Comment_Font_button.TabIndex = 65;
            this.Comment_Font_button.Text = "フォント...";
            this.Comment_Font_button.UseVisualStyleBackColor = true;
            this.Comment_Font_button.Click += new System.EventHandler(this.Click_Comment_Font_button);
            // 
            // Comment_Color_button
            // 
            this.Comment_Color_button.Location = new System.Drawing.Point(215, 100);
            this.Comment_Color_button.Name = "Comment_Color_button";
            this.Comment_Color_button.Size = new System.Drawing.Size(75, 23);
            this.Comment_Color_button.TabIndex = 66;
            this.Comment_Color_button.Text = "文字色...";
            this.Comment_Color_button.UseVisualStyleBackColor = true;
            this.Comment_Color_button.Click += new System.EventHandler(this.Click_Comment_Color_button);
            // 
            // Comment_BackColor_button
            // 
            this.Comment_BackColor_button.Location = new System.Drawing.Point(295, 100);
            this.Comment_BackColor_button.Name = "Comment_BackColor_button";
            this.Comment_BackColor_button.Size = new System.Drawing.Size(75, 23);
            this.Comment_BackColor_button.TabIndex = 67;
            this.Comment_BackColor_button.Text = "背景色...";
            this.Comment_BackColor_button.UseVisualStyleBackColor = true;
            this.Comment_BackColor_button.Click += new System.EventHandler(this.Click_Comment_BackColor_button);
            // 
            // Comment_Text_label
            // 
            this.Comment_Text_label.AutoEllipsis = true;
            this.Comment_Text_label.BackColor = System.Drawing.SystemColors.Window;
            this.Comment_Text_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Comment_Text_label.Location = new System.Drawing.Point(15, 135);
            this.Comment_Text_label.Name = "Comment_Text_label";
            this.Comment_Text_label.Size = new System.Drawing.Size(355, 120);
            this.Comment_Text_label.TabIndex = 68;
            // 
            // Comment_Info_label
            // 
            this.Comment_Info_label.Location = new System.Drawing.Point(15, 262);
            this.Comment_Info_label.Name = "Comment_Info_label";
            this.Comment_Info_label.Size = new System.Drawing.Size(355, 24);
            this.Comment_Info_label.TabIndex = 69;
            // 
            // OK_button
            // 
            this.OK_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_button.Location = new System.Drawing.Point(592, 490);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(75, 23);
            this.OK_button.TabIndex = 70;
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.Click_OK_button);
            // 
            // Cancel_button
            // 
            this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(673, 490);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_button.TabIndex = 71;
            this.Cancel_button.Text = "キャンセル";
            this.Cancel_button.UseVisualStyleBackColor = true;
            // 
            // Form_Layout_Form_PrintPreview
            // 
            this.AcceptButton = this.OK_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_button;
            this.ClientSize = new System.Drawing.Size(760, 525);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.Layout_tabControl);
            this.Controls.Add(this.Preview_pictureBox);
            this.Controls.Add(this.Preview_label);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(560, 450);
            this.Name = "Form_Layout_Form_PrintPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "印刷レイアウト";
            this.VisibleChanged += new System.EventHandler(this.VisibleChanged_Form_Layout_Form_PrintPreview);
            ((System.ComponentModel.ISupportInitialize)(this.Preview_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Map_Width_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Map_Height_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Map_Zoom_numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Map_FrameBold_numericUpDown)).EndInit();
            this.Comment_tabPage.ResumeLayout(false);
            this.Comment_tabPage.PerformLayout();
            this.TakeDate_tabPage.ResumeLayout(false);
            this.TakeDate_tabPage.PerformLayout();
            this.Title_tabPage.ResumeLayout(false);
            this.Title_tabPage.PerformLayout();
            this.Map_tabPage.ResumeLayout(false);
            this.Map_tabPage.PerformLayout();
            this.PagePosition_groupBox.ResumeLayout(false);
            this.PagePosition_groupBox.PerformLayout();
            this.Direction_groupBox.ResumeLayout(false);
            this.Direction_groupBox.PerformLayout();
            this.Paper_tabPage.ResumeLayout(false);
            this.Paper_tabPage.PerformLayout();
            this.Layout_tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// Controls created in InitializeComponent; the tab pages group them into paper, map,
        /// title, take date and comment.
        /// </summary>
        private System.Windows.Forms.Label Preview_label;
        private System.Windows.Forms.PictureBox Preview_pictureBox;
        private System.Windows.Forms.TabControl Layout_tabControl;
        private System.Windows.Forms.TabPage Paper_tabPage;
        private System.Windows.Forms.Label Paper_label;
        private System.Windows.Forms.ComboBox Paper_comboBox;
        private System.Windows.Forms.GroupBox Direction_groupBox;
        private System.Windows.Forms.RadioButton Portrait_radioButton;
        private System.Windows.Forms.RadioButton Landscape_radioButton;
        private System.Windows.Forms.GroupBox PagePosition_groupBox;
        private System.Windows.Forms.Label Horizontal_label;
        private System.Windows.Forms.ComboBox Horizontal_comboBox;
        private System.Windows.Forms.Label Vertical_label;
        private System.Windows.Forms.ComboBox Vertical_comboBox;
        private System.Windows.Forms.TabPage Map_tabPage;
        private System.Windows.Forms.CheckBox Map_PrintExist_checkBox;
        private System.Windows.Forms.CheckBox Map_InPicture_checkBox;
        private System.Windows.Forms.Label Map_Position_label;
        private System.Windows.Forms.ComboBox Map_Position_comboBox;
        private System.Windows.Forms.Label Map_Size_label;
        /// <summary>
        /// Designer range 50 to 1000; SetControls clamps stored sizes into it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown Map_Width_numericUpDown;
        private System.Windows.Forms.Label Map_X_label;
        private System.Windows.Forms.NumericUpDown Map_Height_numericUpDown;
        private System.Windows.Forms.Label Map_Zoom_label;
        /// <summary>
        /// Its range is reset from the settings in the constructor.
        /// </summary>
        private System.Windows.Forms.NumericUpDown Map_Zoom_numericUpDown;
        private System.Windows.Forms.Label Map_Type_label;
        private System.Windows.Forms.ComboBox Map_Type_comboBox;
        private System.Windows.Forms.Button Map_FrameColor_button;
        private System.Windows.Forms.Label Map_FrameBold_label;
        /// <summary>
        /// Shows 0 to 10, which is stored as 1 to 11 in FramePrintBold.
        /// </summary>
        private System.Windows.Forms.NumericUpDown Map_FrameBold_numericUpDown;
        private System.Windows.Forms.Button Map_Adjust_button;
        private System.Windows.Forms.Label Map_NoPosition_label;
        private System.Windows.Forms.TabPage Title_tabPage;
        private System.Windows.Forms.CheckBox Title_PrintExist_checkBox;
        private System.Windows.Forms.CheckBox Title_InPicture_checkBox;
        private System.Windows.Forms.Label Title_Position_label;
        private System.Windows.Forms.ComboBox Title_Position_comboBox;
        private System.Windows.Forms.Button Title_TextEdit_button;
        private System.Windows.Forms.Button Title_Font_button;
        private System.Windows.Forms.Button Title_Color_button;
        private System.Windows.Forms.Button Title_BackColor_button;
        private System.Windows.Forms.Label Title_Text_label;
        private System.Windows.Forms.Label Title_Info_label;
        private System.Windows.Forms.TabPage TakeDate_tabPage;
        private System.Windows.Forms.CheckBox TakeDate_PrintExist_checkBox;
        private System.Windows.Forms.CheckBox TakeDate_InPicture_checkBox;
        private System.Windows.Forms.Label TakeDate_Position_label;
        private System.Windows.Forms.ComboBox TakeDate_Position_comboBox;
        private System.Windows.Forms.Button TakeDate_TextEdit_button;
        private System.Windows.Forms.Button TakeDate_Font_button;
        private System.Windows.Forms.Button TakeDate_Color_button;
        private System.Windows.Forms.Button TakeDate_BackColor_button;
        private System.Windows.Forms.Label TakeDate_Text_label;
        private System.Windows.Forms.Label TakeDate_Info_label;
        private System.Windows.Forms.Label TakeDate_Format_label;
        /// <summary>
        /// An editable DropDown combo, so new formats can be typed as well as chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox TakeDate_Format_comboBox;
        private System.Windows.Forms.Button TakeDate_Format_button;
        private System.Windows.Forms.Label TakeDate_FormatSample_label;
        private System.Windows.Forms.TabPage Comment_tabPage;
        private System.Windows.Forms.CheckBox Comment_PrintExist_checkBox;
        private System.Windows.Forms.CheckBox Comment_InPicture_checkBox;
        private System.Windows.Forms.Label Comment_Position_label;
        private System.Windows.Forms.ComboBox Comment_Position_comboBox;
        private System.Windows.Forms.Button Comment_TextEdit_button;
        private System.Windows.Forms.Button Comment_Font_button;
        private System.Windows.Forms.Button Comment_Color_button;
        private System.Windows.Forms.Button Comment_BackColor_button;
        private System.Windows.Forms.Label Comment_Text_label;
        private System.Windows.Forms.Label Comment_Info_label;
        private System.Windows.Forms.Button OK_button;
        /// <summary>
        /// Cancel closes the dialog without any handler here, so format changes are dropped;
        /// changes already written into PrintLayoutData stay in this form's field.
        /// </summary>
        private System.Windows.Forms.Button Cancel_button;
    }
}
