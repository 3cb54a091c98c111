/*
 * Downloads each URL once into a numbered temporary file under a configured folder and renames it
 * with an extension taken from the URL or from the Content-Type header. It then hands callers
 * either a read stream or the file path. MakeTempFile runs the first time UriExist, GetFileStream
 * or GetTempFileName sees a URL. Two dictionaries keyed by the exact URL string remember the saved
 * path and whether the download worked, so later calls reuse that outcome, failures included.
 * Temporary files are found by a name prefix and swept at construction and in EndProcess.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Net;

//インターネットデータからのファイルストリーム取得と処理
//ネットのデータを作業フォルダにコピーすることで代用しているので、処理が終わったら、一時ファイルを削除する。
//ストリームは、一時ファイルをオープンして返す。
namespace RensaVio
{
    public class Class_GetFileStreamOfInetData
    {
        /// <summary>
        /// Reset to null on each GetFileStream call and set to the stream that call returns, so it
        /// only ever reflects the latest call; the caller owns closing that stream.
        /// </summary>
        public FileStream retFileStream;

        //WebClient
        private WebClient WClient;

        //保存場所とファイル名
        private String SaveFolder;
        /// <summary>
        /// Grows once per new URL, even when the download fails, so one instance never hands out
        /// the same temporary name twice.
        /// </summary>
        private int SaveFileNameCount;

        //ネットの候補ファイルをキーとした、保存ファイル名と、取得結果を記憶させておく
        private Dictionary<String, String> SavedFileDictionary = new Dictionary<String, String>();
        /// <summary>
        /// A URL with an entry here is never downloaded again; false means the download, extension
        /// check or rename threw.
        /// </summary>
        private Dictionary<String, Boolean> UrlGetResultDictionary = new Dictionary<String, Boolean>();


        //コンストラクタ
        public Class_GetFileStreamOfInetData()
        {
            WClient = new WebClient();

            //保存フォルダとファイル名作成
            SaveFolder = (Form1.CheckOs.InitSaveDir + Form1.InitData.Dt.TempPath).Replace('\\', Path.DirectorySeparatorChar);
            SaveFileNameCount = 0;

            // Runs after SaveFolder is set. Numbering restarts at zero, so a leftover file from an
            // earlier run with the same extended name would otherwise make the later File.Move
            // throw.
            DelTempFile();

        }


        //インターネットデータを一時ファイルに取得しておく
        private void MakeTempFile(String inUrl)
        {
            //対象URLが記憶されているか
            if (UrlGetResultDictionary.ContainsKey(inUrl) == false)
            {
                //保存ファイル名
                String SaveFileStr = Path.Combine(SaveFolder, Form1.InitData.Dt.TempFileHead_GFSInet + SaveFileNameCount.ToString());

                //ファイル情報記憶
                SavedFileDictionary[inUrl] = SaveFileStr;

                //結果初期化
                UrlGetResultDictionary[inUrl] = true;



                try
                {
                    //データを一時ファイルにコピーする
                    WClient.DownloadFile(inUrl, SaveFileStr);

                    //ヘッダ情報取得
                    WebHeaderCollection Header = WClient.ResponseHeaders;

                    String FileEx = Path.GetExtension(inUrl).ToLower();

                    if (Array.IndexOf(Class_InitData.ImageExtensionType, FileEx) < 0)
                    {
                        // Otherwise the media type supplies the extension: "image/png" gives
                        // ".png", and "text/html; charset=UTF-8" gives ".html" once everything
                        // after ';' is cut off.
                        FileEx = "." + Header["Content-Type"].Split('/')[1].Split(';')[0].Trim();
                    }

                    // The header text becomes part of a file name, so any character invalid in
                    // file names makes the whole download count as failed.
                    if (FileEx.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        throw new IOException("拡張子が不正です:" + FileEx);
                    }




                    //拡張子リネーム
                    String SaveFileStrEx = SaveFileStr + FileEx;

                    // DownloadFile saved the data without an extension; the file is moved to the
                    // extended name and the stored path follows it.
                    File.Move(SaveFileStr, SaveFileStrEx);

                    //記憶ファイル更新
                    SavedFileDictionary[inUrl] = SaveFileStrEx;


                    //更新時刻修正
                    String LastModify = Header["Last-Modified"];
                    // A missing or unparsable Last-Modified header is only logged; the download
                    // still counts as a success.
                    try
                    {

                        DateTime outDateTime = DateTime.Parse(LastModify);
                        File.SetLastWriteTime(SaveFileStrEx, outDateTime);

                    }
                    catch (Exception e)
                    {
                        Form1.LogOut.LogStringOut("Class_GetFileStreamOfInetData", inUrl + "の更新時刻取得失敗:" + LastModify + " ExceptMsg:" + e.ToString());
                    }

                }
                catch (Exception e)
                {
                    UrlGetResultDictionary[inUrl] = false;
                    Form1.LogOut.LogStringOut("Class_GetFileStreamOfInetData", inUrl + "の読み込みに失敗。読込先:" + SavedFileDictionary[inUrl] + " ExceptMsg:" + e.ToString());
                }
                Form1.LogOut.LogStringOut("Class_GetFileStreamOfInetData", inUrl + "の読み込みを行った。読込先:" + SavedFileDictionary[inUrl] + " 結果：" + UrlGetResultDictionary[inUrl].ToString());

                //ファイルカウントインクリメント
                SaveFileNameCount++;

            }

        }


        //指定のURLが処理可能か
        public Boolean UriExist(String inUrl)
        {
            if (UrlGetResultDictionary.ContainsKey(inUrl) == false)
            {
                MakeTempFile(inUrl);
            }

            return UrlGetResultDictionary[inUrl];

        }


        //ファイルオブジェクトを取得する
        public FileStream GetFileStream(String inUrl)
        {
            retFileStream = null;

            if (UrlGetResultDictionary.ContainsKey(inUrl) == false)
            {
                MakeTempFile(inUrl);
            }

            // Each call opens a new stream on the same temporary file. If opening fails, null is
            // returned even though the URL still counts as available.
            if (UrlGetResultDictionary[inUrl] == true)
            {
                //一時ファイルオープン
                String TempFile = SavedFileDictionary[inUrl];
                try
                {
                    retFileStream = File.OpenRead(TempFile);
                }
                catch (Exception e)
                {
                    Form1.LogOut.LogStringOut("Class_GetFileStreamOfInetData", inUrl + "の一時ファイル:" + TempFile + "のオープン失敗 ExceptMsg:" + e.ToString());
                }
            }

            return retFileStream;

        }


        //ファイル名を取得する
        public String GetTempFileName(String inUrl)
        {
            String strRet = "";

            if (UrlGetResultDictionary.ContainsKey(inUrl) == false)
            {
                MakeTempFile(inUrl);
            }

            if (UrlGetResultDictionary[inUrl] == true)
            {
                strRet = SavedFileDictionary[inUrl];
            }

            return strRet;

        }


        //終了処理 一時ファイルを削除
        public void EndProcess()
        {
            DelTempFile();
        }

        //テンポラリファイルを削除
        private void DelTempFile()
        {
            String TempFileName = Form1.InitData.Dt.TempFileHead_GFSInet + "*";

            try
            {
                // Every top-level file in SaveFolder that starts with the prefix is deleted, not
                // only this instance's. Because one try wraps the loop, a file that cannot be
                // deleted, such as one still held by an open stream, ends the sweep and leaves the
                // remaining files.
                String[] TempFiles = Directory.GetFiles(SaveFolder, TempFileName, SearchOption.TopDirectoryOnly);

                //ファイル削除を行う
                foreach (String TempFile in TempFiles)
                {
                    File.Delete(TempFile);

                }


            }
            catch (Exception e)
            {
                Form1.LogOut.LogStringOut("Class_GetFileStreamOfInetData", "一時ファイル削除失敗:" + SaveFolder + "\\" + TempFileName + " ExceptMsg:" + e.ToString());
            }
        }

    }


}
