/*
 * Describes one image source, either a file on disk or an image fetched from the internet, and
 * builds the image-information objects for it. The disk constructor also follows a shortcut file
 * to its target and stores that target's file and image details next to the shortcut's own. The
 * fields that get filled depend on FileLocation. Disk sets FileInfo and JpgInfo, plus the Link
 * pair when a shortcut resolves. Inet sets UriInfo and JpgInfo and leaves the file fields null.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace RensaVio
{
    /// <summary>
    /// ファイルのクラスばい
    /// </summary>
    public class Class_FileJpgInfo
    {
        public enum enumFileLocation
        {
            Disk,
            Inet
        }

        public Class_FileJpgInfo.enumFileLocation FileLocation;

        public FileInfo FileInfo;
        public FileInfo LinkFileInfo;

        public class_JpgInfo JpgInfo;
        public class_JpgInfo LinkJpgInfo;

        public Class_UriInfo UriInfo;



        /// <summary>
        /// ファイル情報クラス
        /// </summary>
        public Class_FileJpgInfo(string fileName, Class_SetInitData InitData)
        {
            Form1.LogOut.LogStringOut("Class_FileJpgInfo", fileName + "について作成"
                );

            this.FileLocation = enumFileLocation.Disk;

            this.FileInfo = new System.IO.FileInfo(fileName);
            this.JpgInfo = new class_JpgInfo(this.FileInfo, InitData);

            // The extension is lowercased before the lookup, so this test can only match entries
            // in LinkExtensionType that are written in lowercase.
            if (System.Array.IndexOf(
                        Class_InitData.LinkExtensionType
                        , System.IO.Path.GetExtension(fileName).ToLower()
                        ) >= 0
                    )
            { //本ファイルがリンクファイルの場合

                Class_WindowsAPI.ShortCutProperty linkFileInfo = Form1.WinApi.Get_IWshShortcut_Class(fileName);

                // The target is followed only if it starts with a character and a colon, such as
                // C:\pics, or with a single slash, such as /pics. A target starting with // fails
                // the regex, and a target that exists as neither a file nor a folder is skipped;
                // in both cases LinkFileInfo and LinkJpgInfo stay null.
                string LinkFileName = linkFileInfo.TargetPath;

                //ドライブ名が絶対パスで記述されているかチェックするぜよ(^^)
                if (System.Text.RegularExpressions.Regex.IsMatch(LinkFileName, "^(.:|/(?!/))"))
                {
                    //参照先に書かれているものがフォルダかファイルかを判定するぜよ(^^)
                    if (System.IO.File.Exists(LinkFileName) || System.IO.Directory.Exists(LinkFileName))
                    {
                        Form1.LogOut.LogStringOut("Class_FileJpgInfo", LinkFileName + "について追加作成");
                        this.LinkFileInfo = new System.IO.FileInfo(LinkFileName);
                        this.LinkJpgInfo = new class_JpgInfo(this.LinkFileInfo, InitData);
                    }
                }
            }
        }


        /// <summary>
        /// ファイル情報クラス
        /// </summary>
        public Class_FileJpgInfo(Class_GetInterNetData.ImageData inImageData, Class_SetInitData InitData)
        {
            Form1.LogOut.LogStringOut("Class_UriJpgInfo", inImageData.ToString() + "について作成");

            this.FileLocation = enumFileLocation.Inet;
            this.UriInfo = new Class_UriInfo(inImageData);
            this.JpgInfo = new class_JpgInfo(inImageData, InitData);
        }
    }
}
