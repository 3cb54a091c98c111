//***************************************************************************************************
//　処　理　名：撮影地点の変更
//　ク　ラ　ス：Form_ChangeTakeLatLng
//　機能　概要：Form_ChangeTakeLatLngクラスのメソッド及びプロパティの宣言
//　特記　事項：
//***************************************************************************************************

#region " 使用開始宣言 "
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
#endregion

namespace RensaVio
{
    /// <summary>
    /// 撮影地点の変更フォームクラス
    /// </summary>
    public partial class Form_ChangeTakeLatLng : Form
    {
        #region " Private宣言項目 "
        private Form CallerForm;
        /// <summary>
        /// Created by SetBrowser while the form is being shown and disposed in FormClosing on the
        /// OK path. The checkbox handler and the history handler both use it, so they rely on
        /// SetBrowser having already run.
        /// </summary>
        private Class_BrowserManger MapBrowser;
        /// <summary>
        /// Read in FormClosing as the latitude written into each checked file, and saved as the
        /// first history entry. These methods never assign it; its value has to come from outside
        /// them.
        /// </summary>
        public double LadDouble;
        public double LngDouble;
        /// <summary>
        /// Compared with Dt.ImgDirection_unknown in FormClosing. Any other value is written as the
        /// direction; the unknown value clears the direction and its reference.
        /// </summary>
        public double ImgDirectionDouble;
        /// <summary>
        /// When true, the chosen point and direction are written. When false, they are erased from
        /// each checked file. It mirrors checkBox_SetLatLngDir in both directions.
        /// </summary>
        private bool SetLatLngDir;

        /// <summary>
        /// These indices must match the order in which the designer adds the grid columns, 0
        /// through 6. Row arrays are filled by these indices, and FormClosing reads cells by them.
        /// </summary>
        private int ExcuteCheckColumn_dataGridView = 0;
        private int ImageColumn_dataGridView = 1;
        private int FileNameColumn_dataGridView = 2;
        private int OrignalLatLngColumn_dataGridView = 3;
        private int OrignaTakeDirectionColumn_dataGridView = 4;
        private int FolderColumn_dataGridView = 5;
        /// <summary>
        /// Hidden column holding each row's position in listView_Folders.SelectedItems, stored as a
        /// string. FormClosing maps a checked row back to its list item through it, so the caller's
        /// selection must not change while the dialog is open.
        /// </summary>
        private int SelectedItems_Index_dataGridView = 6;
        #endregion

        #region " コンストラクタ "
        //コンストラクタ
        public Form_ChangeTakeLatLng(ListView inListView_Folders , Form inCallerForm)
        {
            InitializeComponent();
            this.CallerForm = inCallerForm;
            // Replaces the empty ListView created by the field initializer. Every later read of
            // SelectedItems and SmallImageList goes to the caller's list.
            listView_Folders = inListView_Folders;
            // Starts in write mode; Shown copies this flag into the checkbox.
            this.SetLatLngDir = true;
        }
        #endregion

