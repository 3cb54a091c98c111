/*
 * Wrappers over Windows facilities: file icons and type names via SHGetFileInfo, each cached in
 * per-instance dictionaries; printer driver lookup through WMI; and reading and writing shortcut
 * files through the Windows Script Host shell object. The constructor must run before any instance
 * method, since it creates the caches and the shell object. Both SHGetFileInfo wrappers fill the
 * single shared shinfo buffer and read it right after the call, so calls must not interleave.
 * Failures in icon, type-name and shortcut reads are logged through Form1.LogOut and answered with
 * defaults, while shortcut creation lets exceptions propagate. Caret and window functions are
 * plain user32 declarations exposed to callers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using IWshRuntimeLibrary;

namespace RensaVio
{
    ///WindowsAPIを扱うクラス
    public class Class_WindowsAPI
    {
        /// <summary>
        /// SHGFI_ICON is always combined with one size/state flag; SHGFI_LARGEICON is 0, so that
        /// combination equals SHGFI_ICON alone.
        /// </summary>
        private const uint SHGFI_ICON = 0x000000100;     // get icon

        private const uint SHGFI_LARGEICON = 0x000000000;    // get large icon

        private const uint SHGFI_SMALLICON = 0x000000001;    // get small icon

        private const uint SHGFI_OPENICON = 0x000000002;     // get open icon

        private const uint SHGFI_TYPENAME = 0x000000400;     // get type name



        /// <summary>
        /// A nonzero return means success for these flags; results are written into psfi.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern IntPtr SHGetFileInfo(
            string pszPath,
            uint dwFileAttributes,
            ref SHFILEINFO psfi,
            uint cbSizeFileInfo,
            uint uFlags);

        /// <summary>
        /// Field order and the 260/80 fixed string sizes must match the native structure, as it is
        /// marshaled by position.
        /// </summary>
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        /// <summary>
        /// Holds the last SHGetFileInfo result for whichever wrapper ran most recently.
        /// </summary>
        private SHFILEINFO shinfo; //ファイル情報用の構造体
        /// <summary>フォルダアイコンの種類 (GetApliIcon の GetIconType: 1 閉じた, 2 開いた)</summary>
        public class IconFileNoType
        {
            public int closed = 1;
            public int opend = 2;
        }
        public IconFileNoType IconFileNo = new IconFileNoType();
        /// <summary>
        /// Used only through CreateShortcut, both to load existing shortcuts and to build new ones.
        /// </summary>
        private IWshRuntimeLibrary.IWshShell_Class TheShell;
        /// <summary>
        /// The icon caches are keyed by extension, or by the full lowercased path for files whose
        /// icon is per file (see GetApliIcon).
        /// </summary>
        private Dictionary<string, Icon> Dic_LARGEICON;
        private Dictionary<string, Icon> Dic_SMALLICON;
        private Dictionary<string, Icon> Dic_OPENICON;
        /// <summary>
        /// Keyed by lowercased extension only.
        /// </summary>
        private Dictionary<string, string> Dic_TypeName;

        [DllImport("user32.dll")]
        public static extern int DestroyCaret();

        [DllImport("user32.dll")]
        public static extern int SetCaretPos(int x, int y);

        [DllImport("User32.dll")]
        public static extern int ShowCaret(IntPtr hwnd);

        [DllImport("User32.dll")]
        public static extern int HideCaret(IntPtr hwnd);

        /// <summary>
        /// ShowWindowAsync posts the show command without waiting for the target window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        public Class_WindowsAPI()
        {
            this.shinfo = new SHFILEINFO();
            this.TheShell = new IWshRuntimeLibrary.IWshShell_Class();
            this.Dic_LARGEICON = new Dictionary<string, Icon>();
            this.Dic_SMALLICON = new Dictionary<string, Icon>();
            this.Dic_OPENICON = new Dictionary<string, Icon>();
            this.Dic_TypeName = new Dictionary<string, string>();
        }

        ///アプリケーションのアイコンを取得する
        public System.Drawing.Icon GetApliIcon(string filePath, int GetIconType)
        {
            // The WinLogo default is returned whenever a lookup throws; the exception is logged,
            // not rethrown.
            System.Drawing.Icon icon = System.Drawing.SystemIcons.WinLogo; //戻り値用
            try
            {
                // E.g. "C:\a\b.txt" shares the key ".txt" with every other .txt file, while files
                // without an extension or with one listed in the three Class_InitData extension
                // lists get their own lowercased full path. Ordinary extensions are not
                // lowercased, so ".TXT" and ".txt" are cached separately.
                string KeyName = Path.GetExtension(filePath);
                if ((KeyName == "") ||
                   (Array.IndexOf(Class_InitData.ExeExtensionType, KeyName.ToLower()) >= 0) ||
                   Array.IndexOf(Class_InitData.LinkExtensionType, KeyName.ToLower()) >= 0 ||
                   Array.IndexOf(Class_InitData.UrlLinkExtensionType, KeyName.ToLower()) >= 0)
                { KeyName = filePath.ToLower(); }
                // Values 0, 1 and 2 each have their own cache; any other value reuses the large
                // cache, matching GetApliIcon_Api's fallback to the large flag.
                switch (GetIconType)
                {
                    case 0:
                        if (Dic_LARGEICON.ContainsKey(KeyName))
                        {
                            icon = Dic_LARGEICON[KeyName];
                        }
                        else
                        {
                            icon = GetApliIcon_Api(filePath, GetIconType);
                            // Whatever GetApliIcon_Api returns is cached, including its WinLogo
                            // fallback, so a failed lookup is not retried for that key.
                            Dic_LARGEICON.Add(KeyName, icon);
                        }
                        break;

                    case 1:
                        if (Dic_SMALLICON.ContainsKey(KeyName))
                        {
                            icon = Dic_SMALLICON[KeyName];
                        }
                        else
                        {
                            icon = GetApliIcon_Api(filePath, GetIconType);
                            Dic_SMALLICON.Add(KeyName, icon);
                        }
                        break;

                    case 2:
                        if (Dic_OPENICON.ContainsKey(KeyName))
                        {
                            icon = Dic_OPENICON[KeyName];
                        }
                        else
                        {
                            icon = GetApliIcon_Api(filePath, GetIconType);
                            Dic_OPENICON.Add(KeyName, icon);
                        }
                        break;
                    default:
                        if (Dic_LARGEICON.ContainsKey(KeyName))
                        {
                            icon = Dic_LARGEICON[KeyName];
                        }
                        else
                        {
                            icon = GetApliIcon_Api(filePath, GetIconType);
                            Dic_LARGEICON.Add(KeyName, icon);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Form1.LogOut.LogStringOut(this.ToString(), "アイコンの取得に失敗:" + filePath.ToString() + ex.ToString());
            }

            return icon;
        }

        ///アプリケーションのアイコンを取得する
        private System.Drawing.Icon GetApliIcon_Api(string filePath, int GetIconType)
        {
            // WinLogo remains the result when SHGetFileInfo returns zero.
            System.Drawing.Icon icon = System.Drawing.SystemIcons.WinLogo; //戻り値用
            uint GetType;
            switch (GetIconType)
            {
                case 0:
                    GetType = SHGFI_LARGEICON;
                    break;

                case 1:
                    GetType = SHGFI_SMALLICON;
                    break;

                case 2:
                    GetType = SHGFI_OPENICON;
                    break;

                default:
                    GetType = SHGFI_LARGEICON;
                    break;
            }

            IntPtr hSuccess = SHGetFileInfo(filePath, 0, ref this.shinfo, (uint)Marshal.SizeOf(this.shinfo), SHGFI_ICON | GetType);
            if (hSuccess != IntPtr.Zero)
            {
                // Icon.FromHandle wraps the handle without taking ownership, so disposing the Icon
                // does not free it.
                icon = Icon.FromHandle(this.shinfo.hIcon);
            }

            return icon;
        }

        /// <summary>
        /// ファイルのタイプのストリングを取得する
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>ファイルのタイプを表すストリング</returns>
        public string GetTypeName(string filePath)
        {
            // Files without an extension all share the key "". If an exception occurs, "" is
            // returned and nothing is cached.
            string defTypeName = ""; //戻り値用
            try
            {
                string KeyName = Path.GetExtension(filePath).ToLower();
                if (Dic_TypeName.ContainsKey(KeyName))
                {
                    defTypeName = Dic_TypeName[KeyName];
                }
                else
                {
                    defTypeName = GetTypeName_Api(filePath);
                    Dic_TypeName.Add(KeyName, defTypeName);
                }
            }
            catch (Exception ex)
            {
                Form1.LogOut.LogStringOut(this.ToString(), "ファイルの種類の取得に失敗:" + filePath.ToString() + ex.ToString());
            }

            return defTypeName;
        }

        /// <summary>
        /// ファイルのタイプのストリングを取得する
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>ファイルのタイプを表すストリング</returns>
        private string GetTypeName_Api(string filePath)
        {
            // The fallback is the extension without its leading dot, e.g. ".abc" becomes "abc"; it
            // is replaced by the shell's type name when the call succeeds.
            string defTypeName = Path.GetExtension(filePath);
            defTypeName = new Regex("^\\.", RegexOptions.Compiled).Replace(defTypeName, "");

            IntPtr hSuccess = SHGetFileInfo(filePath, 0, ref this.shinfo, (uint)Marshal.SizeOf(this.shinfo), SHGFI_TYPENAME);
            if (hSuccess != IntPtr.Zero)
            {
                defTypeName = shinfo.szTypeName;
            }

            return defTypeName;
        }

        /// <summary>
        /// プリンタ名に対する正式名を返す
        /// </summary>
        /// <param name="SearchPrinterName">プリンタ名</param>
        /// <returns></returns>
        public static string GetPrinterDriverName(string SearchPrinterName)
        {
            // Every printer from the WMI Win32_Printer query is scanned. The first exact,
            // case-sensitive Name match yields its DriverName; with no match, the input name is
            // returned unchanged.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from Win32_Printer");
            ManagementObjectCollection printers = searcher.Get();

            string Result = SearchPrinterName;

            foreach (ManagementObject printer in printers)
            {
                if (printer["Name"].ToString() == SearchPrinterName)
                {
                    Result = printer["DriverName"].ToString();
                    break;
                }
            }

            printers.Dispose(); // 情報収集用オブジェクトの解放
            searcher.Dispose(); // ManagementObjectSearcherのオブジェクト解放
            return Result;
        }

        /// <summary>
        /// Carries only the target path of a shortcut.
        /// </summary>
        public struct ShortCutProperty
        {
            public string TargetPath;

            /// <summary>
            /// Initializes a new instance of the structure.
            /// </summary>
            public ShortCutProperty(string inTargetPath)
            {
                this.TargetPath = inTargetPath;
            }
        }

        /// <summary>
        /// ショートカットファイルからプロパティを取得する
        /// </summary>
        /// <param name="inShortCutFilePath"></param>
        /// <returns></returns>
        public Class_WindowsAPI.ShortCutProperty Get_IWshShortcut_Class(String inShortCutFilePath)
        {
            // CreateShortcut on an existing file loads its stored properties. On failure the error
            // is logged and an empty TargetPath is returned.
            Class_WindowsAPI.ShortCutProperty OutData = new Class_WindowsAPI.ShortCutProperty("");
            try
            {
                IWshRuntimeLibrary.IWshShortcut shLink = (IWshRuntimeLibrary.IWshShortcut)TheShell.CreateShortcut(inShortCutFilePath);
                OutData.TargetPath = shLink.TargetPath;
            }
            catch (Exception ex)
            {
                Form1.LogOut.LogStringOut(this.ToString(), "ショートカットファイルのプロパティの取得に失敗:" + inShortCutFilePath + ex.ToString());
            }
            return OutData;
        }

        /// <summary>
        /// ショートカットファイルを作る
        /// </summary>
        /// <param name="sShortcutFilePath"></param>
        /// <param name="sLinkPath"></param>
        /// <returns></returns>
        public bool fnCreateShortcutFile(string sShortcutFilePath, string sLinkPath)
        {
            // True is set only after Save writes the file. Exceptions are not caught here and
            // reach the caller, but the finally block still runs.
            bool fnCreateShortcutFilesRet = false;
            IWshRuntimeLibrary.IWshShortcut pShell = null;
            try
            {
                pShell = (IWshRuntimeLibrary.IWshShortcut)TheShell.CreateShortcut(sShortcutFilePath);
                pShell.TargetPath = sLinkPath;
                pShell.Save();
                fnCreateShortcutFilesRet = true;
            }
            finally
            {
                // ReleaseComObject throws for non-COM objects, hence the IsComObject check.
                if ((pShell != null) && Marshal.IsComObject(pShell))
                    Marshal.ReleaseComObject(pShell);
            }

            return fnCreateShortcutFilesRet;
        }

        /// <summary>
        /// ショートカットファイルを作る
        /// </summary>
        public bool fnCreateShortcutFile(string sShortcutFilePath, string sTargetPath, string sArguments, string sWorkingDirectory, string sHotkey, int iWindowStyle, string sDescription, string sIconLocation)
        {
            // All values are passed to the shell object as given, and errors from setting them or
            // from Save propagate to the caller after the COM object is released.
            bool fnCreateShortcutFilesRet = false;
            IWshRuntimeLibrary.IWshShortcut pShell = null;
            try
            {
                pShell = (IWshRuntimeLibrary.IWshShortcut)TheShell.CreateShortcut(sShortcutFilePath);
                pShell.TargetPath = sTargetPath;
                pShell.Arguments = sArguments;
                pShell.WorkingDirectory = sWorkingDirectory;
                pShell.Hotkey = sHotkey;
                pShell.WindowStyle = iWindowStyle;
                pShell.Description = sDescription;
                pShell.IconLocation = sIconLocation;
                pShell.Save();
                fnCreateShortcutFilesRet = true;
            }
            finally
            {
                if ((pShell != null) && Marshal.IsComObject(pShell))
                    Marshal.ReleaseComObject(pShell);
            }

            return fnCreateShortcutFilesRet;
        }
    }
}
