/*
 * Keeps per-image metadata in memory, grouped by folder, in one shared table; the constructor
 * fills it from numbered XML files in the save directory's info folder, and WriteDt writes it
 * back. The constructor first checks the metadata class's public fields by reflection, then loads.
 * Lookups match a file by folder path, then by name, length and last-write time. Entries whose
 * name matches but whose length or time differ are dropped from the table during the lookup. Add,
 * replace and clean calls change the table in place, and nothing reaches disk until WriteDt, which
 * first renames the current files to .bak backups.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RensaVio
{
    /// <summary>
    /// JPG情報に関するファイルの管理クラス
    /// </summary>
    public class Class_JpgInfoFileManager
    {

        /// <summary>
        /// Joined straight onto Form1.CheckOs.InitSaveDir, so it carries its own leading backslash.
        /// </summary>
        public string JpgInfoFileDir = "\\info";
        /// <summary>
        /// Data files are named head + index + suffix, for example jpginfo_0.xml, and backups add
        /// the .bak suffix below, for example jpginfo_0.xml.bak.
        /// </summary>
        public string JpgInfoFileNameHead = "jpginfo_";
        public string JpgInfoFileSufix = ".xml";
        public string JpgInfoFileBuSufix = ".bak";

        /// <summary>
        /// The only store shared by every method here; lookups and WriteDt all work on this one
        /// list.
        /// </summary>
        private FolderDataTable saveFolderDataTable;

        public Class_JpgInfoFileManager()
        {
            // Runs before loading, but it only shows message boxes and never stops the load.
            this.CheckUpperComptbleJpgInfoData();
            this.saveFolderDataTable = new FolderDataTable();
            // Any read failure is logged inside ReadDt, so construction still finishes, keeping
            // whatever files were added before the exception.
            this.ReadDt();
        }

        /// <summary>
        /// dtファイルを読み込み、処理に使うデータを作る
        /// </summary>
        private void ReadDt()
        {
            // The folder must already exist, or GetFiles throws and the catch below only logs the
            // failure.
            string flPath = Form1.CheckOs.InitSaveDir + this.JpgInfoFileDir;
            string flPathHead = flPath + "\\" + this.JpgInfoFileNameHead;
            // Passed as an extra known type so the serializer can handle JpgInfoData items inside
            // FolderData.
            Type[] extraType = new Type[] { typeof(JpgInfoData) };
            // 書き込み用XMLコードを作る
            // 引数はルート要素の型 //JpgInfoData知らなくていいの？
            XmlSerializer flSerializerDt = new XmlSerializer(typeof(FolderData), extraType);//読込機能追加用の余計なデータはtypeof(クラス名)の羅列で渡すみたいね
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // A DTD in a file makes the reader throw, and with no resolver no external resources
            // are fetched.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            // One try covers the whole loop, so an exception in any file stops the files after it;
            // folders already added stay in the table.
            try
            {
                //dtファイルを読み、内容を確認する
                foreach (string fl in Directory.GetFiles(flPath, this.JpgInfoFileNameHead + "*" + this.JpgInfoFileSufix))
                {
                    FileStream flStreamLoadDt = new FileStream(fl, FileMode.Open);
                    XmlReader xmlReaderLoadDt = XmlReader.Create(flStreamLoadDt, readerSettings);
                    // Each file holds one FolderData root element, and each becomes its own table
                    // entry.
                    FolderData loadedFolderData = (FolderData)flSerializerDt.Deserialize(xmlReaderLoadDt);
                    xmlReaderLoadDt.Close();
                    flStreamLoadDt.Close();
                    //R1.3.1での変更
                    if (loadedFolderData.Version != Class_InitData.nowVersion)
                    {
                        Form1.LogOut.LogStringOut("Class_JpgInfoFileManager", "異なるバージョンのJpgInfoFileを読み込んだ。V" + loadedFolderData.Version);
                        string nowVersion;
                        nowVersion = "1.3.0";
                        // For example, if a file says Version 1.3.0 and the current version
                        // differs, every entry in it is flagged for a new latitude/longitude read.
                        if (loadedFolderData.Version == nowVersion)
                        {
                            Form1.LogOut.LogStringOut("Class_JpgInfoFileManager", nowVersion + " のバージョンのJpgInfoFileを読み込んだ。V" + loadedFolderData.Version);
                            //Formatが1.2以下のデータにダミーの住所が入っている可能性があるため、フォーマット１．２で再読込させるデータは、再読込IdoKeidoのフラグを立てておく
                            for (int i = 0; i < loadedFolderData.listJpgInfoData.Count; i++)
                            {
                                // ReReadIdoKeido is XmlIgnore, so this flag lives only in memory
                                // and is never written back.
                                loadedFolderData.listJpgInfoData[i].ReReadIdoKeido = true;// verUpCheckHere ver．の1．2はVer情報を持っていないため、判定できないのでここに直書きにする
                            }
                        }
                    }
                    // Two files with the same FolderPath give two entries; GetFolderData's Find
                    // returns only the first.
                    this.saveFolderDataTable.listFolderData.Add(loadedFolderData);
                }
            }
            catch (Exception ee)
            {
                // Logged and not rethrown.
                Form1.LogOut.LogStringOut("Class_JpgInfoFileManager", flPath + "でのJpgInfoFile読み込み失敗 ExceptMsg:" + ee.ToString());
            }
        }

        /// <summary>
        /// dtファイルを書く（この時点でそのファイルは削除されている前提）
        /// </summary>
        public void WriteDt()
        {
            string flPath = Form1.CheckOs.InitSaveDir + this.JpgInfoFileDir;
            string flPathHead = flPath + "\\" + this.JpgInfoFileNameHead;

            //ファイル保存前に、以前の保存ファイルを削除する
            foreach (string fl in Directory.GetFiles(flPath,
                this.JpgInfoFileNameHead + "*" + this.JpgInfoFileSufix + this.JpgInfoFileBuSufix))
            {
                File.Delete(fl);
            }
            //上記以外の同名ファイルは、バックアップファイルとして残す
            foreach (string fileName in Directory.GetFiles(flPath,
                this.JpgInfoFileNameHead + "*" + this.JpgInfoFileSufix))
            {
                // ChangeExtension replaces .xml with .xml.bak, so jpginfo_0.xml becomes
                // jpginfo_0.xml.bak.
                string buFileName = Path.ChangeExtension(fileName, this.JpgInfoFileSufix + this.JpgInfoFileBuSufix);
                File.Move(fileName, buFileName);
            }

            Type[] extraType = new Type[] { typeof(JpgInfoData) };
            // 書き込み用XMLコードを作る
            // 引数はルート要素の型 //JpgInfoData知らなくていいの？
            XmlSerializer flSerializer = new XmlSerializer(typeof(FolderData), extraType);//読込機能追加用の余計なデータはtypeof(クラス名)の羅列で渡すみたいね

            // Counts only files actually written, so names stay contiguous; with three folders
            // where the second is empty after pruning, the output is jpginfo_0.xml and
            // jpginfo_1.xml.
            int i = 0;
            foreach (FolderData folderData in this.saveFolderDataTable.listFolderData)
            {
                // Pruning changes the in-memory lists too, so expired entries also leave the
                // table. With SaveJpgInfoDataDays 30, an entry checked 31 days ago is removed and
                // one checked 29 days ago stays.
                folderData.listJpgInfoData.RemoveAll(
                    delegate(JpgInfoData checkJpgInfoData)
                    {
                        return DateTime.Now - checkJpgInfoData.getsetCheckedDate > TimeSpan.FromDays(Form1.InitData.Dt.SaveJpgInfoDataDays);
                    }
                    );//保存期間のみをDataBaseから保存していく
                // Folders with no entries left are not written, but they stay in the in-memory
                // table.
                if (folderData.listJpgInfoData.Count > 0)
                {
                    // Stamped with the current name and version, so the next ReadDt sees matching
                    // versions and sets no re-read flags.
                    folderData.SoftName = Class_InitData.realName;
                    folderData.Version = Class_InitData.nowVersion;
                    string flName = flPathHead + (i).ToString() + this.JpgInfoFileSufix;
                    // Create overwrites any file with this name, but after the rename loop none
                    // should be left under the data pattern.
                    FileStream flStream = new FileStream(flName, FileMode.Create);
                    flSerializer.Serialize(flStream, folderData);
                    flStream.Close();
                    Form1.LogOut.LogStringOut("Class_JpgInfoFileManager", flName + "への初期値データ書き込み");
                    i++;
                }

            }

        }

        /// <summary>
        /// ファイルから、JpgInfoDataを取得する
        /// </summary>
        /// <returns></returns>
        public JpgInfoData GetJpgInfoData(FileInfo inFileInfo)
        {
            //jpgInfoDateのフレームワークを作る
            string flFPath = inFileInfo.FullName;
            // The folder is looked up by the exact directory string of the file's full path.
            string flDir = Path.GetDirectoryName(flFPath);
            FolderData getedFolderData = this.GetFolderData(flDir);

            JpgInfoData getedJpgInfoData = this.GetJpgInfoDataInFolderData(inFileInfo, getedFolderData);

            return getedJpgInfoData;
        }

        /// <summary>
        /// Exact, case-sensitive string comparison with FolderPath; returns the first match, or
        /// null when none matches.
        /// </summary>
        private FolderData GetFolderData(string inFlDir)
        {
            FolderData getedFolderData;

            getedFolderData = this.saveFolderDataTable.listFolderData.Find(delegate(FolderData checkFolderData)
            { return inFlDir == checkFolderData.FolderPath; });

            return getedFolderData;
        }

        /// <summary>
        /// Returns null when inFolderData is null or no entry matches. As a side effect, it removes
        /// stale entries for the same file name from the folder's list.
        /// </summary>
        public JpgInfoData GetJpgInfoDataInFolderData(FileInfo inFileInfo, FolderData inFolderData)
        {
            //jpgInfoDateのフレームワークを作る
            string flFPath = inFileInfo.FullName;
            string flDir = Path.GetDirectoryName(flFPath);
            string flName = Path.GetFileName(flFPath);

            JpgInfoData getedJpgInfoData = new JpgInfoData();

            if (inFolderData == null)
            {
                getedJpgInfoData = null;
            }
            else
            {
                // Removal is permanent. For example, if a.jpg was stored at 1000 bytes and is now
                // 1200, its entry is deleted, Find below returns null, and the caller must add a
                // fresh entry.
                inFolderData.listJpgInfoData.RemoveAll(delegate(JpgInfoData checkJpgInfoData)//ファイル名は同じだが、更新日が異なるデータを消しておく
                    { return flName == checkJpgInfoData.getsetFlName && (inFileInfo.Length != checkJpgInfoData.getsetFileInfoLength || inFileInfo.LastWriteTime != checkJpgInfoData.getsetFileInfoLastWriteTime); });
                // All three must match; if duplicates remain, the first one wins.
                getedJpgInfoData = inFolderData.listJpgInfoData.Find(delegate(JpgInfoData checkJpgInfoData)
                    { return flName == checkJpgInfoData.getsetFlName && inFileInfo.Length == checkJpgInfoData.getsetFileInfoLength && inFileInfo.LastWriteTime == checkJpgInfoData.getsetFileInfoLastWriteTime; });

                if (getedJpgInfoData != null)//少し前の違いは、バイト単位で整合性を取っただけ
                {
                    // The result of class_JpgInfo.checkOrientaion is written back into the stored
                    // entry, not into a copy.
                    getedJpgInfoData.getsetOrientation = class_JpgInfo.checkOrientaion(getedJpgInfoData.getsetOrientation);
                    // ExifOrientation is stored as text; int.Parse throws FormatException if it is
                    // not an integer string.
                    getedJpgInfoData.getsetExifOrientation = class_JpgInfo.checkOrientaion(int.Parse(getedJpgInfoData.getsetExifOrientation)).ToString();
                }
            }

            return getedJpgInfoData;
        }

        /// <summary>
        /// 指定されたファイル情報とJpgInfoDataを変換する(array除去用）
        /// </summary>
        public void ReplaceJpgInfoData(FileInfo originFileInfo, string targetFilePath)
        {
            // Moves an existing entry from the origin file's folder to the folder of
            // targetFilePath. Nothing happens when the origin file's name, length and write time
            // match no entry.
            string originFlFPath = originFileInfo.FullName;
            string originFlDir = Path.GetDirectoryName(originFlFPath);
            string originFlName = Path.GetFileName(originFlFPath);

            FolderData originFolderData = this.GetFolderData(originFlDir);
            JpgInfoData originJpgInfoData = this.GetJpgInfoDataInFolderData(originFileInfo, originFolderData);
            if (originJpgInfoData != null)
            {
                // The entry keeps the origin file's length and write time, so later lookups for
                // the target path match only if the target file has the same ones.
                originJpgInfoData.getsetFileInfoLength = originFileInfo.Length;
                originJpgInfoData.getsetFileInfoLastWriteTime = originFileInfo.LastWriteTime;
                originJpgInfoData.getsetFlDir = Path.GetDirectoryName(targetFilePath);
                originJpgInfoData.getsetFlName = Path.GetFileName(targetFilePath);
                originJpgInfoData.getsetFlPath = targetFilePath;

                string targetFlDir = originJpgInfoData.getsetFlDir;
                FolderData targetFolderData = this.GetFolderData(targetFlDir);
                // A folder seen for the first time gets a new FolderData, just as AddJpgInfoData
                // does it.
                if (targetFolderData == null)
                {
                    targetFolderData = new FolderData();
                    targetFolderData.FolderPath = targetFlDir;
                    this.saveFolderDataTable.listFolderData.Add(targetFolderData);
                }
                // The same object is moved, not copied, and it is added before the origin list is
                // cleaned.
                targetFolderData.listJpgInfoData.Add(originJpgInfoData);
                // Removes every origin entry with the origin name. If the target path equals the
                // origin path, the moved entry also carries that name in the same list and is
                // removed too.
                originFolderData.listJpgInfoData.RemoveAll(delegate(JpgInfoData checkJpgInfoData)//ファイル名は同じものを消しておく
                    { return originFlName == checkJpgInfoData.getsetFlName; });
            }

        }

        /// <summary>
        /// Always adds a new entry, with placeholder values from initJpgInfoData. Existing entries
        /// with the same name are not removed, so the caller must fill in real length and write
        /// time, or the next lookup for that file drops the entry as stale.
        /// </summary>
        public JpgInfoData AddJpgInfoData(string inFlPath)
        {
            JpgInfoData addedJpgInfoData = new JpgInfoData();
            addedJpgInfoData.initJpgInfoData(inFlPath);
            string FindFlDir = addedJpgInfoData.getsetFlDir;
            FolderData setFolderData = this.saveFolderDataTable.listFolderData.Find(delegate(FolderData checkFolderData)
            { return FindFlDir == checkFolderData.FolderPath; });
            if (setFolderData == null)
            {
                setFolderData = new FolderData();
                setFolderData.FolderPath = FindFlDir;
                this.saveFolderDataTable.listFolderData.Add(setFolderData);
            }
            setFolderData.listJpgInfoData.Add(addedJpgInfoData);
            return addedJpgInfoData;
        }

        /// <summary>
        /// listFolderDataを整理する(無名関数を２つ引数に持つのは出来ないのかな）
        /// </summary>
        /// <param name="Remove_in_NoDrive"></param>
        public void CleanFolderDataTable(Boolean Remove_in_NoDrive)
        {
            // A folder is dropped when its drive root exists, or Remove_in_NoDrive is true, and
            // the folder itself does not. For example, a folder on an unplugged drive is kept
            // unless the flag is true.
            this.saveFolderDataTable.listFolderData.RemoveAll(delegate(FolderData checkFolderData)
               {
                   Boolean removeFlag = false;
                   if (Directory.Exists(Path.GetPathRoot(checkFolderData.FolderPath))
                    || Remove_in_NoDrive)//ドライブがない時は削除しない。ただし、引数で無視指定。
                   {
                       if (!Directory.Exists(checkFolderData.FolderPath))
                       {
                           removeFlag = true;
                       }
                   }
                   return removeFlag;
               });
            // Runs after the folder pass, so only surviving folders are checked. The same drive
            // rule applies, but to each entry's file path.
            foreach (FolderData checkFolderData in this.saveFolderDataTable.listFolderData)
            {
                checkFolderData.listJpgInfoData.RemoveAll(delegate(JpgInfoData checkJpgInfoData)
                {
                    Boolean removeFlag = false;
                    if (Directory.Exists(Path.GetPathRoot(checkJpgInfoData.getsetFlPath))
                     || Remove_in_NoDrive)//ドライブがない時は削除しない。ただし、引数で無視指定。
                    {
                        if (!File.Exists(checkJpgInfoData.getsetFlPath))
                        {
                            removeFlag = true;
                        }
                    }
                    return removeFlag;
                });
            }

        }

        /// <summary>
        /// JpgInfoDataクラスに、上位互換のための処理を用意したかどうか確認する
        /// </summary>
        public void CheckUpperComptbleJpgInfoData()
        {
            // Fields named here are treated as already handled; the names must match JpgInfoData's
            // field names exactly.
            string[] OkFiledNameArray = { 
                                            "CheckedDate"
                                            , "FlPath"
                                            , "FlName"
                                            , "FlDir"
                                            , "Address"
                                            , "PrintData"
                                            , "FileInfoLength"
                                            , "FileInfoLastWriteTime"
                                            , "FlType"
                                            , "Width"
                                            , "Height"
                                            , "TakeDate"
                                            , "TakeIdo"
                                            , "TakeKeido"
                                            , "Orientation"
                                            , "MapDatum"
                                            , "ExifOrientation"
                                            , "ReReadIdoKeido"
                                            , "ImgDirectionRef"
                                            , "ImgDirection"
                                            , "CameraMaker"
                                            , "CameraModel"
                                            , "ExposureTime"
                                            , "ExposureBiasValue"
                                            , "FNumber"
                                            , "FocalLength"
                                            , "ExposureProgram"
                                            , "MeteringMode"
                                            , "FlashEmission" };
            // GetFields returns only public fields, so the getset properties need no entry here.
            FieldInfo[] fields = typeof(JpgInfoData).GetFields();
            foreach (FieldInfo field in fields)
            {
                // Any unlisted field brings up two message boxes, once per field, and nothing else
                // happens.
                if (Array.IndexOf(OkFiledNameArray, field.Name) < 0)
                {
                    MessageBox.Show("クラス JpgInfoData に新しいメンバー " + field.Name + " を追加しましたが、上位互換のための処理が用意されていますか？");
                    MessageBox.Show("処理を用意したら、OkFiledNameArray　その名前を追加してください。");
                }
            }
        }

    }

    /// <summary>
    /// Root object holding every FolderData in the table.
    /// </summary>
    public class FolderDataTable
    {
        public List<FolderData> listFolderData = new List<FolderData>();
    }

    /// <summary>
    /// XmlSerializer builds this through its default constructor and then sets the elements found
    /// in the file. A file without a Version element therefore loads with the current version.
    /// </summary>
    public class FolderData
    {
        //null初期化が許せないデータは、必ず初期代入するのだよ

        public string FolderPath;
        public string SoftName = Class_InitData.realName;
        public string Version = Class_InitData.nowVersion;
        /// <summary>
        /// Initialised so that a new folder or a file without entries never leaves this list null.
        /// </summary>
        public List<JpgInfoData> listJpgInfoData = new List<JpgInfoData>();
    }

    /// <summary>
    /// Public fields are what XmlSerializer saves; the getset properties are XmlIgnore, so each
    /// value appears only once in the XML.
    /// </summary>
    public class JpgInfoData
    {
        /// <summary>
        /// WriteDt compares this with DateTime.Now to decide retention.
        /// </summary>
        public DateTime CheckedDate;
        public string FlPath;
        public string FlName;
        public string FlDir;
        public string Address;
        public class_JpgInfo.FilePrintData PrintData;
        /// <summary>
        /// Together with FlName and FileInfoLastWriteTime, this decides whether a stored entry
        /// still matches a file on disk.
        /// </summary>
        public Int64 FileInfoLength;
        public DateTime FileInfoLastWriteTime;
        public string FlType;
        public int Width;
        public int Height;
        public DateTime TakeDate;
        public class_JpgInfo.IdoKeido TakeIdo;
        public class_JpgInfo.IdoKeido TakeKeido;
        public int Orientation;
        public string MapDatum;
        public string ExifOrientation;
        [XmlIgnore]
        public bool ReReadIdoKeido;
        public string ImgDirectionRef;
        public string ImgDirection;
        public string CameraMaker;
        public string CameraModel;
        public string ExposureTime;
        public string ExposureBiasValue;
        public string FNumber;
        public string FocalLength;
        public string ExposureProgram;
        public string MeteringMode;
        public string FlashEmission;

        /// <summary>
        /// Resets every saved field. FileInfoLength 0 and initDateTime will not match a real
        /// non-empty file until the caller sets the real values.
        /// </summary>
        public void initJpgInfoData(string inFlPath)
        {
            this.CheckedDate = DateTime.Now;
            this.FlPath = inFlPath;
            this.FlDir = Path.GetDirectoryName(this.FlPath);
            this.FlName = Path.GetFileName(this.FlPath);
            this.Address = "";
            this.PrintData.PrintComment = "";
            this.PrintData.PrintDirection = class_JpgInfo.enumPrintDirection.Unknown;
            this.PrintData.PrintTitle = "";
            this.FileInfoLength = 0;
            this.FileInfoLastWriteTime = Form1.InitData.Dt.initDateTime;
            this.FlType = "Non";
            this.Width = 0;
            this.Height = 0;
            this.TakeDate = Form1.InitData.Dt.initDateTime;
            this.TakeIdo = Form1.InitData.Dt.initIdoKeido;
            this.TakeKeido = Form1.InitData.Dt.initIdoKeido;
            this.Orientation = 1;
            this.MapDatum = Form1.InitData.Dt.MapDatum_world;
            // Must stay integer text, because GetJpgInfoDataInFolderData parses it with int.Parse.
            this.ExifOrientation = "1";
            this.ReReadIdoKeido = false;
            this.ImgDirectionRef = Form1.InitData.Dt.ImgDirectionRef_unknown;
            this.ImgDirection = Form1.InitData.Dt.ImgDirection_unknown.ToString();
            this.CameraMaker = "";
            this.CameraModel = "";
            this.ExposureTime = "0/0";
            this.ExposureBiasValue = "-9999.0";
            this.FNumber = "0.0";
            this.FocalLength = "0.0";
            this.ExposureProgram = "0";
            this.MeteringMode = "0";
            this.FlashEmission = "-1";
        }

        /// <summary>
        /// Each getset property reads and writes its field directly and is XmlIgnore, so the field
        /// alone is serialized.
        /// </summary>
        [XmlIgnore]
        public DateTime getsetCheckedDate
        {
            get
            {
                return this.CheckedDate;
            }
            set
            {
                this.CheckedDate = value;
            }
        }

        [XmlIgnore]
        public string getsetFlPath
        {
            get
            {
                return this.FlPath;
            }
            set
            {
                this.FlPath = value;
            }
        }

        [XmlIgnore]
        public string getsetFlName
        {
            get
            {
                return this.FlName;
            }
            set
            {
                this.FlName = value;
            }
        }

        [XmlIgnore]
        public string getsetFlDir
        {
            get
            {
                return this.FlDir;
            }
            set
            {
                this.FlDir = value;
            }
        }

        [XmlIgnore]
        public string getsetAddress
        {
            get
            {
                return this.Address;
            }
            set
            {
                this.Address = value;
            }
        }

        [XmlIgnore]
        public class_JpgInfo.FilePrintData getsetPrintData
        {
            get
            {
                return this.PrintData;
            }
            set
            {
                this.PrintData = value;
            }
        }

        [XmlIgnore]
        public Int64 getsetFileInfoLength
        {
            get
            {
                return this.FileInfoLength;
            }
            set
            {
                this.FileInfoLength = value;
            }
        }

        [XmlIgnore]
        public DateTime getsetFileInfoLastWriteTime
        {
            get
            {
                return this.FileInfoLastWriteTime;
            }
            set
            {
                this.FileInfoLastWriteTime = value;
            }
        }

        [XmlIgnore]
        public string getsetFlType
        {
            get
            {
                return this.FlType;
            }
            set
            {
                this.FlType = value;
            }
        }

        [XmlIgnore]
        public int getsetWidth
        {
            get
            {
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }

        [XmlIgnore]
        public int getsetHeight
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }

        [XmlIgnore]
        public DateTime getsetTakeDate
        {
            get
            {
                return this.TakeDate;
            }
            set
            {
                this.TakeDate = value;
            }
        }

        [XmlIgnore]
        public class_JpgInfo.IdoKeido getsetTakeIdo
        {
            get
            {
                return this.TakeIdo;
            }
            set
            {
                this.TakeIdo = value;
            }
        }

        [XmlIgnore]
        public class_JpgInfo.IdoKeido getsetTakeKeido
        {
            get
            {
                return this.TakeKeido;
            }
            set
            {
                this.TakeKeido = value;
            }
        }

        [XmlIgnore]
        public int getsetOrientation
        {
            get
            {
                return this.Orientation;
            }
            set
            {
                this.Orientation = value;
            }
        }

        [XmlIgnore]
        public string getsetMapDatum
        {
            get
            {
                return this.MapDatum;
            }
            set
            {
                this.MapDatum = value;
            }
        }

        [XmlIgnore]
        public string getsetExifOrientation
        {
            get
            {
                return this.ExifOrientation;
            }
            set
            {
                this.ExifOrientation = value;
            }
        }

        [XmlIgnore]
        public string getsetImgDirectionRef
        {
            get
            {
                return this.ImgDirectionRef;
            }
            set
            {
                this.ImgDirectionRef = value;
            }
        }

        [XmlIgnore]
        public string getsetImgDirection
        {
            get
            {
                return this.ImgDirection;
            }
            set
            {
                this.ImgDirection = value;
            }
        }
    }
}
