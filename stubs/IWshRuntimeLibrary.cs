// Stand-in for the Windows Script Host shell (IWshRuntimeLibrary, a Windows COM library that does
// not exist under Mono). CreateShortcut opens a shortcut (.lnk) file and Save writes it, in the
// shell link binary format: the target is kept as the LinkInfo local base path, the other
// properties as its string data. A target that a Windows shortcut holds only as an item ID list
// is not read (TargetPath stays "").
namespace IWshRuntimeLibrary
{
    using System;
    using System.IO;
    using System.Text;

    public class IWshShell_Class
    {
        public object CreateShortcut(string PathLink)
        {
            return new IWshShortcut_Class(PathLink);
        }
    }

    public class IWshShortcut_Class : IWshShortcut
    {
        private static readonly Guid LinkClsid = new Guid("00021401-0000-0000-C000-000000000046");
        private const int HasLinkTargetIDList = 0x1, HasLinkInfo = 0x2, HasName = 0x4, HasRelativePath = 0x8,
            HasWorkingDir = 0x10, HasArguments = 0x20, HasIconLocation = 0x40, IsUnicode = 0x80;

        private string relativePath = "";

        public string FullName { get; private set; }

        public string Arguments { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// In this stub, Hotkey is never read from the file and Save writes a zero hotkey field,
        /// whereas a Windows Script Host shortcut stores and restores its hotkey in the link
        /// header.
        /// </summary>
        public string Hotkey { get; set; }
        public string IconLocation { get; set; }
        public string RelativePath { set { this.relativePath = value; } }
        public string TargetPath { get; set; }
        public int WindowStyle { get; set; }
        public string WorkingDirectory { get; set; }

        public IWshShortcut_Class(string inFullName)
        {
            this.FullName = inFullName;
            this.Arguments = this.Description = this.Hotkey = this.IconLocation = this.TargetPath = this.WorkingDirectory = "";
            this.WindowStyle = 1;
            if (File.Exists(inFullName))
            {
                Read(File.ReadAllBytes(inFullName));
            }
        }

        public void Load(string PathLink)
        {
            this.FullName = PathLink;
            Read(File.ReadAllBytes(PathLink));
        }

        private void Read(byte[] b)
        {
            if (b.Length < 0x4C || BitConverter.ToInt32(b, 0) != 0x4C)
            {
                throw new InvalidDataException("shortcut file expected: " + FullName);
            }
            int flags = BitConverter.ToInt32(b, 0x14);
            this.WindowStyle = BitConverter.ToInt32(b, 0x3C);
            int pos = 0x4C;
            if ((flags & HasLinkTargetIDList) != 0)
            {
                pos += 2 + BitConverter.ToUInt16(b, pos);
            }
            if ((flags & HasLinkInfo) != 0)
            {
                int infoSize = BitConverter.ToInt32(b, pos);
                int headerSize = BitConverter.ToInt32(b, pos + 4);
                if ((BitConverter.ToInt32(b, pos + 8) & 1) != 0)
                {
                    this.TargetPath = (headerSize >= 0x24)
                        ? ReadZ(b, pos + BitConverter.ToInt32(b, pos + 0x1C), Encoding.Unicode) + ReadZ(b, pos + BitConverter.ToInt32(b, pos + 0x20), Encoding.Unicode)
                        : ReadZ(b, pos + BitConverter.ToInt32(b, pos + 0x10), Encoding.UTF8) + ReadZ(b, pos + BitConverter.ToInt32(b, pos + 0x18), Encoding.UTF8);
                }
                pos += infoSize;
            }
            Encoding enc = ((flags & IsUnicode) != 0) ? Encoding.Unicode : Encoding.UTF8;
            int unit = ((flags & IsUnicode) != 0) ? 2 : 1;
            string[] strings = new string[5];
            int[] bits = { HasName, HasRelativePath, HasWorkingDir, HasArguments, HasIconLocation };
            for (int i = 0; i < 5; i++)
            {
                strings[i] = "";
                if ((flags & bits[i]) != 0)
                {
                    int count = BitConverter.ToUInt16(b, pos);
                    strings[i] = enc.GetString(b, pos + 2, count * unit);
                    pos += 2 + count * unit;
                }
            }
            this.Description = strings[0];
            this.WorkingDirectory = strings[2];
            this.Arguments = strings[3];
            this.IconLocation = strings[4];
            if (this.TargetPath == "" && strings[1] != "")
            {
                this.TargetPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(FullName), strings[1]));
            }
        }

        private static string ReadZ(byte[] b, int pos, Encoding enc)
        {
            int unit = (enc == Encoding.Unicode) ? 2 : 1;
            int end = pos;
            while (end + unit <= b.Length && (b[end] != 0 || (unit == 2 && b[end + 1] != 0)))
            {
                end += unit;
            }
            return enc.GetString(b, pos, end - pos);
        }

        public void Save()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            string[] strings = { Description, relativePath, WorkingDirectory, Arguments, IconLocation };
            int[] bits = { HasName, HasRelativePath, HasWorkingDir, HasArguments, HasIconLocation };
            int flags = HasLinkInfo | IsUnicode;
            for (int i = 0; i < 5; i++)
            {
                if (!string.IsNullOrEmpty(strings[i])) flags |= bits[i];
            }
            w.Write(0x4C);
            w.Write(LinkClsid.ToByteArray());
            w.Write(flags);
            w.Write(0);                                  // FileAttributes
            w.Write(new byte[24]);                       // Creation, access, write times
            w.Write(0);                                  // FileSize
            // The icon index is always written as 0 and IconLocation is kept as one raw string,
            // whereas Windows Script Host splits IconLocation into a path and a ",index" part and
            // stores that index here.
            w.Write(0);                                  // IconIndex
            w.Write(this.WindowStyle);                   // ShowCommand
            w.Write(new byte[12]);                       // HotKey, reserved
            // LinkInfo: header of 0x24 bytes, a minimal VolumeID, the path in ANSI and Unicode form.
            byte[] ansi = Encoding.UTF8.GetBytes(TargetPath + "\0");
            byte[] wide = Encoding.Unicode.GetBytes(TargetPath + "\0");
            int volumeId = 0x24, ansiPath = volumeId + 0x11, ansiSuffix = ansiPath + ansi.Length;
            int widePath = ansiSuffix + 1, wideSuffix = widePath + wide.Length, size = wideSuffix + 2;
            foreach (int v in new[] { size, 0x24, 1, volumeId, ansiPath, 0, ansiSuffix, widePath, wideSuffix, 0x11, 3, 0, 0x10 })
            {
                w.Write(v);
            }
            w.Write((byte)0);                            // empty volume label
            w.Write(ansi);
            w.Write((byte)0);                            // empty common path suffix
            w.Write(wide);
            w.Write((short)0);
            for (int i = 0; i < 5; i++)
            {
                if (!string.IsNullOrEmpty(strings[i]))
                {
                    w.Write((ushort)strings[i].Length);
                    w.Write(Encoding.Unicode.GetBytes(strings[i]));
                }
            }
            w.Write(0);                                  // terminal block
            File.WriteAllBytes(FullName, ms.ToArray());
        }
    }
}
