/*
 * Maps a free-form address string to a prefecture name and a municipality name by matching
 * regular-expression keys. It checks a user list first, then a shared table loaded from XML.
 * Constructing an instance downloads the XML file again when the net-side modify date is newer
 * than the saved one. It then deserializes the file into the static NetSetAddressAnalyzeArray,
 * falling back to an empty array. The static AnalyzeAddress reads that array, so an instance must
 * be constructed before it is called. A download goes to a side file and replaces the live file
 * only after it succeeds, keeping the previous copy as a .bak file.
 */
using System;

namespace RensaVio
{
    /// <summary>
    /// 2017/08/08 住所解析クラス
    /// </summary>
    public class Class_AddressAnalyze
    {
        /// <summary>
        /// One prefecture entry: its key is tested first, then its municipality keys are scanned in
        /// array order and the first match is taken.
        /// </summary>
        public struct AddressAnalyze
        {
            public AddressKey Todofuken_AddressKey;
            public AddressKey[] Shichoson_AddressKeyArray;
        }

        /// <summary>
        /// KeyString is used as a regular-expression pattern against the input address; Address is
        /// the name returned when that pattern matches.
        /// </summary>
        public struct AddressKey
        {
            public string KeyString;
            public string Address;
        }

        //
        // 2017/08/09 住所分析一覧配列
        //
        public static AddressAnalyze[] NetSetAddressAnalyzeArray;


