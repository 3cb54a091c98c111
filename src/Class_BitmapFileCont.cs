// for RensaVio

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace RensaVio
{
    /// <summary>
    /// 画像ファイルの種類判定、Jpgファイル内の撮影データ(Exif)の読み書き、バックアップ領域の管理
    /// </summary>
    /// <remarks>
    /// Exif は Bitmap の PropertyItems ではなく、ファイルの APP1(Exif) セグメントを直接読み書きする。
    /// (Mono では Stream から作った Bitmap に PropertyItems がなく、Jpeg 保存でも Exif が残らないため)
    /// Exif のバイト列は、FF E1 + 長さ(2バイト) + "Exif\0\0" + TIFFデータ のセグメント全体で扱う。
    /// </remarks>
    public class Class_BitmapFileCont
    {
        #region 定数
        // IFD0
        private const int TagOrientation = 0x0112;
        private const int TagMake = 0x010F;
        private const int TagModel = 0x0110;
        private const int TagExifIfdPointer = 0x8769;
        private const int TagGpsIfdPointer = 0x8825;
        // Exif IFD
        private const int TagExposureTime = 0x829A;
        private const int TagFNumber = 0x829D;
        private const int TagExposureProgram = 0x8822;
        private const int TagExifVersion = 0x9000;
        private const int TagDateTimeOriginal = 0x9003;
        private const int TagExposureBiasValue = 0x9204;
        private const int TagMeteringMode = 0x9207;
        private const int TagFlash = 0x9209;
        private const int TagFocalLength = 0x920A;
        private const int TagPixelXDimension = 0xA002;
        private const int TagPixelYDimension = 0xA003;
        private const int TagInteropIfdPointer = 0xA005;
        // GPS IFD
        private const int TagGpsVersionID = 0x0000;
        private const int TagGpsLatitudeRef = 0x0001;
        private const int TagGpsLatitude = 0x0002;
        private const int TagGpsLongitudeRef = 0x0003;
        private const int TagGpsLongitude = 0x0004;
        private const int TagGpsImgDirectionRef = 0x0010;
        private const int TagGpsImgDirection = 0x0011;
        private const int TagGpsMapDatum = 0x0012;
        // IFD1(サムネイル)
        private const int TagThumbnailOffset = 0x0201;
        private const int TagThumbnailLength = 0x0202;
        private const int TagStripOffsets = 0x0111;

        // TIFF の型
        private const ushort TypeByte = 1;
        private const ushort TypeAscii = 2;
        private const ushort TypeShort = 3;
        private const ushort TypeLong = 4;
        private const ushort TypeRational = 5;
        private const ushort TypeUndefined = 7;
        private const ushort TypeSRational = 10;

        /// <summary>Exif の日時の書式</summary>
        private const string ExifDateTimeFormat = "yyyy:MM:dd HH:mm:ss";

        /// <summary>バックアップフォルダ名（InitSaveDir の下）</summary>
        private const string BackUpDirName = "backup";

        /// <summary>外部アプリ編集用の一時ファイルフォルダ名（InitSaveDir の下）</summary>
        private const string TmpEditDirName = "edittmp";
        #endregion

        #region Exif データの内部構造
        /// <summary>IFD の1エントリ。値はファイルのバイト順のまま保持する</summary>
        private class ExifEntry
        {
            public ushort Tag;
            public ushort Type;
            public uint Count;
            public byte[] Data;
        }

        /// <summary>IFD（エントリの並び）</summary>
        private class ExifIfd
        {
            public List<ExifEntry> Entries = new List<ExifEntry>();

            public ExifEntry Find(int tag)
            {
                foreach (ExifEntry e in Entries)
                {
                    if (e.Tag == tag) return e;
                }
                return null;
            }

            public void Remove(int tag)
            {
                Entries.RemoveAll(e => e.Tag == tag);
            }

            public void Set(ExifEntry entry)
            {
                Remove(entry.Tag);
                Entries.Add(entry);
            }

            /// <summary>ポインタ用のエントリを取り出して、その値（オフセット）を返す。なければ -1</summary>
            public long TakePointer(int tag, bool le)
            {
                ExifEntry e = Find(tag);
                if (e == null) return -1;
                Remove(tag);
                if ((e.Type != TypeLong && e.Type != 13) || e.Data.Length < 4) return -1;
                return Get32(e.Data, 0, le);
            }
        }

        /// <summary>Exif(TIFF)全体。IFD間のオフセットは書き出し時に作り直す</summary>
        private class ExifData
        {
            public bool LittleEndian = true;
            public ExifIfd Ifd0 = new ExifIfd();
            public ExifIfd ExifSubIfd;
            public ExifIfd GpsIfd;
            public ExifIfd InteropIfd;
            public ExifIfd Ifd1;
            public byte[] Thumbnail;
        }
        #endregion

        #region メンバ変数
        /// <summary>対象の画像</summary>
        private Bitmap TargetBitmap;

        /// <summary>Exif を読むローカルファイル（インターネットの場合は一時ファイル）</summary>
        private string TargetFilePath = "";

        /// <summary>読み込んだ Exif（なければ null）</summary>
        private ExifData ReadExifData;

        /// <summary>Exif を読み込み済みかどうか</summary>
        private bool ExifLoaded = false;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 画像とそのファイルを指定するコンストラクタ
        /// </summary>
        /// <param name="inBitmap">ファイルから作成した画像</param>
        /// <param name="inPath">ファイルのパス（インターネットの場合はURL）</param>
        /// <param name="inLocation">ファイルの場所</param>
        public Class_BitmapFileCont(Bitmap inBitmap, string inPath, Class_FileJpgInfo.enumFileLocation inLocation)
        {
            // Only the bitmap is stored here. Exif is read from TargetFilePath the first time any
            // Exif getter is called.
            TargetBitmap = inBitmap;
            if (inLocation == Class_FileJpgInfo.enumFileLocation.Inet)
            {
                // インターネットの画像はダウンロード済みの一時ファイルから Exif を読む
                TargetFilePath = Form1.GetFileStreamOfInetData.GetTempFileName(inPath);
            }
            else
            {
                TargetFilePath = inPath;
            }
        }

        /// <summary>
        /// 画像だけを指定するコンストラクタ（画像の種類判定用）
        /// </summary>
        /// <param name="inBitmap">画像</param>
        public Class_BitmapFileCont(Bitmap inBitmap)
        {
            // TargetFilePath stays "", so ReadExifSegment returns null and every Exif getter of
            // this instance returns its default.
            TargetBitmap = inBitmap;
        }
        #endregion

        #region 画像の種類
        /// <summary>
        /// 画像の種類を返す
        /// </summary>
        /// <returns>"jpg" "bmp" "png" "tif" "gif"、それ以外は "els"</returns>
        public string GetBitmapFileType()
        {
            try
            {
                // The type comes from the decoder's RawFormat, not from a file extension, so a
                // renamed file is still classified by its content.
                Guid g = TargetBitmap.RawFormat.Guid;
                if (g == ImageFormat.Jpeg.Guid) return "jpg";
                if (g == ImageFormat.Bmp.Guid) return "bmp";
                if (g == ImageFormat.Png.Guid) return "png";
                if (g == ImageFormat.Tiff.Guid) return "tif";
                if (g == ImageFormat.Gif.Guid) return "gif";
            }
            catch (Exception ex)
            {
                // Any exception while reading RawFormat is logged and the method falls through to
                // "els".
                LogOut("画像の種類を取得できない ExceptMsg:" + ex.ToString());
            }
            return "els";
        }

        /// <summary>
        /// 画像の拡張子かどうかを調べる
        /// </summary>
        /// <param name="inSufix">"."付きの拡張子（大文字小文字は問わない）</param>
        /// <returns>Class_InitData.ImageExtensionType 内の位置、画像の拡張子でなければ -1</returns>
        public static int checkImageSufix(string inSufix)
        {
            // Null is answered like an unknown extension instead of throwing.
            if (inSufix == null)
            {
                return -1;
            }
            // The input is lowercased before the lookup, so only lowercase entries of
            // Class_InitData.ImageExtensionType can match; ".JPG" finds the index of ".jpg".
            return Array.IndexOf(Class_InitData.ImageExtensionType, inSufix.ToLowerInvariant());
        }

        /// <summary>
        /// 画像の種類の文字列から保存用の ImageFormat を返す
        /// </summary>
        /// <param name="inType">GetBitmapFileType の返す文字列</param>
        /// <returns>ImageFormat（不明な種類は Png）</returns>
        public static ImageFormat GetImageFormat(string inType)
        {
            // "els" and any other unknown string fall to the default, so saving an unrecognized
            // image type produces PNG.
            switch (inType)
            {
                case "jpg": return ImageFormat.Jpeg;
                case "bmp": return ImageFormat.Bmp;
                case "png": return ImageFormat.Png;
                case "tif": return ImageFormat.Tiff;
                case "gif": return ImageFormat.Gif;
                default: return ImageFormat.Png;
            }
        }
        #endregion

        #region Exif の読み取り
        /// <summary>撮影日時 (0x9003)</summary>
        public DateTime GetExifTakeDateTime(DateTime inDefault)
        {
            // GetExifIfd is null when there is no Exif or no Exif IFD, GetAscii then gives null
            // and inDefault is returned.
            string str = GetAscii(GetExifIfd(), TagDateTimeOriginal);
            DateTime dt;
            // Parsing is exact and culture-invariant, so a value with dashes in place of colons,
            // or a blank value, falls back to inDefault.
            if (str != null && DateTime.TryParseExact(str, ExifDateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            return inDefault;
        }

        /// <summary>測地系 (GPS 0x0012)："TOKYO" を含めば日本測地系、それ以外は世界測地系</summary>
        public string GetExifMapDatum(string inDefault)
        {
            string str = GetAscii(GetGpsIfd(), TagGpsMapDatum);
            // GetAscii trims, so an absent, empty or whitespace-only value gives inDefault.
            if (string.IsNullOrEmpty(str))
            {
                return inDefault;
            }
            // Case-insensitive substring match: "tokyo" selects the Japanese datum, and any other
            // non-empty text, such as "WGS-84", selects the world datum.
            if (str.ToUpperInvariant().Contains("TOKYO"))
            {
                return Form1.InitData.Dt.MapDatum_japan;
            }
            return Form1.InitData.Dt.MapDatum_world;
        }

        /// <summary>緯度 (GPS 0x0001,0x0002)、世界測地系で返す。なければ初期値の緯度経度構造体</summary>
        public class_JpgInfo.IdoKeido GetExifIdo(string inMapDatum)
        {
            Class_GeoLib.DoubleIdoKeido pos;
            // Both coordinates must be readable and in range; a file with only one of them gives
            // the initial degree structure.
            if (!GetExifLatLngWorld(inMapDatum, out pos))
            {
                return Form1.InitData.Dt.initIdoKeido;
            }
            // The signed decimal degree is turned back into the degree structure by
            // class_JpgInfo.Value2IdoKeido.
            return class_JpgInfo.Value2IdoKeido(pos.Ido, class_JpgInfo.enum_IdoKeidoType.Ido);
        }

        /// <summary>経度 (GPS 0x0003,0x0004)、世界測地系で返す。なければ初期値の緯度経度構造体</summary>
        public class_JpgInfo.IdoKeido GetExifKeido(string inMapDatum)
        {
            Class_GeoLib.DoubleIdoKeido pos;
            // Latitude is read here too, because the datum conversion needs both coordinates; only
            // Keido is used from the result.
            if (!GetExifLatLngWorld(inMapDatum, out pos))
            {
                return Form1.InitData.Dt.initIdoKeido;
            }
            return class_JpgInfo.Value2IdoKeido(pos.Keido, class_JpgInfo.enum_IdoKeidoType.Keido);
        }

        /// <summary>画像の向き (0x0112)</summary>
        public int GetExifOrientation(int inDefault)
        {
            long value;
            // GetInteger accepts BYTE, SHORT, LONG and their signed forms; the raw value goes
            // through class_JpgInfo.checkOrientaion before it is returned.
            if (GetInteger(GetIfd0(), TagOrientation, out value))
            {
                return class_JpgInfo.checkOrientaion((int)value);
            }
            return inDefault;
        }

        /// <summary>撮影方向の基準 (GPS 0x0010)："T" 真北 / "M" 磁北</summary>
        public string GetExifImgDirectionRef(string inDefault)
        {
            // Only the exact uppercased reference values from InitData are recognized; any other
            // non-empty text maps to ImgDirectionRef_unknown.
            string str = GetAscii(GetGpsIfd(), TagGpsImgDirectionRef);
            if (string.IsNullOrEmpty(str))
            {
                return inDefault;
            }
            str = str.ToUpperInvariant();
            if (str == Form1.InitData.Dt.ImgDirectionRef_true)
            {
                return Form1.InitData.Dt.ImgDirectionRef_true;
            }
            if (str == Form1.InitData.Dt.ImgDirectionRef_magnetic)
            {
                return Form1.InitData.Dt.ImgDirectionRef_magnetic;
            }
            return Form1.InitData.Dt.ImgDirectionRef_unknown;
        }

        /// <summary>撮影方向 (GPS 0x0011)。磁北基準なら真北基準に直して返す</summary>
        public double GetExifImgDirection(double inDefault, string inDirectionRef, class_JpgInfo.IdoKeido inIdo, class_JpgInfo.IdoKeido inKeido)
        {
            double value;
            // A missing tag, a zero denominator or a value outside 0..360 counts as missing.
            if (!GetRational(GetGpsIfd(), TagGpsImgDirection, 0, out value) || value < 0 || value > 360)
            {
                return inDefault;
            }
            // Conversion runs only for an exact match with the magnetic reference; true and
            // unknown references return the stored value unchanged.
            if (inDirectionRef == Form1.InitData.Dt.ImgDirectionRef_magnetic)
            {
                Class_GeoLib.DoubleIdoKeido pos;
                // The conversion uses the caller's coordinates, not this file's GPS tags, turned
                // into decimal degrees first.
                pos.Ido = class_JpgInfo.IdoKeido2Value(inIdo);
                pos.Keido = class_JpgInfo.IdoKeido2Value(inKeido);
                value = Class_GeoLib.magDirection2trueDirection(value, pos);
            }
            return value;
        }

        /// <summary>カメラのメーカー (0x010F)</summary>
        public string GetExifCameraMaker(string inDefault)
        {
            string str = GetAscii(GetIfd0(), TagMake);
            // GetAscii trims, so whitespace-only text also counts as missing.
            return string.IsNullOrEmpty(str) ? inDefault : str;
        }

        /// <summary>カメラの型名 (0x0110)</summary>
        public string GetExifCameraModel(string inDefault)
        {
            string str = GetAscii(GetIfd0(), TagModel);
            return string.IsNullOrEmpty(str) ? inDefault : str;
        }

        /// <summary>露出時間 (0x829A)　{分子, 分母}</summary>
        public int[] GetExifExposureTime(int[] inDefault)
        {
            ExifData exif = GetReadExif();
            // The entry is read directly instead of through GetRational, so numerator and
            // denominator stay separate and are not divided.
            ExifEntry e = (exif == null || exif.ExifSubIfd == null) ? null : exif.ExifSubIfd.Find(TagExposureTime);
            // Only unsigned RATIONAL with at least one full element is accepted; SRATIONAL or
            // short data gives inDefault.
            if (e == null || e.Type != TypeRational || e.Data.Length < 8)
            {
                return inDefault;
            }
            uint num = Get32(e.Data, 0, exif.LittleEndian);
            uint den = Get32(e.Data, 4, exif.LittleEndian);
            if (den == 0)
            {
                return inDefault;
            }
            // Example: a stored 1/250 returns {1, 250}.
            return new int[] { (int)num, (int)den };
        }

        /// <summary>露出補正値 (0x9204)</summary>
        public double GetExifExposureBiasValue(double inDefault)
        {
            double value;
            // GetRational handles RATIONAL and SRATIONAL, so a stored signed -2/3 reads as about
            // -0.667.
            return GetRational(GetExifIfd(), TagExposureBiasValue, 0, out value) ? value : inDefault;
        }

        /// <summary>F値 (0x829D)</summary>
        public double GetExifFNumber(double inDefault)
        {
            double value;
            return GetRational(GetExifIfd(), TagFNumber, 0, out value) ? value : inDefault;
        }

        /// <summary>焦点距離 (0x920A)</summary>
        public double GetExifFocalLength(double inDefault)
        {
            double value;
            return GetRational(GetExifIfd(), TagFocalLength, 0, out value) ? value : inDefault;
        }

        /// <summary>露出プログラム (0x8822)</summary>
        public int GetExifExposureProgram(int inDefault)
        {
            long value;
            return GetInteger(GetExifIfd(), TagExposureProgram, out value) ? (int)value : inDefault;
        }

        /// <summary>測光方式 (0x9207)</summary>
        public int GetExifMeteringMode(int inDefault)
        {
            long value;
            return GetInteger(GetExifIfd(), TagMeteringMode, out value) ? (int)value : inDefault;
        }

        /// <summary>フラッシュの発光 (0x9209 の発光ビット) 0:なし 1:発光</summary>
        public int GetExifFlashEmission(int inDefault)
        {
            long value;
            // Only bit 0 of the flash value is kept; 0x19 gives 1 and 0x10 gives 0.
            return GetInteger(GetExifIfd(), TagFlash, out value) ? (int)(value & 1) : inDefault;
        }

        /// <summary>ファイルの Exif を一度だけ読み込む（読めなければ null）</summary>
        private ExifData GetReadExif()
        {
            // ExifLoaded is set before the attempt, so a file that fails is not read again on
            // every getter call; ReadExifData then stays null and all getters return defaults.
            if (!ExifLoaded)
            {
                ExifLoaded = true;
                try
                {
                    // A missing file, a non-JPEG or a JPEG without an Exif segment gives null
                    // without an exception.
                    byte[] segment = ReadExifSegment(TargetFilePath);
                    if (segment != null)
                    {
                        // ParseSegment throws FormatException on a bad header or a bad IFD0, Exif
                        // or GPS offset; that lands in the catch below.
                        ReadExifData = ParseSegment(segment);
                    }
                }
                catch (Exception ex)
                {
                    ReadExifData = null;
                    LogOut("Exif の読み込みに失敗:" + TargetFilePath + " ExceptMsg:" + ex.ToString());
                }
            }
            return ReadExifData;
        }

        private ExifIfd GetIfd0()
        {
            ExifData exif = GetReadExif();
            // These three accessors share the one cached parse, and a null from any of them makes
            // the getters use their defaults.
            return exif == null ? null : exif.Ifd0;
        }

        private ExifIfd GetExifIfd()
        {
            ExifData exif = GetReadExif();
            return exif == null ? null : exif.ExifSubIfd;
        }

        private ExifIfd GetGpsIfd()
        {
            ExifData exif = GetReadExif();
            return exif == null ? null : exif.GpsIfd;
        }

        /// <summary>文字列のタグの値（なければ null）</summary>
        private string GetAscii(ExifIfd inIfd, int inTag)
        {
            // TypeUndefined is accepted as well, so text stored as raw bytes still reads.
            ExifEntry e = inIfd == null ? null : inIfd.Find(inTag);
            if (e == null || (e.Type != TypeAscii && e.Type != TypeUndefined))
            {
                return null;
            }
            // The string ends at the first NUL; without a NUL the whole value is used.
            int len = Array.IndexOf(e.Data, (byte)0);
            if (len < 0) len = e.Data.Length;
            // Decoded as UTF-8 and trimmed, so plain ASCII is unchanged and padding spaces are
            // removed.
            return Encoding.UTF8.GetString(e.Data, 0, len).Trim();
        }

        /// <summary>整数のタグの値（最初の要素）</summary>
        private bool GetInteger(ExifIfd inIfd, int inTag, out long outValue)
        {
            outValue = 0;
            ExifEntry e = inIfd == null ? null : inIfd.Find(inTag);
            // An entry with Count 0 has no element to read.
            if (e == null || e.Count < 1)
            {
                return false;
            }
            // The byte order comes from the cached parse, which matches because every caller
            // passes an IFD from ReadExifData.
            bool le = ReadExifData.LittleEndian;
            switch (e.Type)
            {
                case TypeByte:
                case TypeUndefined:
                    // For multi-valued entries only the first element is returned.
                    outValue = e.Data[0];
                    return true;
                case TypeShort:
                    outValue = Get16(e.Data, 0, le);
                    return true;
                case TypeLong:
                    outValue = Get32(e.Data, 0, le);
                    return true;
                case 8: // SSHORT
                    // Signed types are sign-extended through the short and int casts; FFFF as
                    // SSHORT gives -1.
                    outValue = (short)Get16(e.Data, 0, le);
                    return true;
                case 9: // SLONG
                    outValue = (int)Get32(e.Data, 0, le);
                    return true;
            }
            return false;
        }

        /// <summary>有理数のタグの値（inIndex 番目の要素）</summary>
        private bool GetRational(ExifIfd inIfd, int inTag, int inIndex, out double outValue)
        {
            outValue = 0;
            ExifEntry e = inIfd == null ? null : inIfd.Find(inTag);
            // Each rational takes 8 bytes, so index 2 needs at least 24 bytes of data; shorter
            // data counts as missing.
            if (e == null || e.Data.Length < (inIndex + 1) * 8)
            {
                return false;
            }
            bool le = ReadExifData.LittleEndian;
            // The numerator and denominator lie back to back at inIndex * 8 and inIndex * 8 + 4.
            uint num = Get32(e.Data, inIndex * 8, le);
            uint den = Get32(e.Data, inIndex * 8 + 4, le);
            // A zero denominator counts as missing rather than producing infinity or NaN.
            if (den == 0)
            {
                return false;
            }
            if (e.Type == TypeRational)
            {
                // Example: 35/1 gives 35.0 and 52320/1000 gives 52.32.
                outValue = (double)num / den;
                return true;
            }
            if (e.Type == TypeSRational)
            {
                // Both halves are reinterpreted as signed 32-bit values before dividing.
                outValue = (double)(int)num / (int)den;
                return true;
            }
            return false;
        }

        /// <summary>緯度・経度を世界測地系の値で取得する（両方そろっている場合のみ true）</summary>
        private bool GetExifLatLngWorld(string inMapDatum, out Class_GeoLib.DoubleIdoKeido outPos)
        {
            outPos.Ido = 0;
            outPos.Keido = 0;
            double ido, keido;
            // "S" and "W" make the value negative. Latitude is read first, and a failure there
            // skips the longitude.
            if (!GetExifDegree(TagGpsLatitudeRef, TagGpsLatitude, "S", out ido) ||
                !GetExifDegree(TagGpsLongitudeRef, TagGpsLongitude, "W", out keido))
            {
                return false;
            }
            // An out-of-range value, such as a latitude of 95, makes the whole position
            // unavailable.
            if (Math.Abs(ido) > 90 || Math.Abs(keido) > 180)
            {
                return false;
            }
            outPos.Ido = ido;
            outPos.Keido = keido;
            // 日本測地系は世界測地系に変換する
            if (inMapDatum == Form1.InitData.Dt.MapDatum_japan)
            {
                // Coordinates stored in the Japanese datum are shifted to the world datum by
                // Class_GeoLib, so such a file still yields world-datum values.
                outPos = Class_GeoLib.ConverMapDatumJ2W(outPos);
            }
            return true;
        }

        /// <summary>度分秒の有理数3つと方向文字から符号付きの度を求める</summary>
        private bool GetExifDegree(int inRefTag, int inTag, string inMinusRef, out double outValue)
        {
            outValue = 0;
            double deg, min = 0, sec = 0;
            ExifIfd gps = GetGpsIfd();
            // Only the degrees element is required.
            if (!GetRational(gps, inTag, 0, out deg))
            {
                return false;
            }
            // A missing minutes or seconds element leaves 0, because GetRational sets its out
            // value to 0 on failure. A position stored as decimal degrees alone therefore still
            // reads.
            GetRational(gps, inTag, 1, out min);
            GetRational(gps, inTag, 2, out sec);
            // Example: 35/1, 40/1, 52320/1000 gives 35 + 0.66667 + 0.014533 = 35.6812.
            outValue = deg + min / 60 + sec / 3600;
            string dirStr = GetAscii(gps, inRefTag);
            // The reference compare is case-insensitive; a missing reference leaves the value
            // positive.
            if (dirStr != null && dirStr.ToUpperInvariant() == inMinusRef)
            {
                outValue = -outValue;
            }
            return true;
        }
        #endregion

        #region Exif の作成
        /// <summary>
        /// 撮影日時、向き、撮影地点、測地系、撮影方向を変更した Exif を作る
        /// </summary>
        /// <param name="outExif">作成した Exif セグメント</param>
        /// <param name="inJpgPath">元の Jpg ファイル（Exif がなければ新規に作る）</param>
        /// <param name="inTakeDate">撮影日時</param>
        /// <param name="inOrientation">向き</param>
        /// <param name="inIdo">緯度（世界測地系）</param>
        /// <param name="inKeido">経度（世界測地系）</param>
        /// <param name="inMapDatum">書き込む測地系</param>
        /// <param name="inDirectionRef">撮影方向の基準</param>
        /// <param name="inDirection">撮影方向（真北基準）</param>
        /// <returns>作成できたら true</returns>
        public static bool GetDataModifiedExif(ref byte[] outExif, string inJpgPath, DateTime inTakeDate, int inOrientation,
                                               double inIdo, double inKeido, string inMapDatum, string inDirectionRef, double inDirection)
        {
            try
            {
                // A missing Exif gives a fresh ExifData and a non-JPEG gives null. A corrupt Exif
                // throws and ends in the catch, so outExif keeps its old value.
                ExifData exif = LoadExifForEdit(inJpgPath);
                if (exif == null)
                {
                    return false;
                }
                // The setters only change the in-memory tree, and BuildResult alone turns it into
                // bytes, so the order of the setters does not change the output.
                SetTakeDateTime(exif, inTakeDate);
                SetOrientation(exif, inOrientation);
                SetGpsData(exif, inIdo, inKeido, inMapDatum, inDirectionRef, inDirection);
                // outExif is assigned only on success; on false the caller's array is left as it
                // was.
                return BuildResult(ref outExif, exif);
            }
            catch (Exception ex)
            {
                LogOut("Exif の作成に失敗:" + inJpgPath + " ExceptMsg:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 撮影日時を変更した Exif を作る
        /// </summary>
        /// <param name="outExif">作成した Exif セグメント</param>
        /// <param name="inJpgPath">元の Jpg ファイル（Exif がなければ新規に作る）</param>
        /// <param name="inTakeDate">撮影日時</param>
        /// <returns>作成できたら true</returns>
        public static bool GetDataTakeDateTimeModifiedExif(ref byte[] outExif, string inJpgPath, DateTime inTakeDate)
        {
            try
            {
                // Same load-and-build path as GetDataModifiedExif, but only DateTimeOriginal
                // changes; orientation and GPS are carried over as read.
                ExifData exif = LoadExifForEdit(inJpgPath);
                if (exif == null)
                {
                    return false;
                }
                SetTakeDateTime(exif, inTakeDate);
                return BuildResult(ref outExif, exif);
            }
            catch (Exception ex)
            {
                LogOut("Exif の作成に失敗:" + inJpgPath + " ExceptMsg:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 撮影地点、測地系、撮影方向を変更した Exif を作る
        /// </summary>
        /// <remarks>
        /// 緯度=経度=999 かつ 測地系 "" なら GPS データを削除、撮影方向 -999 なら方向のタグを削除する。
        /// </remarks>
        /// <returns>作成できたら true</returns>
        public static bool GetTakeLatLngDirModifiedExif(ref byte[] outExif, string inJpgPath, double inIdo, double inKeido,
                                                        string inMapDatum, string inDirectionRef, double inDirection)
        {
            try
            {
                // Same path again with only the GPS IFD changed; the removal cases are decided
                // inside SetGpsData.
                ExifData exif = LoadExifForEdit(inJpgPath);
                if (exif == null)
                {
                    return false;
                }
                SetGpsData(exif, inIdo, inKeido, inMapDatum, inDirectionRef, inDirection);
                return BuildResult(ref outExif, exif);
            }
            catch (Exception ex)
            {
                LogOut("Exif の作成に失敗:" + inJpgPath + " ExceptMsg:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 元ファイルの Exif を、編集後（縮小後）の画像に合わせて作る（画素数を合わせ、サムネイルは削除）
        /// </summary>
        /// <param name="outExif">作成した Exif セグメント</param>
        /// <param name="inEditedJpgPath">編集後の Jpg ファイル</param>
        /// <param name="inOriginalJpgPath">元の Jpg ファイル</param>
        /// <param name="inWorkPath">作業用のパス（使わない）</param>
        /// <returns>元ファイルに Exif があり、作成できたら true</returns>
        public static bool GetImageDataSettedExif(ref byte[] outExif, string inEditedJpgPath, string inOriginalJpgPath, string inWorkPath)
        {
            try
            {
                // Unlike LoadExifForEdit, an original without Exif gives false here instead of a
                // new empty Exif.
                byte[] segment = ReadExifSegment(inOriginalJpgPath);
                if (segment == null)
                {
                    return false;
                }
                // A corrupt original makes ParseSegment throw, and the catch reports false.
                ExifData exif = ParseSegment(segment);

                int width, height;
                // The edited file is opened without embedded color management and without
                // image-data validation, which is enough to read its size.
                using (FileStream fs = new FileStream(inEditedJpgPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Image img = Image.FromStream(fs, false, false))
                {
                    width = img.Width;
                    height = img.Height;
                }

                // An original with IFD0 but no Exif IFD gets a minimal one, so the pixel
                // dimensions have an IFD to go into.
                if (exif.ExifSubIfd == null)
                {
                    exif.ExifSubIfd = NewExifSubIfd();
                }
                // Written as LONG whatever the original type was; Set replaces any existing
                // entries with these tags.
                exif.ExifSubIfd.Set(MakeLong(TagPixelXDimension, (uint)width, exif.LittleEndian));
                exif.ExifSubIfd.Set(MakeLong(TagPixelYDimension, (uint)height, exif.LittleEndian));
                // 元画像のサムネイルは編集後の画像と合わないので削除
                exif.Ifd1 = null;
                // Both fields are cleared together, because BuildSegment writes a thumbnail only
                // when Ifd1 and Thumbnail are both set.
                exif.Thumbnail = null;
                return BuildResult(ref outExif, exif);
            }
            catch (Exception ex)
            {
                LogOut("編集後の画像に合わせた Exif の作成に失敗:" + inOriginalJpgPath + " ExceptMsg:" + ex.ToString());
                return false;
            }
        }

        /// <summary>編集用に Jpg の Exif を読み込む。Exif がなければ新規、Jpg でない・Exif が壊れていれば null</summary>
        private static ExifData LoadExifForEdit(string inJpgPath)
        {
            int pos, size, insertPos;
            byte[] segment = null;
            // FileShare.ReadWrite allows reading while another handle has the file open for
            // writing.
            using (FileStream fs = new FileStream(inJpgPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // LocateExif gives 1 with position and size, 0 when no Exif segment is found, and
                // -1 when the data does not start with SOI.
                int result = LocateExif(fs, out pos, out size, out insertPos);
                if (result < 0)
                {
                    LogOut("Jpg ファイルではない:" + inJpgPath);
                    return null;
                }
                if (result > 0)
                {
                    // The bytes are read while the stream is open; parsing happens after it is
                    // closed.
                    segment = ReadBytes(fs, pos, size);
                }
            }
            if (segment == null)
            {
                // Exif がない場合は新規に作る
                return new ExifData();
            }
            // Parsing is not guarded here, so a FormatException reaches the public caller's catch.
            return ParseSegment(segment);
        }

        /// <summary>Exif を書き出して結果に設定する</summary>
        private static bool BuildResult(ref byte[] outExif, ExifData inExif)
        {
            // BuildSegment may remove the thumbnail from inExif to make it fit; it returns null
            // only when the data without a thumbnail is still too large.
            byte[] segment = BuildSegment(inExif);
            if (segment == null)
            {
                LogOut("Exif がセグメントの大きさを超える");
                return false;
            }
            outExif = segment;
            return true;
        }

        /// <summary>新規の Exif IFD（バージョンのみ）</summary>
        private static ExifIfd NewExifSubIfd()
        {
            ExifIfd ifd = new ExifIfd();
            // The version "0230" is stored as four UNDEFINED bytes, small enough to sit inline in
            // the entry.
            ifd.Set(MakeEntry(TagExifVersion, TypeUndefined, 4, Encoding.ASCII.GetBytes("0230")));
            return ifd;
        }

        /// <summary>撮影日時 (0x9003) を設定</summary>
        private static void SetTakeDateTime(ExifData ioExif, DateTime inTakeDate)
        {
            // An Exif IFD is created when the file had none, so the date tag has an IFD to go
            // into.
            if (ioExif.ExifSubIfd == null)
            {
                ioExif.ExifSubIfd = NewExifSubIfd();
            }
            // The invariant culture keeps the separators as colons whatever the user's locale.
            // MakeAscii adds the NUL, giving 20 bytes with Count 20.
            ioExif.ExifSubIfd.Set(MakeAscii(TagDateTimeOriginal, inTakeDate.ToString(ExifDateTimeFormat, CultureInfo.InvariantCulture)));
        }

        /// <summary>向き (0x0112) を設定</summary>
        private static void SetOrientation(ExifData ioExif, int inOrientation)
        {
            // The value goes through class_JpgInfo.checkOrientaion and is stored as one SHORT in
            // IFD0, in the tree's byte order.
            ioExif.Ifd0.Set(MakeShort(TagOrientation, (ushort)class_JpgInfo.checkOrientaion(inOrientation), ioExif.LittleEndian));
        }

        /// <summary>GPS の撮影地点、測地系、撮影方向を設定</summary>
        private static void SetGpsData(ExifData ioExif, double inIdo, double inKeido, string inMapDatum, string inDirectionRef, double inDirection)
        {
            bool le = ioExif.LittleEndian;
            // The "no position" marker is the decimal value of InitData's initial degree
            // structure, the same structure GetExifIdo returns when a file has no position.
            double noPos = class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido);
            // Full removal needs all three conditions: both coordinates equal the marker and the
            // datum is empty. Any other input updates the tags one by one below.
            if (inIdo == noPos && inKeido == noPos && string.IsNullOrEmpty(inMapDatum))
            {
                // 撮影地点の削除：GPS データをすべて削除
                ioExif.GpsIfd = null;
                return;
            }

            if (ioExif.GpsIfd == null)
            {
                ioExif.GpsIfd = new ExifIfd();
            }
            ExifIfd gps = ioExif.GpsIfd;
            // An existing GPS version entry is kept; only a missing one is added, as bytes 2, 2,
            // 0, 0.
            if (gps.Find(TagGpsVersionID) == null)
            {
                gps.Set(MakeEntry(TagGpsVersionID, TypeByte, 4, new byte[] { 2, 2, 0, 0 }));
            }

            // 撮影地点
            if (Math.Abs(inIdo) <= 90 && Math.Abs(inKeido) <= 180)
            {
                // Coordinates must be in range to be written; the inputs are in the world datum.
                Class_GeoLib.DoubleIdoKeido pos;
                pos.Ido = inIdo;
                pos.Keido = inKeido;
                // When the Japanese datum is requested, the world coordinates are converted before
                // writing. This is the reverse of the shift in GetExifLatLngWorld.
                if (inMapDatum == Form1.InitData.Dt.MapDatum_japan)
                {
                    // 日本測地系で書き込む
                    pos = Class_GeoLib.ConverMapDatumW2J(pos);
                }
                // The sign goes into the reference letter and the absolute value into the
                // rationals; -33.5 becomes "S" with 33/1, 30/1, 0/1000.
                gps.Set(MakeAscii(TagGpsLatitudeRef, pos.Ido >= 0 ? "N" : "S"));
                gps.Set(MakeDegree(TagGpsLatitude, pos.Ido, le));
                gps.Set(MakeAscii(TagGpsLongitudeRef, pos.Keido >= 0 ? "E" : "W"));
                gps.Set(MakeDegree(TagGpsLongitude, pos.Keido, le));
            }
            else
            {
                // Coordinates outside the valid ranges remove the four position tags, and datum
                // and direction are still handled below.
                gps.Remove(TagGpsLatitudeRef);
                gps.Remove(TagGpsLatitude);
                gps.Remove(TagGpsLongitudeRef);
                gps.Remove(TagGpsLongitude);
            }

            // 測地系
            if (string.IsNullOrEmpty(inMapDatum))
            {
                // An empty datum removes the tag; any other string is written exactly as given.
                gps.Remove(TagGpsMapDatum);
            }
            else
            {
                gps.Set(MakeAscii(TagGpsMapDatum, inMapDatum));
            }

            // 撮影方向
            if (inDirection == Form1.InitData.Dt.ImgDirection_unknown || inDirection < 0 || inDirection > 360)
            {
                // The unknown marker from InitData, or a value outside 0..360, removes both
                // direction tags.
                gps.Remove(TagGpsImgDirectionRef);
                gps.Remove(TagGpsImgDirection);
            }
            else
            {
                double dir = inDirection;
                string dirRef = Form1.InitData.Dt.ImgDirectionRef_true;
                // Only the magnetic reference is written as magnetic; any other reference,
                // including unknown, is written as true north with the value unchanged.
                if (inDirectionRef == Form1.InitData.Dt.ImgDirectionRef_magnetic)
                {
                    // 磁北基準で書き込む
                    dirRef = Form1.InitData.Dt.ImgDirectionRef_magnetic;
                    Class_GeoLib.DoubleIdoKeido pos;
                    pos.Ido = inIdo;
                    pos.Keido = inKeido;
                    // The conversion uses the world-datum inputs, not pos from the position block
                    // above.
                    dir = Class_GeoLib.trueDirection2magDirection(dir, pos);
                }
                // Stored in hundredths of a degree, and the modulo turns 360 into 0: 359.996
                // rounds to 36000 and becomes 0, while 123.456 becomes 12346/100.
                uint dirValue = (uint)Math.Round(dir * 100) % 36000;
                gps.Set(MakeAscii(TagGpsImgDirectionRef, dirRef));
                gps.Set(MakeRationals(TagGpsImgDirection, new uint[] { dirValue }, new uint[] { 100 }, le));
            }

            // 位置も方向もなくなった GPS データは削除
            bool hasData = false;
            // Version and datum alone do not count as GPS data. When nothing else is left, the
            // whole GPS IFD is dropped so that no GPS pointer is written.
            foreach (ExifEntry e in gps.Entries)
            {
                if (e.Tag != TagGpsVersionID && e.Tag != TagGpsMapDatum)
                {
                    hasData = true;
                }
            }
            if (!hasData)
            {
                ioExif.GpsIfd = null;
            }
        }

        private static ExifEntry MakeEntry(int inTag, ushort inType, uint inCount, byte[] inData)
        {
            // The array is stored by reference, not copied, so the same array must not be handed
            // to another entry.
            ExifEntry e = new ExifEntry();
            e.Tag = (ushort)inTag;
            e.Type = inType;
            e.Count = inCount;
            e.Data = inData;
            return e;
        }

        private static ExifEntry MakeAscii(int inTag, string inValue)
        {
            // Characters outside ASCII are turned into '?' by the ASCII encoder.
            byte[] str = Encoding.ASCII.GetBytes(inValue);
            // One zero byte ends the string and is counted in Count; "N" gives {'N', 0} with Count
            // 2.
            byte[] data = new byte[str.Length + 1];
            Array.Copy(str, data, str.Length);
            return MakeEntry(inTag, TypeAscii, (uint)data.Length, data);
        }

        private static ExifEntry MakeShort(int inTag, ushort inValue, bool le)
        {
            byte[] data = new byte[2];
            Put16(data, 0, inValue, le);
            return MakeEntry(inTag, TypeShort, 1, data);
        }

        private static ExifEntry MakeLong(int inTag, uint inValue, bool le)
        {
            byte[] data = new byte[4];
            Put32(data, 0, inValue, le);
            return MakeEntry(inTag, TypeLong, 1, data);
        }

        private static ExifEntry MakeRationals(int inTag, uint[] inNum, uint[] inDen, bool le)
        {
            // Each pair takes eight bytes, numerator first, so inDen must be at least as long as
            // inNum.
            byte[] data = new byte[inNum.Length * 8];
            for (int i = 0; i < inNum.Length; i++)
            {
                Put32(data, i * 8, inNum[i], le);
                Put32(data, i * 8 + 4, inDen[i], le);
            }
            return MakeEntry(inTag, TypeRational, (uint)inNum.Length, data);
        }

        /// <summary>度の値の絶対値を 度/1, 分/1, 秒/1000 の有理数3つにする</summary>
        private static ExifEntry MakeDegree(int inTag, double inValue, bool le)
        {
            // The work is done in thousandths of an arc-second so rounding happens only once;
            // 35.6812 gives total 128452320.
            long total = (long)Math.Round(Math.Abs(inValue) * 3600 * 1000);
            // From that total: degrees 35, minutes 2140 % 60 = 40, and seconds 52320, written as
            // 35/1, 40/1, 52320/1000.
            uint deg = (uint)(total / 3600000);
            uint min = (uint)(total / 60000 % 60);
            // Seconds keep three decimals because the denominator is 1000, so the largest seconds
            // value is 59999/1000.
            uint sec = (uint)(total % 60000);
            return MakeRationals(inTag, new uint[] { deg, min, sec }, new uint[] { 1, 1, 1000 }, le);
        }
        #endregion

        #region Exif セグメントの読み書き
        /// <summary>
        /// Jpg ファイル内の Exif セグメントの位置と大きさを返す
        /// </summary>
        /// <param name="inJpgPath">Jpg ファイル</param>
        /// <returns>{位置, 大きさ}（FF E1 マーカーからセグメント末尾まで）、なければ {0, 0}</returns>
        public static int[] GetExifPosSize(string inJpgPath)
        {
            // {0, 0} stands for no Exif, a non-JPEG or a read error; a found segment always has a
            // non-zero size.
            int[] result = new int[] { 0, 0 };
            try
            {
                using (FileStream fs = new FileStream(inJpgPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    int pos, size, insertPos;
                    // The size includes the two marker bytes; a length field of 0x1234 gives
                    // 0x1236.
                    if (LocateExif(fs, out pos, out size, out insertPos) > 0)
                    {
                        result[0] = pos;
                        result[1] = size;
                    }
                }
            }
            catch (Exception ex)
            {
                LogOut("Exif の位置を取得できない:" + inJpgPath + " ExceptMsg:" + ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// Jpg ファイルの指定範囲（Exif セグメント）を ReplaceExif に渡せる形で読み出す
        /// </summary>
        /// <param name="inJpgPath">Jpg ファイル</param>
        /// <param name="inPos">GetExifPosSize の位置</param>
        /// <param name="inSize">GetExifPosSize の大きさ</param>
        /// <returns>Exif セグメント、読めなければ null</returns>
        public static byte[] GetExifAreaData(string inJpgPath, int inPos, int inSize)
        {
            try
            {
                using (FileStream fs = new FileStream(inJpgPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The range is not checked for Exif content, since ReplaceExif checks the
                    // shape. A range past the end of the file throws EndOfStreamException, which
                    // gives null.
                    return ReadBytes(fs, inPos, inSize);
                }
            }
            catch (Exception ex)
            {
                LogOut("Exif データを読み出せない:" + inJpgPath + " ExceptMsg:" + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Exif セグメントを差し替えたファイルを作る（画像データはそのまま）
        /// </summary>
        /// <param name="inSrcPath">元の Jpg ファイル</param>
        /// <param name="inDstPath">作成するファイル（存在しないこと）</param>
        /// <param name="inExif">新しい Exif セグメント、空の配列なら Exif を削除</param>
        /// <returns>成功したら true。失敗したら作りかけのファイルは残さない</returns>
        public static bool ReplaceExif(string inSrcPath, string inDstPath, byte[] inExif)
        {
            // Null is refused and an empty array asks for the Exif to be removed. A non-empty
            // array must start with FF E1, and its big-endian length field plus 2 must equal its
            // length: a field of 0x0010 needs exactly 18 bytes, the shape BuildSegment produces.
            if (inExif == null)
            {
                return false;
            }
            // 渡されたデータが Exif セグメント（FF E1 + 長さ）の形か確認
            if (inExif.Length > 0 &&
                (inExif.Length < 4 || inExif[0] != 0xFF || inExif[1] != 0xE1 || ((inExif[2] << 8) | inExif[3]) + 2 != inExif.Length))
            {
                LogOut("差し替える Exif データの形式が正しくない");
                return false;
            }
            bool created = false;
            try
            {
                // CreateNew below also fails on an existing file; this check returns false earlier
                // with its own log message.
                if (File.Exists(inDstPath))
                {
                    LogOut("差し替え先のファイルが既にある:" + inDstPath);
                    return false;
                }
                // The whole source is loaded so the new file can be written as three slices of one
                // array.
                byte[] src = File.ReadAllBytes(inSrcPath);
                int pos, size, insertPos;
                int result;
                using (MemoryStream ms = new MemoryStream(src))
                {
                    // The same scanner used for files runs on the in-memory copy, so pos, size and
                    // insertPos index into src.
                    result = LocateExif(ms, out pos, out size, out insertPos);
                }
                if (result < 0)
                {
                    LogOut("Jpg ファイルではない:" + inSrcPath);
                    return false;
                }
                if (result == 0)
                {
                    // Exif がなければ SOI(と APP0)の後ろに挿入
                    pos = insertPos;
                    // With size 0 nothing from the source is skipped, and with an empty inExif as
                    // well the output equals the input.
                    size = 0;
                }
                using (FileStream fo = new FileStream(inDstPath, FileMode.CreateNew, FileAccess.Write))
                {
                    // The flag is set only after the file has been opened, so the cleanup never
                    // deletes a file this call did not create.
                    created = true;
                    // The output is the part before the old segment, then the new segment, then
                    // everything after the old one. An old segment at 2 with size 500 keeps bytes
                    // 0..1 and 502 to the end.
                    fo.Write(src, 0, pos);
                    fo.Write(inExif, 0, inExif.Length);
                    fo.Write(src, pos + size, src.Length - pos - size);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogOut("Exif の差し替えに失敗:" + inSrcPath + " -> " + inDstPath + " ExceptMsg:" + ex.ToString());
                if (created)
                {
                    try
                    {
                        // A partial output is deleted so that a failed call leaves no destination
                        // file; a failed delete is only logged.
                        File.Delete(inDstPath);
                    }
                    catch (Exception ex2)
                    {
                        LogOut("作りかけのファイルを削除できない:" + inDstPath + " ExceptMsg:" + ex2.ToString());
                    }
                }
                return false;
            }
        }

        /// <summary>ファイルの Exif セグメントを読む。Jpg でない、または Exif がなければ null</summary>
        private static byte[] ReadExifSegment(string inJpgPath)
        {
            // An empty path or a missing file gives null instead of an exception. This is the case
            // for instances made with only a bitmap.
            if (string.IsNullOrEmpty(inJpgPath) || !File.Exists(inJpgPath))
            {
                return null;
            }
            using (FileStream fs = new FileStream(inJpgPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                int pos, size, insertPos;
                // "No Exif" (0) and "not a JPEG" (-1) both give null.
                if (LocateExif(fs, out pos, out size, out insertPos) <= 0)
                {
                    return null;
                }
                return ReadBytes(fs, pos, size);
            }
        }

        private static byte[] ReadBytes(Stream inStream, int inPos, int inSize)
        {
            // Stream.Read may return fewer bytes than asked for, so the loop reads until inSize
            // bytes have arrived or the stream ends.
            byte[] data = new byte[inSize];
            inStream.Position = inPos;
            int read = 0;
            while (read < inSize)
            {
                int n = inStream.Read(data, read, inSize - read);
                if (n <= 0)
                {
                    // A short file is an error here rather than a cut-off array.
                    throw new EndOfStreamException("ファイルの終わりを超えて読もうとした");
                }
                read += n;
            }
            return data;
        }

        /// <summary>
        /// Jpg のマーカーをたどって Exif の APP1 セグメントを探す
        /// </summary>
        /// <param name="inStream">Jpg データ</param>
        /// <param name="outPos">Exif セグメントの位置（FF E1 の位置）</param>
        /// <param name="outSize">Exif セグメントの大きさ（マーカーを含む）</param>
        /// <param name="outInsertPos">Exif がない場合に挿入する位置（SOI の後、先頭が APP0 ならその後）</param>
        /// <returns>1:あり 0:なし -1:Jpg でない</returns>
        private static int LocateExif(Stream inStream, out int outPos, out int outSize, out int outInsertPos)
        {
            outPos = 0;
            outSize = 0;
            // The default insert point is right after SOI (FF D8).
            outInsertPos = 2;
            // The stream is rewound, so earlier reads on it do not matter.
            inStream.Position = 0;
            if (inStream.ReadByte() != 0xFF || inStream.ReadByte() != 0xD8)
            {
                return -1;
            }
            bool first = true;
            while (true)
            {
                // A byte other than FF where a marker should start means the segment chain is
                // broken; this is reported as "no Exif", not "not JPEG".
                if (inStream.ReadByte() != 0xFF)
                {
                    return 0;
                }
                int marker;
                do
                {
                    // Extra FF fill bytes before a marker code are skipped.
                    marker = inStream.ReadByte();
                } while (marker == 0xFF);
                if (marker < 0)
                {
                    return 0;
                }
                // Points at the FF just before the marker code, which is where the segment starts.
                long markerPos = inStream.Position - 2;
                // TEM and RST0-RST7/SOI carry no length field, so the scan goes straight to the
                // next marker.
                if (marker == 0x01 || (marker >= 0xD0 && marker <= 0xD8))
                {
                    // 長さを持たないマーカー
                    continue;
                }
                // SOS starts the entropy-coded data and EOI ends the image; nothing after them is
                // scanned, so an Exif placed later is not found.
                if (marker == 0xDA || marker == 0xD9)
                {
                    // 画像データの開始または終了（Exif なし）
                    return 0;
                }
                int hi = inStream.ReadByte();
                int lo = inStream.ReadByte();
                if (hi < 0 || lo < 0)
                {
                    return 0;
                }
                // The length is big-endian and counts its own two bytes but not the marker, so the
                // next marker is at markerPos + 2 + length.
                int length = (hi << 8) | lo;
                if (length < 2)
                {
                    return 0;
                }
                // A length of 8 is the least that holds the two length bytes plus the six-byte
                // "Exif\0\0" header.
                if (marker == 0xE1 && length >= 8)
                {
                    byte[] head = new byte[6];
                    if (inStream.Read(head, 0, 6) == 6 &&
                        head[0] == 'E' && head[1] == 'x' && head[2] == 'i' && head[3] == 'f' && head[4] == 0 && head[5] == 0)
                    {
                        // A segment that claims to run past the end of the stream is treated as
                        // absent.
                        if (markerPos + 2 + length > inStream.Length)
                        {
                            return 0;
                        }
                        outPos = (int)markerPos;
                        // The size also covers the two marker bytes; a length of 0x1234 gives
                        // 0x1236.
                        outSize = length + 2;
                        return 1;
                    }
                }
                // Only an APP0 that is the very first segment moves the insert point; an APP0 at 2
                // with length 16 moves it to 20.
                if (first && marker == 0xE0)
                {
                    outInsertPos = (int)(markerPos + 2 + length);
                }
                first = false;
                // Seeking by the length also undoes the six bytes read for the Exif header check
                // of a non-Exif APP1.
                inStream.Position = markerPos + 2 + length;
            }
        }

        /// <summary>Exif セグメントを解析する（構造が壊れていれば例外）</summary>
        private static ExifData ParseSegment(byte[] inSegment)
        {
            // TIFF data starts 10 bytes in, after FF E1, two length bytes and "Exif\0\0"; every
            // IFD offset is counted from that point.
            const int tiffBase = 10;
            // At least the 8-byte TIFF header must be present.
            if (inSegment.Length < tiffBase + 8)
            {
                throw new FormatException("Exif セグメントが短すぎる");
            }
            byte[] t = new byte[inSegment.Length - tiffBase];
            // Copying into t makes every TIFF offset a zero-based index into one array.
            Array.Copy(inSegment, tiffBase, t, 0, t.Length);

            ExifData exif = new ExifData();
            if (t[0] == 'I' && t[1] == 'I')
            {
                exif.LittleEndian = true;
            }
            else if (t[0] == 'M' && t[1] == 'M')
            {
                exif.LittleEndian = false;
            }
            else
            {
                throw new FormatException("TIFF のバイト順が不明");
            }
            bool le = exif.LittleEndian;
            // 42 is the TIFF magic number, read in the header's byte order.
            if (Get16(t, 2, le) != 42)
            {
                throw new FormatException("TIFF の識別子が正しくない");
            }

            long next;
            // next receives IFD0's next-IFD offset, which is where IFD1 is read from.
            exif.Ifd0 = ReadIfd(t, Get32(t, 4, le), le, out next);

            // TakePointer removes the pointer tags from IFD0, so only real values remain for
            // editing.
            long exifPos = exif.Ifd0.TakePointer(TagExifIfdPointer, le);
            long gpsPos = exif.Ifd0.TakePointer(TagGpsIfdPointer, le);
            long dummy;
            // A bad Exif, Interop or GPS offset makes ReadIfd throw and fails the whole parse,
            // unlike IFD1 below.
            if (exifPos >= 0)
            {
                exif.ExifSubIfd = ReadIfd(t, exifPos, le, out dummy);
                long interopPos = exif.ExifSubIfd.TakePointer(TagInteropIfdPointer, le);
                if (interopPos >= 0)
                {
                    exif.InteropIfd = ReadIfd(t, interopPos, le, out dummy);
                }
            }
            if (gpsPos >= 0)
            {
                exif.GpsIfd = ReadIfd(t, gpsPos, le, out dummy);
            }

            // IFD1（サムネイル）は読めなければ捨てる
            if (next > 0)
            {
                // Errors in IFD1 are only logged; the rest of the Exif is still returned, without
                // a thumbnail.
                try
                {
                    ExifIfd ifd1 = ReadIfd(t, next, le, out dummy);
                    long thumbPos = ifd1.TakePointer(TagThumbnailOffset, le);
                    long thumbLen = -1;
                    ExifEntry lenEntry = ifd1.Find(TagThumbnailLength);
                    // The length tag is removed too, because BuildSegment adds a new one from
                    // Thumbnail.Length.
                    ifd1.Remove(TagThumbnailLength);
                    if (lenEntry != null && lenEntry.Type == TypeLong)
                    {
                        thumbLen = Get32(lenEntry.Data, 0, le);
                    }
                    else if (lenEntry != null && lenEntry.Type == TypeShort)
                    {
                        thumbLen = Get16(lenEntry.Data, 0, le);
                    }
                    // The thumbnail is kept only when offset and length are positive, the bytes
                    // lie inside the TIFF data and the IFD has no strip offsets. Otherwise Ifd1
                    // stays null and is dropped on rewrite.
                    if (thumbPos > 0 && thumbLen > 0 && thumbPos + thumbLen <= t.Length && ifd1.Find(TagStripOffsets) == null)
                    {
                        exif.Thumbnail = new byte[thumbLen];
                        Array.Copy(t, thumbPos, exif.Thumbnail, 0, thumbLen);
                        exif.Ifd1 = ifd1;
                    }
                }
                catch (Exception ex)
                {
                    LogOut("サムネイルの IFD を読めない ExceptMsg:" + ex.Message);
                }
            }
            return exif;
        }

        /// <summary>IFD を読む。値の位置がおかしいエントリは捨てる</summary>
        private static ExifIfd ReadIfd(byte[] t, long inOffset, bool le, out long outNext)
        {
            // An offset below 8 would point into the TIFF header.
            if (inOffset < 8 || inOffset + 2 > t.Length)
            {
                throw new FormatException("IFD の位置が範囲外");
            }
            int off = (int)inOffset;
            // The entry count is 16 bits, and each entry is 12 bytes: tag, type, count, then the
            // value or its offset.
            int count = Get16(t, off, le);
            // Count 5 at offset 8 needs 8 + 2 + 60 = 70 bytes; a shorter t throws.
            if (off + 2 + 12 * count > t.Length)
            {
                throw new FormatException("IFD のエントリ数が範囲外");
            }
            ExifIfd ifd = new ExifIfd();
            for (int i = 0; i < count; i++)
            {
                int p = off + 2 + 12 * i;
                ushort type = Get16(t, p + 2, le);
                // An unknown type has size 0, so the entry is skipped and is lost on rewrite.
                int typeSize = TypeSize(type);
                if (typeSize == 0)
                {
                    continue;
                }
                uint cnt = Get32(t, p + 4, le);
                // The product is computed as long so a huge count times 8 cannot overflow.
                long len = (long)cnt * typeSize;
                // Values of up to four bytes sit inline in the last four bytes of the entry;
                // larger ones are at the offset stored there.
                long dataPos = (len <= 4) ? (long)(p + 8) : Get32(t, p + 8, le);
                // An entry whose value would run past the data is skipped rather than failing the
                // IFD.
                if (len > t.Length || dataPos + len > t.Length)
                {
                    continue;
                }
                ExifEntry e = new ExifEntry();
                e.Tag = Get16(t, p, le);
                e.Type = type;
                e.Count = cnt;
                e.Data = new byte[len];
                // Only the value bytes are kept, not the old offset, because WriteIfd places the
                // values anew.
                Array.Copy(t, dataPos, e.Data, 0, len);
                ifd.Entries.Add(e);
            }
            int nextPos = off + 2 + 12 * count;
            // A missing next-offset field counts as "no next IFD".
            outNext = (nextPos + 4 <= t.Length) ? Get32(t, nextPos, le) : 0;
            return ifd;
        }

        /// <summary>
        /// Exif を APP1 セグメント（FF E1 + 長さ + "Exif\0\0" + TIFF）に書き出す。IFD のオフセットは作り直す
        /// </summary>
        /// <returns>セグメント。64KB を超える場合はサムネイルを外し、それでも超えれば null</returns>
        private static byte[] BuildSegment(ExifData inExif)
        {
            bool le = inExif.LittleEndian;
            // The thumbnail is written only when IFD1 and its data are both present.
            bool hasThumb = inExif.Ifd1 != null && inExif.Thumbnail != null;

            // The lists are copies, so the pointer entries added below do not go into the caller's
            // IFDs and repeated builds from one tree do not pile them up.
            List<ExifEntry> ifd0 = new List<ExifEntry>(inExif.Ifd0.Entries);
            List<ExifEntry> exifIfd = inExif.ExifSubIfd == null ? null : new List<ExifEntry>(inExif.ExifSubIfd.Entries);
            // The Interop IFD is written only when an Exif IFD exists, since its pointer lives
            // there.
            List<ExifEntry> interopIfd = (exifIfd == null || inExif.InteropIfd == null) ? null : new List<ExifEntry>(inExif.InteropIfd.Entries);
            List<ExifEntry> gpsIfd = inExif.GpsIfd == null ? null : new List<ExifEntry>(inExif.GpsIfd.Entries);
            List<ExifEntry> ifd1 = hasThumb ? new List<ExifEntry>(inExif.Ifd1.Entries) : null;

            // IFD を指すエントリ（値は後で設定）
            ExifEntry exifPointer = MakeLong(TagExifIfdPointer, 0, le);
            // Pointer entries start at 0. As 4-byte LONGs they sit inline, so their final values
            // change no size.
            ExifEntry gpsPointer = MakeLong(TagGpsIfdPointer, 0, le);
            ExifEntry interopPointer = MakeLong(TagInteropIfdPointer, 0, le);
            ExifEntry thumbPointer = MakeLong(TagThumbnailOffset, 0, le);
            if (exifIfd != null) ifd0.Add(exifPointer);
            if (gpsIfd != null) ifd0.Add(gpsPointer);
            if (interopIfd != null) exifIfd.Add(interopPointer);
            if (ifd1 != null)
            {
                ifd1.Add(thumbPointer);
                // Both thumbnail tags are added again here because ParseSegment removed them from
                // Ifd1.
                ifd1.Add(MakeLong(TagThumbnailLength, (uint)inExif.Thumbnail.Length, le));
            }

            // 配置：ヘッダ, IFD0, Exif IFD, 互換性 IFD, GPS IFD, IFD1, サムネイル
            int off0 = 8;
            // Each IFD starts where the previous one's entries and out-of-line values end. An IFD0
            // with 10 entries and one 20-byte value takes 2 + 120 + 4 + 20 = 146 bytes, so the
            // Exif IFD starts at 154.
            int offExif = off0 + IfdSize(ifd0);
            int offInterop = offExif + IfdSize(exifIfd);
            int offGps = offInterop + IfdSize(interopIfd);
            int off1 = offGps + IfdSize(gpsIfd);
            int offThumb = off1 + IfdSize(ifd1);
            // An absent IFD has size 0, so its offset falls on the start of the next one.
            int tiffSize = offThumb + (hasThumb ? inExif.Thumbnail.Length : 0);

            // The APP1 length field is 16 bits and also counts the 2 length bytes and the 6-byte
            // header, so tiffSize may be at most 65527.
            if (tiffSize + 8 > 0xFFFF)
            {
                if (hasThumb)
                {
                    // The thumbnail is removed from inExif itself, not just from this build, and
                    // the layout is done once more; that second pass cannot recurse because
                    // hasThumb is then false.
                    inExif.Ifd1 = null;
                    inExif.Thumbnail = null;
                    return BuildSegment(inExif);
                }
                return null;
            }

            // The offsets go into the Data arrays of the pointer entries, which are the same
            // objects held in the copied lists.
            Put32(exifPointer.Data, 0, (uint)offExif, le);
            Put32(gpsPointer.Data, 0, (uint)offGps, le);
            Put32(interopPointer.Data, 0, (uint)offInterop, le);
            Put32(thumbPointer.Data, 0, (uint)offThumb, le);

            const int tiffBase = 10;
            byte[] seg = new byte[tiffBase + tiffSize];
            seg[0] = 0xFF;
            seg[1] = 0xE1;
            // The JPEG segment length is big-endian whatever byte order the TIFF data uses.
            Put16(seg, 2, (ushort)(tiffSize + 8), false);
            // Bytes 8 and 9 stay zero from array creation and complete "Exif\0\0".
            Encoding.ASCII.GetBytes("Exif").CopyTo(seg, 4);
            seg[tiffBase] = seg[tiffBase + 1] = (byte)(le ? 'I' : 'M');
            Put16(seg, tiffBase + 2, 42, le);
            Put32(seg, tiffBase + 4, (uint)off0, le);

            // Only IFD0 links to a next IFD, namely IFD1 when present; all others end with 0.
            WriteIfd(seg, tiffBase, off0, ifd0, ifd1 != null ? off1 : 0, le);
            WriteIfd(seg, tiffBase, offExif, exifIfd, 0, le);
            WriteIfd(seg, tiffBase, offInterop, interopIfd, 0, le);
            WriteIfd(seg, tiffBase, offGps, gpsIfd, 0, le);
            WriteIfd(seg, tiffBase, off1, ifd1, 0, le);
            if (hasThumb)
            {
                Array.Copy(inExif.Thumbnail, 0, seg, tiffBase + offThumb, inExif.Thumbnail.Length);
            }
            return seg;
        }

        /// <summary>IFD とその値の領域の大きさ</summary>
        private static int IfdSize(List<ExifEntry> inEntries)
        {
            if (inEntries == null)
            {
                return 0;
            }
            // 2 bytes of count, 12 per entry and 4 for the next-IFD offset.
            int size = 2 + 12 * inEntries.Count + 4;
            foreach (ExifEntry e in inEntries)
            {
                if (e.Data.Length > 4)
                {
                    // Out-of-line values are padded to an even length, so 5 bytes take 6; this
                    // must match the advance in WriteIfd.
                    size += (e.Data.Length + 1) & ~1;
                }
            }
            return size;
        }

        /// <summary>IFD をタグ順に書き込む。4バイトを超える値は IFD の直後に置く</summary>
        private static void WriteIfd(byte[] ioBuf, int inBase, int inOffset, List<ExifEntry> inEntries, int inNext, bool le)
        {
            if (inEntries == null)
            {
                return;
            }
            // 同じタグは元の順序のまま、タグ番号順に並べる
            List<ExifEntry> sorted = new List<ExifEntry>();
            foreach (ExifEntry e in inEntries)
            {
                // Stable insertion sort: each entry goes after every entry whose tag is less than
                // or equal to its own, so duplicate tags keep their input order.
                int i = sorted.Count;
                while (i > 0 && sorted[i - 1].Tag > e.Tag) i--;
                sorted.Insert(i, e);
            }
            int p = inBase + inOffset;
            // Out-of-line values start right after the entry table and next pointer, in sorted
            // order, which adds up to the size IfdSize counted.
            int dataOff = inOffset + 2 + 12 * sorted.Count + 4;
            Put16(ioBuf, p, (ushort)sorted.Count, le);
            for (int i = 0; i < sorted.Count; i++)
            {
                ExifEntry e = sorted[i];
                int q = p + 2 + 12 * i;
                Put16(ioBuf, q, e.Tag, le);
                Put16(ioBuf, q + 2, e.Type, le);
                Put32(ioBuf, q + 4, e.Count, le);
                if (e.Data.Length <= 4)
                {
                    // An inline value shorter than 4 bytes leaves the rest of the field zero, as
                    // it was when the buffer was created.
                    Array.Copy(e.Data, 0, ioBuf, q + 8, e.Data.Length);
                }
                else
                {
                    // The stored offset is relative to the TIFF header, while the copy target adds
                    // inBase to address the segment array.
                    Put32(ioBuf, q + 8, (uint)dataOff, le);
                    Array.Copy(e.Data, 0, ioBuf, inBase + dataOff, e.Data.Length);
                    // Even padding again; the pad byte stays 0.
                    dataOff += (e.Data.Length + 1) & ~1;
                }
            }
            // The next-IFD offset follows the last entry.
            Put32(ioBuf, p + 2 + 12 * sorted.Count, (uint)inNext, le);
        }

        /// <summary>TIFF の型の1要素のバイト数（不明な型は 0）</summary>
        private static int TypeSize(ushort inType)
        {
            // Element sizes by TIFF type code: 1, 2, 6 and 7 take one byte; 3 and 8 two; 4, 9, 11
            // and 13 four; 5, 10 and 12 eight.
            switch (inType)
            {
                case 1: case 2: case 6: case 7: return 1;
                case 3: case 8: return 2;
                case 4: case 9: case 11: case 13: return 4;
                case 5: case 10: case 12: return 8;
                default: return 0;
            }
        }

        private static ushort Get16(byte[] b, int p, bool le)
        {
            // "II" data is low byte first, so bytes 34 12 read as 0x1234, while "MM" reads them as
            // 0x3412.
            return le ? (ushort)(b[p] | (b[p + 1] << 8)) : (ushort)((b[p] << 8) | b[p + 1]);
        }

        private static uint Get32(byte[] b, int p, bool le)
        {
            // The same rule over four bytes. The result is unsigned, and callers cast it to int
            // for signed types.
            return le ? (uint)(b[p] | (b[p + 1] << 8) | (b[p + 2] << 16) | (b[p + 3] << 24))
                      : (uint)((b[p] << 24) | (b[p + 1] << 16) | (b[p + 2] << 8) | b[p + 3]);
        }

        private static void Put16(byte[] b, int p, ushort v, bool le)
        {
            // Mirror of Get16: the low byte goes first for little-endian.
            if (le)
            {
                b[p] = (byte)v; b[p + 1] = (byte)(v >> 8);
            }
            else
            {
                b[p] = (byte)(v >> 8); b[p + 1] = (byte)v;
            }
        }

        private static void Put32(byte[] b, int p, uint v, bool le)
        {
            // Mirror of Get32; each cast keeps the lowest byte of the shifted value.
            if (le)
            {
                b[p] = (byte)v; b[p + 1] = (byte)(v >> 8); b[p + 2] = (byte)(v >> 16); b[p + 3] = (byte)(v >> 24);
            }
            else
            {
                b[p] = (byte)(v >> 24); b[p + 1] = (byte)(v >> 16); b[p + 2] = (byte)(v >> 8); b[p + 3] = (byte)v;
            }
        }
        #endregion

        #region バックアップ・一時ファイル
        /// <summary>
        /// バックアップフォルダのパス（作成はしない）
        /// </summary>
        public static string GetBackUpFileDir()
        {
            // The folder lies under Form1.CheckOs.InitSaveDir and is not created here;
            // FreeFilePath creates it.
            return Path.Combine(Form1.CheckOs.InitSaveDir, BackUpDirName);
        }

        /// <summary>
        /// バックアップフォルダ内の、まだ使われていない同じ拡張子のファイルパスを返す（フォルダは作成する）
        /// </summary>
        /// <param name="inPath">元ファイルのパス、またはファイル名</param>
        public static string BackUpFilePath(string inPath)
        {
            // Only the name part of inPath is used, so a bare file name works as well.
            return FreeFilePath(GetBackUpFileDir(), inPath);
        }

        /// <summary>
        /// 一時編集用フォルダ内の、まだ使われていない同じ拡張子のファイルパスを返す（フォルダは作成する）
        /// </summary>
        /// <param name="inPath">元ファイルのパス</param>
        public static string TmpEditFilePath(string inPath)
        {
            return FreeFilePath(Path.Combine(Form1.CheckOs.InitSaveDir, TmpEditDirName), inPath);
        }

        /// <summary>
        /// 終了時にバックアップと一時編集用のファイルをごみ箱へ移す（Windows 以外は削除）。例外は出さない
        /// </summary>
        public static void MoveBackUpFileToDustbox()
        {
            string[] dirs;
            try
            {
                // Path building is guarded because it reads Form1 state; a failure here ends the
                // method.
                dirs = new string[] { GetBackUpFileDir(), Path.Combine(Form1.CheckOs.InitSaveDir, TmpEditDirName) };
            }
            catch (Exception ex)
            {
                LogOut("バックアップフォルダが分からない ExceptMsg:" + ex.ToString());
                return;
            }
            foreach (string dir in dirs)
            {
                try
                {
                    // A folder that was never created is skipped quietly.
                    if (!Directory.Exists(dir))
                    {
                        continue;
                    }
                    // Files in subfolders are included, but the folders themselves stay in place.
                    foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                    {
                        try
                        {
                            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                            {
                                // On Windows NT each file is sent to the recycle bin through the
                                // VisualBasic FileSystem API, which shows a dialog only on errors.
                                Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(file,
                                    Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                                    Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                            }
                            else
                            {
                                // On other platforms the file is deleted outright.
                                File.Delete(file);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A file that fails is logged and the loop goes on to the next one.
                            LogOut("バックアップファイルを消去できない:" + file + " ExceptMsg:" + ex.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogOut("バックアップフォルダを消去できない:" + dir + " ExceptMsg:" + ex.ToString());
                }
            }
        }

        /// <summary>フォルダを作成し、その中のまだ使われていないファイルパス（名前_番号.拡張子）を返す</summary>
        private static string FreeFilePath(string inDir, string inPath)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(inDir);
            // "\" 区切りのパスも受けるので、ファイル名は両方の区切り文字で切り出す
            string name = inPath.Substring(inPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            // "C:\pics\a.jpg" gives name "a.jpg", ext ".jpg" and body "a" on any platform.
            string ext = Path.GetExtension(name);
            string body = Path.GetFileNameWithoutExtension(name);
            string path = Path.Combine(inDir, name);
            // Numbering starts at 1 and also skips names taken by folders: a.jpg, then a_1.jpg,
            // a_2.jpg, and so on until a free name is found.
            for (int i = 1; File.Exists(path) || Directory.Exists(path); i++)
            {
                path = Path.Combine(inDir, body + "_" + i.ToString() + ext);
            }
            return path;
        }
        #endregion

        /// <summary>ログ出力（ログが使えなくても例外は出さない）</summary>
        private static void LogOut(string inMsg)
        {
            try
            {
                // Logging goes through Form1.LogOut, and any exception from it is swallowed so a
                // logging failure cannot break the caller.
                Form1.LogOut.LogStringOut("Class_BitmapFileCont", inMsg);
            }
            catch (Exception)
            {
            }
        }
    }
}
