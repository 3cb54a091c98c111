/*
 * Builds JPEG files with hand-assembled EXIF APP1 segments and checks how Class_BitmapFileCont and
 * Class_FileJpgInfo read them, rewrite them and carry them across copies. Segment lays out a TIFF
 * structure byte by byte in either byte order, CameraExif and the per-test arrays supply its tag
 * entries, and Photo splices the result into a fresh JPEG through ReplaceExif. Edit tests follow
 * the program's own write path: a Get...ModifiedExif call builds a new segment from the current
 * file, then WriteBack moves the file to the backup area and rewrites it. WithoutExif compares the
 * bytes outside the segment before and after, so a rewrite that touched the image data fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace RensaVio.Tests
{
    public class BitmapFileContTests
    {
        /// <summary>
        /// Timestamp written by the edit tests; each one reads it back with a DateTime.MinValue
        /// default, so a missing tag shows up as MinValue instead of matching.
        /// </summary>
        private static readonly DateTime Take = new DateTime(2009, 7, 22, 10, 55, 31);

        #region hand-made EXIF
        /// <summary>
        /// One IFD entry as it will sit on disk: Data already holds the value in the segment's byte
        /// order, so Segment copies it unchanged.
        /// </summary>
        private struct E
        {
            public ushort Tag, Type;
            /// <summary>
            /// Count is in units of the type, not bytes: 2 for a one-character ASCII string with
            /// its NUL, 3 for a degree/minute/second rational triple.
            /// </summary>
            public uint Count;
            public byte[] Data;
        }

        /// <summary>
        /// Only the low 16 bits are kept; 42 gives 2A 00 little-endian and 00 2A big-endian.
        /// </summary>
        private static byte[] U16(int v, bool le) { return le ? new[] { (byte)v, (byte)(v >> 8) } : new[] { (byte)(v >> 8), (byte)v }; }
        /// <summary>
        /// Bytes are built low first and reversed for big-endian; a negative value keeps its two's
        /// complement bits, so -1 becomes FF FF FF FF, as an SRATIONAL numerator needs.
        /// </summary>
        private static byte[] U32(long v, bool le) { byte[] b = { (byte)v, (byte)(v >> 8), (byte)(v >> 16), (byte)(v >> 24) }; if (!le) Array.Reverse(b); return b; }

        /// <summary>
        /// The terminating NUL is counted, so "N" takes 2 bytes and fits inline, while longer
        /// strings go to the data area.
        /// </summary>
        private static E Ascii(int tag, string s) { byte[] d = Encoding.ASCII.GetBytes(s + "\0"); return new E { Tag = (ushort)tag, Type = 2, Count = (uint)d.Length, Data = d }; }
        /// <summary>
        /// Two zero bytes pad the SHORT so the inline value field is filled to 4 bytes, value
        /// first.
        /// </summary>
        private static E Short(int tag, int v, bool le) { return new E { Tag = (ushort)tag, Type = 3, Count = 1, Data = U16(v, le).Concat(new byte[2]).ToArray() }; }
        private static E Long(int tag, long v, bool le) { return new E { Tag = (ushort)tag, Type = 4, Count = 1, Data = U32(v, le) }; }

        /// <summary>RATIONAL (type 5) or SRATIONAL (10) values given as num, den pairs.</summary>
        private static E Rat(int tag, bool le, int type, params long[] numDen)
        {
            // Count is the number of pairs, so three pairs give Count 3 and 24 data bytes, which
            // are always stored out of line.
            return new E { Tag = (ushort)tag, Type = (ushort)type, Count = (uint)(numDen.Length / 2), Data = numDen.SelectMany(v => U32(v, le)).ToArray() };
        }

        /// <summary>APP1 segment: IFD0 (+Exif/GPS pointers), Exif IFD, GPS IFD, optional IFD1 with a JPEG thumbnail.</summary>
        private static byte[] Segment(bool le, E[] ifd0, E[] exif, E[] gps, byte[] thumb = null)
        {
            // IFD0 comes first; later lists follow in the order Exif, GPS, thumbnail IFD, which is
            // the order pos and k rely on.
            var lists = new List<List<E>> { new List<E>(ifd0) };
            // Pointer entries are added with 0 first so IFD0 already has its final entry count
            // when the offsets are measured; the real offsets are patched in below.
            if (exif != null) { lists[0].Add(Long(0x8769, 0, le)); lists.Add(exif.ToList()); }
            if (gps != null) { lists[0].Add(Long(0x8825, 0, le)); lists.Add(gps.ToList()); }
            // The thumbnail IFD holds the JPEG offset, still a placeholder here, and the
            // thumbnail's byte length.
            if (thumb != null) lists.Add(new List<E> { Long(0x0201, 0, le), Long(0x0202, thumb.Length, le) });
            int[] pos = new int[lists.Count];
            // Offsets are relative to the TIFF header, which takes 8 bytes, so the first IFD
            // starts at 8.
            int p = 8;
            for (int i = 0; i < lists.Count; i++)
            {
                pos[i] = p;
                // An IFD is a 2-byte count, 12 bytes per entry and a 4-byte next-IFD offset,
                // followed by its out-of-line values, each padded to even length; IFD0 of
                // CameraExif has 5 entries, 6 + 60 = 66 bytes, plus 8 and 10 bytes for its two
                // long strings, so the Exif IFD starts at 8 + 84 = 92.
                p += 6 + 12 * lists[i].Count + lists[i].Where(e => e.Data.Length > 4).Sum(e => (e.Data.Length + 1) & ~1);
            }
            // k walks the list indexes in the order the optional IFDs were appended, so GPS lands
            // at index 1 when there is no Exif IFD.
            int k = 1;
            if (exif != null) lists[0][lists[0].FindIndex(e => e.Tag == 0x8769)] = Long(0x8769, pos[k++], le);
            if (gps != null) lists[0][lists[0].FindIndex(e => e.Tag == 0x8825)] = Long(0x8825, pos[k++], le);
            // After the increments k indexes the thumbnail IFD, and p is the end of all IFDs,
            // where the thumbnail bytes are placed.
            if (thumb != null) lists[k][0] = Long(0x0201, p, le);

            // Sized for every IFD plus the thumbnail; bytes not written stay zero.
            var t = new byte[p + (thumb == null ? 0 : thumb.Length)];
            // TIFF header: byte-order mark, the magic 42 and the offset of IFD0.
            Encoding.ASCII.GetBytes(le ? "II" : "MM").CopyTo(t, 0);
            U16(42, le).CopyTo(t, 2);
            U32(8, le).CopyTo(t, 4);
            for (int i = 0; i < lists.Count; i++)
            {
                // data is where this IFD's first out-of-line value goes, right after its next-IFD
                // field.
                int q = pos[i], data = q + 6 + 12 * lists[i].Count;
                U16(lists[i].Count, le).CopyTo(t, q);
                foreach (E e in lists[i])
                {
                    U16(e.Tag, le).CopyTo(t, q + 2); U16(e.Type, le).CopyTo(t, q + 4); U32(e.Count, le).CopyTo(t, q + 6);
                    // Values of up to 4 bytes sit in the entry's value field; longer ones get an
                    // offset into the data area, which then advances by the padded length.
                    if (e.Data.Length <= 4) e.Data.CopyTo(t, q + 10);
                    else { U32(data, le).CopyTo(t, q + 10); e.Data.CopyTo(t, data); data += (e.Data.Length + 1) & ~1; }
                    q += 12;
                }
                // After the loop q+2 is the next-IFD field. Only IFD0 links onward, and only to
                // the thumbnail IFD, so the Exif and GPS IFDs are reached through their pointer
                // tags alone.
                U32(i == 0 && thumb != null ? pos[lists.Count - 1] : 0, le).CopyTo(t, q + 2);
            }
            if (thumb != null) thumb.CopyTo(t, p);
            // APP1 header: marker, a big-endian length in either TIFF byte order that counts
            // itself and the 6-byte Exif identifier (hence +8), then the identifier; the byte
            // casts keep only the low 16 bits of the length. These 10 bytes put the TIFF
            // byte-order mark at offset 10 of the result.
            byte[] head = { 0xFF, 0xE1, (byte)((t.Length + 8) >> 8), (byte)(t.Length + 8), (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0 };
            return head.Concat(t).ToArray();
        }

        /// <summary>A JPEG at path (64x48) carrying the given EXIF segment.</summary>
        internal static string Photo(string path, byte[] exif)
        {
            // ReplaceExif needs a separate source and destination, so a plain JPEG is written
            // beside the target and removed afterwards.
            string plain = path + ".plain.jpg";
            TestEnv.MakeJpeg(plain);
            Assert.True(Class_BitmapFileCont.ReplaceExif(plain, path, exif));
            File.Delete(plain);
            return path;
        }

        /// <summary>A camera-like EXIF (II) with the given GPS datum and direction reference.</summary>
        internal static byte[] CameraExif(string datum, string dirRef, byte[] thumb = null)
        {
            // Expected readings: latitude 35°30'36" = 35.51, longitude 139°45' = 139.75, direction
            // 12345/100 = 123.45, aperture 28/10 = 2.8, focal length 350/10 = 35, exposure bias
            // -1/3.
            const bool le = true;
            return Segment(le,
                new[] { Ascii(0x010F, "PENTAX"), Ascii(0x0110, "Optio W60"), Short(0x0112, 6, le) },
                new[] { Rat(0x829A, le, 5, 1, 250), Rat(0x829D, le, 5, 28, 10), Short(0x8822, 2, le), Ascii(0x9003, "2008:03:04 05:06:07"),
                        Rat(0x9204, le, 10, -1, 3), Short(0x9207, 5, le), Short(0x9209, 0x19, le), Rat(0x920A, le, 5, 350, 10),
                        Long(0xA002, 64, le), Long(0xA003, 48, le) },
                new[] { Ascii(0x0001, "N"), Rat(0x0002, le, 5, 35, 1, 30, 1, 36, 1), Ascii(0x0003, "E"), Rat(0x0004, le, 5, 139, 1, 45, 1, 0, 1),
                        Ascii(0x0010, dirRef), Rat(0x0011, le, 5, 12345, 100), Ascii(0x0012, datum) },
                thumb);
        }
        #endregion

        private static Class_BitmapFileCont Reader(string path)
        {
            // Reads the file from disk, so the tests can check a written file without going
            // through Class_FileJpgInfo.
            return new Class_BitmapFileCont(null, path, Class_FileJpgInfo.enumFileLocation.Disk);
        }

        /// <summary>The file's bytes with its EXIF segment cut out.</summary>
        private static byte[] WithoutExif(string path)
        {
            // GetExifPosSize gives the segment's start and length; for a file without EXIF it
            // gives {0, 0}, and the whole file is returned.
            int[] ps = Class_BitmapFileCont.GetExifPosSize(path);
            byte[] b = File.ReadAllBytes(path);
            return b.Take(ps[0]).Concat(b.Skip(ps[0] + ps[1])).ToArray();
        }

        private static bool Contains(byte[] data, byte[] pattern)
        {
            // Compares at every offset; enough for the small files these tests build.
            for (int i = 0; i + pattern.Length <= data.Length; i++)
                if (data.Skip(i).Take(pattern.Length).SequenceEqual(pattern)) return true;
            return false;
        }

        /// <summary>As the program does it: move the file to a backup, write it back with new EXIF.</summary>
        private static void WriteBack(string path, byte[] exif)
        {
            // The backup is the source that ReplaceExif reads back into the original path, and the
            // move leaves nothing at path for the write.
            string backup = Class_BitmapFileCont.BackUpFilePath(path);
            File.Move(path, backup);
            Assert.True(Class_BitmapFileCont.ReplaceExif(backup, path, exif));
        }

        [Fact]
        public void Listing_ShowsExifValuesThroughJpgInfo()
        {
            TestEnv.Init();
            string path = Photo(Path.Combine(TestEnv.NewDir("list"), "cam.jpg"), CameraExif("WGS-84", "T"));

            // Goes through the listing path, which reads EXIF through Class_FileJpgInfo.
            class_JpgInfo info = new Class_FileJpgInfo(path, Form1.InitData).JpgInfo;

            Assert.Equal("jpg", info.FlType);
            Assert.Equal(new DateTime(2008, 3, 4, 5, 6, 7), info.TakeDate);
            // The file carries "WGS-84", so this also checks that the datum comes back as "WGS84".
            Assert.Equal("WGS84", info.MapDatum);
            Assert.Equal(35.51, info.IdoValue, 6);
            Assert.Equal(139.75, info.KeidoValue, 6);
            Assert.Equal(6, info.Orientation);
            Assert.Equal("T", info.ImgDirectionRef);
            Assert.Equal(123.45, info.ImgDirection, 6);
            Assert.Equal("PENTAX", info.CameraMaker);
            Assert.Equal("Optio W60", info.CameraModel);
            // The rational is returned as numerator and denominator, not divided.
            Assert.Equal(new[] { 1, 250 }, info.ExposureTime);
            Assert.Equal(-1.0 / 3, info.ExposureBiasValue, 6);
            Assert.Equal(2.8, info.FNumber, 6);
            Assert.Equal(35.0, info.FocalLength, 6);
            Assert.Equal(2, info.ExposureProgram);
            Assert.Equal(5, info.MeteringMode);
            // FlashEmission is 1 because bit 0 of Flash value 0x19 is set.
            Assert.Equal(1, info.FlashEmission);
        }

        [Fact]
        public void MagneticDirection_FarWestOfJapanTurnedByItsDeclination()
        {
            TestEnv.Init();
            const bool le = true;
            // Naha, 26.2124N 127.6809E, magnetic 100°; the 2010.0 declination there is about 4.35° west
            byte[] naha = Segment(le, new E[0], null,
                new[] { Ascii(0x0001, "N"), Rat(0x0002, le, 5, 26, 1, 12, 1, 4464, 100), Ascii(0x0003, "E"), Rat(0x0004, le, 5, 127, 1, 40, 1, 5124, 100),
                        Ascii(0x0010, "M"), Rat(0x0011, le, 5, 100, 1), Ascii(0x0012, "WGS-84") });
            string path = Photo(Path.Combine(TestEnv.NewDir("naha"), "naha.jpg"), naha);

            // The "M" reference makes the reader turn the stored magnetic bearing into a true one;
            // the window allows half a degree either side of the expected value.
            Assert.InRange(new Class_FileJpgInfo(path, Form1.InitData).JpgInfo.ImgDirection, 100 - 4.35 - 0.5, 100 - 4.35 + 0.5);
        }

        [Fact]
        public void EditTakeData_WritesAllFieldsInFileDatumAndKeepsImage()
        {
            TestEnv.Init();
            // Tokyo datum and magnetic reference, so the write has to keep both instead of
            // switching to WGS84 or true north.
            string path = Photo(Path.Combine(TestEnv.NewDir("edit"), "tokyo.jpg"), CameraExif("TOKYO", "M"));
            class_JpgInfo info = new Class_FileJpgInfo(path, Form1.InitData).JpgInfo;
            Assert.Equal("TOKYO", info.MapDatum);
            Assert.Equal("M", info.ImgDirectionRef);
            // Captured before the edit to show later that only the EXIF segment changed.
            byte[] image = WithoutExif(path);

            byte[] exif = null;
            // Arguments: timestamp, orientation 3, latitude 35, longitude 135, the file's datum
            // and direction reference, and a true bearing of 200; exif is filled through ref.
            Assert.True(Class_BitmapFileCont.GetDataModifiedExif(ref exif, path, Take, 3, 35.0, 135.0, info.MapDatum, info.ImgDirectionRef, 200.0));
            WriteBack(path, exif);

            Class_BitmapFileCont r = Reader(path);
            Assert.Equal(Take, r.GetExifTakeDateTime(DateTime.MinValue));
            Assert.Equal(3, r.GetExifOrientation(1));
            Assert.Equal("TOKYO", r.GetExifMapDatum(""));
            // Reading with the file's own datum gives back the input values to 5 decimals.
            Assert.Equal(35.0, class_JpgInfo.IdoKeido2Value(r.GetExifIdo("TOKYO")), 5);
            Assert.Equal(135.0, class_JpgInfo.IdoKeido2Value(r.GetExifKeido("TOKYO")), 5);
            // stored in the Tokyo datum and as a magnetic bearing
            Class_GeoLib.DoubleIdoKeido w = new Class_GeoLib.DoubleIdoKeido { Ido = 35.0, Keido = 135.0 };
            // With "WGS84" as the argument the latitude comes back as ConverMapDatumW2J of the
            // input.
            Assert.Equal(Class_GeoLib.ConverMapDatumW2J(w).Ido, class_JpgInfo.IdoKeido2Value(r.GetExifIdo("WGS84")), 6);
            // Asked for a true reading ("T") the value equals the magnetic conversion of 200; with
            // "M" the 200 given at write time returns, to one decimal.
            Assert.Equal(Class_GeoLib.trueDirection2magDirection(200.0, w), r.GetExifImgDirection(-999, "T", r.GetExifIdo("TOKYO"), r.GetExifKeido("TOKYO")), 2);
            Assert.Equal(200.0, r.GetExifImgDirection(-999, "M", r.GetExifIdo("TOKYO"), r.GetExifKeido("TOKYO")), 1);
            Assert.Equal("PENTAX", r.GetExifCameraMaker(""));
            Assert.Equal(image, WithoutExif(path));
            // WriteBack left exactly one backup named after the photo.
            Assert.Single(Directory.GetFiles(Class_BitmapFileCont.GetBackUpFileDir(), "tokyo*.jpg"));
        }

        [Fact]
        public void BulkDate_AddsExifToPlainJpegAndDeleteRemovesIt()
        {
            TestEnv.Init();
            string path = TestEnv.MakeJpeg(Path.Combine(TestEnv.NewDir("date"), "plain.jpg"));
            byte[] original = File.ReadAllBytes(path);
            // A freshly made JPEG has no EXIF segment.
            Assert.Equal(new[] { 0, 0 }, Class_BitmapFileCont.GetExifPosSize(path));
            Assert.Equal(DateTime.MinValue, new Class_FileJpgInfo(path, Form1.InitData).JpgInfo.TakeDate);

            byte[] exif = null;
            // Starts from a file without EXIF, so the segment is created rather than edited.
            Assert.True(Class_BitmapFileCont.GetDataTakeDateTimeModifiedExif(ref exif, path, Take));
            WriteBack(path, exif);
            Assert.Equal(Take, Reader(path).GetExifTakeDateTime(DateTime.MinValue));
            // Cutting the new segment out restores the original bytes, so it was inserted whole
            // without changing the rest.
            Assert.Equal(original, WithoutExif(path));
            // Decodes from a memory copy so no handle on the file stays open; 64 is the default
            // width Photo relies on.
            using (Bitmap bmp = new Bitmap(Image.FromStream(new MemoryStream(File.ReadAllBytes(path)))))
                Assert.Equal(64, bmp.Width);

            // An empty segment removes EXIF, returning the file to its original bytes.
            WriteBack(path, new byte[0]);
            Assert.Equal(original, File.ReadAllBytes(path));
        }

        [Fact]
        public void BulkPosition_WritesPositionAndDirection()
        {
            TestEnv.Init();
            string path = Photo(Path.Combine(TestEnv.NewDir("pos"), "p.jpg"), CameraExif("WGS-84", "T"));
            byte[] image = WithoutExif(path);
            class_JpgInfo info = new Class_FileJpgInfo(path, Form1.InitData).JpgInfo;

            byte[] exif = null;
            // A southern latitude is passed as a negative value; datum and direction reference
            // come from the file.
            Assert.True(Class_BitmapFileCont.GetTakeLatLngDirModifiedExif(ref exif, path, -33.8568, 151.2153, info.MapDatum, info.ImgDirectionRef, 45.5));
            WriteBack(path, exif);

            Class_BitmapFileCont r = Reader(path);
            class_JpgInfo.IdoKeido lat = r.GetExifIdo("WGS84");
            // The sign is carried by the "S" reference, and IdoKeido2Value turns it back into
            // -33.8568.
            Assert.Equal("S", lat.DirStr);
            Assert.Equal(-33.8568, class_JpgInfo.IdoKeido2Value(lat), 6);
            Assert.Equal(151.2153, class_JpgInfo.IdoKeido2Value(r.GetExifKeido("WGS84")), 6);
            // Direction is read with the reference found in the file, so 45.5 comes back as
            // written.
            Assert.Equal(45.5, r.GetExifImgDirection(-999, r.GetExifImgDirectionRef("Unknown"), lat, lat), 6);
            // Tags outside GPS, such as the date, survive the position edit.
            Assert.Equal(new DateTime(2008, 3, 4, 5, 6, 7), r.GetExifTakeDateTime(DateTime.MinValue));
            Assert.Equal(image, WithoutExif(path));
        }

        [Fact]
        public void GpsRemoval_DirectionThenWholeGps()
        {
            TestEnv.Init();
            string path = Photo(Path.Combine(TestEnv.NewDir("gps"), "g.jpg"), CameraExif("WGS-84", "T"));

            byte[] exif = null;
            // Direction -999 with reference "Unknown" drops the direction while the position is
            // still written.
            Assert.True(Class_BitmapFileCont.GetTakeLatLngDirModifiedExif(ref exif, path, 35.51, 139.75, "WGS84", "Unknown", -999));
            WriteBack(path, exif);
            Class_BitmapFileCont r = Reader(path);
            // -999 is the default returned when no direction is stored.
            Assert.Equal(-999, r.GetExifImgDirection(-999, "T", r.GetExifIdo("WGS84"), r.GetExifKeido("WGS84")));
            Assert.Equal("Unknown", r.GetExifImgDirectionRef("Unknown"));
            Assert.Equal(35.51, class_JpgInfo.IdoKeido2Value(r.GetExifIdo("WGS84")), 6);

            // 撮影地点と撮影方角を削除 (Form_ChangeTakeLatLng without SetLatLngDir)
            Assert.True(Class_BitmapFileCont.GetTakeLatLngDirModifiedExif(ref exif, path, 999, 999, "", "Unknown", -999));
            WriteBack(path, exif);
            r = Reader(path);
            // "Non" marks a missing latitude or longitude; with no GPS data the datum read falls
            // back to the given default.
            Assert.Equal("Non", r.GetExifIdo("WGS84").DirStr);
            Assert.Equal("Non", r.GetExifKeido("WGS84").DirStr);
            Assert.Equal("dflt", r.GetExifMapDatum("dflt"));
            // 0x25 0x88 is tag 0x8825 in little-endian order, so the GPS IFD pointer itself has
            // left IFD0; the check runs on the new segment, not the whole file.
            Assert.False(Contains(exif, new byte[] { 0x25, 0x88 }), "GPS IFD pointer left");
            // IFD0 and Exif IFD data outlive the GPS removal.
            Assert.Equal("PENTAX", r.GetExifCameraMaker(""));
            Assert.Equal(new DateTime(2008, 3, 4, 5, 6, 7), r.GetExifTakeDateTime(DateTime.MinValue));
        }

        [Fact]
        public void MotorolaByteOrder_ReadAndRewrittenInPlace()
        {
            TestEnv.Init();
            const bool le = false;
            // Big-endian ("MM") segment without thumbnail; every offset and value is written high
            // byte first.
            byte[] mm = Segment(le,
                new[] { Ascii(0x010F, "NIKON"), Short(0x0112, 6, le) },
                new[] { Ascii(0x9003, "2001:02:03 04:05:06"), Rat(0x829A, le, 5, 10, 600) },
                new[] { Ascii(0x0001, "S"), Rat(0x0002, le, 5, 33, 1, 51, 1, 0, 1), Ascii(0x0003, "W"), Rat(0x0004, le, 5, 70, 1, 30, 1, 0, 1) });
            string path = Photo(Path.Combine(TestEnv.NewDir("mm"), "mm.jpg"), mm);

            class_JpgInfo info = new Class_FileJpgInfo(path, Form1.InitData).JpgInfo;
            Assert.Equal(6, info.Orientation);
            Assert.Equal(new DateTime(2001, 2, 3, 4, 5, 6), info.TakeDate);
            // 33°51' south = -33.85 and 70°30' west = -70.5.
            Assert.Equal(-33.85, info.IdoValue, 6);
            Assert.Equal(-70.5, info.KeidoValue, 6);
            // 10/600 is kept as given, not reduced.
            Assert.Equal(new[] { 10, 600 }, info.ExposureTime);

            byte[] exif = null;
            Assert.True(Class_BitmapFileCont.GetDataTakeDateTimeModifiedExif(ref exif, path, Take));
            // The rewritten segment keeps the file's byte order; offset 10 is just past the APP1
            // marker, length and Exif identifier.
            Assert.Equal("MM", Encoding.ASCII.GetString(exif, 10, 2));
            WriteBack(path, exif);
            Class_BitmapFileCont r = Reader(path);
            Assert.Equal(Take, r.GetExifTakeDateTime(DateTime.MinValue));
            Assert.Equal(6, r.GetExifOrientation(1));
            Assert.Equal("NIKON", r.GetExifCameraMaker(""));
            Assert.Equal(-70.5, class_JpgInfo.IdoKeido2Value(r.GetExifKeido("WGS84")), 6);
        }

        [Fact]
        public void NonJpeg_IsNotWritten()
        {
            TestEnv.Init();
            string dir = TestEnv.NewDir("png");
            string png = Path.Combine(dir, "a.png");
            // A PNG written by System.Drawing, holding no JPEG markers.
            using (Bitmap bmp = new Bitmap(8, 8)) bmp.Save(png, ImageFormat.Png);
            string dst = Path.Combine(dir, "b.png");

            using (FileStream fs = File.OpenRead(png))
                Assert.Equal("png", new Class_BitmapFileCont((Bitmap)Image.FromStream(fs, false, false)).GetBitmapFileType());
            byte[] exif = null;
            // Non-JPEG input makes both EXIF writers return false and leaves no destination file.
            Assert.False(Class_BitmapFileCont.GetDataTakeDateTimeModifiedExif(ref exif, png, Take));
            Assert.False(Class_BitmapFileCont.ReplaceExif(png, dst, CameraExif("WGS-84", "T")));
            Assert.False(File.Exists(dst));
            Assert.Equal(new[] { 0, 0 }, Class_BitmapFileCont.GetExifPosSize(png));
            // ".JPEG" in upper case is still recognised, while ".txt" gives -1.
            Assert.Equal(1, Class_BitmapFileCont.checkImageSufix(".JPEG"));
            Assert.Equal(-1, Class_BitmapFileCont.checkImageSufix(".txt"));
        }

        [Fact]
        public void ExportResize_CarriesExifFittedToNewSize()
        {
            TestEnv.Init();
            string dir = TestEnv.NewDir("export");
            // Framed by the JPEG start and end markers; the bytes serve as a pattern to search the
            // files for.
            byte[] thumb = { 0xFF, 0xD8, 0x54, 0x48, 0x55, 0x4D, 0x42, 0xFF, 0xD9 };
            string source = Photo(Path.Combine(dir, "src.jpg"), CameraExif("WGS-84", "T", thumb));
            Assert.True(Contains(File.ReadAllBytes(source), thumb));
            // The resized output is a separate 32x24 JPEG, as the export produces.
            string resized = TestEnv.MakeJpeg(Path.Combine(dir, "out.jpg"), 32, 24);
            byte[] image = File.ReadAllBytes(resized);

            // Class_ExportProcess: ReplaceExif from a temp copy back onto the resized file
            string work = Class_BitmapFileCont.TmpEditFilePath(source);
            byte[] exif = null;
            // The segment is built from the source's EXIF for the resized file, with work as the
            // temporary path named for the source.
            Assert.True(Class_BitmapFileCont.GetImageDataSettedExif(ref exif, resized, source, work));
            // As in the export, the resized file is moved aside and rewritten under its own name
            // with the new segment.
            File.Move(resized, work);
            Assert.True(Class_BitmapFileCont.ReplaceExif(work, resized, exif));
            File.Delete(work);

            byte[] written = File.ReadAllBytes(resized);
            // PixelXDimension (0xA002) as a little-endian LONG entry, count 1, value 32: the
            // dimensions follow the new size instead of the source's 64x48.
            Assert.True(Contains(written, new byte[] { 0x02, 0xA0, 4, 0, 1, 0, 0, 0, 32, 0, 0, 0 }), "PixelXDimension 32");
            Assert.True(Contains(written, new byte[] { 0x03, 0xA0, 4, 0, 1, 0, 0, 0, 24, 0, 0, 0 }), "PixelYDimension 24");
            // The source thumbnail is not carried over to the resized copy.
            Assert.False(Contains(written, thumb));
            Assert.Equal(new DateTime(2008, 3, 4, 5, 6, 7), Reader(resized).GetExifTakeDateTime(DateTime.MinValue));
            Assert.Equal(image, WithoutExif(resized));
        }

        [Fact]
        public void ExternalEdit_FullRestoreCopiesTheSegment()
        {
            TestEnv.Init();
            string dir = TestEnv.NewDir("apli");
            byte[] segment = CameraExif("WGS-84", "T");
            string backup = Photo(Path.Combine(dir, "before.jpg"), segment);
            string edited = TestEnv.MakeJpeg(Path.Combine(dir, "edited.jpg"), 40, 30);
            byte[] image = File.ReadAllBytes(edited);

            int[] pos = Class_BitmapFileCont.GetExifPosSize(backup);
            Assert.True(pos[0] > 0 && pos[1] > 0);
            // GetExifAreaData returns the APP1 segment exactly as written, header included, so it
            // can go straight to ReplaceExif.
            byte[] area = Class_BitmapFileCont.GetExifAreaData(backup, pos[0], pos[1]);
            Assert.Equal(segment, area);
            string target = Path.Combine(dir, "target.jpg");
            // Restores the full segment onto an image rewritten without EXIF by another program.
            Assert.True(Class_BitmapFileCont.ReplaceExif(edited, target, area));

            Assert.Equal("Optio W60", Reader(target).GetExifCameraModel(""));
            Assert.Equal(image, WithoutExif(target));
        }

        [Fact]
        public void Quit_EmptiesBackupAndEditArea()
        {
            string data = TestEnv.Init();
            // Init returns the data folder; backups and temporary edit files must be created under
            // it.
            string b1 = Class_BitmapFileCont.BackUpFilePath(@"C:\photos\a.jpg");
            File.WriteAllText(b1, "x");
            string b2 = Class_BitmapFileCont.BackUpFilePath("a.jpg");
            string t1 = Class_BitmapFileCont.TmpEditFilePath(@"C:\photos\a.jpg");
            File.WriteAllText(t1, "x");

            // The same file name from different folders maps to different backup paths, and the
            // .jpg extension is kept.
            Assert.NotEqual(b1, b2);
            Assert.Equal(".jpg", Path.GetExtension(b2));
            Assert.StartsWith(data, b1);
            Assert.StartsWith(data, t1);
            Assert.Equal(Class_BitmapFileCont.GetBackUpFileDir(), Path.GetDirectoryName(b2));

            // Empties both areas; the second call shows that emptying already empty areas does not
            // throw.
            Class_BitmapFileCont.MoveBackUpFileToDustbox();
            Assert.False(File.Exists(b1));
            Assert.False(File.Exists(t1));
            Class_BitmapFileCont.MoveBackUpFileToDustbox();
        }
    }
}