        #region " Form_ChangeTakeLatLngイベントハンドラ "
        //Form_ChangeTakeLatLngフォーム表示処理
        private void Shown_Form_ChangeTakeLatLng(object sender, EventArgs e)
        {
            // The designer already leaves the box checked. Setting Checked to the same value
            // raises no CheckedChanged, so MapBrowser is not touched before it exists.
            if(this.SetLatLngDir)
            {
                this.checkBox_SetLatLngDir.Checked = true;
            }
            else
            {
                this.checkBox_SetLatLngDir.Checked = false;
            }

            //撮影地点設定履歴を設定
            this.ComboBoxWithObject_LadLngHistory.addItem("選択履歴に撮影地点移動",null);

            // The placeholder added above sits at combo index 0 with a null object; both history
            // consumers start from index 1. indexCount counts the entries loaded so far.
            int indexCount = 0;
            string[] EditMapDatum_LadLngArray;
 
            foreach(string EditMapDatum_LadLng in Form1.InitData.Dt.EditLadLngHistoryList)
            {
                // The break fires only once indexCount exceeds the maximum, so up to Max+1 entries
                // load. For example, with a maximum of 5, entries 0 through 5 are added, which is
                // six in all.
                if (indexCount > Form1.InitData.Dt.MaxEditLadLngHistoryListNo) break;

                EditMapDatum_LadLngArray = new string[2];
                // Each entry must be two decimal numbers joined by a comma, as FormClosing writes
                // them. The array created on the line above is discarded and replaced by the Split
                // result.
                EditMapDatum_LadLngArray = EditMapDatum_LadLng.Split(',');
 
                Form_EditTakeData.Struct_LadLng EditLadLng = new Form_EditTakeData.Struct_LadLng();

                // Converts each decimal value into the Struct_LadLng form. That struct becomes the
                // combo item's object, and IdoKeido2Value turns it back into decimals later.
                EditLadLng.Lad = class_JpgInfo.Value2IdoKeido(double.Parse(EditMapDatum_LadLngArray[0]),
                                                  class_JpgInfo.enum_IdoKeidoType.Ido);
                EditLadLng.Lng = class_JpgInfo.Value2IdoKeido(double.Parse(EditMapDatum_LadLngArray[1]),
                                                  class_JpgInfo.enum_IdoKeidoType.Keido);

                // The display text is the two formatted values separated by a space. The struct
                // travels with the item as its object.
                this.ComboBoxWithObject_LadLngHistory.addItem(class_JpgInfo.Ido2Str(EditLadLng.Lad) +
                                                              " " + class_JpgInfo.Ido2Str(EditLadLng.Lng),
                                                              EditLadLng);
                indexCount = indexCount + 1;

            }
            // Moving the selection from -1 to 0 raises SelectedIndexChanged before SetBrowser has
            // created MapBrowser. The handler's index > 0 test is what keeps this call harmless.
            this.ComboBoxWithObject_LadLngHistory.SelectedIndex = 0;
           
            //ブラウザの設定
            int tmpItem_listView_Folders_No = -1;

            // Picks the first selected item whose FlType is "jpg". Its position in SelectedItems
            // decides which file's point the map opens on.
            for (int i = 0; i < listView_Folders.SelectedItems.Count; i++)
            {
                Class_ListViewItemWithInfo TmpClass_ListViewItemWithInfo = (Class_ListViewItemWithInfo)listView_Folders.SelectedItems[i];
                
                if (TmpClass_ListViewItemWithInfo.FileJpgInfo.JpgInfo.FlType == "jpg")
                {
                    tmpItem_listView_Folders_No = i;
                    break;
                }
            }
            // No jpg among the selection: the dialog closes as Cancel straight from Shown. It
            // returns before SetBrowser, so MapBrowser stays null, and FormClosing writes nothing
            // because the result is not OK.
            if (tmpItem_listView_Folders_No < 0)
            {
                MessageBox.Show("対象となる画像ファイルがありませんでした。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            
            }

            // The map is built before the grid. Grid building can show a message box, and the map
            // already exists by then.
            SetBrowser(tmpItem_listView_Folders_No);

            //リストビューのアイテム追加
            set_ChangeTakeLatLng_dataGridView();

            return;

        }
        #endregion

        #region " ブラウザの設定 "
        /// <summary>
        /// Builds the map in the panel, centred on one file's point. The file is re-read from disk
        /// by its full path, not taken from the list item's cached info, and it is handed to
        /// Class_FileManager as a one-element array.
        /// </summary>
        private void SetBrowser(int tmpItem_listView_Folders_No)
        {
            //地図表示ブラウザを作成
            MapBrowser = new Class_BrowserManger(panel_Form_ChangeTakeLatLng_BrowserArea, Class_BrowserManger.enum_Target.ChangeTakeLatLng);

            //撮影情報を解析したFileJpgInfoをArrayListに登録
            Class_FileJpgInfo tmpEditFileJpgInfo = new Class_FileJpgInfo(((Class_ListViewItemWithInfo)listView_Folders.SelectedItems[tmpItem_listView_Folders_No]).FileJpgInfo.FileInfo.FullName, Form1.InitData);
            Class_FileJpgInfo[] FilejpgInfoAry = new Class_FileJpgInfo[1];
            FilejpgInfoAry[0] = tmpEditFileJpgInfo;

            //データが無い場合は、初期データを設定する
            if (FilejpgInfoAry[0].JpgInfo.IdoStr == "" || FilejpgInfoAry[0].JpgInfo.KeidoStr == "")
            {
                // A file missing either its latitude or its longitude string gets the configured
                // initial point. This changes only the fresh copy made above; the list item and
                // the file itself are untouched.
                FilejpgInfoAry[0].JpgInfo.IdoValue = Form1.InitData.Dt.EditInitLad;
                FilejpgInfoAry[0].JpgInfo.KeidoValue = Form1.InitData.Dt.EditInitLng;
            }

            //データをブラウザに送る準備
            Class_FileManager tmpClass_FileManager = new Class_FileManager(FilejpgInfoAry);

            //URLをアドレスバーに設定して、ブラウザに表示
            if (MapBrowser.NavigateFileWaitToMap(tmpClass_FileManager, Class_BrowserManger.enum_DispType.map, Form1.nowListSortType, Class_BrowserManger.UrlType.EditTakeData))
            {
                // The navigation result is only logged; the dialog carries on either way.
                Form1.LogOut.LogStringOut(this.Name, "ブラウザが指定ＵＲＬ移動完了");
            }
            else
            {
                Form1.LogOut.LogStringOut(this.Name, "ブラウザが指定ＵＲＬに移動できない");
            }

            // The zoom level is applied whether or not navigation succeeded.
            MapBrowser.ChangeMapZoom(Form1.InitData.Dt.EditInitZoomLevel);

            return;
        }
        #endregion

        #region " 撮影地点変更対象リストの設定 "
        /// <summary>
        /// Adds one grid row per selected jpg. Every other selected item is collected into a
        /// notice, each name on its own line indented with an ideographic space, and skipped
        /// without a row.
        /// </summary>
        private void set_ChangeTakeLatLng_dataGridView()
        {
            //撮影地点と撮影方角が追加または、削除できないファイルとフォルダの名前一覧
            string notChangeFileAndFolderName = "";

            for (int i = 0; i < listView_Folders.SelectedItems.Count; i++)
            {
                Class_ListViewItemWithInfo tmpClass_ListViewItemWithInfo = (Class_ListViewItemWithInfo)listView_Folders.SelectedItems[i];
                if (tmpClass_ListViewItemWithInfo.FileJpgInfo.JpgInfo.FlType != "jpg")
                {
                    //撮影地点と撮影方角が追加または、削除できないファイルとフォルダを記録
                    notChangeFileAndFolderName = notChangeFileAndFolderName + "\u3000 " + tmpClass_ListViewItemWithInfo.FileJpgInfo.FileInfo.Name + "\n"; 
                    continue;
                }

                string origin_TkLatLng = tmpClass_ListViewItemWithInfo.FileJpgInfo.JpgInfo.IdoKeidoJpStr;
                string origin_TkDio = tmpClass_ListViewItemWithInfo.FileJpgInfo.JpgInfo.ImgDirectionJpStr;
                // Removing "_selected_" gives the key of the item's plain icon. That key must
                // exist in SmallImageList, because IndexOfKey returns -1 when it is missing.
                string TkImageKey = tmpClass_ListViewItemWithInfo.ImageKey.Replace("_selected_","");
                
                //行を挿入
                object[] Row = new object[8];
                // Every row starts checked, so by default the change applies to all listed jpg
                // files.
                Row[ExcuteCheckColumn_dataGridView] = true;
                Row[ImageColumn_dataGridView] = listView_Folders.SmallImageList.Images[listView_Folders.SmallImageList.Images.IndexOfKey(TkImageKey)];
                Row[FileNameColumn_dataGridView] = tmpClass_ListViewItemWithInfo.FileJpgInfo.FileInfo.Name;
                Row[OrignalLatLngColumn_dataGridView] = origin_TkLatLng;
                Row[OrignaTakeDirectionColumn_dataGridView] = origin_TkDio;
                Row[FolderColumn_dataGridView] = tmpClass_ListViewItemWithInfo.FileJpgInfo.FileInfo.DirectoryName;
                // Stored as a string because FormClosing casts the cell value to string before
                // int.Parse.
                Row[SelectedItems_Index_dataGridView] = i.ToString();

                this.ChangeTakeLatLng_dataGridView.Rows.Add(Row);
                

            }
            // Resizes the file-name column only after all rows are in, so it fits the longest
            // name.
            this.ChangeTakeLatLng_dataGridView.AutoResizeColumn(this.FileNameColumn_dataGridView);

            string NotChangeLatLng_CaptionText = "";
            // The notice appears only when at least one selected item was skipped.
            if (notChangeFileAndFolderName != "")
            {
                NotChangeLatLng_CaptionText = "次のファイルとフォルダは、撮影地点を設定できませんので除外しました。" + "\n" + notChangeFileAndFolderName;
            }

            string MessageText = NotChangeLatLng_CaptionText;
            if (MessageText != "") MessageBox.Show(MessageText, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region " 前処理ボタンのイベント処理 "
        //Form_ChangeTakeLatLng_前処理キャンセルボタン処理
        private void Click_button_Cancel(object sender, EventArgs e)
        {
            // Same result the designer already gives this button; setting it here as well keeps
            // the FormClosing check reading Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region " 設定実行ボタンイベント処理 "
        //Form_ChangeTakeLatLng_撮影地点の変更実行
        private void Click_button_Excute(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult OK, so closing reaches FormClosing with
            // OK. All writing and the confirmation happen there, not here.
            this.Close();
           return;
        }
        #endregion

        #region " Form_ChangeTakeLatLng終了時イベント処理 "
        //Form_ChangeTakeLatLng終了時処理
        private void FormClosing_Form_ChangeTakeLatLng(object sender, FormClosingEventArgs e)
        {
            // Only an OK close writes anything. Cancel, the close box and the Shown early exit
            // fall straight through.
            if (this.DialogResult == DialogResult.OK)
            {
                // Answering Cancel sets e.Cancel further down, which leaves the dialog open with
                // the map still usable.
                if (MessageBox.Show("実行しますか", this.Text, 
                                    MessageBoxButtons.OKCancel,
                                    MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    // The form is hidden and the map disposed before files are written. After this
                    // point the write cannot be abandoned by the user.
                    this.Hide();

                    //地図表示ブラウザを終了
                    MapBrowser.Dispose();

                    //撮影地点履歴を設定
                    Form1.InitData.Dt.EditLadLngHistoryList.Clear();
                    // The history is rebuilt with the new point first, followed by the combo's
                    // earlier entries. The same comma format is parsed back in Shown.
                    Form1.InitData.Dt.EditLadLngHistoryList.Add(LadDouble.ToString() + "," + LngDouble.ToString());

                    // Index 0 is the placeholder. Only the first real entry (i == 1) is checked
                    // against the new point, with a tolerance of 0.00001 on each value; for
                    // example, 35.000004 against 35.000000 differs by 0.000004 and is dropped.
                    // This loop does not trim the list; the cap is applied when Shown reads it.
                    for (int i = 1; i < this.ComboBoxWithObject_LadLngHistory.ItemObjects.Count; i++)
                    {
                        //存在する場合のスキップ
                        Form_EditTakeData.Struct_LadLng Ido_Keido = 
                        (Form_EditTakeData.Struct_LadLng)this.ComboBoxWithObject_LadLngHistory.ItemObjects[i];
                        if (i == 1)
                        {
                            if (Math.Abs(class_JpgInfo.IdoKeido2Value(Ido_Keido.Lad) -
                                         LadDouble) < 0.00001 &&
                                Math.Abs(class_JpgInfo.IdoKeido2Value(Ido_Keido.Lng) - 
                                         LngDouble) < 0.00001)
                            {
                                continue;
                            }
                        }

                        Form1.InitData.Dt.EditLadLngHistoryList.Add(class_JpgInfo.IdoKeido2Value(Ido_Keido.Lad).ToString() + "," + class_JpgInfo.IdoKeido2Value(Ido_Keido.Lng).ToString());
                    }

                    foreach (DataGridViewRow DataGridViewRow_Edit in
                    this.ChangeTakeLatLng_dataGridView.Rows)
                    {
                        // The check cell holds a bool, set true when the row is created and
                        // toggled by the user. Unchecked rows are left alone.
                        if ((bool)DataGridViewRow_Edit.Cells[this.ExcuteCheckColumn_dataGridView].Value == true)
                        {
                            // The hidden index column maps the row back to its list item, so rows
                            // stay correct even if the grid is re-sorted.
                            Class_ListViewItemWithInfo Edit_ListViewItemWithInfo = (Class_ListViewItemWithInfo)
                            this.listView_Folders.SelectedItems[int.Parse((string)DataGridViewRow_Edit.Cells[this.SelectedItems_Index_dataGridView].Value)];
           
                            string EditFileName = Edit_ListViewItemWithInfo.FileJpgInfo.FileInfo.FullName;
                            // Each file's info is re-read from disk before its values are changed,
                            // not reused from the list.
                            Class_FileJpgInfo EditFileJpgInfo = new Class_FileJpgInfo(EditFileName, Form1.InitData);

                            //撮影地点と撮影方角を変更するかどうかで処理を変える
                            if (this.SetLatLngDir)
                            {
                                //撮影地点の緯度と経度を設定
                                EditFileJpgInfo.JpgInfo.IdoValue = this.LadDouble;
                                EditFileJpgInfo.JpgInfo.KeidoValue = this.LngDouble;
                                
                                //撮影方角が指定されている場合は設定
                                if (this.ImgDirectionDouble != Form1.InitData.Dt.ImgDirection_unknown)
                                {
                                    EditFileJpgInfo.JpgInfo.ImgDirection = this.ImgDirectionDouble;
                                    if (EditFileJpgInfo.JpgInfo.ImgDirectionRef == Form1.InitData.Dt.ImgDirectionRef_unknown)
                                    { EditFileJpgInfo.JpgInfo.ImgDirectionRef= Form1.InitData.Dt.ImgDirectionRef_true; }
                                }
                                else
                                {
                                    // With no direction given, both direction and reference are
                                    // cleared to their unknown values.
                                    EditFileJpgInfo.JpgInfo.ImgDirection = Form1.InitData.Dt.ImgDirection_unknown;
                                    EditFileJpgInfo.JpgInfo.ImgDirectionRef= Form1.InitData.Dt.ImgDirectionRef_unknown;
                                }
                            }
                            else
                            {
                                //撮影地点と撮影方角を削除
                                EditFileJpgInfo.JpgInfo.IdoValue = class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido);
                                // Erase mode: latitude and longitude both become the value
                                // converted from initIdoKeido, MapDatum is emptied, and the
                                // direction is cleared.
                                EditFileJpgInfo.JpgInfo.KeidoValue = class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido);
                                EditFileJpgInfo.JpgInfo.MapDatum = "";

                                EditFileJpgInfo.JpgInfo.ImgDirection = Form1.InitData.Dt.ImgDirection_unknown;
                                EditFileJpgInfo.JpgInfo.ImgDirectionRef = Form1.InitData.Dt.ImgDirectionRef_unknown;
                            }

                            string oldFileName = EditFileJpgInfo.FileInfo.FullName;
                            byte[] NewFileExif = null;

                            // Builds the replacement Exif bytes from the original file and the
                            // values above into NewFileExif. On false the bytes are not used.
                            bool getExifRes = Class_BitmapFileCont.GetTakeLatLngDirModifiedExif(ref NewFileExif, 
                                                                                                 oldFileName, 
                                                                                                 EditFileJpgInfo.JpgInfo.IdoValue, 
                                                                                                 EditFileJpgInfo.JpgInfo.KeidoValue, 
                                                                                                 EditFileJpgInfo.JpgInfo.MapDatum, 
                                                                                                 EditFileJpgInfo.JpgInfo.ImgDirectionRef, 
                                                                                                 EditFileJpgInfo.JpgInfo.ImgDirection);

                            // A failure is reported only in write mode. In erase mode the file is
                            // skipped silently, and in both modes the loop moves on to the next
                            // row.
                            if (getExifRes == false)
                            {
                                //値経度/経緯度、地図の種類を更新しても、取得できない場合は、続行できない
                                if (this.SetLatLngDir)
                                {
                                    Form1.LogOut.LogStringOut(this.ToString(), 
                                                          "変更後のExifデータを取得調整できない" + oldFileName);
                                    MessageBox.Show("データ変更後の撮影データ(Exif)を取得できませんでした", 
                                                    "撮影データ設定変更", 
                                                    MessageBoxButtons.OK, 
                                                    MessageBoxIcon.Error);
                                }
                                continue;
                            }

                            //ファイルの作成日を変更しないようにする
                            DateTime NewFileCreatDate = System.IO.File.GetCreationTime(oldFileName);

                            //存在しないバックアップファイルを取得
                            string backupFileName = Class_BitmapFileCont.BackUpFilePath(oldFileName);

                            //Exifデータを差し替える
                            bool Buff = false;
                            string ExceptMsg = "";

                            // The original is renamed to the backup name, and the new file is
                            // written under the original name from the backup plus the new Exif.
                            // Any exception in these steps, caught below, counts as a failure.
                            try
                            {
                                System.IO.File.Move(oldFileName, backupFileName);
                                Buff = Class_BitmapFileCont.ReplaceExif(backupFileName, oldFileName, NewFileExif);

                                File.SetCreationTime(oldFileName, NewFileCreatDate);
                            }
                            catch (Exception Ex)
                            {
                                Buff = false;
                                ExceptMsg = " ExceptMsg:" + Ex.ToString();
                            }

                            if (Buff == false)
                            {
                                //Exif データを変更した後の置き換えに失敗したら、元に戻して、エラーメッセージを表示
                                Form1.LogOut.LogStringOut("Form_EditTakeData", 
                                                          "Exif データを変更した後の置き換えに失敗した" + ExceptMsg);
                                MessageBox.Show("撮影データ(Exif)の変更に失敗しました" + ExceptMsg, 
                                                "撮影データ設定変更", 
                                                MessageBoxButtons.OK, 
                                                MessageBoxIcon.Error);

                                     // On failure the backup, when present, is moved back over the
                                     // original name, replacing any partial file left there; the
                                     // creation time is restored again after the move.
                                     try
                                     {
                                         if (File.Exists(backupFileName))
                                         {
                                             // File.Move will not overwrite an existing
                                             // destination, so a partially written file at the
                                             // original name is deleted first.
                                             if (File.Exists(oldFileName)) File.Delete(oldFileName);
                                             File.Move(backupFileName, oldFileName);
                                             File.SetCreationTime(oldFileName, NewFileCreatDate);
                                         }
                                     }
                                     catch (Exception RestoreEx)
                                     {
                                         // A failed restore is only logged. The original content
                                         // then remains under the backup name.
                                         Form1.LogOut.LogStringOut("Form_EditTakeData",
                                                                   "バックアップファイルからの復元に失敗した ExceptMsg:" + RestoreEx.ToString());
                                     }

                                // A failure affects only this file; the remaining checked rows are
                                // still processed.
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    //キャンセルの場合は終了を中止
                    e.Cancel = true;
                }
            }
            return;
        }
        #endregion

        #region " checkBox_SetLatLngDirイベント処理 "
        /// <summary>
        /// チェックボックス　SetLatLngDir切り替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChanged_checkBox_SetLatLngDir(object sender, EventArgs e)
        {
            // Hiding the map and clearing the flag switches the dialog to erase mode. This depends
            // on MapBrowser already existing when the checkbox value changes.
            if (((CheckBox)sender).Checked)
            {
                //地図表示ブラウザを表示させて、撮影地点情報を設定する。
                MapBrowser.Visible = true;
                this.SetLatLngDir = true;
            }
            else
            {
                //地図表示ブラウザを表示せず、撮影地点と撮影方角を削除する。
                MapBrowser.Visible = false;
                this.SetLatLngDir = false;

            }

        }
        #endregion
        #region " ComboBoxWithObject_LadLngHistoryイベント処理 "
        private void SelectedIndesChanged_ComboBoxWithObject_LadLngHistory(object sender, EventArgs e)
        {
            Class_ComboBoxWithObject Tmp_Class_ComboBoxWithObject = (Class_ComboBoxWithObject)sender;
            // Index 0 is the placeholder with a null object and is ignored. Any other entry moves
            // the map's edit point to that history position.
            if (Tmp_Class_ComboBoxWithObject.SelectedIndex > 0)
            {
                //インスタンスを参照
                Form_EditTakeData.Struct_LadLng Ido_Keido = 
                (Form_EditTakeData.Struct_LadLng)Tmp_Class_ComboBoxWithObject.ItemObjects[Tmp_Class_ComboBoxWithObject.SelectedIndex];

                MapBrowser.ChangeEditPoint(class_JpgInfo.IdoKeido2Value(Ido_Keido.Lad) , 
                                           class_JpgInfo.IdoKeido2Value(Ido_Keido.Lng),
                                           1);
 
            }
         }
        #endregion

    }

    /// <summary>
    /// Sorts ListView items by the text of one subitem column. A per-column or global comparison
    /// mode selects which Class_CompareLib routine is used, and the result is negated for
    /// descending order.
    /// </summary>
    public class class_ListViewItemComparer : System.Collections.IComparer
    {

        #region ソートに使う列番号を保持するプロパティ
        private int inColumn;

        public int Column
        {
            get { return inColumn; }
            set
            {
                // Setting the current column again flips the order. For example, column 2
                // ascending, then Column = 2, gives descending; switching to column 3 keeps the
                // order as it was, and None is never flipped.
                if (inColumn == value)
                {
                    if (inOrder == SortOrder.Ascending)
                        inOrder = SortOrder.Descending;
                    else if (inOrder == SortOrder.Descending)
                        inOrder = SortOrder.Ascending;
                }
                inColumn = value;
            }
        }
        #endregion

        #region 並び順の状態を保持するプロパティ
        private System.Windows.Forms.SortOrder inOrder;

        public System.Windows.Forms.SortOrder Order
        {
            get { return inOrder; }
            set { inOrder = value; }
        }
        #endregion

        #region 比較モードを保持するプロパティ
        private Class_CompareLib.ComparerMode inMode;

        public Class_CompareLib.ComparerMode Mode {
            get { return inMode; }
            set { inMode = value; }
        }
        #endregion

        #region ソートに使う列ごとにモードを設定する配列
        /// <summary>
        /// Optional per-column modes, settable only. When the array is long enough for the column,
        /// Compare copies that column's mode into Mode, and Mode keeps it afterwards.
        /// </summary>
        private Class_CompareLib.ComparerMode[] inColumnModes;

        public Class_CompareLib.ComparerMode[] ColumnModes
        {
            set { inColumnModes = value; }
        }
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="columNo">ソートに使う列番号</param>
        /// <param name="orderType">並び順</param>
        /// <param name="cmpMode">比較モード</param>
        public class_ListViewItemComparer(int columNo, System.Windows.Forms.SortOrder orderType, Class_CompareLib.ComparerMode cmpMode)
        {
            // Parameterless construction gives column 0, ascending, string comparison.
            inColumn = columNo;
            inOrder = orderType;
            inMode = cmpMode;
        }
        public class_ListViewItemComparer()
        {
            inColumn = 0;
            inOrder = SortOrder.Ascending;
            inMode = Class_CompareLib.ComparerMode.String;
        }
        #endregion

        // xがyより小さいときはマイナスの数、大きいときはプラスの数、
        // 同じときは0を返す
        /// <summary>
        /// Compareメソッド、このメソッドでソートの実処理を行っている
        /// </summary>
        /// <param name="x">一つ目のオブジェクト</param>
        /// <param name="y">二つ目のオブジェクト</param>
        /// <returns>一つ目のオブジェクトが二つ目のオブジェクトと同じならば0、大きければ正の数、小さければ負の数となる</returns>
        public int Compare(Object x, Object y)
        {
            // Stays 0 for any mode not listed in the switch, so such items compare as equal.
            int result = 0;
   
            // Both arguments must be ListViewItem, and each must have a subitem at inColumn.
            ListViewItem itemx = (ListViewItem)x;
            ListViewItem itemy = (ListViewItem)y;

            // A column beyond the array's length falls back to the last Mode set or copied, not to
            // a fixed default.
            if (this.inColumnModes != null && this.inColumnModes.Length > inColumn)
                inMode = this.inColumnModes[inColumn];
 
            switch (inMode)
            {
                case  Class_CompareLib.ComparerMode.String:
                    result = Class_CompareLib.Compare_String(itemx.SubItems[inColumn].Text, itemy.SubItems[inColumn].Text);
                break;

                case  Class_CompareLib.ComparerMode.Integer:
                    result = Class_CompareLib.Compare_Integer(itemx.SubItems[inColumn].Text, itemy.SubItems[inColumn].Text);
                break;

                case  Class_CompareLib.ComparerMode.DateTime:
                    result = Class_CompareLib.Compare_DateTime(itemx.SubItems[inColumn].Text, itemy.SubItems[inColumn].Text);
                break;

                case  Class_CompareLib.ComparerMode.Ido:
                    result = Class_CompareLib.Compare_Ido(itemx.SubItems[inColumn].Text, itemy.SubItems[inColumn].Text);
                break;

                case  Class_CompareLib.ComparerMode.Keido:
                    result = Class_CompareLib.Compare_Keido(itemx.SubItems[inColumn].Text, itemy.SubItems[inColumn].Text);
                break;
            }         

            // Descending negates the result. None forces 0, so every pair compares equal and the
            // items are not reordered by this comparer.
            if (this.inOrder == SortOrder.Descending) //反対表示の場合
                result = -result;	//比較結果に-1をかけて返す
            else if (this.inOrder == SortOrder.None) //設定無しの場合
                result = 0;
                 
            return result;
        }

    }
}
