/*
 * Holds the metadata the program shows for one picture: its path and name, pixel size, EXIF
 * shooting date, GPS latitude and longitude, camera direction, camera maker and model, and
 * exposure settings. The disk constructor first asks Form1.JpgInfoFileManager for a cached
 * JpgInfoData entry. With no entry, it decodes the file, reads EXIF through Class_BitmapFileCont
 * and writes each value into a new entry. With an entry, it copies the stored values and re-reads
 * from the file only those stored as null or flagged for re-reading. The web constructor reads the
 * same EXIF from a network stream and uses no cache, and the properties and static helpers turn
 * the fields into display strings, decimal degrees and compass names, with sentinels such as
 * "Non", 999, -9999 and 0 meaning unknown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;

namespace RensaVio
{	/// <summary>
    /// Jpg画像から位置データを取得するためのデータ格納Class
	/// </summary>
	
public class class_JpgInfo
	{
	#region 構造体や列挙体
	/// <summary>
	/// 経度・緯度を格納する構造体
	/// </summary>
	/// <returns>なし</returns>
	public struct IdoKeido
	{
		/// <summary>
		/// Value2IdoKeido sets "N" or "S" for latitude, "E" or "W" for longitude, and "Non" for an
		/// out-of-range value; every formatter and IdoKeido2Value treat "Non" as having no
		/// position.
		/// </summary>
		public string DirStr;
		/// <summary>
		/// The parts are unsigned, and the sign lives only in DirStr. Value2IdoKeido fills degree
		/// and min with whole numbers and leaves the remaining fraction in sec.
		/// </summary>
		public double degree;
		public double min;
		public double sec;

		/// <summary>
		/// 成分を指定するコンストラクタ
		/// </summary>
		/// <param name="inDirStr">方向の文字列</param>
		/// <param name="inDegree">角度</param>
		/// <param name="inMin">分</param>
		/// <param name="inSec">秒</param>
		/// <returns>なし</returns>
		public IdoKeido( string inDirStr, double inDegree, double inMin, double inSec )
		{
			DirStr = inDirStr;
			degree = inDegree;
			min = inMin;
			sec = inSec;
		}
	}

	/// <summary>
	/// 印刷用データの構造体
	/// </summary>
	/// <returns>なし</returns>
	public struct FilePrintData
	{
		public string PrintTitle;
		public string PrintComment;
		public string PrintTakeDate;
		/// <summary>
		/// Only the three-argument constructor below sets this field, and it always sets Unknown.
		/// </summary>
		public enumPrintDirection PrintDirection;

		/// <summary>
		/// 成分を指定するコンストラクタ
		/// </summary>
		/// <param name="inPrintTitle">表示時のタイトル</param>
		/// <param name="inPrintComment">印刷時のコメント</param>
		/// <param name="inPrintTakeDate">印刷時の撮影日</param>
		/// <returns>なし</returns>
		public FilePrintData( string inPrintTitle, string inPrintComment, string inPrintTakeDate )
		{
			PrintTitle = inPrintTitle;
			PrintComment = inPrintComment;
			PrintTakeDate = inPrintTakeDate;
			PrintDirection = enumPrintDirection.Unknown;
		}
	}

	/// <summary>
	/// Vertical is the first member and so has the value 0, which is what a FilePrintData made with
	/// default or new FilePrintData() holds; the three-argument constructor sets Unknown instead.
	/// </summary>
	public enum enumPrintDirection
	{
		Vertical,
		Horizon,
		Unknown
	};

    /// <summary>緯度経度の態様の列挙体</summary>
    /// <remarks>Ido:緯度  Keido:経度</remarks>
	public enum enum_IdoKeidoType
	{
		/// <summary>
		/// Selects the range check in Value2IdoKeido: Ido accepts -90..90 and gives N/S, while
		/// Keido accepts -180..180 and gives E/W.
		/// </summary>
		Ido,
		Keido
	};
	#endregion

	#region メンバ変数
    /// <summary>
    /// JpgInfoFileManager クラスで作成して保存しているjpg情報
    /// </summary>
    public JpgInfoData SavedJpgInfoData;


    /// <summary>
    /// 書類ファイルの種類を表現する文字列  jpg / els
    /// </summary>
    public string FlType = "Non";

    /// <summary>
    /// 入力ファイルのフルパス（インターネット上の場合でも、ローカル上にキャッシュがあるのでローカルのパスです）
    /// </summary>
    public string InFlPath = "Non";

    /// <summary>
    /// 入力ファイルのファイル名
    /// </summary>
    public string FlName = "Non";

    /// <summary>
    /// 入力ファイルの保存場所のディレクトリのフルパス
    /// </summary>
    public string FlDir = "Non";

    /// <summary>
    /// 画像データのサムネイル
    /// </summary>
    public Image Thumbnail;

    /// <summary>
    /// 画像の画素Width
    /// </summary>
    public int Width = 0;

    /// <summary>
    /// 画像の画素Height
    /// </summary>
    public int Height = 0;

    /// <summary>
    /// 初期化用の緯度経度構造体
    /// </summary>
    private class_JpgInfo.IdoKeido TakeIdo = Form1.InitData.Dt.initIdoKeido;

    /// <summary>
    /// 初期化用の経度構造体
    /// </summary>
    private class_JpgInfo.IdoKeido TakeKeido = Form1.InitData.Dt.initIdoKeido;

	/// <summary>写真の住所データ</summary>
	public string Address = "";

    /// <summary>写真の撮影日をDateTime型で保管する</summary>
    private DateTime isTakeDate;

    /// <summary>
    /// Both constructors build this from the file name or URL. When a cached entry exists, the disk
    /// constructor replaces it with the stored getsetPrintData.
    /// </summary>
    public FilePrintData PrintData;

    /// <summary>Jpgに、カメラの上下を調整する設定が入っているかどうか（Exif_Orientation）</summary>
	public int Orientation = 1;

	/// <summary>mapデータのデータ系測地系データフォーマット(単位各度）</summary>
	public string MapDatum = Form1.InitData.Dt.MapDatum_world;


    /// <summary>画像の方位（上下左右）の文字列</summary>
    public string ImgDirectionRef = Form1.InitData.Dt.ImgDirectionRef_unknown;

    /// <summary>画像の方位（カメラを上から見た角度) </summary>
    public double ImgDirection = Form1.InitData.Dt.ImgDirection_unknown;

    /// <summary>カメラのメーカー</summary>
    public string CameraMaker = "";

    /// <summary>カメラの型名</summary>
    public string CameraModel = "";

    /// <summary>シャッターの開いた時間　分母・分子（全て整数にしてあります）</summary>
    public  int[] ExposureTime = new int [2];

    /// <summary>露出補正値（Exif_ExposureBiasValue） </summary>
    public double ExposureBiasValue = -9999d;

    /// <summary>F値（絞り） </summary>
    public double FNumber = 0d;

    /// <summary>焦点距離 </summary>
    public double FocalLength = 0d;

    /// <summary>　プログラムオート　（Exif id=0x8822 ) </summary>
    public int ExposureProgram = 0;

    /// <summary>　測光方式　（Exif id=0x9207 ） </summary>
    public int MeteringMode = 0;
    /// <summary>　フラッシュの動作状態　（Exif id=0x9209 ) </summary>
    public int FlashEmission = -1;
	#endregion
		
	#region コンストラクタ

	/// <summary>
	/// パラメータにJpgファイルを指定するコンストラクタ
    /// </summary>
	/// <param name="inFileInfo">対象ファイル</param>
    /// <param name="InitData">初期データ</param>
	/// <returns>なし</returns>

    public class_JpgInfo(FileInfo inFileInfo,
                          Class_SetInitData InitData )
	{
        // InFlPath is set before the existence check. A missing file therefore yields an object
        // that has its path, while FlName, FlDir, PrintData and SavedJpgInfoData keep their
        // initial values, and SavedJpgInfoData stays null.
        string inFlName = inFileInfo.FullName;
        InFlPath = inFlName;
		if ( File.Exists(inFlName) == false ) {
			return ;
		}

		// 書類ポインタ作成
		Bitmap bitmap = null;
		FlName = Path.GetFileName( inFlName );
        PrintData = new FilePrintData(FlName, "", "");

        FlDir = Path.GetDirectoryName(inFlName);

		// jpginfoファイルから読み込めるか確認する。
		JpgInfoData savedjpginfo = Form1.JpgInfoFileManager.GetJpgInfoData(inFileInfo);
		// A null result means there is no cached entry for this FileInfo. This branch creates an
		// entry and fills it from the file, and the else branch reuses the existing one.
		if (savedjpginfo == null)
		{
			// The entry is added and given its size, last-write time and print data before any
			// decoding. If decoding throws below, or the extension is not an image, the entry
			// still exists with only these values set.
			SavedJpgInfoData = Form1.JpgInfoFileManager.AddJpgInfoData(inFileInfo.FullName); 
			SavedJpgInfoData.getsetFileInfoLength = inFileInfo.Length;
			SavedJpgInfoData.getsetFileInfoLastWriteTime = inFileInfo.LastWriteTime;
			SavedJpgInfoData.getsetPrintData = this.PrintData;

			// Only extensions for which checkImageSufix returns 0 or more are decoded. Other files
			// keep FlType "Non", which FileTypeJpStr shows as 画像以外.
			if (Class_BitmapFileCont.checkImageSufix(Path.GetExtension(inFlName)) >= 0)
			{
				using (FileStream fs = File.OpenRead(inFlName))
				{
					try
					{
						// Both flags are false, so embedded color management is not used and image
						// data is not fully validated on load. The FileStream stays open for the
						// using block, because GDI+ needs the stream while the Bitmap is in use.
						bitmap = (Bitmap)Bitmap.FromStream(fs, false, false);
						Class_BitmapFileCont FilePointer = new Class_BitmapFileCont(bitmap, inFlName, Class_FileJpgInfo.enumFileLocation.Disk);
						// JPG書類のタイプを記録
						FlType = FilePointer.GetBitmapFileType();
						SavedJpgInfoData.getsetFlType = FlType;

						// 画素数を記録
						Width = bitmap.Width;
						Height = bitmap.Height;
						SavedJpgInfoData.getsetWidth = Width;
						SavedJpgInfoData.getsetHeight = Height;

						// EXIF is read only when Class_BitmapFileCont reports "jpg". Other image
						// types record just their type and size, and the remaining fields keep
						// their initializer values.
						if (FlType == "jpg")
						{
							// Exif撮影日時情報を記録
							TakeDate = FilePointer.GetExifTakeDateTime(this.TakeDate);
							SavedJpgInfoData.getsetTakeDate = TakeDate;

						int[] plist = bitmap.PropertyIdList;

							// カメラのデータシステムを調べて記録
							MapDatum = FilePointer.GetExifMapDatum(MapDatum);
							// MapDatum must be read before latitude and longitude, because both
							// getters take it as their argument.
							SavedJpgInfoData.getsetMapDatum = MapDatum;

							// 緯度を緯度構造体に記録
							TakeIdo = FilePointer.GetExifIdo(MapDatum);
							SavedJpgInfoData.getsetTakeIdo = TakeIdo;

							// 経度を緯度構造体に記録
							TakeKeido = FilePointer.GetExifKeido(MapDatum);
							SavedJpgInfoData.getsetTakeKeido = TakeKeido;

							// 縦横の向きを記録
							Orientation = FilePointer.GetExifOrientation(Orientation);
							SavedJpgInfoData.getsetOrientation = Orientation;
							// Orientation is stored in two forms. SetThumbnail reads the int form
							// for rotation, and the cached branch below parses the string form and
							// checks it for null.
							SavedJpgInfoData.getsetExifOrientation = Orientation.ToString();

							// 方向の上下を記録
							ImgDirectionRef = FilePointer.GetExifImgDirectionRef(ImgDirectionRef);
							SavedJpgInfoData.getsetImgDirectionRef = ImgDirectionRef;

							// 方向を記録
							ImgDirection = FilePointer.GetExifImgDirection(ImgDirection, ImgDirectionRef, TakeIdo, TakeKeido);
							// ImgDirection comes after ImgDirectionRef, TakeIdo and TakeKeido,
							// because the getter receives all three. It is stored as text and read
							// back with double.Parse when the entry is reused.
							SavedJpgInfoData.getsetImgDirection = ImgDirection.ToString();

							// カメラメーカー
							CameraMaker = FilePointer.GetExifCameraMaker(CameraMaker);
							SavedJpgInfoData.CameraMaker = this.CameraMaker;

							// カメラ型名
							CameraModel = FilePointer.GetExifCameraModel(CameraModel);
							SavedJpgInfoData.CameraModel = this.CameraModel;

							ExposureTime = FilePointer.GetExifExposureTime(ExposureTime);
							// ExposureTime2SaveStr stores the pair as numerator/denominator text,
							// so {1, 250} becomes "1/250"; SaveStr2ExposureTime turns that back
							// into the array.
							SavedJpgInfoData.ExposureTime = ExposureTime2SaveStr(this.ExposureTime);
							ExposureBiasValue = FilePointer.GetExifExposureBiasValue(ExposureBiasValue);
							// The numeric values are stored as ToString text. The cached branch
							// treats a null string as a field still to be read from the file.
							SavedJpgInfoData.ExposureBiasValue = this.ExposureBiasValue.ToString();
							FNumber = FilePointer.GetExifFNumber(FNumber);
							SavedJpgInfoData.FNumber = this.FNumber.ToString();
							FocalLength = FilePointer.GetExifFocalLength(FocalLength);
							SavedJpgInfoData.FocalLength = this.FocalLength.ToString();

							ExposureProgram = FilePointer.GetExifExposureProgram(ExposureProgram);
							SavedJpgInfoData.ExposureProgram = this.ExposureProgram.ToString();

							MeteringMode = FilePointer.GetExifMeteringMode(MeteringMode);
							SavedJpgInfoData.MeteringMode = this.MeteringMode.ToString();

							FlashEmission = FilePointer.GetExifFlashEmission(FlashEmission);
							SavedJpgInfoData.FlashEmission = this.FlashEmission.ToString();

							
						}

						bitmap.Dispose();
					}
					catch (Exception except)
					{
						// Any decoding or EXIF failure is logged and swallowed. The object and its
						// cache entry keep whatever values were set before the exception.
						Form1.LogOut.LogStringOut("class_JpgInfo", "保管済みのJpgInfoDataなしでBitmap bitmap の読み込みに失敗 ExceptMsg:" + except.ToString() ); 
					}
				}
			}
		}
		else
		{
			// Cached branch: the file is not decoded at all unless some stored value is missing or
			// a position re-read is requested.
			this.SavedJpgInfoData = savedjpginfo;
			Form1.LogOut.LogStringOut("class_JpgInfo", "保管済みのJpgInfoDataが見つかった" + this.SavedJpgInfoData.getsetFlPath);

			// The check date is refreshed on every reuse of the entry.
			SavedJpgInfoData.getsetCheckedDate = DateTime.Now;
			// Date, type, position, size, address and print data are copied without a null check.
			// Unlike the fields below, they are never re-read from the file in this branch.
			this.TakeDate = SavedJpgInfoData.getsetTakeDate;
			this.FlType = SavedJpgInfoData.getsetFlType;
			this.TakeIdo = SavedJpgInfoData.getsetTakeIdo;
			this.TakeKeido = SavedJpgInfoData.getsetTakeKeido;
			this.Width = SavedJpgInfoData.getsetWidth;
			this.Height = SavedJpgInfoData.getsetHeight;
			this.Address = SavedJpgInfoData.getsetAddress;
            this.PrintData = this.SavedJpgInfoData.getsetPrintData;

            // Set when any stored string is null or the entry asks for a position re-read. A
            // single true opens the file once and re-reads only the values that are missing.
            bool tRecalc = false;

            string tRet = SavedJpgInfoData.CameraModel;
            if (tRet != null)
			{
				this.CameraModel = tRet;
			}
			else
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.CameraMaker;
			if (tRet != null)
			{
				this.CameraMaker = tRet;
			}
			else
			{
				tRecalc = true;
			}

			// The stored "numerator/denominator" text is split back into the two-element array.
			// Text without a '/' or with non-integer parts makes the parse throw, and since these
			// parses sit outside any try, the exception leaves the constructor.
			tRet = SavedJpgInfoData.ExposureTime;
			if (tRet != null)
			{
				this.ExposureTime = SaveStr2ExposureTime(tRet);
			}
			else
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.ExposureBiasValue;
			if (tRet != null)
			{
				// Parsed with the current culture, the same culture the ToString that wrote the
				// value used.
				this.ExposureBiasValue = double.Parse( tRet);
			}
			else
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.FNumber;
			if (tRet != null)
			{
				this.FNumber = double.Parse(tRet);
			}
			else
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.ExposureProgram;
			if (tRet != null)
			{
				this.ExposureProgram = int.Parse(tRet);
			}
			else
			{
				tRecalc = true;
			}
			
			
			tRet = SavedJpgInfoData.MeteringMode;
			if (tRet != null)
			{
				this.MeteringMode = int.Parse(tRet);
			}
			else
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.FlashEmission;
			if (tRet != null)
			{
				this.FlashEmission = int.Parse(tRet);
			}
			else
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.FocalLength;
			if (tRet != null)
			{
				this.FocalLength = double.Parse(tRet);
			}
			else
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.getsetMapDatum;
			if (tRet != null)
			{
				this.MapDatum = tRet;
			}
			else
			{
				tRecalc = true;
			}


			tRet = SavedJpgInfoData.getsetExifOrientation;
			if (tRet != null)
			{
				this.Orientation = int.Parse(tRet);
			}
			else
			{
				tRecalc = true;
			}

			// ReReadIdoKeido forces the file to be opened even when every stored string is
			// present, so that latitude and longitude can be refreshed.
			if (SavedJpgInfoData.ReReadIdoKeido)
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.getsetImgDirectionRef;
			if (tRet != null)
			{
				this.ImgDirectionRef = tRet;
			}
			else
			{
				tRecalc = true;
			}

			tRet = SavedJpgInfoData.getsetImgDirection;
			if (tRet != null)
			{
				this.ImgDirection = double.Parse(tRet);
			}
			else
			{
				tRecalc = true;
			}

			// JPG画像の場合でなおかつ処理に失敗していたら、再度exifを読み込みなおす
			if ( tRecalc == true )
			{
				// The same extension gate as in the new-entry branch. For a non-image file the
				// null fields stay null in the entry, so the next construction tests them again.
				if (Class_BitmapFileCont.checkImageSufix(Path.GetExtension(inFlName)) >= 0)
				{
					using (FileStream fs2 = File.OpenRead(inFlName))
					{
						try
						{
							// Decoded the same way as in the first branch. Only values still null
							// in the entry are read here, and values already loaded above are left
							// as they are.
							Bitmap bitmap2 = (Bitmap)Bitmap.FromStream(fs2, false, false);
							Class_BitmapFileCont FilePointer = new Class_BitmapFileCont(bitmap2, inFlName, Class_FileJpgInfo.enumFileLocation.Disk);

							// JPG画像
							if (FilePointer.GetBitmapFileType() == "jpg")
							{
								if (SavedJpgInfoData.getsetMapDatum == null)
								{
									// カメラのデータシステムを調べて記録
									MapDatum = FilePointer.GetExifMapDatum(MapDatum);
									SavedJpgInfoData.getsetMapDatum = MapDatum;
								}

								if (SavedJpgInfoData.getsetExifOrientation == null)
								{
									// 縦横の向きを記録
									Orientation = FilePointer.GetExifOrientation(Orientation);
									SavedJpgInfoData.getsetExifOrientation = this.Orientation.ToString();
								}

								// Latitude and longitude use MapDatum as loaded from the entry or
								// as just re-read above, which is why the MapDatum check comes
								// first.
								if (SavedJpgInfoData.ReReadIdoKeido)
								{
									TakeIdo = FilePointer.GetExifIdo(MapDatum);
									SavedJpgInfoData.TakeIdo = TakeIdo;
									
									TakeKeido = FilePointer.GetExifKeido(MapDatum);
									SavedJpgInfoData.TakeKeido = TakeKeido;

                                    // Clearing the flag stops the next construction from
                                    // re-reading the position, unless something sets the flag
                                    // again.
                                    SavedJpgInfoData.ReReadIdoKeido = false;

								}
								
								if (SavedJpgInfoData.getsetImgDirectionRef == null)
								{
									// 方向の上下を記録
									ImgDirectionRef = FilePointer.GetExifImgDirectionRef(ImgDirectionRef);
									SavedJpgInfoData.getsetImgDirectionRef = ImgDirectionRef;
								}

								if (SavedJpgInfoData.getsetImgDirection == null)
								{
									// 方向を記録
									ImgDirection = FilePointer.GetExifImgDirection(ImgDirection, ImgDirectionRef, TakeIdo, TakeKeido);
									SavedJpgInfoData.getsetImgDirection = ImgDirection.ToString();
								}

								if (SavedJpgInfoData.CameraMaker == null)
								{
									// カメラメーカー
									CameraMaker = FilePointer.GetExifCameraMaker(CameraMaker);
									SavedJpgInfoData.CameraMaker = this.CameraMaker;
								}

								if (SavedJpgInfoData.CameraModel == null)
								{
									// カメラ型名
									CameraModel = FilePointer.GetExifCameraModel(CameraModel);
									SavedJpgInfoData.CameraModel = this.CameraModel;
								}

								if (SavedJpgInfoData.ExposureTime == null)
								{
									ExposureTime = FilePointer.GetExifExposureTime(ExposureTime);
									SavedJpgInfoData.ExposureTime = ExposureTime2SaveStr(this.ExposureTime);
								}

								if (SavedJpgInfoData.ExposureBiasValue == null)
								{
									ExposureBiasValue = FilePointer.GetExifExposureBiasValue(ExposureBiasValue);
									SavedJpgInfoData.ExposureBiasValue = this.ExposureBiasValue.ToString();
								}

								if (SavedJpgInfoData.FNumber == null)
								{
									FNumber = FilePointer.GetExifFNumber(FNumber);
									SavedJpgInfoData.FNumber = this.FNumber.ToString();
								}

								if (SavedJpgInfoData.ExposureProgram == null)
								{
									ExposureProgram = FilePointer.GetExifExposureProgram(ExposureProgram);
									SavedJpgInfoData.ExposureProgram = this.ExposureProgram.ToString();
								}

								if (SavedJpgInfoData.MeteringMode == null)
								{
									MeteringMode = FilePointer.GetExifMeteringMode(MeteringMode);
									SavedJpgInfoData.MeteringMode = this.MeteringMode.ToString();
								}

								if (SavedJpgInfoData.FlashEmission == null)
								{
									FlashEmission = FilePointer.GetExifFlashEmission(FlashEmission);
									SavedJpgInfoData.FlashEmission = this.FlashEmission.ToString();
								}

								if (SavedJpgInfoData.FocalLength == null)
								{
									FocalLength = FilePointer.GetExifFocalLength(FocalLength);
									SavedJpgInfoData.FocalLength = this.FocalLength.ToString();
								}
							}

							bitmap2.Dispose();
						}
						catch (Exception except)
						{
							// Failures are logged and swallowed. Fields that were not re-read stay
							// null in the entry, so they are tried again on the next construction.
							Form1.LogOut.LogStringOut("class_JpgInfo", "保管済みのJpgInfoDataありでBitmap bitmap2 の読み込みに失敗 ExceptMsg:" + except.ToString()); 
						}

					}
				}
			}

		}



		return;
	}
	#endregion

    #region WEBアプリ用



    /// <summary>
    /// Webアプリのための仮コンストラクタ
    /// </summary>
    /// <param name="inImageData"></param>
    /// <param name="InitData"></param>
    public class_JpgInfo(Class_GetInterNetData.ImageData inImageData,
                          Class_SetInitData InitData)
    {
        // The URL serves as both the key for the stream lookup and FlName. FlDir becomes the
        // parent URL, and InFlPath keeps "Non".
        string inFlName = inImageData.Url;

        // 書類ポインタ作成

        FlName = inImageData.Url;
        PrintData = new FilePrintData(FlName, "", "");

        FlDir = inImageData.ParentUrl;

        // If the URI does not exist, the object keeps only its name, directory and print data,
        // with FlType "Non".
        if (Form1.GetFileStreamOfInetData.UriExist(inFlName) == false)
        {
            return;
        }



        {
            // 存在するファイルの場合


            Bitmap bitmap;

            // The stream from Form1.GetFileStreamOfInetData is disposed at the end of the using
            // block, after the Bitmap has been disposed inside it.
            using (Stream inetStream = Form1.GetFileStreamOfInetData.GetFileStream(inFlName))
            {
                {
                    try
                    {
                        bitmap = (Bitmap)Bitmap.FromStream(inetStream, false, false);
                        // Marked as an Inet location. No JpgInfoData is created, so
                        // SavedJpgInfoData stays null for web images, and the Inet branch of
                        // SetThumbnail never reads it.
                        Class_BitmapFileCont FilePointer = new Class_BitmapFileCont(bitmap, inFlName, Class_FileJpgInfo.enumFileLocation.Inet);
                        // JPG書類のタイプを記録
                        FlType = FilePointer.GetBitmapFileType();


                        // 画素数を記録
                        Width = bitmap.Width;
                        Height = bitmap.Height;

                        // Uses the same EXIF order as the disk constructor: MapDatum before the
                        // position, and ImgDirectionRef and the position before ImgDirection,
                        // because later getters take earlier results.
                        if (FlType == "jpg")
                        {
                            // Exif撮影日時情報を記録
                            TakeDate = FilePointer.GetExifTakeDateTime(this.TakeDate);


                            int[] plist = bitmap.PropertyIdList;

                            // カメラのデータシステムを調べて記録
                            MapDatum = FilePointer.GetExifMapDatum(MapDatum);

                            // 緯度を緯度構造体に記録
                            TakeIdo = FilePointer.GetExifIdo(MapDatum);

                            // 経度を緯度構造体に記録
                            TakeKeido = FilePointer.GetExifKeido(MapDatum);

                            // 縦横の向きを記録
                            Orientation = FilePointer.GetExifOrientation(Orientation);

                            // 方向の上下を記録
                            ImgDirectionRef = FilePointer.GetExifImgDirectionRef(ImgDirectionRef);

                            // 方向を記録
                            ImgDirection = FilePointer.GetExifImgDirection(ImgDirection, ImgDirectionRef, TakeIdo, TakeKeido);

                            // カメラメーカー
                            CameraMaker = FilePointer.GetExifCameraMaker(CameraMaker);

                            // カメラ型名
                            CameraModel = FilePointer.GetExifCameraModel(CameraModel);

                            ExposureTime = FilePointer.GetExifExposureTime(ExposureTime);

                            ExposureBiasValue = FilePointer.GetExifExposureBiasValue(ExposureBiasValue);

                            FNumber = FilePointer.GetExifFNumber(FNumber);

                            FocalLength = FilePointer.GetExifFocalLength(FocalLength);

                            ExposureProgram = FilePointer.GetExifExposureProgram(ExposureProgram);

                            MeteringMode = FilePointer.GetExifMeteringMode(MeteringMode);

                            FlashEmission = FilePointer.GetExifFlashEmission(FlashEmission);
                        }
                        bitmap.Dispose();
                    }
                    catch (Exception except)
                    {
                        // Failures are logged and swallowed, and fields read before the exception
                        // keep their values.
                        Form1.LogOut.LogStringOut("class_JpgInfo", "インターネットBitmap bitmap の読み込みに失敗 ExceptMsg:" + except.ToString());
                    }

                }

            }




        }

        return;
    }




    #endregion



	#region メソッド

	#region  constructor 関連数値・文字系　プロパティ
	/// <summary>
	/// 撮影日をDateTime型で扱うためのアクセッサ
	/// </summary>
	public DateTime TakeDate
	{
		
		// A plain wrapper over isTakeDate. The string properties below read isTakeDate directly
		// rather than going through this property.
		set
		{
			isTakeDate = value;
		}

		get
		{
			return isTakeDate;
		}
	}
    #endregion

	#region 撮影した時間に関連する項目の文字列化
	/// <summary>
	/// 撮影日を日本語で表現するためのアクセッサ
	/// </summary>
	public string TakeDateJpStr
	{
		get
		{
			string str;

			str = "不明";

			// A year that is not greater than the year of Form1.InitData.Dt.initDateTime counts as
			// unknown. Here that gives 不明, while the other date properties give an empty string.
			if ( isTakeDate.Year  > Form1.InitData.Dt.initDateTime.Year )
			{
				// ToLongDateString and ToLongTimeString follow the current culture, so this text
				// depends on the machine's settings.
				str =  isTakeDate.ToLongDateString()
							     + " " +isTakeDate.ToLongTimeString();
			}

			return str;
		}

	}

	/// <summary>
	/// 撮影日を文字列で扱うためのアクセッサ
	/// </summary>
	public string TakeDateStr
	{

		get
		{
			string str;

			str = "";

			if ( isTakeDate.Year  > Form1.InitData.Dt.initDateTime.Year )
			{
				str = isTakeDate.ToString();
			}

			return str;
		}

	}

    /// <summary>
    /// 撮影日のLongDateのみを表示する文字列
    /// </summary>
    /// <remarks>マルチメディアのキーワードに使う</remarks>
    public string TakeDayJpStr
    {
        get
        {
            string str;

            str = "";

            if (isTakeDate.Year > Form1.InitData.Dt.initDateTime.Year)
            {
                // MM and dd pad to two digits, so month 3 shows as 03.
                str = isTakeDate.ToString("yyyy年MM月dd日");
            }

            return str;
        }

    }


    /// <summary>
    /// 撮影日の Longdateを表示する文字列(元号)
    /// </summary>
    /// <remarks>タイトルに使う</remarks>
    public string TakeDayJpCalStr
    {
        get
        {
            // A ja-JP culture with JapaneseCalendar makes "gg" the era name and "y" the year
            // within that era. A new CultureInfo is built on every get.
            CultureInfo dtfi = new System.Globalization.CultureInfo("ja-JP", true);
            dtfi.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();

            string str;

            str = "";

            if (isTakeDate.Year > Form1.InitData.Dt.initDateTime.Year)
            {
                str = isTakeDate.ToString("ggy年M月d日", dtfi);
            }

            return str;
        }

    }


    /// <summary>
    /// 撮影日の年を表示する文字列
    /// </summary>
    public string TakeDayYearJpCalStr
    {
        get
        {
            CultureInfo dtfi = new System.Globalization.CultureInfo("ja-JP", true);
            dtfi.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();

            string str;

            str = "";

            if (isTakeDate.Year > Form1.InitData.Dt.initDateTime.Year)
            {
                // Gives only the era name and the era year, so the fifth year of an era ends in
                // 5年.
                str = isTakeDate.ToString("ggy年", dtfi);
            }

            return str;
        }

    }



	/// <summary>
	/// 撮影時刻を文字列で表現するためのアクセッサ
	/// </summary>
	public string TakeTimeJpStr
	{
		get
		{	
			string str;

			str = "";

			if ( isTakeDate.Year  > Form1.InitData.Dt.initDateTime.Year )
			{
				// HH uses the 24-hour clock, so 3 PM shows as 15時.
				str =   isTakeDate.ToString("HH時mm分ss秒");
			}

			return str;
		}
	}

	#endregion

	#region　緯度・経度系
	/// <summary>
	/// 緯度の値を扱うためのアクセッサ
	/// </summary>
	public double IdoValue
	{
		get
		{
			// Returns signed decimal degrees, or 999 when TakeIdo has DirStr "Non".
			return IdoKeido2Value( TakeIdo );
		}
		set
		{
            // Setting goes through Value2IdoKeido, so a value outside -90..90 stores DirStr "Non"
            // and then reads back as 999.
            TakeIdo = Value2IdoKeido ( value, enum_IdoKeidoType.Ido );
		}
	}

	/// <summary>
	/// 経度の値を扱うためのアクセッサ
	/// </summary>
	public double KeidoValue
	{
		get
		{
			return IdoKeido2Value( TakeKeido );
		}
        set
        {
            // A value outside -180..180 stores DirStr "Non" and then reads back as 999.
            TakeKeido = Value2IdoKeido ( value, enum_IdoKeidoType.Keido );
		}

	}

	/// <summary>
	/// 緯度・経度の構造体のデータを日本語で表現するためのアクセッサ
	/// </summary>
	public string IdoKeidoJpStr
	{
		get
		{
			return IdoKeido2JpStr( TakeIdo , TakeKeido);
		}
	}

	
	/// <summary>
	/// 緯度・経度の構造体で方向を日本語で表現する静的メソッド
	/// </summary>
	/// <param name="inIdo">緯度構造体</param>
	/// <param name="inKeido">経度構造体</param>
	/// <returns>方向の日本語表現</returns>
	static public string IdoKeido2JpStr( IdoKeido inIdo , IdoKeido inKeido )
	{
		// Both parts must have a direction other than "Non"; otherwise the whole result is just
		// 不明.
		string str ="";
		//	緯度経度情報
		if ( inIdo.DirStr != "Non" && inKeido.DirStr != "Non" )
		{
			// Any latitude direction other than "S" is shown as north, and below, any longitude
			// direction other than "W" is shown as east.
			if ( inIdo.DirStr == "S" )
			{
				str += "南緯";
			}
			else
			{
				str += "北緯";
			}
			// The "00" and "000" formats pad and round, so 35 degrees, 30 minutes and 9.4 seconds
			// give 北緯35度30分09秒. Longitude degrees get three digits, as in 東経139度.
			str += inIdo.degree.ToString("00");
			str += "度";
			str += inIdo.min.ToString("00");
			str += "分";
			str += inIdo.sec.ToString("00");
			str += "秒";
			str += " ";
			if ( inKeido.DirStr == "W" )
			{
				str += "西経";
			}
			else
			{
				str += "東経";
			}
			str += inKeido.degree.ToString("000");
			str += "度";
			str += inKeido.min.ToString("00");
			str += "分";
			str += inKeido.sec.ToString("00");
			str += "秒";

		}
		else
		{
			str += "不明";
		}		// end of if ( Ido.DirStr != "Non"

		return str;
	}

	/// <summary>
	/// 緯度を文字列で返すメソッド
	/// </summary>
	public string IdoStr
	{
		get
		{
			return Ido2Str(TakeIdo);
		}
	}

	/// <summary>
	/// 緯度読み取り用の静的メソッド
	/// </summary>
	/// <param name="inIdo">緯度構造体</param>
	/// <returns>緯度を文字列で表現したもの</returns>
	static public string Ido2Str(IdoKeido inIdo )
	{
		string str = "";

		// Gives an empty string when DirStr is "Non". Otherwise N, 35, 30 and 9.4 give N 35°30'
		// 09" with a trailing space.
		if (inIdo.DirStr != "Non")
		{
			str += inIdo.DirStr;
			str += " ";
			str += inIdo.degree.ToString("00");
			str += "°";
			str += inIdo.min.ToString("00");
			str += "' ";
			str += inIdo.sec.ToString("00");
			str += "\" ";
		}

		return str;
	}

	/// <summary>
	/// 経度を文字列で返すメソッド
	/// </summary>
	public string KeidoStr
	{
		get
		{
			return Keido2Str(this.TakeKeido);
		}
	}

	/// <summary>
	/// 経度読み取り用の静的メソッド
	/// </summary>
	/// <param name="inKeido">経度構造体</param>
	/// <returns>経度を文字列で表現したもの</returns>
	static public string Keido2Str(IdoKeido inKeido)
	{
		string str="";

		// No space follows the direction letter here, and degrees get three digits: E, 139, 45 and
		// 9 give E139°45' 09" followed by a space.
		if (inKeido.DirStr != "Non")
		{
			str += inKeido.DirStr;
			str += inKeido.degree.ToString("000");
			str += "°";
			str += inKeido.min.ToString("00");
			str += "' ";
			str += inKeido.sec.ToString("00");
			str += "\" ";
		}

		return str;
	}
	#endregion

	/// <summary>
	/// 書類区分を日本語で扱うアクセッサ
	/// </summary>
	public string FileTypeJpStr
	{
		get
		{
			string str = "";

			// "Non" means the file was never recognized as an image and "els" means an unknown
			// image type. Any other type is upper-cased, so "jpg" gives "JPG 画像".
			if (FlType == "Non")
			{
				str = "画像以外";
			}
			else if (FlType == "els")
			{
				str = "不明な画像";
			}
			else
			{
				str = FlType.ToUpper() + " 画像";
			}

			return str;
		}

	}

	/// <summary>
	/// 書類区分を英語大文字で扱うアクセッサ
	/// </summary>
	public string FileTypeStr
	{
		get
		{
			string str = "";

			// Gives an empty string for "Non"; every other type, "els" included, is upper-cased.
			if (FlType == "Non")
			{
				str = "";
			}
			else
			{
				str = FlType.ToUpper();
			}

			return str;
		}

	}

	/// <summary>
	/// 緯度経度構造体をdouble型に変換する静的メソッド
	/// </summary>
	/// <param name="dt">緯度経度構造体のインスタンス</param>
	/// <returns>値格納用のdouble型</returns>
	static public double IdoKeido2Value(IdoKeido dt)
	{
		// The sign starts positive. "Non" returns the 999 sentinel that check_having_idokeido
		// tests against.
		double value = 1.0;

		if (dt.DirStr == "Non")
		{
			return 999;
		}
		if (dt.DirStr == "S" || dt.DirStr == "W")
		{
			value = -1;
		}

		// For example, S, 33, 15 and 0 give -1 * (33 + 15/60 + 0/3600) = -33.25.
		return value * (dt.degree + dt.min / 60 + dt.sec / 3600);
	}

    /// <summary>
    ///  double型から緯度経度用の構造体を作成する静的メソッド
    /// </summary>
    /// <param name="inValue">読み取りたい値</param>
    /// <param name="inLatLng">緯度・経度の別</param>
    /// <returns>緯度構造体・経度構造体</returns>
    static public IdoKeido Value2IdoKeido(double inValue, enum_IdoKeidoType inLatLng)
    {
        // new IdoKeido() sets all three numbers to 0 and leaves DirStr null until it is set below.
        IdoKeido tIdo;
        tIdo = new IdoKeido();

        // 現在の値から構造体の値を作っていく
        if (inLatLng == enum_IdoKeidoType.Keido)
        {
            // The range check is inclusive: 180 and -180 are kept, and anything beyond them gives
            // "Non" with all parts left at 0.
            if (inValue > 180 || inValue < -180)
            {
                tIdo.DirStr = "Non";
            }
            else
            {
                // Zero counts as east here, and as north in the latitude branch.
                if (inValue >= 0 ) tIdo.DirStr = "E";
                else tIdo.DirStr = "W";
            }

        }
        else if (inLatLng == enum_IdoKeidoType.Ido)
        {
            if (inValue > 90 || inValue < -90 )
            {
                tIdo.DirStr = "Non";
            }
            else
            {
                if (inValue >= 0) tIdo.DirStr = "N";
                else tIdo.DirStr = "S";
            }

        }
        else 
            {
            // Only reached for an enum value other than Ido or Keido. The parts stay at 0.
            tIdo.DirStr = "Non";
            return tIdo;
        }

        if (tIdo.DirStr != "Non")
        {
            // Splits the absolute value. For 139.7525, degree is 139, minutes are 0.7525 * 60 =
            // 45.15 floored to 45, and seconds are 0.15 * 60 = 9 up to floating-point error; sec
            // keeps its fraction.
            double tDbl = Math.Abs(inValue);
            tIdo.degree = Math.Floor(tDbl);
            double tMins = (tDbl - Math.Floor(tDbl)) * 60;
            tIdo.min = Math.Floor(tMins);
            double tSecs = (tMins - Math.Floor(tMins)) * 60;
            tIdo.sec = tSecs;

        }



        return tIdo;
    }

    /// <summary>
    /// 緯度経度の情報を所持しているかどうかを判定するメソッド
    /// </summary>
    /// <param name="Jpgdata">判定したいjpg情報</param>
    /// <returns></returns>
    public static bool check_having_idokeido(class_JpgInfo Jpgdata)
    {
        bool isHaveData = false;
        // Only "jpg" files count, and both values must be at most 360. The 999 returned for a
        // "Non" direction fails this test, while any in-range coordinate passes.
        if (Jpgdata.FlType == "jpg")
        {
            if ((Jpgdata.IdoValue <= 360) && (Jpgdata.KeidoValue <= 360))
            {
                isHaveData = true;
            }
        }

        return isHaveData;
    }

    /// <summary>
    /// JPG画像のサムネイルを作成する静的メソッド
    /// </summary>
    /// <param name="inFileManager">取得したいファイル情報</param>
    /// <param name="InitData">初期データ</param>
    public static void SetThumbnail(Class_FileJpgInfo inFileManager,
                        Class_SetInitData InitData)
	{
		Form1.LogOut.LogStringOut("Class_JpgData", "サムネイルの作成");

        string tTmpName = "";
        // Web images: the thumbnail is built from a local temp file named from the original URL
        // string, without rotation and without an overlay.
        if (inFileManager.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
        {
            tTmpName = Form1.GetFileStreamOfInetData.GetTempFileName(inFileManager.UriInfo.UriData.OriginalString);
			inFileManager.JpgInfo.Thumbnail
				= Class_ImageConverter.getThumbnail(tTmpName, InitData.Dt.thumbnailSize[0], InitData.Dt.thumbnailSize[1]);

        }
        else
        {
            // Disk images use the file's own path, or the target's path when LinkJpgInfo is set.
            tTmpName = inFileManager.JpgInfo.InFlPath;

            if (inFileManager.LinkJpgInfo != null)
            {
                tTmpName = inFileManager.LinkJpgInfo.InFlPath;
            }

			Class_ImageConverter tConverter = new Class_ImageConverter();
			// Rotation uses JpgInfo.SavedJpgInfoData.getsetOrientation, the int form the disk
			// constructor writes. SavedJpgInfoData must be non-null here, and the disk constructor
			// leaves it unset for a file that does not exist.
			Bitmap tBmp
				 = Class_ImageConverter.RotateFlip((Bitmap)Class_ImageConverter.getThumbnail(tTmpName, InitData.Dt.thumbnailSize[0], InitData.Dt.thumbnailSize[1])
												, inFileManager.JpgInfo.SavedJpgInfoData.getsetOrientation);

			// Linked files get ShortCutOverlay drawn over the rotated thumbnail; other files keep
			// the rotated thumbnail as it is.
			if (inFileManager.LinkJpgInfo != null)
			{
				inFileManager.JpgInfo.Thumbnail
					= tConverter.ShortCutOverlay(tBmp);
			}
			else
			{
				inFileManager.JpgInfo.Thumbnail = tBmp;
			}
        }

	}

	/// <summary>
    /// 方角を表示する静的メソッド
	/// </summary>
    /// <param name="inImgDirection">方角入力用double</param>
	/// <returns>方角の日本語表記</returns>
	static public string ImgDirection2JpStr(double inImgDirection)
	{
        int tNo = ImgDirection2no(inImgDirection);
		
		// Index 0 is 不明, for angles outside 0..360. Indexes 1 to 16 run clockwise in 22.5-degree
		// steps from 北北東 to 北, matching the numbers ImgDirection2no returns.
		string[] AryJp = {"不明", "北北東" , "北東"  , "東北東" , "東"  , "東南東" , "南東"  , "南南東" , "南"  , "南南西" , "南西"  , "西南西",  "西"  , "西北西" , "北西" , "北北西" , "北" };


        return AryJp[tNo];
	}

    /// <summary>
    /// 方角を表示する静的メソッド（ ≒０以外）
    /// </summary>
    /// <param name="inImgDirection">方角入力用double</param>
    /// <returns>方角の日本語表記</returns>
    static public string ImgDirection2JpStr2(double inImgDirection)
    {
        // Returns an empty string instead of 不明 when the sector number is 0.
        int tNo = ImgDirection2no(inImgDirection);
        string str = "";

        // 方角が不明(0)以外の場合は文字列を返しておいて
        if (tNo != 0)
        {
            str = ImgDirection2JpStr(inImgDirection);
        }

        return str;
    }


    /// <summary>
    /// 方角を表示する静的メソッド
    /// </summary>
    /// <param name="inImgDirection">方角入力用double</param>
    /// <returns>方角の英語表記</returns>
	static public string ImgDirection2EngStr( double inImgDirection )
	{
        int tNo = ImgDirection2no(inImgDirection);


        // Same order as the Japanese array, with "-" for unknown.
        string[] AryJp = { "-" 
                           ,"NNE"
                           ,"NE"  
                           ,"ENE" 
                           ,"E"  
                           ,"ESE" 
                           ,"SE"  
                           ,"SSE" 
                           ,"S"  
                           ,"SSW" 
                           ,"SW"  
                           ,"WSW"  
                           ,"W"  
                           ,"WNW" 
                           ,"NW" 
                           ,"NNW" 
                           ,"N" };


        return AryJp[tNo];

	}

    /// <summary>
    /// 方角を表示する静的メソッド（ ≒０以外）
    /// </summary>
    /// <param name="inImgDirection">方角入力用double</param>
    /// <returns>方角の英語表記</returns>
    static public string ImgDirection2EngStr2(double inImgDirection)
    {
        // Returns an empty string instead of "-" when the sector number is 0.
        int tNo = ImgDirection2no(inImgDirection);
        string str = "";

        // 方角が不明(0)以外の場合は文字列を返しておいて
        if (tNo != 0)
        {
            str = ImgDirection2EngStr(inImgDirection);
        }

        return str;
    }

    /// <summary>
    /// 角度から方角のNOを出す
    /// </summary>
    /// <param name="inImgDirection">角度</param>
    /// <returns>方角のNO</returns>
    static private int ImgDirection2no(double inImgDirection)
    {
        int tNo = 0;

        // Each sector is 22.5 degrees wide, centred on a compass point and closed at its upper
        // end. Both 0..11.25 and the range above 348.75 up to 360 give 16 (north), and 100 falls
        // in 78.75..101.25 and gives 4 (east). Negative values, values over 360 and NaN match no
        // test and stay 0.
        if ((inImgDirection >= 0) && (inImgDirection <= 11.25))
        {
            tNo = 16;
        }
        if ((inImgDirection > 11.25) && (inImgDirection <= 33.75))
        {
            tNo = 1;
        }
        if ((inImgDirection > 33.75) && (inImgDirection <= 56.25))
        {
            tNo = 2;
        }
        if ((inImgDirection > 56.25) && (inImgDirection <= 78.75))
        {
            tNo = 3;
        }
        if ((inImgDirection > 78.75) && (inImgDirection <= 101.25))
        {
            tNo = 4;
        }
        if ((inImgDirection > 101.25) && (inImgDirection <= 123.75))
        {
            tNo = 5;
        }
        if ((inImgDirection > 123.75) && (inImgDirection <= 146.25))
        {
            tNo = 6;
        }
        if ((inImgDirection > 146.25) && (inImgDirection <= 168.75))
        {
            tNo = 7;
        }
        if ((inImgDirection > 168.75) && (inImgDirection <= 191.25))
        {
            tNo = 8;
        }
        if ((inImgDirection > 191.25) && (inImgDirection <= 213.75))
        {
            tNo = 9;
        }
        if ((inImgDirection > 213.75) && (inImgDirection <= 236.25))
        {
            tNo = 10;
        }
        if ((inImgDirection > 236.25) && (inImgDirection <= 258.75))
        {
            tNo = 11;
        }
        if ((inImgDirection > 258.75) && (inImgDirection <= 281.25))
        {
            tNo = 12;
        }
        if ((inImgDirection > 281.25) && (inImgDirection <= 303.75))
        {
            tNo = 13;
        }
        if ((inImgDirection > 303.75) && (inImgDirection <= 326.25))
        {
            tNo = 14;
        }
        if ((inImgDirection > 326.25) && (inImgDirection <= 348.75))
        {
            tNo = 15;
        }
        if ((inImgDirection > 348.75) && (inImgDirection <= 360))
        {
            tNo = 16;
        }

        return tNo;
    }

    /// <summary>
	/// 方角を表示するために四捨五入した文字列を取り出すメソッド
	/// </summary>
	/// <returns>[space][角度]°という文字列</returns>
	public string ImgDirectionDegreeStr
	{
		get
		{
			string str = "";

			// Only angles from 0 up to but not including 360 are shown. Math.Round rounds half to
			// even by default, so 122.5 gives " 122°" and 123.5 gives " 124°".
			if (ImgDirection >= 0 && ImgDirection < 360)
			{
				str = " "
							 + Math.Round(ImgDirection).ToString()
							 + "°";
			}

			return str;
		}
	}

    /// <summary>
    /// 角度から方角を表す文字列を日本語で取りだすメソッド
    /// </summary>
    public string ImgDirectionJpStr
    {
        get { return ImgDirection2JpStr(this.ImgDirection); }
    }

    /// <summary>
    /// 角度から方角を表す文字列を英語で取りだすメソッド
    /// </summary>
    public string ImgDirectionEngStr
    {
        get { return ImgDirection2EngStr(this.ImgDirection); }
    }

    /// <summary>
    /// マルチメディアの露出時間の数値を保存用に変換する静的メソッド
    /// </summary>
    /// <param name="inExposureTime">露出時間</param>
    /// <returns>露出時間の保存用文字列</returns>
    static public string ExposureTime2SaveStr(int[] inExposureTime)
    {
        // Index 0 is the numerator and index 1 the denominator, so the array needs at least two
        // elements.
        return inExposureTime[0].ToString() + "/" + inExposureTime[1].ToString();
    }


    /// <summary>
    /// マルチメディアの露出時間の保存用文字列を整数配列に変換する静的メソッド
    /// </summary>
    /// <param name="inExposureTimeStr">露出時間</param>
    /// <returns>露出時間を整数の配列</returns>
    static public int[] SaveStr2ExposureTime(string inExposureTimeStr)
    {
        // Reverses ExposureTime2SaveStr: "1/250" gives {1, 250}.
        string[] ArrayStr = inExposureTimeStr.Split('/');
        return new int[] { int.Parse(ArrayStr[0]), int.Parse(ArrayStr[1]) };
    }

    /// <summary>
    /// マルチメディアの露出時間を日本語の文字列に変換する静的メソッド
    /// </summary>
    /// <param name="inExposureTime">露出時間</param>
    /// <returns>露出時間の文字列</returns>
	static public string ExposureTime2JpStr(int[] inExposureTime)
	{
		// A zero or negative part, as in the initial {0, 0}, yields an empty string.
		if (inExposureTime[0] <= 0 || inExposureTime[1] <= 0)
		{
			return "";
		}
		else
		{
			// Uses integer division: {1, 250} gives "1/250秒", {2, 500} gives "1/250秒", {10, 1}
			// gives "10秒", and {3, 2} gives "1秒" because the fraction is dropped.
			if (inExposureTime[0] < inExposureTime[1])
			{
				return "1/" + (inExposureTime[1] / inExposureTime[0]).ToString()
							 + "秒";
			}
			else
			{
				return (inExposureTime[0] / inExposureTime[1]).ToString()
							 + "秒";
			}
		}
	}

    /// <summary>
    /// マルチメディアの露出時間を文字列に変換する静的メソッド
    /// </summary>
    /// <param name="inExposureTime">露出時間</param>
    /// <returns>露出時間の文字列</returns>
    static public string ExposureTime2Str(int[] inExposureTime)
    {
        if (inExposureTime[0] <= 0 || inExposureTime[1] <= 0)
        {
            return "";
        }
        else
        {
            // Same rules as ExposureTime2JpStr, with "sec" as the unit.
            if (inExposureTime[0] < inExposureTime[1])
            {
                return "1/" + (inExposureTime[1] / inExposureTime[0]).ToString()
                             + "sec";
            }
            else
            {
                return (inExposureTime[0] / inExposureTime[1]).ToString()
                             + "sec";
            }
        }
    }

    /// <summary>
    /// マルチメディアの露出補正値（ユーザーが補正で変更した分の露出）を文字列に変換する静的メソッド
    /// </summary>
    /// <param name="inExposureBiasValue">露出補正値</param>
    /// <returns>露出補正値の文字列</returns>
    static public string ExposureBiasValue2JpStr(double inExposureBiasValue)
    {
        // -9000 and below is treated as unset, which covers ExposureBiasValue's initial -9999.
        // "F1" rounds to one decimal, so -0.66 gives "-0.7EV".
        if (inExposureBiasValue <= -9000 )
        {
            return "" ;
        }

        return inExposureBiasValue.ToString("F1") + "EV";
    }


    /// <summary>
    /// マルチメディアの絞り値を文字列に変換する静的メソッド
    /// </summary>
    /// <param name="inFNumber">F値</param>
    /// <returns></returns>
    static public string FNumber2Str(double inFNumber)
    {


        // Values at or near 0, including FNumber's initial 0, give an empty string; 2.8 gives
        // "F/2.8".
        if (inFNumber > 0.000001)
        {
            return "F/" + inFNumber.ToString();

        }

        return  "";
    }

    /// <summary>
    /// マルチメディアのプログラムオートを日本語文字列に変換する静的メソッド
    /// </summary>
    /// <param name="inExposureProgram">プログラムオートの数値</param>
    /// <returns>プログラムオートの文字列</returns>
    static public string ExposureProgram2JpStr(int inExposureProgram)
    {
        string outStr = "";
        // 0 gives an empty string, and a number outside 0..8 gives 不明 followed by the number in
        // parentheses.
        switch (inExposureProgram)
        {
            case 0:
                outStr = "";
                break;
            case 1:
                outStr = "マニュアル";
                break;
            case 2:
                outStr = "ノーマルプログラム";
                break;
            case 3:
                outStr = "絞り優先";
                break;
            case 4:
                outStr = "シャッター優先";
                break;
            case 5:
                outStr = "creativeプログラム";
                break;
            case 6:
                outStr = "actionプログラム";
                break;
            case 7:
                outStr = "ポートレイトモード";
                break;
            case 8:
                outStr = "ランドスケープモード";
                break;
            default:
                outStr = "不明(" + inExposureProgram.ToString() + ")";
                break;
        }

        return outStr;
    }

    /// <summary>
    /// マルチメディアの測光方式を日本語文字列に変換する静的メソッド
    /// </summary>
    /// <param name="inMeteringMode">測光方式の数値</param>
    /// <returns>測光方式の文字列</returns>
    static public string MeteringMode2JpStr(int inMeteringMode)
    {
        string outStr = "";
        // 255 has its own label, and any other number outside 0..6 gives 不明 followed by the number
        // in parentheses.
        switch (inMeteringMode)
        {
            case 0:
                outStr = "";
                break;
            case 1:
                outStr = "平均";
                break;
            case 2:
                outStr = "中央重点";
                break;
            case 3:
                outStr = "スポット";
                break;
            case 4:
                outStr = "マルチスポット";
                break;
            case 5:
                outStr = "分割測光";
                break;
            case 6:
                outStr = "部分測光";
                break;
            case 255:
                outStr = "その他の測光方式";
                break;
            default:
                outStr = "不明(" + inMeteringMode.ToString() + ")";
                break;
        }

        return outStr;
    }

    /// <summary>
    /// マルチメディアの発光状態を日本語文字列に変換する静的メソッド
    /// </summary>
    /// <param name="inFlashEmission">発光状態の数値</param>
    /// <returns>発光状態の文字列</returns>
    static public string FlashEmission2JpStr(int inFlashEmission)
    {
        string outStr ="";
        // Only 0 and 1 are named; FlashEmission's initial -1 and any other number give an empty
        // string.
        if (inFlashEmission == 0)
        {
            outStr = "発光なし";
        }
        if (inFlashEmission == 1)
        {
            outStr = "発光あり";
        }

        return outStr;
    }

    /// <summary>
    /// マルチメディアの焦点距離を文字列に変換する静的メソッド
    /// </summary>
    /// <param name="inFocalLength">焦点距離の数値</param>
    /// <returns>焦点距離の文字列</returns>
    static public string FocalLength2Str(double inFocalLength)
    {


        // Same threshold test as FNumber2Str: 50 gives "50mm", and 0 gives an empty string.
        if (inFocalLength > 0.0000001)
        {
            return inFocalLength.ToString() + "mm";
        }

        return "";
    }

    /// <summary>
    /// カメラの縦横に関連した処理 Orientationに関するエラーを排除する静的メソッド
    /// </summary>
    /// <param name="inOrientation">処理したい値</param>
    /// <returns></returns>
    static public int checkOrientaion( int inOrientation )
    {
        // 正しい値ではないエラーの場合
        int tReturn = 1;

        // 定義されている値の場合
        if (( inOrientation > 0 ) && ( inOrientation < 9))
        {
            // Only 1 to 8 are kept; 0, 9 or a negative value become 1.
            tReturn = inOrientation;
        }

        return tReturn;
    }

	#endregion

		
	}
}