        /// <summary>
        ///  住所分析用クラスの初期化
        /// </summary>
        public Class_AddressAnalyze()
        {
            // Field initializers run before this body, so this yields "\address\address.xml",
            // which is later appended to InitSaveDir.
            initFilePath = initFileDir + initFileName;

            //2017/08/09　保存済みの更新日より新しい場合のみダウンロードします。
            if (Form1.NetInitData.NetDt.NetSetAddressAnalyzeData_ModifyDate > Form1.InitData.Dt.NetSetAddressAnalyzeData_SaveModifyDate)
            {
                Form1.LogOut.LogStringOut(ToString(), "ネットで設定される　NetSetAddressAnalyzeArray　が更新された"
                    + Form1.InitData.Dt.NetSetAddressAnalyzeData_SaveModifyDate.ToString() + " ⇒ " + Form1.NetInitData.NetDt.NetSetAddressAnalyzeData_ModifyDate.ToString());

                // ファイルの場所
                string FilePath = Form1.CheckOs.InitSaveDir + initFilePath;
                // ダンロード先のファイル
                string FilePathDnld = System.IO.Path.ChangeExtension(FilePath, ".xml.download");

                // Stays true only if the download loop ends without rethrowing; it gates the file
                // replacement below.
                bool errSt = true;

                System.Net.WebClient wc;
                try
                {
                    wc = new System.Net.WebClient();

                    // NavigateTimeOutSec秒 ダウンロードが完了しなかったら 例外として、エラー終了します。
                    DateTime ExptDt = DateTime.Now.AddSeconds(Form1.InitData.Dt.NavigateTimeOutSec);
                    // ダウンロード
                    while (true)
                    {
                        try
                        {
                            // Each failed attempt waits 200 ms and tries again until the
                            // NavigateTimeOutSec deadline passes, then the last exception is
                            // rethrown to the outer catch; with a 30 second limit that allows at
                            // most about 150 attempts.
                            wc.DownloadFile(Form1.InitData.Dt.NetSetAddressAnalyzeDataUrl, FilePathDnld);
                            break;
                        }
                        catch
                        {
                            // CompareTo is positive while the deadline is still in the future.
                            if (ExptDt.CompareTo(DateTime.Now) > 0)
                            {
                                // 0.2秒ポーズ
                                Class_BrowserManger.DoPause(200);
                            }
                            else
                            {
                                // TimeOut なので 例外として、エラー終了します。
                                throw;
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    //ログ出力
                    errSt = false;
                    // On failure the live file and the saved modify date stay as they were, so the
                    // next construction sees the newer date again and retries.
                    Form1.LogOut.LogStringOut(ToString(), Form1.InitData.Dt.NetSetAddressAnalyzeDataUrl + "のネットからの読み込み失敗 ExceptMsg:" + exp.ToString());
                }

                if (errSt)
                {
                    // 問題なし
                    // 対象ファイルを移動
                    try
                    {
                        string FilePathBak;
                        // When there is no live file yet, the download is moved in directly
                        // without making a backup.
                        if (System.IO.File.Exists(FilePath))
                        {
                            // bak ファイル
                            FilePathBak = System.IO.Path.ChangeExtension(FilePath, ".xml.bak");
                            if (System.IO.File.Exists(FilePathBak))
                            {
                                // File.Move throws when the target exists, so the older backup is
                                // deleted first; only one backup generation is kept.
                                System.IO.File.Delete(FilePathBak);
                            }
                            System.IO.File.Move(FilePath, FilePathBak);
                        }
                        // The saved date below is recorded only after this move succeeds; if any
                        // move throws, the date stays old and the next construction downloads
                        // again.
                        System.IO.File.Move(FilePathDnld, FilePath);

                        // 住所分類データを書き込んだ時、その時点の更新日を記録
                        Form1.InitData.Dt.NetSetAddressAnalyzeData_SaveModifyDate = Form1.NetInitData.NetDt.NetSetAddressAnalyzeData_ModifyDate;

                    }
                    catch (Exception exp)
                    {
                        // 2017/08/09 ﾛｸﾞ所出力
                        Form1.LogOut.LogStringOut(ToString(), FilePath + " の置き換え処理に失敗 ExceptMsg:" + exp.ToString());
                        // If the failure came after the live file was moved to .bak, ReadDt then
                        // finds no file at FilePath and the table ends up empty.
                        System.Windows.Forms.MessageBox.Show(FilePath + " の置き換え処理に失敗しました。\n\n ExceptMsg:" + exp.ToString(),
                            "住所解析用ファイルダウンロード", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }

            //
            // 2017/08/09  決められたファイルを読み込んで、NetSetAddressAnalyzeArray に読み込む
            //
            if(ReadDt())
            {
                // 成功
            }
            else
            {
                // 何らかの理由で、データが取れなかった 空のを
                NetSetAddressAnalyzeArray = new AddressAnalyze[0]; 
            }
        }

        //
        // ファイル読み込み XmlSerializer System.Xml.Serialization
        //
        public string initFileDir = "\\address";
        public string initFileName = "\\address.xml";
        /// <summary>
        /// Set by the constructor from the two fields above; both the download path and ReadDt
        /// build on it.
        /// </summary>
        public string initFilePath;

        /// <summary>
        /// データの書き込み。ていすと
        /// </summary>
        public void WriteDt()
        {
            // The relative name resolves against the process working directory, not InitSaveDir,
            // and the output uses the same XmlSerializer layout that ReadDt expects.
            string fileName;
            fileName = "address.xml";
            System.Windows.Forms.MessageBox.Show("Class_AddressAnalyze をシリアライズ化した際の構造をしるための、テスト書き込み。利用がすんだらコメント化　書き込みファイル" + fileName);
            System.Xml.Serialization.XmlSerializer serializer2 = new System.Xml.Serialization.XmlSerializer(typeof(AddressAnalyze[]));
            System.IO.FileStream fs2 = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
            serializer2.Serialize(fs2, NetSetAddressAnalyzeArray);
            fs2.Close();
        }


        /// <summary>
        /// Returns true only when the file both opens and deserializes. An open failure, such as a
        /// missing file, is only logged, while a parse failure is also shown to the user. On either
        /// failure the static array is not assigned here.
        /// </summary>
        private bool ReadDt()
        {
            bool result = true;

            // ファイルの場所
            string FilePath = Form1.CheckOs.InitSaveDir + initFilePath;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(AddressAnalyze[]));
                System.IO.FileStream fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Open);
                try
                {
                    NetSetAddressAnalyzeArray = (AddressAnalyze[])serializer.Deserialize(fs);
                }
                catch (Exception exp)
                {
                    result = false;
                    Form1.LogOut.LogStringOut(ToString(), initFilePath + "の読み込み失敗 ExceptMsg:" + exp.ToString());
                    System.Windows.Forms.MessageBox.Show("住所解析用ファイルの読み込みに失敗しました。\n" + FilePath + "　が壊れている可能性があります。\n\n ExceptMsg:" + exp.ToString(),
                        "住所解析用ファイル読み込み", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                fs.Close();
            }
            catch (Exception exp)
            {
                result = false;
                Form1.LogOut.LogStringOut(ToString(), initFilePath + "の読み込み失敗 ExceptMsg:" + exp.ToString());
            }


            return result;
        }

        //
        //
        // 分析系
        //
        //


        /// <summary>
        /// 
        /// 分析結果
        /// </summary>
        /// <param name="inAddress">住所文字列</param>
        /// <returns>日本なら　0番 にとどうふけん、1 番に しちょうそん 日本以外なら 0番に 海外 1には ""</returns>
        public static string[] AnalyzeAddress(string inAddress)
        {
            // An empty input returns {"", ""}; any other input starts as overseas and keeps that
            // value unless some prefecture key matches.
            string todofukenStr = "";
            string shichousonStr = "";
            Boolean HitSt;

            if(inAddress != "")
            {
                todofukenStr = "海外";
                HitSt = false;

                //
                // 2014/03/07 日本国内住所の解析
                // まず、ユーザー配列から
                foreach (Class_AddressAnalyze.AddressAnalyze AddressAnalyzeItem in Form1.InitData.Dt.UserAddressAnalyzeList)
                {
                    // The user list takes priority: the first entry whose prefecture key matches
                    // wins even when none of its municipality keys match, and in that case the
                    // second result stays empty.
                    if (System.Text.RegularExpressions.Regex.IsMatch(inAddress, AddressAnalyzeItem.Todofuken_AddressKey.KeyString))
                    {
                        todofukenStr = AddressAnalyzeItem.Todofuken_AddressKey.Address;
                        // 都道府県名が見つかった。
                        // 次に市町村区を調べる

                        HitSt = true;

                        if (AddressAnalyzeItem.Shichoson_AddressKeyArray.Length > 0)
                        {
                            foreach (Class_AddressAnalyze.AddressKey ShichousonKeyItem in AddressAnalyzeItem.Shichoson_AddressKeyArray)
                            {
                                if (System.Text.RegularExpressions.Regex.IsMatch(inAddress, ShichousonKeyItem.KeyString))
                                {
                                    shichousonStr = ShichousonKeyItem.Address;
                                    break;
                                }
                            }
                        }
                        // Leaving with HitSt true skips the shared table entirely.
                        break;
                    }
                }

                //
                // 2014/03/07 日本国内住所の解析
                // 既存配列から さがす
                if (!HitSt)
                {
                    // Here a prefecture match counts only when one of its municipality keys also
                    // matches, or when it has no municipality keys; otherwise later entries are
                    // tried. Example: if the input matches entry A's prefecture key but none of
                    // A's municipality keys, and matches both of entry B's keys, the result is B's
                    // names.
                    foreach (Class_AddressAnalyze.AddressAnalyze AddressAnalyzeItem in NetSetAddressAnalyzeArray)
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(inAddress, AddressAnalyzeItem.Todofuken_AddressKey.KeyString))
                        {
                            // 都道府県名が見つかった。
                            // 次に市町村区を調べる

                            if (AddressAnalyzeItem.Shichoson_AddressKeyArray.Length > 0)
                            {
                                foreach (Class_AddressAnalyze.AddressKey ShichousonKeyItem in AddressAnalyzeItem.Shichoson_AddressKeyArray)
                                {
                                    if (System.Text.RegularExpressions.Regex.IsMatch(inAddress, ShichousonKeyItem.KeyString))
                                    {
                                        todofukenStr = AddressAnalyzeItem.Todofuken_AddressKey.Address;
                                        shichousonStr = ShichousonKeyItem.Address;
                                        HitSt = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // 該当する市 町区がない
                                HitSt = true;
                                todofukenStr = AddressAnalyzeItem.Todofuken_AddressKey.Address;
                            }
                            //
                            if (HitSt)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return (new string[] { todofukenStr, shichousonStr });
        }
    }
}
