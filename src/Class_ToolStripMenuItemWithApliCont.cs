/*
 * Builds menu items that launch a configured external application on a file, and runs that launch.
 * Each item carries an AplicationData record, and its constructor takes the caption and icon from
 * it. StartApli reads that record and either starts the program and returns, or, in edit mode,
 * hands the program a temporary copy and waits for it to exit. After the exit it asks whether to
 * swap the copy in for the original, moving the original into the backup area. For JPEG files it
 * can then write the original's Exif data back into the edited file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace RensaVio
{
    /// <summary>
    /// Menu item that remembers which external application it launches and which kind of parent
    /// control it was built for.
    /// </summary>
    public class Class_ToolStripMenuItemWithApliCont : ToolStripMenuItem
    {
        /// <summary>
        /// Kind of control the menu belongs to; the constructor stores the value given in
        /// ItemParent.
        /// </summary>
        public enum enumParent { TreeView = 0, ListView, PicutureBox };

        /// <summary>
        /// Controls Exif handling after an edit is accepted: None skips it, Full copies the
        /// backup's Exif block unchanged, and Modify uses Exif data built by
        /// GetImageDataSettedExif.
        /// </summary>
        public enum enumExifRestoreMode { None = 0, Full, Modify };

        /// <summary>
        /// Launch settings for this item, stored by value; the constructor also copies its
        /// AplicationName into Text.
        /// </summary>
        public AplicationData ItemAplicationData;
        public enumParent ItemParent;

        /// <summary>
        /// One external application entry; InitAplicationData sets every string to "" so
        /// StartApli's != "" argument checks work on fresh entries.
        /// </summary>
        public struct AplicationData
        {
            /// <summary>
            /// Reset to false by InitAplicationData; StartApli does not read it.
            /// </summary>
            public bool RegistEanble;
            /// <summary>
            /// When true, StartApli passes a temporary copy instead of the file itself, waits for
            /// the program to exit, then offers to replace the original.
            /// </summary>
            public bool EditMode;
            public enumExifRestoreMode ExifRestoreMode;
            public string AplicationName;
            public string AplicationFileName;
            /// <summary>
            /// Text placed before the quoted file path; skipped when it is "".
            /// </summary>
            public string ArgumnetFirst;
            /// <summary>
            /// Text placed after the quoted file path; skipped when it is "".
            /// </summary>
            public string ArgumnetLast;
            public ProcessWindowStyle StartWindowStyle;
            public string WorkingDir;
        }

        /// <summary>
        /// Takes the caption from AplicationName and sets an icon only when AplicationFileName
        /// names an existing file, so a missing program gives a text-only item rather than an icon
        /// lookup on a bad path.
        /// </summary>
        public Class_ToolStripMenuItemWithApliCont(AplicationData inAplicationData, enumParent inItemParent)
        {
            ItemAplicationData = inAplicationData;
            this.Text = ItemAplicationData.AplicationName;
            ItemParent = inItemParent;
            if (System.IO.File.Exists(inAplicationData.AplicationFileName))
            {
                // Icon taken from the executable through WinApi.GetApliIcon and converted to a
                // Bitmap for the menu image.
                this.Image =
                    (Bitmap)Form1.WinApi.GetApliIcon(inAplicationData.AplicationFileName, 1).ToBitmap();
            }
        }

        //==起動アプリケーション設定の初期化
        public static void InitAplicationData(ref AplicationData[] inAplicationDataArray)
        {
            // Resets each element in place; the array is passed by ref, but only its elements are
            // written, never the array reference.
            for (int i = 0; i < inAplicationDataArray.Length; i++)
            {
                inAplicationDataArray[i].RegistEanble = false;
                inAplicationDataArray[i].EditMode = false;
                inAplicationDataArray[i].ExifRestoreMode = enumExifRestoreMode.None;
                inAplicationDataArray[i].AplicationName = "";
                inAplicationDataArray[i].AplicationFileName = "";
                inAplicationDataArray[i].ArgumnetFirst = "";
                inAplicationDataArray[i].ArgumnetLast = "";
                inAplicationDataArray[i].StartWindowStyle = ProcessWindowStyle.Normal;
                inAplicationDataArray[i].WorkingDir = "";
            }
        }

        //'exploerでファイルを開く
        //'inTargetPath exploerで開くファイルパス
        public static void OpenByExplorer(string inTargetPath)
        {
            // Starts Explorer in a new window with the given path selected in its folder view.
            string fname = inTargetPath;
            
            Process ap = new Process();
            // Explorer is found through the SystemRoot environment variable, so it is located
            // under the Windows folder rather than through the search path.
            ap.StartInfo.FileName = Environment.GetEnvironmentVariable("SystemRoot") + @"\explorer.exe";
            // Quoting the path keeps paths with spaces as one argument; /select makes Explorer
            // open the containing folder with the item selected.
            ap.StartInfo.Arguments = "/n, /e, /select, \"" + fname + "\"";
            ap.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            // Working directory is the user's home, built by joining HOMEDRIVE and HOMEPATH.
            ap.StartInfo.WorkingDirectory = Environment.GetEnvironmentVariable("HOMEDRIVE") +
                                            Environment.GetEnvironmentVariable("HOMEPATH");
            ap.Start();
            // Dispose only releases the Process object; the Explorer window stays open.
            ap.Dispose();
        }

        //==外部ソフトに渡して、外部ソフトを起動
        //==編集の場合は一時ファイルを作ってそれを渡して起動して、起動後にバックアップを取って一時ファイルを元ファイル名にする
        //inTargetPath     : アプリケーションに渡すファイル１個
        //inAplicationData : 起動アプリケーションの設定情報
        public static void StartApli(string inTargetPath, AplicationData inAplicationData)
        {
            // Creates the backup folder up front; CreateDirectory does nothing if the folder
            // already exists.
            string bkfiledir = Class_BitmapFileCont.GetBackUpFileDir();
            System.IO.Directory.CreateDirectory(bkfiledir);
            string masterdir = Form1.CheckOs.InitSaveDir + Form1.InitData.initFileDir;
         
            //編集モードでファイルじゃないものは、渡せないので止める
            if (!System.IO.File.Exists(inTargetPath) && inAplicationData.EditMode == true)
            {
                Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                    "編集モードで存在ファイルでないもの（フォルダ？）を指定：" + inTargetPath);
                MessageBox.Show("編集モードでは、フォルダを対象にした外部アプリの起動はできません。",
                                 "外部アプリの実行", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ;
            }

            // The program must exist on disk; otherwise nothing is started and the else branch at
            // the end reports it.
            if (System.IO.File.Exists(inAplicationData.AplicationFileName))
            {
                string fname = inTargetPath;
                //編集モードの場合はtmpな編集用ファイルを作成
                if (inAplicationData.EditMode)
                {
                    // From here on fname is the path handed to the program, so in edit mode the
                    // program only ever sees the temporary copy.
                    string editworkfile = Class_BitmapFileCont.TmpEditFilePath(inTargetPath);
                    fname = editworkfile;
                    try
                    {
                        // Copy without overwrite throws if the temporary file already exists; the
                        // catch reports it and returns before anything is launched.
                        System.IO.File.Copy(inTargetPath, editworkfile);

                    }
                    catch (Exception ex)
                    {
                        Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                            "編集用TMPファイルの作成に失敗：" + editworkfile + " ExceptMsg:" + ex.ToString());
                        MessageBox.Show("編集用TMPファイルの作成に失敗しました。 ExceptMsg:" + ex.ToString(),
                                         "外部アプリの実行", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }

                //起動情報作成
                Process ap = new Process();
                ap.StartInfo.FileName = inAplicationData.AplicationFileName;
                ap.StartInfo.Arguments = "";
                if (inAplicationData.ArgumnetFirst != "")
                {
                    ap.StartInfo.Arguments = inAplicationData.ArgumnetFirst + " ";
                }
                // Argument string example: ArgumnetFirst "-a", fname C:\p\a.jpg and ArgumnetLast
                // "-b" give -a "C:\p\a.jpg" -b; with both set to "" only "C:\p\a.jpg" is passed.
                ap.StartInfo.Arguments = ap.StartInfo.Arguments + "\"" + fname + "\"";
                if (inAplicationData.ArgumnetLast != "")
                {
                    ap.StartInfo.Arguments = ap.StartInfo.Arguments + " " + inAplicationData.ArgumnetLast;
                }
                ap.StartInfo.WindowStyle = inAplicationData.StartWindowStyle;
                ap.StartInfo.WorkingDirectory = inAplicationData.WorkingDir;
               
                //アプリケーション起動
                try
                {
                    Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont", "外部アプリ起動:" + ap.ToString());
                    // Starting can fail, for example when the file cannot be run; the catch below
                    // handles that.
                    ap.Start();
                }
                catch (Exception ex)
                {
                    Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                           "指定アプリケーションの起動に失敗:" + inAplicationData.AplicationName +
                           " での " + inAplicationData.AplicationFileName + " ExceptMsg:" + ex.ToString());
                    MessageBox.Show("指定アプリケーションの起動に失敗しました。" + inAplicationData.AplicationName +
                                   " での " + inAplicationData.AplicationFileName +
                                   "\n ExceptMsg:" + ex.ToString(),
                                   "外部アプリの実行", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The program never ran, so the temporary copy is deleted; the original was
                    // never touched.
                    if (inAplicationData.EditMode)
                    {
                        System.IO.File.Delete(fname);
                    }
                    ap.Dispose();
                    return;
                }

                //起動したアプリケーションの終了を監視する
               if (inAplicationData.EditMode)
               {
                   // Blocks the calling thread until the external program exits, so the file is
                   // only swapped once editing is finished.
                   ap.WaitForExit();
                   string quessionmsg = "外部アプリによる編集が終了しました。\n元ファイルをバックアップエリアに移動し、編集後のファイルで置き換えますか。";
                   // The question text names the chosen Exif mode, so the user knows before
                   // answering Yes that Exif data will be rewritten.
                   if (inAplicationData.ExifRestoreMode == enumExifRestoreMode.Full)
                   {
                       quessionmsg = quessionmsg + "\n※置き換えの際に、撮影データ(Exifデータ)を元ファイルからすべて復元します。";
                   }
                   else if (inAplicationData.ExifRestoreMode == enumExifRestoreMode.Modify)
                   {
                       quessionmsg = quessionmsg + "\n※置き換えの際に、撮影データ(Exifデータ)を画像サイズを調整の上で元ファイルから復元します。";
                   }
                   DialogResult selectres = MessageBox.Show(quessionmsg,
                                                           "外部アプリの実行",
                                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                   //置き換える場合
                   if (selectres == System.Windows.Forms.DialogResult.Yes)
                   {
                       // Stays true only if both file moves succeed; the Exif step runs only then.
                       bool worklogic = true;
                       //元ファイルをバックアップエリアに移動する
                       string movebkfile = Class_BitmapFileCont.BackUpFilePath(inTargetPath);
                       try
                       {
                           // Step one of the swap: the original moves to the backup path, which
                           // frees inTargetPath for the edited copy.
                           System.IO.File.Move(inTargetPath, movebkfile);
                       }
                       catch (Exception ex)
                       {
                           worklogic = false;
                           Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
							           "元ファイルのバックアップに失敗：" + inTargetPath + " -> "  + movebkfile +
                                       " ExceptMsg:" + ex.ToString());
                           MessageBox.Show("元ファイルのバックアップに失敗しました。" + 
                                           inTargetPath + " -> " + movebkfile +
                                           "\n ExceptMsg:" + ex.ToString(),
                                          "外部アプリの実行", MessageBoxButtons.OK, MessageBoxIcon.Error);
                       }

                       //編集用TMPファイルを元ファイルにして開く
                       try
                       {
                           // Step two: the edited temporary file takes the original's name.
                           // File.Move does not overwrite, so this throws if a file is still at
                           // inTargetPath.
                           System.IO.File.Move(fname, inTargetPath);
                       }
                       catch (Exception ex)
                       {
                           worklogic = false;
                           Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
							           "編集用TMPファイルを元ファイルとしての移動に失敗：" +
                                       fname + " -> " + inTargetPath + " ExceptMsg:" + ex.ToString());
                           MessageBox.Show("編集用TMPファイルを元ファイルとしての移動に失敗しました。" +
                                           fname + " -> " + inTargetPath +
                                           "\n ExceptMsg:" + ex.ToString(),
                                           "外部アプリの実行", MessageBoxButtons.OK, MessageBoxIcon.Error);  
                           
                       }

                       //Exif書き戻し
                       if (worklogic )
                       {
                           if (inAplicationData.ExifRestoreMode != enumExifRestoreMode.None )
                           {
                               // Exif restore is attempted only when checkImageSufix returns a
                               // value of 0 or more for both the backup's and the target's
                               // extensions.
                               if (Class_BitmapFileCont.checkImageSufix(System.IO.Path.GetExtension(movebkfile))>= 0 &&
                                   Class_BitmapFileCont.checkImageSufix(System.IO.Path.GetExtension(inTargetPath)) >=0 )
                               {
                                   string editafttype;
                                   // The edited file, now at inTargetPath, is decoded so its type
                                   // comes from the image data, not the file extension; the bitmap
                                   // is disposed before the stream closes.
                                   using (System.IO.FileStream bkrs = System.IO.File.OpenRead(inTargetPath))
                                   {
                                       Bitmap decordbk = (Bitmap)Image.FromStream(bkrs, false, false);
                                       Class_BitmapFileCont bkwork = new Class_BitmapFileCont(decordbk);
                                       editafttype = bkwork.GetBitmapFileType();
                                       decordbk.Dispose();
                                   }
                                   string edbeftype;
                                   using (System.IO.FileStream bkrs = System.IO.File.OpenRead(movebkfile))
                                   {
                                       Bitmap decordbk = (Bitmap)Image.FromStream(bkrs, false, false);
                                       Class_BitmapFileCont bkwork = new Class_BitmapFileCont(decordbk);
                                       edbeftype = bkwork.GetBitmapFileType();
                                       decordbk.Dispose();
                                   }

                                   // Both the original and the edited image must decode as "jpg";
                                   // any other pair leaves the edited file as it is, with no
                                   // message.
                                   if (edbeftype == "jpg" && editafttype == "jpg")
                                   {

                                       if (inAplicationData.ExifRestoreMode == enumExifRestoreMode.Full)
                                       {
                                           // GetExifPosSize gives the Exif block's offset in
                                           // element 0 and its length in element 1; both must be
                                           // greater than zero before the bytes are read from the
                                           // backup.
                                           int[] pos = Class_BitmapFileCont.GetExifPosSize(movebkfile);
                                           int exifpos = pos[0];
                                           int exifsize = pos[1];
                                           if (exifpos > 0 && exifsize > 0)
                                           {
                                               // Holds exception text for the failure message; it
                                               // stays "" when ReplaceExif only returns false.
                                               string errform = "";
                                               byte[] workbk = Class_BitmapFileCont.GetExifAreaData(movebkfile, exifpos, exifsize);
                                               try
                                               {
                                                   // The edited file moves back to the temporary path,
                                                   // which is free again, so ReplaceExif can read it
                                                   // from there and write the result to the original
                                                   // name.
                                                   System.IO.File.Move(inTargetPath, fname);
                                                   worklogic = (Class_BitmapFileCont.ReplaceExif(fname, inTargetPath, workbk));
                                                   // The temp copy is deleted only when ReplaceExif
                                                   // returns true; otherwise the edited file goes
                                                   // back to the original path.
                                                   if (worklogic) System.IO.File.Delete(fname); else System.IO.File.Move(fname, inTargetPath);
                                               }
                                               catch (Exception ex)
                                               {
                                                   worklogic = false;
                                                   errform = " ExceptMsg:" + ex.ToString();
                                               }
                                               if (!worklogic )
                                               {
                                                   Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                                                                              "Exif データの置き換えに失敗した" + errform);
                                                   MessageBox.Show("Exif データの置き換えができませんでした" + errform, "外部アプリの実行",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                               }
                                           }
                                           else
                                           {
                                               // The backup has no Exif block; the edited file
                                               // stays at inTargetPath unchanged.
                                               Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                                                                          "バックアップエリアに移動した編集前ファイルにExifデータがない" + movebkfile);
                                               MessageBox.Show("編集前のファイルから撮影データ(Exif)を取得できませんでした", "外部アプリの実行",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                                           }

                                       }
                                       else if (inAplicationData.ExifRestoreMode == enumExifRestoreMode.Modify)
                                       {
                                           // Filled by GetImageDataSettedExif through ref with the
                                           // Exif data to write; it is only used when that call
                                           // returns true.
                                           byte[] outdata = null;
                                           bool decordok = Class_BitmapFileCont.GetImageDataSettedExif(ref outdata, inTargetPath, movebkfile, fname);
                                           // On failure nothing has been moved yet, so the edited
                                           // file stays at inTargetPath without Exif changes.
                                           if (!decordok)
                                           {
                                               Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                                                                          "バックアップエリアに移動した編集前ファイルにExifデータがない、または調整できない" + movebkfile);
                                               MessageBox.Show("調整後の撮影データ(Exif)を取得できませんでした", "外部アプリの実行",
                                                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                                           }
                                           else
                                           {
                                               // Starts false so that only a true result from
                                               // ReplaceExif counts as success.
                                               worklogic = false;
                                               string errform = "";
                                               try
                                               {
                                                   System.IO.File.Move(inTargetPath, fname);
                                                   worklogic = (Class_BitmapFileCont.ReplaceExif(fname, inTargetPath, outdata));
                                                   // Same handling as in the Full branch: the temporary
                                                   // copy is deleted only on success, otherwise the
                                                   // edited file is moved back to the original name.
                                                   if (worklogic) System.IO.File.Delete(fname); else System.IO.File.Move(fname, inTargetPath);
                                               }
                                               catch (Exception ex)
                                               {
                                                   worklogic = false;
                                                   errform = " ExceptMsg:" + ex.ToString();
                                               }
                                               if (!worklogic)
                                               {
                                                   Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                                                                              "Exif データの調整しての復元で置き換えに失敗した" + errform);
                                                   MessageBox.Show("Exif データの調整しての復元で置き換えに失敗しました" + errform, "外部アプリの実行",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                               }
                                           }
                                       }

                                   }   
                               } 
                           }
                       }
                   }
                   else if (selectres == System.Windows.Forms.DialogResult.No)
                   {
                       //置き換えない場合は外部ツール向けに開いた編集用TMPファイルを削除する
                       try
                       {
                           // On No the original was never moved, so deleting the temporary copy
                           // leaves everything as it was before the launch.
                           System.IO.File.Delete(fname);
                       }
                       catch (Exception ex)
                       {
                           Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                                   "編集用TMPファイルの削除に失敗：" + fname + " ExceptMsg:" + ex.ToString());
                           MessageBox.Show("編集用TMPファイルの削除に失敗しました。" +
                                           " ExceptMsg:" + ex.ToString(),
                                          "外部アプリの実行", MessageBoxButtons.OK, MessageBoxIcon.Error);     
                       }
                   }
               }
               // Releases the Process object after the edit handling ends, or right after starting
               // when not in edit mode.
               ap.Dispose();
            }
            else
            {
                // Reached when AplicationFileName does not exist; nothing is started and no
                // temporary file was made.
                Form1.LogOut.LogStringOut("Class_ToolStripMenuItemWithApliCont",
                           "指定アプリケーションが存在しない:" + inAplicationData.AplicationName +  "での" + inAplicationData.AplicationFileName);
                MessageBox.Show("指定アプリケーションが存在しません。" + inAplicationData.AplicationName + "での" + inAplicationData.AplicationFileName);
            }
        }
    }
}
