/*
 * Holds the program's settings and their defaults as public fields, with no methods of its own, so
 * every value is set by the field initializers when an instance is constructed. Fields marked
 * [XmlIgnore] and static fields are skipped by XmlSerializer, so they always keep the values
 * written here. All other public fields are written to and read from the XML settings file, and a
 * loaded value replaces the default. A field that is absent from a loaded file keeps its
 * initializer value. Fields declared without an initializer start as null, 0 or false until a file
 * or other code sets them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace RensaVio
{
    ///<summary>初期値設定</summary>
    public class Class_InitData
    {

        #region メンバ・プロパティ

        /*----------------------------------------------------------
         * ソフト全体のメンバ・プロパティ
         * --------------------------------------------------------*/

        ///<summary>[formMain]ドラッグ時に起動するウィンドウをIEかブラウザマネージャか</summary>
        [XmlIgnore]
        public bool BrowserContextMenu = false;
        /// <summary>
        /// Not persisted, so this flag is false again in every new instance.
        /// </summary>
        [XmlIgnore]
        public bool LogOut = false;
        ///<summary>同じxmlファイルか判別するために必要</summary>
        [XmlIgnore]
        public string ManageScript = "Manage";
        ///<summary>オンライン系URLは全てコンフィグから持ってくるように変更</summary>
        [XmlIgnore]
        public string SupportUrl = "http://www.photo-map.example/rensavio/";
        /// <summary>
        /// Like every online address in this class it is fixed in code; [XmlIgnore] keeps a saved
        /// settings file from replacing it.
        /// </summary>
        [XmlIgnore]
        public string HelpUrl = "http://www.photo-map.example/rensavio/manual/v2.0.html";
        [XmlIgnore]
        public string KnowledgeUrl = "http://www.photo-map.example/rensavio/knowledge.html";
        [XmlIgnore]
        public string InitUrl = "http://www.photo-map.example/rensavio/_netinit_200_00.php";
        /// <summary>
        /// The address-analysis data source; the date it was last saved is kept in
        /// NetSetAddressAnalyzeData_SaveModifyDate, which is persisted.
        /// </summary>
        [XmlIgnore]
        public string NetSetAddressAnalyzeDataUrl = "http://www.photo-map.example/rensavio/_address_analize/address.xml";
        [XmlIgnore]
        public string MapUrl = "http://www.photo-map.example/rensavio/_map_200_00.php";
        /// <summary>
        /// Ends with a slash, so a file name can be appended to it directly, as with InfoUrl and
        /// InetDirectionMarkerUrl.
        /// </summary>
        [XmlIgnore]
        public string EventUrl = "http://www.photo-map.example/rensavio/_event/";
        [XmlIgnore]
        public string InfoUrl = "http://www.photo-map.example/rensavio/_info/";
        /// <summary>
        /// Display name paired with Sample_OverLayKml_Url below.
        /// </summary>
        [XmlIgnore]
        public string Sample_OverLayKml_Name = "サンプルKML";
        [XmlIgnore]
        public string Sample_OverLayKml_Url = "http://www.photo-map.example/rensavio/sample/kml_sample.kml";
        [XmlIgnore]
        public string Sample_InetHp_Url = "http://www.photo-map.example/rensavio/sample/inethp_sample.html";
        //最新版ファイルをリスト表示するページ
        //ファイルのURL形式は http://www.photo-map.example/rensavio/template/template_a.html
        //ファイルのURL形式は http://www.photo-map.example/rensavio/kmllink/kmllink_{id=cubekml,a,b}.html
        //[util_getTemplateFileName]で同じ形式にしています。
        [XmlIgnore]
        public string templateSiteUrl = "http://www.photo-map.example/rensavio/template.html";
        /// <summary>
        /// Not persisted, like templateSiteUrl above.
        /// </summary>
        [XmlIgnore]
        public string KmlLinkSiteSiteUrl = "http://www.photo-map.example/rensavio/kmllink.html";//こっちは自分では未使用
        [XmlIgnore]
        public string InetDirectionMarkerUrl = "http://www.photo-map.example/rensavio/image/direction/";
        /// <summary>
        /// The four event name strings are kept out of the XML, so a settings file cannot change
        /// them.
        /// </summary>
        [XmlIgnore]
        public string MarkerClickEvent = "MarkerClick";
        [XmlIgnore]
        public string AddReportEvent = "AddReport";
        [XmlIgnore]
        public string PointReportEvent = "PointReport";
        [XmlIgnore]
        public string ReportAttributeEvent = "ReportAttribute";
        /// <summary>
        /// Persisted with a default of 400; nothing in this class limits the loaded value.
        /// </summary>
        public int AddReportInterval = 400;
        /// <summary>
        /// Starting coordinate value built from fixed constructor arguments and never persisted.
        /// </summary>
        [XmlIgnore]
        public class_JpgInfo.IdoKeido initIdoKeido = new class_JpgInfo.IdoKeido("Non", 999, 0, 0);
        /// <summary>
        /// The parsed value equals DateTime.MinValue; InvariantCulture makes the '/' and ':' in the
        /// format match the literal separators on any machine, so parsing cannot fail because of
        /// the user's regional settings.
        /// </summary>
        [XmlIgnore]
        public DateTime initDateTime = DateTime.ParseExact("0001/01/01 00:00:00", "yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

        //地図のバージョン毎にサイトから一時ファイルをダウンロードできればいいが特に必要な感じでもなく・・・
        ///<summary>ローカル地図で使用する画像枚数</summary>
        public int LocalMarkerUseMax = 200;
        ///<summary>一時ファイルにアクセスするときのフォルダ名</summary>
        [XmlIgnore]
        public string TempPath = @"\temp";
        /// <summary>
        /// Prefixes for temporary file names, used together with the TempPath folder name above.
        /// </summary>
        [XmlIgnore]
        public string TempFileHead_GFSInet = "GFSInet_";
        [XmlIgnore]
        public string TempFileHead_TemplatePrint = "TemplatePrint_";
        ///<summary>ブラウザ機能のタイムアウト時間[秒]</summary>
        public int NavigateTimeOutSec = 60;
        ///<summary>Navigateでページを開くとき、ページを読み込んでからAction実行までの待機時間[Msec]</summary>
        public int PostNavigateTimeMsec = 5;
        ///<summary>サムネイル画像サイズ</summary>
        [XmlIgnore]
        public int[] thumbnailSize = { 160, 160 };
        //CompositingQuality//品質
        //    AssumeLinear,    HighQuality,normal  lowquarity   GammaCorrected,     Invalid
        //SmoothingMode//スムース
        //    AntiAlias  ,  Default,none  None                 HighQuality,    HighSpeed,    Invalid
        //    AntiAlias8x4 ,  AntiAlias8x8, HighQuality
        //InterpolationMode//内挿
        //    Bicubic, Bilinear, HighQualityBicubic,  HighQualityBilinear,    Low,NearestNeighbor, High
        //    3種   2種   最強3   最強2  2種2   3種2        ???

        ///<summary>サムネのprintDocument.JpgImg+スランプファイル </summary>
        [XmlIgnore]
        public CompositingQuality Print_createThumbnail_CompositingQuality = CompositingQuality.HighSpeed;
        /// <summary>
        /// Together with the lines above and below, thumbnail drawing favours speed: HighSpeed
        /// compositing and smoothing, and Low interpolation.
        /// </summary>
        [XmlIgnore]
        public SmoothingMode Print_createThumbnail_SmoothingMode = SmoothingMode.HighSpeed;
        [XmlIgnore]
        public InterpolationMode Print_createThumbnail_InterpolationMode = InterpolationMode.Low;
        ///<summary>地図キャプチャー+(Graphics)+スランプファイル </summary>
        [XmlIgnore]
        public CompositingQuality Print_MapCapture_CompositingQuality = CompositingQuality.HighSpeed;
        /// <summary>
        /// The map capture uses the same speed-first settings as thumbnails.
        /// </summary>
        [XmlIgnore]
        public SmoothingMode Print_MapCapture_SmoothingMode = SmoothingMode.HighSpeed;
        [XmlIgnore]
        public InterpolationMode Print_MapCapture_InterpolationMode = InterpolationMode.Low;
        ///<summary>スランプファイル出力への伸縮のdpi(printDocument.JpgImgとprintDocument.O_Graphics.ScaleTransform関数の2箇所に使用)</summary>
        public int Print_MapTransformDPI = 84;
        ///<summary>写真＋スクリプト出力+(Graphics)+スランプファイル</summary>
        [XmlIgnore]
        public CompositingQuality Print_PhotoDraw_CompositingQuality = CompositingQuality.HighSpeed;
        /// <summary>
        /// Photo drawing keeps HighSpeed compositing and smoothing but switches interpolation to
        /// HighQualityBicubic, so scaled photos are resampled at high quality.
        /// </summary>
        [XmlIgnore]
        public SmoothingMode Print_PhotoDraw_SmoothingMode = SmoothingMode.HighSpeed;
        [XmlIgnore]
        public InterpolationMode Print_PhotoDraw_InterpolationMode = InterpolationMode.HighQualityBicubic;
        ///<summary>写真付近の文字列出力＋スランプファイル </summary>
        [XmlIgnore]
        public CompositingQuality Print_StringDraw_CompositingQuality = CompositingQuality.HighSpeed;
        /// <summary>
        /// String drawing copies the photo-drawing choices: HighSpeed compositing and smoothing,
        /// HighQualityBicubic interpolation.
        /// </summary>
        [XmlIgnore]
        public SmoothingMode Print_StringDraw_SmoothingMode = SmoothingMode.HighSpeed;
        [XmlIgnore]
        public InterpolationMode Print_StringDraw_InterpolationMode = InterpolationMode.HighQualityBicubic;
        ///<summary>文字列の大きさが変化するので桁落ち対策のためスランプファイル時に100dpiの１万倍の大きさの紙で描画してから縮める</summary>
        [XmlIgnore]
        public int Print_StringTransformDPI = 100;
        ///<summary>文字列の不等号記号（＜＞）出力エリアの幅を何パーセントを確保してから文字を出力するか</summary>
        [XmlIgnore]
        public double Print_StringAreaMarginRate = 0.3;

        ///<summary>余白設定</summary>
        public int[] PrintMarginArray = new int[4] { -1, -1, -1, -1 };
        ///<summary>印刷位置</summary>
        public Form_PrintPreview.enumHorizontalPosition PrintHorizontalPosition = Form_PrintPreview.enumHorizontalPosition.Center;
        /// <summary>
        /// Persisted together with the horizontal position; both are enum values, so the XML stores
        /// their names.
        /// </summary>
        public Form_PrintPreview.enumVerticalPosition PrintVerticalPosition = Form_PrintPreview.enumVerticalPosition.Middle;
        ///<summary>地図画像</summary>
        public bool MapPrintExist = true;
        /// <summary>
        /// The map group follows the same pattern as the title, date and comment groups: an on/off
        /// flag, an in-picture flag, a position, then size and appearance.
        /// </summary>
        public bool MapPrintInPicture = true;
        public Form_PrintPreview.enumItemPosition MapPrintPosition = Form_PrintPreview.enumItemPosition.DownRight;
        /// <summary>
        /// Persisted as a Size; a loaded file replaces both width and height.
        /// </summary>
        public Size MapPrintSize = new Size(180, 130);
        /// <summary>
        /// Empty until a map type is chosen and saved.
        /// </summary>
        public string MapPrintTypeId = "";
        /// <summary>
        /// Persisted zoom whose default lies inside the 1–19 range set by MapZoom_min and
        /// MapZoom_max; nothing here clamps a loaded value.
        /// </summary>
        public int MapPrintZoom = 10;
        ///<summary>ページ読込から地図を保存するまでの時間</summary>
        public int MapPrintCaptureWaitMilSec = 2000;
        public int MapPrintFrameBold = 2;//設定値＋1
        /// <summary>
        /// No initializer, so it is null until set or loaded.
        /// </summary>
        public string MapPrintFrameColorHex;
        ///<summary>タイトル情報</summary>
        public bool TitlePrintExist = true;
        /// <summary>
        /// Null until set or loaded, like every other font name and colour string in these groups.
        /// </summary>
        public string TitlePrintFontName;
        /// <summary>
        /// Zero is not a usable size for System.Drawing.Font, which requires a size above zero, so
        /// this value stays 0 until a size is set or loaded.
        /// </summary>
        public float TitlePrintFontSize = 0;
        public bool TitlePrintFontBold = false;
        public bool TitlePrintFontItalic = false;
        public bool TitlePrintFontStrikeout = false;
        public bool TitlePrintFontUnderline = false;
        public string TitlePrintColorHex;
        public string TitleBackPrintColorHex;
        public bool TitlePrintInPicture = true;
        public Form_PrintPreview.enumItemPosition TitlePrintPosition = Form_PrintPreview.enumItemPosition.UpLeft;
        /// <summary>
        /// Kept as a decimal; the value 50 is stored even while the enabling flag below is false.
        /// </summary>
        public decimal TitleMaxLineLength = 50;
        public bool TitleMaxLineLengthEnable = false;
        ///<summary>撮影情報</summary>
        public bool TakeDatePrintExist = true;
        /// <summary>
        /// The date group has the same fields as the title group.
        /// </summary>
        public string TakeDatePrintFontName;
        public float TakeDatePrintFontSize = 0;
        public bool TakeDatePrintFontBold = false;
        public bool TakeDatePrintFontItalic = false;
        public bool TakeDatePrintFontStrikeout = false;
        public bool TakeDatePrintFontUnderline = false;
        public string TakeDatePrintColorHex;
        public string TakeDateBackPrintColorHex;
        /// <summary>
        /// Unlike the title and comment groups, the date defaults to being drawn outside the
        /// picture, in the lower-right position.
        /// </summary>
        public bool TakeDatePrintInPicture = false;
        public Form_PrintPreview.enumItemPosition TakeDatePrintPosition = Form_PrintPreview.enumItemPosition.DownRight;
        public decimal TakeDateMaxLineLength = 50;
        public bool TakeDateMaxLineLengthEnable = false;
        ///<summary>説明情報</summary>
        public bool CommentPrintExist = true;
        /// <summary>
        /// The comment group matches the title group field for field, including its defaults.
        /// </summary>
        public string CommentPrintFontName;
        public float CommentPrintFontSize = 0;
        public bool CommentPrintFontBold = false;
        public bool CommentPrintFontItalic = false;
        public bool CommentPrintFontStrikeout = false;
        public bool CommentPrintFontUnderline = false;
        public string CommentPrintColorHex;
        public string CommentBackPrintColorHex;
        public bool CommentPrintInPicture = true;
        public Form_PrintPreview.enumItemPosition CommentPrintPosition = Form_PrintPreview.enumItemPosition.UpLeft;
        public decimal CommentMaxLineLength = 50;
        /// <summary>
        /// Starts false, like the title and date equivalents.
        /// </summary>
        public bool CommentMaxLineLengthEnable = false;
        ///<summary>日時設定</summary>
        public string[] PrintDateTimeFormatArray = {"yy/MM/dd HH:mm:ss",
                        "yyyy年M月d日","Jggy年M月d日","(dddd)","(ddd)","J(dddd)","J(ddd)",
                        "HH:mm:ss","H時m分","tt hh:mm:ss","Jtt h時m分"
                        ,"","","","","","","","",""};

        ///<summary>印刷スペースの初期値</summary>
        public int Print_UpperDownItemSpace = 5;
        /// <summary>
        /// Persisted, like the vertical spacing above it.
        /// </summary>
        public int Print_LeftRightItemSpace = 5;
        ///<summary>印刷時の文字列描画の条件</summary>
        [XmlIgnore]
        public int Print_StringFontMaxSize = 72;
        /// <summary>
        /// With Print_StringFontMaxSize this sets the font size range for printed strings; neither
        /// bound is persisted.
        /// </summary>
        [XmlIgnore]
        public int Print_StringFontMinSize = 8;

        ///<summary>共通設定</summary>
        [XmlIgnore]
        public string UsePrinter = "";
        /// <summary>
        /// Persisted flag that is true unless a loaded file sets it otherwise.
        /// </summary>
        public bool PageSetupDialog_Bug = true;
        ///<summary>1～19</summary>
        [XmlIgnore]
        public int MapZoom_min = 1, MapZoom_max = 19;
        /// <summary>
        /// Persisted while its bounds are not, so a loaded value is not checked against MapZoom_min
        /// and MapZoom_max here.
        /// </summary>
        public int MapZoom_init = 10;
        ///<summary>スライドショーのタイマー間隔[msec]</summary>
        [XmlIgnore]
        public int SlideShowTimerInterval = 250;
        ///<summary>クイック間隔にする[%]</summary>
        public int SlideShowTimerQuickIntervalPercent = 300;
        ///<summary>スライドショーの写真切替間隔[秒]</summary>
        public int SlideShowPhotoIntervalLevel = 5;
        /// <summary>
        /// The persisted upper and lower bounds for the photo interval; nothing here checks one
        /// against the other or against SlideShowPhotoIntervalLevel.
        /// </summary>
        public int SlideShowPhotoIntervalMax = 60000;
        public int SlideShowPhotoIntervalMin = 1000;
        /// <summary>
        /// The datum names are fixed and not persisted.
        /// </summary>
        [XmlIgnore]
        public string MapDatum_world = "WGS84";
        [XmlIgnore]
        public string MapDatum_japan = "TOKYO";
        ///<summary>ExifのGPSImgDirectionRef</summary>
        [XmlIgnore]
        public string ImgDirectionRef_unknown = "Unknown";
        /// <summary>
        /// In the Exif GPSImgDirectionRef tag, "T" marks a true-north direction and "M" a
        /// magnetic-north one; unlike the unknown marker, these two are persisted.
        /// </summary>
        public string ImgDirectionRef_true = "T";
        public string ImgDirectionRef_magnetic = "M";
        /// <summary>
        /// Falls outside the 0–360 degree range of an Exif image direction, so it cannot be
        /// mistaken for a real bearing.
        /// </summary>
        [XmlIgnore]
        public double ImgDirection_unknown = -999;
        /// <summary>
        /// The static nowVersion is set before any instance exists, so each new instance starts
        /// with the code's version. Version is persisted, so after a load it holds the file's
        /// version while nowVersion stays as written in code.
        /// </summary>
        public string Version = nowVersion;
        /// <summary>
        /// Static, so XmlSerializer never writes it regardless of the attribute.
        /// </summary>
        [XmlIgnore]
        public static string nowVersion = "2.0.2";
        /// <summary>
        /// Static and fixed, while the instance field Name below is persisted and can be changed by
        /// a loaded file.
        /// </summary>
        [XmlIgnore]
        public static string realName = "RensaVio";
        public string Name = "RensaVio";

        ///<summary>メインウィンドウのサイズ</summary>
        public int WindowWidth = 900, WindowHeight = 700;
        ///<summary>ファイls一覧</summary>
        public bool DispHiddenFile = false;
        ///<summary>市区町村まで変わると消えるので最大データ保存サイズが大きく必要</summary>
        public int SaveJpgInfoDataDays = 730;
        /// <summary>
        /// Defaults to the thumbnail view.
        /// </summary>
        public Class_CategoryManager.enum_listViewType listViewType = Class_CategoryManager.enum_listViewType.thumbnail;
        ///<summary>起動時に直前のフォルダを表示するか</summary>
        public bool StartFolder = true;
        ///<summary>開始時に表示するフォルダパス</summary>
        public string StartFolderPath = "";
        ///<summary>一覧の写真ファイルのソートタイプ</summary>
        public Class_FileManager.EnumSortType ListSortType = Class_FileManager.EnumSortType.TakeTime;
        /// <summary>
        /// Persisted; true by default.
        /// </summary>
        public bool EnlargeDialogSizable = true;

        /// <summary>
        /// Lower-case and dot-prefixed entries, the shape Path.GetExtension returns, so an
        /// extension only matches these entries when its letter case matches too.
        /// </summary>
        [XmlIgnore]
        public static string[] ImageExtensionType = {".jpg",".jpeg",".bmp",".png",".tif",".gif"};
        /// <summary>
        /// Static lists like this one are shared by all instances and never persisted.
        /// </summary>
        [XmlIgnore]
        public static string[] LinkExtensionType = {".lnk"};
        [XmlIgnore]
        public static string[] UrlLinkExtensionType = { ".url", ".website" };
        /// <summary>
        /// Executable extensions, kept separate from the link lists above.
        /// </summary>
        [XmlIgnore]
        public static string[] ExeExtensionType = {".com",".exe"};
      
        ///<summary>アプリケーション設定データ配列</summary>
        public Class_ToolStripMenuItemWithApliCont.AplicationData[] AplicationDataArray = new Class_ToolStripMenuItemWithApliCont.AplicationData[10];
        /// <summary>
        /// Persisted starting coordinates, paired with EditInitZoomLevel below, which is not
        /// persisted.
        /// </summary>
        public double EditInitLad = 34.985458, EditInitLng = 135.757755;
        /// <summary>
        /// Inside the 1–19 zoom range declared above.
        /// </summary>
        [XmlIgnore]
        public int EditInitZoomLevel = 18;
        ///<summary>補正処理履歴配列の個数</summary>
        [XmlIgnore]
        public int MaxEditLadLngHistoryListNo = 10;
        ///<summary>緯度表示桁数</summary>
        public string LengthColor;
        /// <summary>
        /// .NET allows ECMAScript to be combined only with IgnoreCase, Multiline and Compiled;
        /// adding any other flag makes Regex throw ArgumentOutOfRangeException.
        /// </summary>
        public RegexOptions SearchptioRegexOption = RegexOptions.ECMAScript | RegexOptions.IgnoreCase;
        /// <summary>
        /// Fixed group name, not persisted.
        /// </summary>
        [XmlIgnore]
        public string SerarchResultGroupName = "検索結果";
        ///<summary>連番の「-」と「0001」に分けるための文字列書き方は自由※JPGXのセパレータは「A1」</summary>
        public string FileRenameAutoSetSeparator = "_";
        ///<summary>頭にfolderPath名つける場合は「\」で。</summary>
        public bool FileRenameAutoSetAddNo = true;
        /// <summary>
        /// When the flag is true, the head string below is the one that is set, and the head string
        /// starts empty.
        /// </summary>
        public bool FileRenameAutoSetHeadStringExist = true;
        public string FileRenameAutoSetHeadString = "";
        ///<summary>ここにファイルリネームデータを格納する・・・</summary>
        public Form_FileRename.AutoSetItem[] FileRenameAutoSetItems = null;
        ///<summary>ここにブラウザードラッグ時のショートカットを格納する・・・</summary>
        public List<Class_BrowserManger.kmlData> kmlDataArray;
        ///<summary>印刷テンプレートの格納場所ここに格納する・・・</summary>
        public List<Form_SetExportAndPrintTemplate.ExportTemplate> PrintTemplateArray;
        /// <summary>
        /// Null until loaded or assigned, like PrintTemplateArray above.
        /// </summary>
        public List<Form_SetExportAndPrintTemplate.ExportTemplate> ExportTemplateArray;
        ///<summary>URL階層化機能の読込URL深さ</summary>
        public int UrlCategoryRecursiveLevel = 1;
        ///<summary>URL階層化機能の読込タイムアウト時間[秒]</summary>
        public int UrlCategoryReadTimeOutSec = 20;
        ///<summary>URL階層化機能で同じホスト以外を読込に行くか</summary>
        public bool UrlCategoryReadDiffHost = false;

        ///<summary>地図上マーカー時のバルーン型ツールチップ表示</summary>
        public bool MapMarkerBaloonExist = true;
        ///<summary>html通信で使う文字列の長さのMax</summary>
        [XmlIgnore]
        public int CommunicationDivSetMaxLength = 10000;

        /// <summary>kml出力</summary>
        public bool KmlOverLayExist = false;
        /// <summary>Kmlで指定座標地まで移動するとき吹き出し型情報を表示するかどうか</summary>
        public bool KmlOverLayShowBaloon = true;

        /// <summary>エンクローズjpg出力時の設定</summary>
        public string ExportImageCopyFolder = "images";
        [XmlIgnore]
        public InterpolationMode ExportImageCopy_InterpolationMode = InterpolationMode.HighQualityBicubic;

        /// <summary>jsスクリプトエラー非表示</summary>
        public bool TemplatePrintScriptErrorsSuppressed = true;

        /// <summary>透明スペーサ画像のURL</summary>
        [XmlIgnore]
        public string ImageUrl_transparent_5x5 = @"http://www.photo-map.example/rensavio/image/transparent_5x5.png";

        /// <summary>設定値による階層化のグループサイズ上限</summary>//回数値は10つまり0～9
        [XmlIgnore]
        public int MaxGroupSubLevel = 10;
        ///<summary>設定値による階層化のグループサイズ下限</summary>
        [XmlIgnore]
        public int MinGroupSubLevel = 0;
        ///<summary>階層化設定値</summary>
        public int GroupSubLevel = 0;
        ///<summary>階層化グループ</summary>
        public List<class_TreeNodeWithInfo.FolderGroupData> ListFolderGroupData;

        ///<summary>[formMain]メインビューの画像の表示サイズモード</summary>
        [XmlIgnore]
        public PictureBoxSizeMode PictureBoxImageSizeMode = PictureBoxSizeMode.Zoom;
        ///<summary>[formMain]メインビューのアイコンの表示サイズモード</summary>
        [XmlIgnore]
        public PictureBoxSizeMode PictureBoxIconSizeMode = PictureBoxSizeMode.CenterImage;

        /// <summary>
        /// ライセンスキーをそのまま保存してはダメなので、そのまま保存されない
        /// </summary>
        [XmlIgnore]
        public string LicenseKey1;
        /// <summary>
        /// ライセンスキーを設定するキー2
        /// </summary>
        [XmlIgnore]
        public string LicenseKey2;
        /// <summary>
        /// ライセンスキーを設定するキー3
        /// </summary>
        [XmlIgnore]
        public string LicenseUniqKey;
        /// <summary>
        /// ライセンスキー4つ
        /// </summary>
        public string[] LicenseKeyArray;
        /// <summary>
        /// 18桁のキーにライセンスキーが入っていない場合のキー
        /// </summary>
        [XmlIgnore]
        public string[] NoLicenseKeyArray = { "0000", "0000", "0000", "0000" };
        /// <summary>
        /// 住所解析データの保存更新日
        /// </summary>
        public int NetSetAddressAnalyzeData_SaveModifyDate;

        /// <summary>
        /// フォーム分割状態の初期値
        /// </summary>
        public Form1.FormSplitStatus InitFormSplitStatus;
        /// <summary>
        /// A fixed cap of 256 that is not persisted.
        /// </summary>
        [XmlIgnore]
        public int Selected_TreeNodeWithInfoHistory_ListMax = 256;
        /// <summary>
        /// Null until loaded; MaxEditLadLngHistoryListNo holds a count of 10, but nothing in this
        /// class trims the list.
        /// </summary>
        public List<string> EditLadLngHistoryList;
        /// <summary>
        /// The settings from here down have no initializers and stay null or 0 until a file or
        /// other code fills them.
        /// </summary>
        public Form_FileClassify.structClassfyData[] FileClassfyDataArray;
        public List<Class_AddressAnalyze.AddressAnalyze> UserAddressAnalyzeList;
        public string BoxSize;
        public string CountPict;
        /// <summary>
        /// Starts at 0 when no saved value exists.
        /// </summary>
        public int MaxListviewItemNo;
        #endregion

        
     
    }
}
