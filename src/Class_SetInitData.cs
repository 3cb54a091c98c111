/*
 * Loads the application's settings object from an XML file under the save directory given by
 * Form1.CheckOs, fills in defaults for anything missing, and writes the result straight back. The
 * constructor drives the sequence. It creates a default Class_InitData and lets
 * Class_ToolStripMenuItemWithApliCont seed its application-data array. It then calls ReadDt to
 * replace and patch that object, and calls WriteDt so the file on disk holds the patched values.
 * ReadDt also derives and checks a set of license strings, keeping them in the same persisted
 * fields they are read from. The public Dt field is the shared state other code reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;

namespace RensaVio
{
    /// <summary>
    /// Holds the loaded settings in Dt; all loading happens during construction, and WriteDt can be
    /// called again later to save changes made to Dt.
    /// </summary>
    public class Class_SetInitData
    {
        /// <summary>
        /// 初期値ファイルクラスの宣言
        /// </summary>
        public Class_InitData Dt;

        /// <summary>
        /// 共有プログラムフォルダからの初期値ファイル名
        /// </summary>
        public string initFilePath;
        /// <summary>
        /// This and initFileName are joined into initFilePath only in the constructor, so changing
        /// either afterwards has no effect on which file is read or written.
        /// </summary>
        public string initFileDir = "\\init";
        public string initFileName = "\\init.xml";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Class_SetInitData()
        {
            // ファイル名設定読み込み
            initFilePath = initFileDir + initFileName;

            // 初期値ファイルクラス確保
            Dt = new Class_InitData();

            // Logs the base directory that initFilePath is appended to in ReadDt and WriteDt.
            Form1.LogOut.LogStringOut("Class_SetInitData", "カレントディレクトリ:" + Form1.CheckOs.InitSaveDir);

            // ファイル設定値初期化
            Class_ToolStripMenuItemWithApliCont.InitAplicationData(ref Dt.AplicationDataArray);

            // ファイル読み込み
            this.ReadDt();

            // 初期値ファイル書き出し
            this.WriteDt();
        }

        /// <summary>
        /// 初期値設定ファイルから初期値取り出し
        /// </summary>
        /// <returns>失敗したらfalse</returns>
        bool ReadDt()
        {
            // Becomes false when the file cannot be opened; the method still runs to the end with
            // the default Dt, so every later default is applied. The constructor does not use the
            // return value.
            bool stat = true;

            string fileName;
            fileName = Form1.CheckOs.InitSaveDir + initFilePath;

            try
            {
                // 初期値設定ファイルﾃﾞｰﾀ ｾｯﾄ処理
                XmlSerializer xSers = new XmlSerializer(typeof(Class_InitData));
                // If opening fails, for example because the file does not exist yet, the outer
                // catch logs it and Dt keeps the object created by the constructor.
                FileStream fileXml = new FileStream(fileName, FileMode.Open);

                // 初期値ファイルクラス確保
                try
                {
                    // On success this replaces the whole default object, including the application
                    // data array seeded in the constructor, with what the file holds.
                    Dt = (Class_InitData)xSers.Deserialize(fileXml);
                }
                catch (Exception e)
                {
                    // A file that opens but cannot be parsed is fatal. The user is told to restore
                    // from the .bak copy that WriteDt keeps, and the process exits with code 1
                    // before WriteDt can overwrite the broken file.
                    stat = false;
                    Form1.LogOut.LogStringOut("Class_SetInitData", initFilePath + "の読み込み失敗 ExceptMsg:" + e.ToString());
                    System.Windows.Forms.MessageBox.Show("初期化ファイルの読み込みに失敗しましたので終了します。\n\n" + fileName + "　が壊れている可能性があります。\n終了後、" + fileName + ".bak ファイルからコピーして復元してください。\n ExceptMsg:" + e.ToString(), "初期化ファイル読み込み", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Environment.Exit(1);
                }
                // ストリームクローズ
                fileXml.Close();
            }
            catch (Exception e)
            {
                stat = false;
                Form1.LogOut.LogStringOut("Class_SetInitData", initFilePath + "の読み込み失敗 ExceptMsg:" + e.ToString());
            }

            // Runs after both catch paths, so it logs either the file's MapUrl or the default
            // object's value.
            Form1.LogOut.LogStringOut("Class_SetInitData", Dt.MapUrl);
           
            // 下位互換設定
            Dt.Version = Class_InitData.nowVersion; 
            // Version and Name are always overwritten with the class constants, whatever the file
            // held. The three license values are loaded from BoxSize, LengthColor and CountPict,
            // and any newly generated value is copied back into those fields so that WriteDt saves
            // it.
            Dt.Name = Class_InitData.realName;
            Dt.LicenseKey1 = Dt.BoxSize ;
            Dt.LicenseKey2 = Dt.LengthColor ;           
            Dt.LicenseUniqKey = Dt.CountPict;

            // 日付
            string dtMsecStr = DateTimeOffset.Now.ToString("yyyyMMddHHmmssfffffff");
            // dtMsecStr is always 21 digits: four for the year, two each for month, day, hour,
            // minute and second, and seven for ticks within the second. Both key generators below
            // slice it.
            string[] dtArray;

            // プロダクトキ生成処理
            if (Dt.LicenseKey1 == null)
            {
                // LicenseKey1 is the 21 digits cut into seven 3-digit groups and joined in reverse
                // order; for digits 000111222333444555666 the result is 666555444333222111000.
                dtArray = new string[7];
                for (int i = 0; i < dtArray.Length; i++)
                {
                    dtArray[i] = dtMsecStr.Substring(i * 3, 3);
                }
                Array.Reverse(dtArray);
                Dt.LicenseKey1 = "";
                for (int i = 0; i < dtArray.Length; i++)
                {
                    Dt.LicenseKey1 += dtArray[i];
                }
                Dt.BoxSize = Dt.LicenseKey1;
            }

            // プロダクトキ生成処理
            if (Dt.LicenseKey2 == null)
            {
                long[] longArray;
                long age;

                // LicenseKey2 cuts the same digits into three 7-digit numbers, adds one shared
                // random offset below 10000000 to each, and concatenates the decimal sums. Parsing
                // drops leading zeros and a sum can reach eight digits, so the length varies:
                // chunks 0000123, 4567890 and 1111111 with offset 5 give 128, 4567895 and 1111116,
                // a 17-character key.
                longArray = new long[3];
                age = new Random().Next(10000000);
                Dt.LicenseKey2 = "";
                for (int i = 0; i < longArray.Length; i++)
                {
                    longArray[i] = long.Parse(dtMsecStr.Substring(i * 7, 7));
                    longArray[i] += age;
                    Dt.LicenseKey2 += longArray[i].ToString();
                }
                Dt.LengthColor = Dt.LicenseKey2;
            }

            // プロダクトキチェック処理
            string[] comString21 = new string[3];
            // The check value is rebuilt from the two keys on every start. LicenseKey1 is split
            // into three 7-character blocks in reverse order, so it must be at least 21 characters
            // long for Substring to succeed.
            for (int i = 0; i < comString21.Length; i++)
            {
                comString21[i] = Dt.LicenseKey1.Substring(i * 7, 7);
            }
            Array.Reverse(comString21);
            string comString = "";
            for (int i = 0; i < comString21.Length; i++)
            {
                comString += comString21[i];
            }
            // Interleaves one character of the reordered key 1 with one character of key 2, giving
            // 42 characters. Positions beyond the end of a shorter key 2 are filled with '0', and
            // key 2 characters past the 21st are not used.
            string comString2 = "";
            for (int i = 0; i < comString.Length; i++)
            {
                comString2 += comString.Substring(i, 1);
                if (i < Dt.LicenseKey2.Length)
                {
                    comString2 += Dt.LicenseKey2.Substring(i, 1);
                }
                else
                {
                    comString2 += "0";
                }
            }

            // 21バイトに
            string[] comString21b = new string[21];
            // Each consecutive pair of the interleaved string becomes one of 21 two-digit decimal
            // numbers.
            for (int i = 0; i < comString21b.Length; i++)
            {
                comString21b[i] = comString2.Substring(i * 2, 2);
            }

            // 配列21で1文字ずつチェック生成処理2
            string uinStr = "";
            for (int i = 0; i < comString21b.Length; i++)
            {
                // Each pair is parsed as decimal and written as lowercase hex without padding, so
                // "09" becomes "9" and "42" becomes "2a". The result is therefore 21 to 42
                // characters long. A pair containing a non-digit makes int.Parse throw.
                uinStr += int.Parse(comString21b[i]).ToString("x");
            }
            // With no stored check value, the computed one is adopted and copied into CountPict
            // for saving. Otherwise a mismatch sets LicenseUniqKey to "NG" in memory, while
            // CountPict keeps the stored value.
            if (Dt.LicenseUniqKey == null)
            {
                Dt.LicenseUniqKey = uinStr;
                Dt.CountPict = Dt.LicenseUniqKey; 
            }
            else
            {
                // チェック
                if (Dt.LicenseUniqKey != uinStr)
                {
                    Dt.LicenseUniqKey = "NG";
                }
            }

            // 起動フォルダ
            if (Dt.StartFolderPath == "") 
            {
                // Only an empty string triggers this default to the user's Pictures folder. It
                // must run before the classification default below, which copies StartFolderPath.
                Dt.StartFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);
            }

            // 印刷文字使用プリンタ名
            System.Drawing.Printing.PrintDocument pd;
            pd = new System.Drawing.Printing.PrintDocument();
            // The printer name is not taken from the file; on every start it is replaced with the
            // default printer's name from a fresh PrintDocument.
            Dt.UsePrinter = pd.PrinterSettings.PrinterName;

            // 基本プリントデフォルト
            if (Dt.MapPrintFrameColorHex == null)
            {
                // Colors are stored as uppercase hex of the ARGB value, so white becomes
                // "FFFFFFFF" and black "FF000000".
                Dt.MapPrintFrameColorHex = System.Drawing.Color.White.ToArgb().ToString("X");
            }
            if (Dt.TitlePrintFontName == null)
            {
                Dt.TitlePrintFontName = System.Windows.Forms.Control.DefaultFont.Name;
            }
            // A stored 0 means unset and is replaced by the default control font size before the
            // clamping below.
            if (Dt.TitlePrintFontSize == 0)
            {
                Dt.TitlePrintFontSize = System.Windows.Forms.Control.DefaultFont.Size;
            }
            // The size is clamped first to the maximum and then to the minimum, so if the minimum
            // were larger than the maximum, the minimum would win.
            if (Dt.TitlePrintFontSize > Dt.Print_StringFontMaxSize)
            {
                Dt.TitlePrintFontSize = Dt.Print_StringFontMaxSize;
            }
            if (Dt.TitlePrintFontSize < Dt.Print_StringFontMinSize)
            {
                Dt.TitlePrintFontSize = Dt.Print_StringFontMinSize;
            }
            if (Dt.TitlePrintColorHex == null)
            {
                Dt.TitlePrintColorHex = System.Drawing.Color.Black.ToArgb().ToString("X");
            }
            if (Dt.TitleBackPrintColorHex == null)
            {
                Dt.TitleBackPrintColorHex = System.Drawing.Color.White.ToArgb().ToString("X");
            }

            // The TakeDate and Comment print settings below follow the same default-then-clamp
            // rules as the Title settings.
            if (Dt.TakeDatePrintFontName == null)
            {
                Dt.TakeDatePrintFontName = System.Windows.Forms.Control.DefaultFont.Name;
            }
            if (Dt.TakeDatePrintFontSize == 0)
            {
                Dt.TakeDatePrintFontSize = System.Windows.Forms.Control.DefaultFont.Size;
            }
            if (Dt.TakeDatePrintFontSize > Dt.Print_StringFontMaxSize)
            {
                Dt.TakeDatePrintFontSize = Dt.Print_StringFontMaxSize;
            }
            if (Dt.TakeDatePrintFontSize < Dt.Print_StringFontMinSize)
            {
                Dt.TakeDatePrintFontSize = Dt.Print_StringFontMinSize;
            }
            if (Dt.TakeDatePrintColorHex == null)
            {
                Dt.TakeDatePrintColorHex = System.Drawing.Color.Black.ToArgb().ToString("X");
            }
            if (Dt.TakeDateBackPrintColorHex == null)
            {
                Dt.TakeDateBackPrintColorHex = System.Drawing.Color.White.ToArgb().ToString("X");
            }

            if (Dt.CommentPrintFontName == null)
            {
                Dt.CommentPrintFontName = System.Windows.Forms.Control.DefaultFont.Name;
            }
            if (Dt.CommentPrintFontSize == 0)
            {
                Dt.CommentPrintFontSize = System.Windows.Forms.Control.DefaultFont.Size;
            }
            if (Dt.CommentPrintFontSize > Dt.Print_StringFontMaxSize)
            {
                Dt.CommentPrintFontSize = Dt.Print_StringFontMaxSize;
            }
            if (Dt.CommentPrintFontSize < Dt.Print_StringFontMinSize)
            {
                Dt.CommentPrintFontSize = Dt.Print_StringFontMinSize;
            }
            if (Dt.CommentPrintColorHex == null)
            {
                Dt.CommentPrintColorHex = System.Drawing.Color.Black.ToArgb().ToString("X");
            }
            if (Dt.CommentBackPrintColorHex == null)
            {
                Dt.CommentBackPrintColorHex = System.Drawing.Color.White.ToArgb().ToString("X");
            }

            // Exist acts as a marker. While it is null, the whole splitter layout is set at once,
            // and Exist becomes "1" so that later starts keep the saved layout.
            if (Dt.InitFormSplitStatus.Exist == null)
            {

                Dt.InitFormSplitStatus.Exist = "1";

                Dt.InitFormSplitStatus.MainSplitOrientaion = System.Windows.Forms.Orientation.Horizontal;
                Dt.InitFormSplitStatus.MainSplitVertical_SplitterDistance = 290;
                Dt.InitFormSplitStatus.MainSplitHorizontal_SplitterDistance = 350;
                Dt.InitFormSplitStatus.MainSplitVertical_ImageMapSplitOrientaion = System.Windows.Forms.Orientation.Horizontal;
                Dt.InitFormSplitStatus.MainSplitHorizontal_ImageMapSplitOrientaion = System.Windows.Forms.Orientation.Vertical;
                Dt.InitFormSplitStatus.MainSplitVertical_ImageMapSplitVertical_SplitterDistance = 290;
                Dt.InitFormSplitStatus.MainSplitVertical_ImageMapSplitHorizontal_SplitterDistance = 290;
                Dt.InitFormSplitStatus.MainSplitHorizontal_ImageMapSplitVertical_SplitterDistance = 400;
                Dt.InitFormSplitStatus.MainSplitHorizontal_ImageMapSplitHorizontal_SplitterDistance = 290;
                Dt.InitFormSplitStatus.MainSplitVertical_TreeListSplitOrientaion = System.Windows.Forms.Orientation.Horizontal;
                Dt.InitFormSplitStatus.MainSplitHorizontal_TreeListSplitOrientaion = System.Windows.Forms.Orientation.Vertical;
                Dt.InitFormSplitStatus.MainSplitVertical_TreeListSplitVertical_SplitterDistance = 90;
                Dt.InitFormSplitStatus.MainSplitVertical_TreeListSplitHorizontal_SplitterDistance = 290;
                Dt.InitFormSplitStatus.MainSplitHorizontal_TreeListSplitVertical_SplitterDistance = 180;
                Dt.InitFormSplitStatus.MainSplitHorizontal_TreeListSplitHorizontal_SplitterDistance = 290;
            }

            if (Dt.FileRenameAutoSetItems == null)
            {
                // A missing list gets one entry per enum value, in declaration order, all
                // disabled.
                Form_FileRename.enumAutoSetItemType[] enumArray
                    = (Form_FileRename.enumAutoSetItemType[])Enum.GetValues(typeof(Form_FileRename.enumAutoSetItemType));

                Dt.FileRenameAutoSetItems = new Form_FileRename.AutoSetItem[enumArray.Length];

                int i = 0;
                foreach (Form_FileRename.enumAutoSetItemType enumValue in enumArray)
                {
                    Dt.FileRenameAutoSetItems[i].Type = enumValue;
                    Dt.FileRenameAutoSetItems[i].Enabled = false;
                    i++;
                }
            }
            else  {
                Form_FileRename.enumAutoSetItemType[] enumArray
                    = (Form_FileRename.enumAutoSetItemType[])Enum.GetValues(typeof(Form_FileRename.enumAutoSetItemType));

                // A shorter saved list is grown to the enum's length. The new slots, from the old
                // length onward, receive each enum value not already among the old entries. For a
                // saved A, B and an enum A, B, C, D, C goes to index 2 and D to index 3. A list of
                // equal or greater length is left unchanged.
                if (Dt.FileRenameAutoSetItems.Length < enumArray.Length)
                {
                    int oldSize = Dt.FileRenameAutoSetItems.Length;

                    int i = oldSize;

                    // 拡張


                    Array.Resize<Form_FileRename.AutoSetItem>(ref Dt.FileRenameAutoSetItems, enumArray.Length); 
                    foreach (Form_FileRename.enumAutoSetItemType enumValue in enumArray)
                    {
                        // 重複チェック
                        bool found = true;
                        // found stays true only when enumValue does not occur among the first
                        // oldSize entries.
                        for (int j = 0; j < oldSize; j++)
                        {
                            if (Dt.FileRenameAutoSetItems[j].Type == enumValue)
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found)
                        {
                            Dt.FileRenameAutoSetItems[i].Type = enumValue;
                            Dt.FileRenameAutoSetItems[i].Enabled = false;
                            i++;
                        }
                    }
                }
            }

            // KMLデータ取り出し
            if (Dt.kmlDataArray == null)
            {
                // A null list is replaced by an empty one before the count check below, which
                // would otherwise throw.
                Dt.kmlDataArray = new List<Class_BrowserManger.kmlData>();
            }
            // An empty list, whether new or saved empty, always receives the sample overlay entry,
            // so the list never ends up empty after loading.
            if (!(Dt.kmlDataArray.Count > 0))
            {
                Class_BrowserManger.kmlData aKmlData;

                aKmlData.OverLayExcute = true;
                aKmlData.Name = Dt.Sample_OverLayKml_Name;
                aKmlData.Url = Dt.Sample_OverLayKml_Url;

                Dt.kmlDataArray.Add(aKmlData);
            }

            // エクスポートテンプレート初期値設定
            if (Dt.ExportTemplateArray == null)
            {
                // The template lists only need to exist; no entries are added.
                Dt.ExportTemplateArray = new System.Collections.Generic.List<Form_SetExportAndPrintTemplate.ExportTemplate>();
            }

            // プリントテンプレート初期値設定
            if (Dt.PrintTemplateArray == null)
            {
                Dt.PrintTemplateArray = new System.Collections.Generic.List<Form_SetExportAndPrintTemplate.ExportTemplate>();
            }

            // 分類作成先フォルダパス
            if (Dt.FileClassfyDataArray == null)
            {
                // A missing classification list gets a single entry pointing at the
                // StartFolderPath defaulted above, with empty AddString and SeparateString.
                Dt.FileClassfyDataArray = new Form_FileClassify.structClassfyData[1];

                Dt.FileClassfyDataArray[0].ClassfyFolderPath = Dt.StartFolderPath;
                Dt.FileClassfyDataArray[0].AddString = "";
                Dt.FileClassfyDataArray[0].SeparateString = "";
            }

            // 国家解析データ
            if (Dt.UserAddressAnalyzeList == null)
            {
                Dt.UserAddressAnalyzeList = new System.Collections.Generic.List<Class_AddressAnalyze.AddressAnalyze>();
            }
            // ツリー編成リスト
            if (Dt.ListFolderGroupData == null)
            {
                Dt.ListFolderGroupData = new System.Collections.Generic.List<class_TreeNodeWithInfo.FolderGroupData>();
            }
            // Seeding happens whenever the list is empty, not only when it was null, so an emptied
            // list is refilled on the next start. Nine entries are built, each KeyString copies
            // its Address, and the city arrays hold 3, 1, 1, 1, 1, 2, 1, 1 and 0 entries.
            if (Dt.UserAddressAnalyzeList.Count < 1)
            {
                // Fields are set on the elements without constructing them, which works only if
                // AddressAnalyze and AddressKey are value types; each Add then stores a copy.
                Class_AddressAnalyze.AddressAnalyze[] AddressAnalyzeArray = new Class_AddressAnalyze.AddressAnalyze[9]; // システム起動で設定追加

                // 米国
                AddressAnalyzeArray[0].Todofuken_AddressKey.Address = "アメリカ合衆国";
                AddressAnalyzeArray[0].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[0].Todofuken_AddressKey.Address;
                AddressAnalyzeArray[0].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[3];
                AddressAnalyzeArray[0].Shichoson_AddressKeyArray[0].Address = "ニューヨーク";
                AddressAnalyzeArray[0].Shichoson_AddressKeyArray[0].KeyString = AddressAnalyzeArray[0].Shichoson_AddressKeyArray[0].Address;
                AddressAnalyzeArray[0].Shichoson_AddressKeyArray[1].Address = "ロサンゼルス";
                AddressAnalyzeArray[0].Shichoson_AddressKeyArray[1].KeyString = AddressAnalyzeArray[0].Shichoson_AddressKeyArray[1].Address;
                AddressAnalyzeArray[0].Shichoson_AddressKeyArray[2].Address = "シカゴ";
                AddressAnalyzeArray[0].Shichoson_AddressKeyArray[2].KeyString = AddressAnalyzeArray[0].Shichoson_AddressKeyArray[2].Address;
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[0]);

                // 英国
                AddressAnalyzeArray[1].Todofuken_AddressKey.Address = "イギリス";
                AddressAnalyzeArray[1].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[1].Todofuken_AddressKey.Address;
                AddressAnalyzeArray[1].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[1];
                AddressAnalyzeArray[1].Shichoson_AddressKeyArray[0].Address = "ロンドン";
                AddressAnalyzeArray[1].Shichoson_AddressKeyArray[0].KeyString = AddressAnalyzeArray[1].Shichoson_AddressKeyArray[0].Address;
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[1]);

                // フランス
                AddressAnalyzeArray[2].Todofuken_AddressKey.Address = "フランス";
                AddressAnalyzeArray[2].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[2].Todofuken_AddressKey.Address;
                AddressAnalyzeArray[2].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[1];
                AddressAnalyzeArray[2].Shichoson_AddressKeyArray[0].Address = "パリ";
                AddressAnalyzeArray[2].Shichoson_AddressKeyArray[0].KeyString = AddressAnalyzeArray[2].Shichoson_AddressKeyArray[0].Address;
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[2]);

                // ドイツ
                AddressAnalyzeArray[3].Todofuken_AddressKey.Address = "ドイツ";
                AddressAnalyzeArray[3].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[3].Todofuken_AddressKey.Address;
                AddressAnalyzeArray[3].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[1];
                AddressAnalyzeArray[3].Shichoson_AddressKeyArray[0].Address = "ベルリン";
                AddressAnalyzeArray[3].Shichoson_AddressKeyArray[0].KeyString = AddressAnalyzeArray[3].Shichoson_AddressKeyArray[0].Address;
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[3]);

                // イタリア
                AddressAnalyzeArray[4].Todofuken_AddressKey.Address = "イタリア";
                AddressAnalyzeArray[4].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[4].Todofuken_AddressKey.Address;
                AddressAnalyzeArray[4].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[1];
                AddressAnalyzeArray[4].Shichoson_AddressKeyArray[0].Address = "ローマ";
                AddressAnalyzeArray[4].Shichoson_AddressKeyArray[0].KeyString = AddressAnalyzeArray[4].Shichoson_AddressKeyArray[0].Address;
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[4]);

                // 中国
                AddressAnalyzeArray[5].Todofuken_AddressKey.Address = "中華人民共和国";
                AddressAnalyzeArray[5].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[5].Todofuken_AddressKey.Address;
                AddressAnalyzeArray[5].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[2];
                AddressAnalyzeArray[5].Shichoson_AddressKeyArray[0].Address = "北京市";
                AddressAnalyzeArray[5].Shichoson_AddressKeyArray[0].KeyString = AddressAnalyzeArray[5].Shichoson_AddressKeyArray[0].Address;
                AddressAnalyzeArray[5].Shichoson_AddressKeyArray[1].Address = "上海市";
                AddressAnalyzeArray[5].Shichoson_AddressKeyArray[1].KeyString = AddressAnalyzeArray[5].Shichoson_AddressKeyArray[1].Address;
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[5]);

                // 台湾
                AddressAnalyzeArray[6].Todofuken_AddressKey.Address = "台湾";
                AddressAnalyzeArray[6].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[6].Todofuken_AddressKey.Address;
                AddressAnalyzeArray[6].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[1];
                AddressAnalyzeArray[6].Shichoson_AddressKeyArray[0].Address = "台北市";
                AddressAnalyzeArray[6].Shichoson_AddressKeyArray[0].KeyString = AddressAnalyzeArray[6].Shichoson_AddressKeyArray[0].Address;
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[6]);

                // 韓国
                AddressAnalyzeArray[7].Todofuken_AddressKey.Address = "大韓民国";
                AddressAnalyzeArray[7].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[7].Todofuken_AddressKey.Address;
                AddressAnalyzeArray[7].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[1];
                AddressAnalyzeArray[7].Shichoson_AddressKeyArray[0].Address = "ソウル特別市";
                AddressAnalyzeArray[7].Shichoson_AddressKeyArray[0].KeyString = AddressAnalyzeArray[7].Shichoson_AddressKeyArray[0].Address;
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[7]);

                // 香港
                AddressAnalyzeArray[8].Todofuken_AddressKey.Address = "香港";
                AddressAnalyzeArray[8].Todofuken_AddressKey.KeyString = AddressAnalyzeArray[8].Todofuken_AddressKey.Address;
                // This entry gets an empty city array rather than null.
                AddressAnalyzeArray[8].Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[0];
                Dt.UserAddressAnalyzeList.Add(AddressAnalyzeArray[8]);
            }
            // Zero means unset for this and MaxListviewItemNo, so a saved 0 is always replaced by
            // the fixed default.
            if (Dt.NetSetAddressAnalyzeData_SaveModifyDate == 0)
            {
                Dt.NetSetAddressAnalyzeData_SaveModifyDate = 20111117;
            }

            if (Dt.MaxListviewItemNo == 0)
            {
                Dt.MaxListviewItemNo = 500;
            }

            return stat;
        }

        /// <summary>
        /// 初期値設定ファイルに初期値書き込み
        /// </summary>
        public void WriteDt() 
        {
            // ファイル有無チェック
            string fileName;
            // Uses the same path as ReadDt, so the current contents of Dt replace the file that
            // was read.
            fileName = Form1.CheckOs.InitSaveDir + initFilePath; 

            // ファイルあれば、backupフォルダに移動
            if (File.Exists(fileName))
            {
                string outFileName;
                // ChangeExtension replaces the .xml extension, so init.xml is backed up as
                // init.xml.bak, the name ReadDt's error message tells the user to restore from.
                // Only one backup is kept, and an existing one is deleted first because File.Move
                // fails when the destination exists.
                outFileName = Path.ChangeExtension(fileName, ".xml.bak");
                if (File.Exists(outFileName))
                {
                    File.Delete(outFileName);
                }
                File.Move(fileName, outFileName);
            }

            // 初期値設定ファイルﾃﾞｰﾀｾｯﾄ処理
            XmlSerializer xSers = new XmlSerializer(typeof(Class_InitData));

            // The previous file has already been moved to the backup, so FileMode.Create starts a
            // new file, and the backup remains even if serialization fails.
            FileStream fileXml = new FileStream(fileName, FileMode.Create);

            // ストリームにシリアライズ  
            xSers.Serialize(fileXml, Dt);
            fileXml.Close();

            Form1.LogOut.LogStringOut("Class_SetInitData", fileName + "への初期値データ書き込み");
        }
    }
}
