// for RensaVio 

using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace RensaVio
{
	/// <summary>
	/// サムネイル取得
	/// </summary>
	public class Class_ImageConverter
	{
		/// <summary>
		/// P/Invoke to OLE's OleDraw, which asks the object behind an IUnknown pointer to render
		/// the chosen aspect into a device context within lprcBounds and returns an HRESULT.
		/// </summary>
		[DllImport("ole32.dll")]
		public static extern int OleDraw(IntPtr pUnk, int dwAspect, IntPtr hdcDraw, ref Rectangle lprcBounds);

		/// <summary>
		/// Mirrors the OLE DVASPECT values passed as OleDraw's dwAspect; ExcuteCapture uses only
		/// DVASPECT_CONTENT.
		/// </summary>
		public enum DVASPECT {
			DVASPECT_CONTENT = 1,
			DVASPECT_THUMBNAIL = 2,
			DVASPECT_ICON = 4,
			DVASPECT_DOCPRINT = 8,
		}

		/// <summary>
		/// 引数で受ける画像をシステムの真ん中に置いたサムネイル画像に変換
		/// </summary>
		/// <param name="image">縮小前の実データ画像</param>
		/// <param name="canvasW">書き出しキャンパス幅</param>
		/// <param name="canvasH">書き出しキャンパス高</param>
		/// <param name="imgW">書き出し画像の領域幅</param>
		/// <param name="imgH">書き出し画像の領域高</param>
		/// <returns>縮小済みのサムネイル</returns>
		/// 
		public static Image createThumbnail(Image image, int canvasW, int canvasH, int imgW, int imgH) {

			// 書き出し用キャンバスを作成
			Bitmap canvas = new Bitmap(canvasW, canvasH);
            
			// Builds a canvasW×canvasH bitmap with the image scaled by GetCenterRectangle to fit
			// an imgW×imgH area centred on the canvas; the quality settings come from the shared
			// Form1.InitData configuration, and the caller owns the returned bitmap.
			Graphics gpThumbnail = Graphics.FromImage(canvas);
			// 補間方法の決定
			gpThumbnail.CompositingQuality = Form1.InitData.Dt.Print_createThumbnail_CompositingQuality;
			gpThumbnail.SmoothingMode = Form1.InitData.Dt.Print_createThumbnail_SmoothingMode;
			gpThumbnail.InterpolationMode = Form1.InitData.Dt.Print_createThumbnail_InterpolationMode;

			Rectangle canvasRect = new Rectangle( 0,0, canvasW, canvasH);

			// キャンバスの初期化
			gpThumbnail.FillRectangle(new SolidBrush(Color.Transparent), canvasRect);

			// A drawing failure is only logged, and the canvas is still returned empty, so callers
			// always get an image of the requested size from this step.
			try {
				// 画像の描画
				gpThumbnail.DrawImage(image, 
					GetCenterRectangle(canvasRect, imgW, imgH, image.Width, image.Height));
			} catch(Exception e){
                Form1.LogOut.LogStringOut("Class_ImageConverter", "サムネイル用のイメージ描画失敗 createThumbnail" + image.ToString() + " ExceptMsg:" + e.ToString());
			}

			// GDI+リソース解放
			gpThumbnail.Dispose();

			return canvas;
		}

		/// <summary>
		/// JPEGのEXIF情報よりサムネイルデータを取得する.
		/// </summary>
		/// <param name="jpgPath">読み込みJPEG画像のpath</param>
		/// <param name="canvasW">書き出しキャンバスの幅</param>
		/// <param name="canvasH">書き出しキャンパスの高</param>
		/// <returns>サムネイルのImageクラスオブジェクト</returns>
		public static Image getThumbnail(string jpgPath, int canvasW, int canvasH) {

			// 変換用のオブジェクト
			ImageConverter converter = new ImageConverter();

			// The stream stays open around every use of tagImage because GDI+ needs the source
			// stream of Image.FromStream to remain open while the image is in use.
			using (System.IO.FileStream inputStream = System.IO.File.OpenRead(jpgPath)) {
				//ストリームからImageクラスのインスタンスを作成する
				System.Drawing.Image tagImage;
				try {
					// Embedded color management and image data validation are both turned off, so
					// a damaged file may fail only later when it is drawn, where the inner
					// handlers catch it.
					tagImage = Image.FromStream(inputStream, false, false);

					//PropertyItemを取得
					int ThumbnailOffsetTiff = -1;
					try {
						int[] l = tagImage.PropertyIdList;
						// Only the position of ID 20507 in PropertyIdList is kept, and that same
						// index is later used on PropertyItems, so the two arrays are relied on to
						// list properties in the same order; IndexOf gives -1 when the ID is
						// absent.
						ThumbnailOffsetTiff = Array.IndexOf(l, 20507);
					} catch(Exception e) {
						Form1.LogOut.LogStringOut("Class_ImageConverter", "サムネイル・データ位置取得で例外:" + jpgPath + " ExceptMsg:" + e.ToString());
						ThumbnailOffsetTiff = -1;
					}

					if (ThumbnailOffsetTiff == -1) {
						Form1.LogOut.LogStringOut("Class_ImageConverter", "サムネイル画像なし" + jpgPath);
						// サムネイル情報がなかった場合、リサイズしたデータを取得
						try {
							// Passing the image's own size as the draw area means
							// GetCenterRectangle can only shrink it to fit the canvas, never
							// enlarge it.
							Image output = createThumbnail(tagImage, canvasW, canvasH, tagImage.Size.Width, tagImage.Size.Height);
							tagImage.Dispose();
							return output;
						} catch (Exception e) {
							Form1.LogOut.LogStringOut("Class_ImageConverter", "サムネイル画像作成失敗 getThumbnail ExceptMsg:" + e.ToString());
							return NoImageThumbnail(canvasW, canvasH);
						}
					}

					Form1.LogOut.LogStringOut("Class_ImageConverter", "サムネイル画像取得" + jpgPath);
					try {
						//byte配列を取得する
						PropertyItem p = tagImage.PropertyItems[ThumbnailOffsetTiff];
						// The property bytes go to ImageConverter.ConvertFrom, which builds an
						// Image from a byte array; if they do not form an image, the catch below
						// returns the placeholder.
						byte[] thumdata = p.Value;

						//byte配列データからImageオブジェクトを取得
						Image exifImageT = (System.Drawing.Image) converter.ConvertFrom(thumdata);

						// 表示データの縦横比がファイルの縦横比と異なる場合には90度回転する。
						if ((tagImage.Size.Width > tagImage.Size.Height && exifImageT.Size.Width < exifImageT.Size.Height)
							|| (tagImage.Size.Width < tagImage.Size.Height && exifImageT.Size.Width > exifImageT.Size.Height)) {
							// Example: a 4000×3000 file whose embedded image is 120×160 fails the
							// orientation check, so the embedded image becomes 160×120; a square
							// image on either side never triggers the turn.
							exifImageT.RotateFlip(RotateFlipType.Rotate90FlipNone);
						}

						// 書き出し用サイズに整形
						Image output = createThumbnail(exifImageT, canvasW, canvasH, exifImageT.Size.Width, exifImageT.Size.Height);

						// Both source images are disposed once the scaled copy exists; the
						// returned bitmap is new from createThumbnail and belongs to the caller.
						tagImage.Dispose();
						exifImageT.Dispose();
						return output;
					} catch (Exception e) {
						Form1.LogOut.LogStringOut("Class_ImageConverter", "サムネイル画像取得失敗 getThumbnail ExceptMsg:" + e.ToString());
						return NoImageThumbnail(canvasW, canvasH);
					}
				} catch(Exception e) {
					// Failures while reading the stream or creating tagImage end here with the
					// placeholder, but an exception from File.OpenRead happens before this try and
					// reaches the caller.
					Form1.LogOut.LogStringOut("Class_ImageConverter", "サムネイル画像取得失敗2 getThumbnail ExceptMsg:" + e.ToString());
					return NoImageThumbnail(canvasW, canvasH);
				}
			}
		}

		/// <summary>
		/// サムネイル画像が取得できなかった場合に使用するダミーデータ
		/// </summary>
		/// <param name="canvasW">キャンバス幅</param>
		/// <param name="canvasH">キャンバス高</param>
		/// <returns></returns>
		private static Image NoImageThumbnail(int canvasW, int canvasH) {
			// 書き出し用キャンバスを作成
			Bitmap canvas = new Bitmap(canvasW, canvasH);
			Graphics gpThumbnail = Graphics.FromImage(canvas);

			//Graphicsオブジェクトが参照する画像を描き替える
			Pen p = new Pen(Color.Gray, 1);
			// The placeholder is a gray box one fifth of the canvas size with a red X in its
			// centre; for a 100×80 canvas the box is 20×16 at (40,32), since a draw area equal to
			// the image size keeps scale 1.
			int w = (int)(canvasW * 0.2);
			int h = (int)(canvasH * 0.2);
			Rectangle rect = GetCenterRectangle(new Rectangle(0, 0, canvasW, canvasH), w, h, w, h);
			gpThumbnail.DrawRectangle(p, rect);

			//Graphicsオブジェクトが参照する画像を描き替える
			Pen p2 = new Pen(Color.Red, 2);
			int w2 = (int)(canvasW * 0.08);
			int h2 = (int)(canvasH * 0.08);
			Rectangle rect2 = GetCenterRectangle(new Rectangle(0, 0, canvasW, canvasH), w2, h2, w2, h2);
			// The two lines join opposite corners of the 8% rectangle, which is 8×6 at (46,37) on
			// a 100×80 canvas, so together they form an X.
			gpThumbnail.DrawLine(p2, rect2.Location.X, rect2.Location.Y, rect2.Location.X + rect2.Width, rect2.Location.Y + rect2.Height);
			gpThumbnail.DrawLine(p2, rect2.Location.X, rect2.Location.Y + rect2.Height, rect2.Location.X + rect2.Width, rect2.Location.Y);

			// GDI+リソース解放
			gpThumbnail.Dispose();

			return canvas;
		}



		/// <summary>
		/// リンク用の矢印マークを左下隅に重ねる
		/// </summary>
		/// <param name="inBitmap">オーバーレイ対象</param>
		/// <returns>書き出しデータ</returns>
		public Bitmap ShortCutOverlay( Bitmap inBitmap) {
			// Bitmap(Type, string) loads ShortCutMark.png as a manifest resource looked up under
			// this class's namespace, so the file must be embedded in the assembly under that
			// name.
			Bitmap overlayIcon = new Bitmap( GetType(),"ShortCutMark.png");	// オーバーレイするshortCutマーク

			Bitmap ret;
			int canvasW = inBitmap.Width;
			int canvasH = inBitmap.Height;
			Bitmap canvas = new Bitmap( canvasW,canvasH);
			Graphics gpThumbnail = Graphics.FromImage(canvas);
			// 補間方法の決定
			gpThumbnail.CompositingQuality = Form1.InitData.Dt.Print_createThumbnail_CompositingQuality;
			gpThumbnail.SmoothingMode = Form1.InitData.Dt.Print_createThumbnail_SmoothingMode;
			gpThumbnail.InterpolationMode = Form1.InitData.Dt.Print_createThumbnail_InterpolationMode;

			// Imgを描く四角
			Rectangle rectDrawImg = new Rectangle( 0,0, canvasW, canvasH);
			// The input is copied at full size, then the mark is drawn at its own size against the
			// left edge with its bottom 4 pixels above the canvas bottom; on any exception the
			// input bitmap itself is returned instead.
			try {
				// キャンバスを描く
				gpThumbnail.DrawImage(inBitmap, rectDrawImg);
				// オーバーレイする隅寄せで描く
				gpThumbnail.DrawImage(overlayIcon, 0, inBitmap.Height - overlayIcon.Height - 4);
				ret = canvas;
			} catch {
				// エラーの場合は何もせず返す
				ret = inBitmap;
			}
			
			// GDI+リソース解放
			gpThumbnail.Dispose();

			return ret;
		}


		
		/// <summary>
		/// axWebBrowserのBitmap取得
		/// </summary>
		/// <param name="inWebBrowser">入力WebBrowser</param>
		/// <param name="inFrameColor">キャプチャ囲み線の色</param>
		/// <param name="inFrameBold">キャプチャ囲み線の太さ</param>
		/// <returns>Bitmap</returns>
		public static Bitmap ExcuteCapture(WebBrowser inWebBrowser, Color inFrameColor, int inFrameBold) {
			// Renders the WebBrowser's ActiveX control through OleDraw into a bitmap of the
			// control's current bounds, then copies it into a second bitmap and draws a frame on
			// it.
			Bitmap bmp = new Bitmap(inWebBrowser.Bounds.Width, inWebBrowser.Bounds.Height);
			Graphics g = null;
			IntPtr pUnk = IntPtr.Zero;
			IntPtr hdc = IntPtr.Zero;

			// Exceptions in this capture stage are not caught; they propagate after the finally
			// block has released the native handles.
			try	{
				// GetIUnknownForObject adds a COM reference, which the finally block balances with
				// Marshal.Release.
				pUnk = Marshal.GetIUnknownForObject(inWebBrowser.ActiveXInstance);
				g = Graphics.FromImage(bmp);
				hdc = g.GetHdc();
				Rectangle r = new Rectangle(0, 0, inWebBrowser.Bounds.Width, inWebBrowser.Bounds.Height);
				OleDraw(pUnk, (int)DVASPECT.DVASPECT_CONTENT, hdc, ref r);
			}
			finally {
				// The HDC is given back to the Graphics before the Graphics is disposed, and each
				// release runs only for the handles actually obtained.
				if(null != g) {
					if(IntPtr.Zero != hdc)
						g.ReleaseHdc(hdc);

					g.Dispose();
				}
				if(IntPtr.Zero != pUnk)
					Marshal.Release(pUnk);
			}

			// 赤線付き地図画像作る
			Graphics gCoped = null;
			try {
				// 出力画像
				Bitmap img = new Bitmap(inWebBrowser.Bounds.Width, inWebBrowser.Bounds.Height, bmp.PixelFormat);

				// 補間・スムージングなどの指定.
				gCoped = Graphics.FromImage(img);
				gCoped.CompositingQuality = Form1.InitData.Dt.Print_MapCapture_CompositingQuality;
				gCoped.SmoothingMode = Form1.InitData.Dt.Print_MapCapture_SmoothingMode;
				gCoped.InterpolationMode = Form1.InitData.Dt.Print_MapCapture_InterpolationMode;

				// 撮影地図を出力画像に貼付
				Rectangle aryTargetRect = new Rectangle( 0,0, inWebBrowser.Bounds.Width, inWebBrowser.Bounds.Height);
				// The frame is inset by inFrameBold-1 on each side: for a 500-pixel-wide control
				// and inFrameBold 3 it starts at x=2 with width 495.
				gCoped.DrawImage(bmp,aryTargetRect);

				// 赤線付き四角囲み
				gCoped.DrawRectangle(
					new Pen(inFrameColor,inFrameBold), 
					inFrameBold-1,inFrameBold-1,aryTargetRect.Width-inFrameBold-inFrameBold+1,aryTargetRect.Height-inFrameBold-inFrameBold+1);

				return img;
			} 
			finally {
				if(null != gCoped) {
					gCoped.Dispose();
				}
				// The raw capture is disposed on return or on exception; only img, which the
				// caller owns, survives.
				if(null != bmp) {
					bmp.Dispose();
				}
			}
		}


		// FitCenter表示のrecatangle取得処理
		// imageWidth, imageHeightは表示オブジェクトの大きさ
		// CanvasRectangleはキャンパスの大きさ
		public static Rectangle GetCenterRectangle(Rectangle CanvasRectangle, int DrawAreaWidth, int DrawAreaHeight, int imageWidth, int imageHeight) {
			// 大きいものを描画する場合はキャンバスより大きくしない
			if (DrawAreaWidth > CanvasRectangle.Width) {
				// The draw area is clamped to the canvas first, then one factor S, the smaller of
				// area width over image width and area height over image height, keeps the aspect
				// ratio, and the result is centred and offset by the canvas Left and Top.
				DrawAreaWidth = CanvasRectangle.Width;
			}
			if (DrawAreaHeight > CanvasRectangle.Height) {
				DrawAreaHeight = CanvasRectangle.Height;
			}
			// 伸縮比を求める
			float xY = (float)DrawAreaWidth / (float)imageWidth;
			float yX = (float)DrawAreaHeight / (float)imageHeight;
			// Example: a 160×120 canvas and a 120×160 image with the same draw area clamp the
			// height to 120, S = min(1, 0.75) = 0.75, and the image becomes 90×120 at (35,0).
			float S = (float)System.Math.Min(xY, yX);

			// 拡大率を求める
			float newWidth = imageWidth * S;
			float newHeight = imageHeight * S;

			//新しいサイズの矩形
			System.Drawing.Rectangle rect = new System.Drawing.Rectangle(
				((int)((CanvasRectangle.Width - newWidth) / 2)) + CanvasRectangle.Left, 
				((int)((CanvasRectangle.Height - newHeight) / 2)) + CanvasRectangle.Top, 
				(int)(newWidth), 
				(int)(newHeight));

			// The int casts truncate the size and offsets, so the rectangle can be a pixel short
			// of the exact fit.
			return rect;
		}


		#region 文字列をBitmapに置き換えるTEST
		//文字列を画像化します。
		//返り値はBitmapオブジェクトです。
		public static Bitmap GetStringImage(string TargetString, Font TargetFont, Color TagetColor, Color TargetBackColor, StringFormat TargetStringFormat)
		{
			//矩形の大きさは６４０×４８０です。
			int X0 = 640;
			// Text is drawn on a fixed 640×480 scratch bitmap and measured with a 640-pixel width
			// limit; the result keeps only the top-left part of the scratch bitmap matching the
			// measured size, plus margins.
			int Y0 = 480;

			//大きさを決め、Bitmapオブジェクトを作る
			Bitmap Image = new Bitmap(X0, Y0);

			//画像処理にはGraphicsクラスを使います
			Graphics G = Graphics.FromImage(Image);

			//空文字列の場合は空白にする
			string MString = TargetString;
			// An empty string becomes one space before both drawing and measuring, so the
			// measurement always has a character to work from.
			if (MString == "")
			{
				MString = " ";
			}

			//文字列を指定したフォントと色で描画します。
			G.DrawString(MString, TargetFont, new SolidBrush(TagetColor), 0, 0, TargetStringFormat);

			//文字列の大きさを測る
			SizeF MTargetMesureSizeF = G.MeasureString(MString, TargetFont, X0, TargetStringFormat);

			// The margin is the font size times a configured rate, applied on every side; size 12
			// with rate 0.5 gives 6, so a 100×18 measurement yields a 112×30 bitmap.
			int MMarginSize = (int)((float)TargetFont.Size * Form1.InitData.Dt.Print_StringAreaMarginRate);

			Bitmap MRet = new Bitmap((int)MTargetMesureSizeF.Width + MMarginSize + MMarginSize, (int)MTargetMesureSizeF.Height + MMarginSize + MMarginSize);
			Graphics MRetG = Graphics.FromImage(MRet);

			// 画像を背景色で初期化
			MRetG.FillRectangle(new SolidBrush(TargetBackColor),0,0,MRet.Width, MRet.Height);


			Rectangle MSrcaRect = new Rectangle(0, 0, X0, Y0);
			// The background is filled first, then the scratch bitmap is drawn at the margin
			// offset and clipped by the smaller result bitmap, so the text's transparent
			// surroundings show TargetBackColor.
			MRetG.DrawImage(Image, MMarginSize, MMarginSize, MSrcaRect, GraphicsUnit.Pixel);

			//リソースを解放
			G.Dispose();
			MRetG.Dispose();

			return MRet;
		}
		#endregion


		/// <summary>
		/// ExifのOrientation情報に対して、回転方法を指定し回転後のjpegデータを取得。
		/// 
		/// Exifのorientationタグの値	Orientationタグの意味	回転（左回転を正として）	反転	rotateflip指定値	本来のOrientation値
		/// １	画像の０行目が上（左上）＆０列目が左（左上）		左 ０度回転	しない	RotateNoneFlipNone	 
		/// ２	画像の０行目が上（右上）＆０列目が左（右上）		左 ０度回転	左右反転	RotateNoneFlipX	 
		/// ３	画像の０行目が上（右下）＆０列目が左（右下）		左 １８０度回転	しない	Rotate180FlipNone	 
		/// ４	画像の０行目が上（左下）＆０列目が左（左下）		左 １８０度回転	左右反転	Rotate180FlipX	 
		/// ５	画像の０行目が上（左上）＆０列目が左（左上）		左 ９０度回転	左右反転	Rotate90FlipX	６
		/// ６	画像の０行目が右（右上）＆０列目が上（右上）		左 ９０度回転	しない	Rotate90FlipNone	８
		/// ７	画像の０行目が右（右下）＆０列目が上（右下）		左 ２７０度回転	左右反転	Rotate270FlipX	８
		/// ８	画像の０行目が左（左下）＆０列目が上（左下）		左 ２７０度回転	しない	Rotate270FlipNone	６
		/// </summary>
		/// <param name="inBitmap">オリジナルBitmap</param>
		/// <param name="inOrientation">EXIFから取得するOrientationデータ</param>
		/// <returns>方向指定を行った後のbitmap</returns>
		public static Bitmap RotateFlip(Bitmap inBitmap, int inOrientation) {

			// The bitmap is rotated or flipped in place and the same instance is returned, so the
			// caller's bitmap changes; value 1 and any value outside 1 to 8 leave it untouched.
			Bitmap bmp = inBitmap;
			switch (inOrientation) {
				case 1:
					break;
				case 2:
					// 左右回転
					bmp.RotateFlip(RotateFlipType.RotateNoneFlipX);
					break;
				case 3:
					// 180度右回転
					bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
					break;
				case 4:
					// 180度右回転の後左右回転
					bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
					break;
				case 5:
					// 左右回転して90度右回転
					bmp.RotateFlip(RotateFlipType.Rotate90FlipX);
					break;
				case 6:
					// 90度右回転
					bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
					break;
				case 7:
					// 左右回転して270度右回転
					bmp.RotateFlip(RotateFlipType.Rotate270FlipX);
					break;
				case 8:
					// 270度右回転
					bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
					break;
				default:
					break;
			}

			return bmp;
		}


		/// <summary>
		/// 任意選択中アイコンを作成
		/// </summary>
		/// <param name="inIcon">加工対象のアイコン</param>
		/// <param name="inPen">選択中枠線のペン</param>
		/// <returns></returns>
		public static Image makeSelectedIcon(Image inIcon, Pen inPen) {
			// The frame is drawn straight onto inIcon and that same object is returned; it starts
			// at (1,1) and shrinks by the truncated pen width, so a 32×32 icon with a 2-pixel pen
			// gets a 30×30 rectangle.
			Image ret = inIcon;
			Graphics gp = Graphics.FromImage(inIcon);
			float fBold = inPen.Width;
			gp.DrawRectangle(inPen,new Rectangle( 1,1,inIcon.Size.Width - (int)fBold,inIcon.Size.Height - (int)fBold));
			gp.Dispose();

			return ret;
		}


	}
}
