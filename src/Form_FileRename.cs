/*
 * Lets the user rename the files and folders selected in a caller's ListView, either by editing
 * each new name or by building names from chosen photo-metadata parts. The constructor copies the
 * caller's selection and builds the label and lookup dictionaries. Load fills the part-order grid
 * and options from the FileRenameAutoSet* values on Form1.InitData.Dt, and adds one rename row per
 * copied item. Click_AutoRenameSet_button saves the options back, builds a name for each item and
 * writes it into the row of the same index. Click_AutoRenameExcute_button moves every checked row
 * on disk, after which only Finish stays enabled; closing always saves the options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace RensaVio
{
    public partial class Form_FileRename : Form
    {
        /// <summary>
        /// Must be a Form1 instance, because the Finish handler casts it to Form1 to refresh the
        /// caller's tree.
        /// </summary>
        private Form CallerForm;

        // ListView_Filesの選択したアイテム（DLLであっても親フォルダの選択されていないアイテムは含まれない)
        private List<Class_ListViewItemWithInfo> listView_Folders_SelectedItems;
        /// <summary>
        /// Replaced in the constructor by the caller's list; after that only its SmallImageList is
        /// read, in Load, to copy row icons.
        /// </summary>
        private ListView listView_Folders = new ListView();

        /// <summary>
        /// Display text for each part type, shown in the visible column of the part-order grid.
        /// </summary>
        private Dictionary<enumAutoSetItemType, string> AutoSetItemLabel = new Dictionary<enumAutoSetItemType, string>();
        /// <summary>
        /// Reverse map from an enum member's name text, which Load keeps in the hidden column of
        /// the part-order grid, back to the member; Set_FileRenameAutoSetItems uses it to rebuild
        /// types from the rows.
        /// </summary>
        private Dictionary<string, enumAutoSetItemType> AutoSetItemString = new Dictionary<string,enumAutoSetItemType>();
        /// <summary>
        /// Keys are the separator codes kept in the saved settings; values are the combo box texts.
        /// </summary>
        private Dictionary<string, string> AutoRenameSeparatorMenu = new Dictionary<string, string>();

        private class_ListViewItemComparer listViewItemComparer = new class_ListViewItemComparer();

        /// <summary>
        /// Codes saved in place of a literal space or an empty separator;
        /// Click_AutoRenameSet_button turns them back into " " and "".
        /// </summary>
        public string AutoRenameSeparator_sp = "sp";
        public string AutoRenameSeparator_non = "non";

        /// <summary>
        /// One saved entry of the part list: which part to use and whether it is on. The list order
        /// is the order of the parts in a generated name.
        /// </summary>
        public struct AutoSetItem
        {
          public enumAutoSetItemType Type;
          public bool Enabled;
        }

        /// <summary>
        /// Each member's ToString text is what the hidden grid column holds, so AutoSetItemString
        /// must cover every member; it is filled from Enum.GetValues for that reason.
        /// </summary>
        public enum enumAutoSetItemType
        {
           /// <summary>
           /// Also reached by the switch's default case, so any type without its own case yields
           /// the original name without extension.
           /// </summary>
           OriginalName
           , TakeDay        // 撮影年月日
           , TakeDayJp      // 撮影年月日（和文表記）
           , TakeDayJpCal   // 撮影年月日（和暦）
           , TakeDayShort   // 撮影年月日
           , TakeTime       // 撮影時刻
           , TakeTimeJp     // 撮影時刻（和文表記）
           , TakeTimeShort  // 撮影時刻
           , TakeAddress    // 撮影地の住所
           , TakeLatLngJp   // 撮影地の緯度経度（和文表記）
           , TakeLatLng     // 撮影地の緯度経度
           , TakeDirection  // 撮影方角
           , TakeDirectionJp // 撮影方角（和文表記）
           , ImageSize       // 画像サイズ
           , CameraMaker     // カメラのメーカー
           , CameraModel     // カメラのモデル
           , FNumber         // Ｆ値
           , FocalLength     // 焦点距離
           , ExposureTime    // シャッタースピード
        }


        /// <summary>
        /// Column indexes of Rename_dataGridView; they must match the order of the designer's
        /// Columns.AddRange, since Load builds each row as a 7-element array indexed by these
        /// values.
        /// </summary>
        private int ExcuteCheckColumn_dataGridView = 0;
        private int ImageColumn_dataGridView = 1;
        private int FolderColumn_dataGridView = 2;
        private int OrignalNameColumn_dataGridView = 3;
        private int ArrowColumn_dataGridView = 4;
        private int DistNameColumn_dataGridView = 5;
        private int SelectedItems_Index_dataGridView = 6;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inListView_Folders"></param>
        public Form_FileRename(ListView inListView_Folders, Form inCallerForm)
        {
            // Must run first, because everything below and every handler uses the controls it
            // creates.
            InitializeComponent();

            CallerForm = inCallerForm;

            //-- 自動変換種類
            AutoSetItemLabel[enumAutoSetItemType.OriginalName] = "元のファイル名　例：IMG_001";
            // Load looks up this dictionary for every saved part type, so each enum member needs
            // an entry here; all 19 have one.
            AutoSetItemLabel[enumAutoSetItemType.TakeDay] = "撮影年月日　例：2010-05-03";
            AutoSetItemLabel[enumAutoSetItemType.TakeDayJp] = "撮影年月日（日本語）　例：2010年05月03日";
            AutoSetItemLabel[enumAutoSetItemType.TakeDayJpCal] = "撮影年月日（和暦）　例：平成22年05月03日";
            AutoSetItemLabel[enumAutoSetItemType.TakeDayShort] = "撮影年月日（短縮形）　例：20100503";
            AutoSetItemLabel[enumAutoSetItemType.TakeTime] = "撮影時刻　例：13.03.05";
            AutoSetItemLabel[enumAutoSetItemType.TakeTimeJp] = "撮影時刻（日本語）　例：13時03分05秒";
            AutoSetItemLabel[enumAutoSetItemType.TakeTimeShort] = "撮影時刻（短縮形）　例：130305";
            AutoSetItemLabel[enumAutoSetItemType.TakeAddress] = "撮影地住所　例：東京都千代田区霞が関２丁目";
            AutoSetItemLabel[enumAutoSetItemType.TakeLatLngJp] = "撮影地緯度経度（日本語）　例：北緯35度40分36秒東経139度44分58秒";
            AutoSetItemLabel[enumAutoSetItemType.TakeLatLng] = "撮影地緯度経度　例：N35°40’36”E139°44’58”";
            AutoSetItemLabel[enumAutoSetItemType.TakeDirection] = "撮影方角　例：NW";
            AutoSetItemLabel[enumAutoSetItemType.TakeDirectionJp] = "撮影方角（日本語）　例：北西";
            AutoSetItemLabel[enumAutoSetItemType.ImageSize] = "画像サイズ　例：3000x2000";
            AutoSetItemLabel[enumAutoSetItemType.CameraMaker] = "カメラのメーカー　例：Canon";
            AutoSetItemLabel[enumAutoSetItemType.CameraModel] = "カメラのモデル　例：IXY DIGITAL 1000";
            AutoSetItemLabel[enumAutoSetItemType.FNumber] = "Ｆ値　例：F／2.8";
            AutoSetItemLabel[enumAutoSetItemType.FocalLength] = "焦点距離　例：7.7mm";
            AutoSetItemLabel[enumAutoSetItemType.ExposureTime] = "シャッタースピード　例：1／250sec";

            // Insertion order is the order Load adds these to the separator combo box and the
            // index it restores.
            AutoRenameSeparatorMenu["_"] = "_ (アンダスコアー)";
            AutoRenameSeparatorMenu["-"] = "- (ハイフォン)";
            AutoRenameSeparatorMenu[AutoRenameSeparator_sp] = "  (スペース)";
            AutoRenameSeparatorMenu[AutoRenameSeparator_non] = "なし";

            // Builds the name-to-member lookup for every enum value, e.g. "TakeDay" maps back to
            // TakeDay.
            foreach (enumAutoSetItemType type in Enum.GetValues(typeof(enumAutoSetItemType)))
            {
                AutoSetItemString[type.ToString()] = type;
            }


            // The selection is copied once into a list, so later changes in the caller's list do
            // not affect this form; each item's index in the list is what the hidden index column
            // records.
            listView_Folders = inListView_Folders;
            listView_Folders_SelectedItems = new List<Class_ListViewItemWithInfo>();
            foreach (Class_ListViewItemWithInfo item in listView_Folders.SelectedItems)
            {
                listView_Folders_SelectedItems.Add(item);
            }
        }

        /// <summary>
        /// Form_FileRenameが開いた時
        /// </summary>
        private void Load_Form_FileRename(object sender, EventArgs e)
        {
            // One grid row per saved part, in saved order; the three values fill the check, label
            // and hidden enum-name columns.
            foreach (AutoSetItem item in Form1.InitData.Dt.FileRenameAutoSetItems)
            {
                object[] tempObj = new object[3];
                tempObj[0] = item.Enabled;
                tempObj[1] = AutoSetItemLabel[item.Type];
                tempObj[2] = item.Type.ToString();
                AutoRenameSet_dataGridView.Rows.Add(tempObj);
            }

            // Restore the numbering, head-text and head-string options from the saved values.
            AutoRenameAddNo_checkBox.Checked = Form1.InitData.Dt.FileRenameAutoSetAddNo;
            AutoRenameHeadString_checkBox.Checked = Form1.InitData.Dt.FileRenameAutoSetHeadStringExist;
            AutoRenameHeadString_textBox.Text = Form1.InitData.Dt.FileRenameAutoSetHeadString;

            //--Rename_dataGridViewへ選択アイテムを追加
            for (int i = 0; i < listView_Folders_SelectedItems.Count; i++)
            {
                Class_ListViewItemWithInfo item = listView_Folders_SelectedItems[i];
                // FileInfo.Name includes the extension, e.g. "IMG_001.jpg", which the extension
                // check in CellValidating compares against.
                string OrgName = item.FileJpgInfo.FileInfo.Name;
                // The "_selected_" marker is removed from the image key so the icon is found under
                // its plain key; that key must exist in SmallImageList for the lookup on the next
                // lines to succeed.
                string key = item.ImageKey.Replace("_selected_", "");

                object[] tempObj = new object[7];
                tempObj[ExcuteCheckColumn_dataGridView] = true;
                tempObj[ImageColumn_dataGridView] = listView_Folders.SmallImageList.Images[listView_Folders.SmallImageList.Images.IndexOfKey(key)];
                tempObj[FolderColumn_dataGridView] = item.FileJpgInfo.FileInfo.DirectoryName;
                tempObj[OrignalNameColumn_dataGridView] = OrgName;
                tempObj[ArrowColumn_dataGridView] = "→";               
                // The new name starts equal to the old one, so a row left untouched moves the file
                // onto its own name.
                tempObj[DistNameColumn_dataGridView] = OrgName;
                // Stores the item's position in listView_Folders_SelectedItems as text in the
                // hidden column.
                tempObj[SelectedItems_Index_dataGridView] = i.ToString();

                Rename_dataGridView.Rows.Add(tempObj);

            }
            // Widens the original-name column to fit its longest value now that all rows are in.
            Rename_dataGridView.AutoResizeColumn(OrignalNameColumn_dataGridView);

            int I = 0;
            int SeparatorNo = 0;
            foreach (string item in AutoRenameSeparatorMenu.Keys)
            {
                  AutoRenameSeparator_ComboBoxWithObject.addItem(AutoRenameSeparatorMenu[item], item);
                  if (item == Form1.InitData.Dt.FileRenameAutoSetSeparator)
                  {
                      SeparatorNo = I;
                  }
                  I++;

            }

            // Selecting here matters because Set_FileRenameAutoSetItems reads ItemObjects at
            // SelectedIndex.
            AutoRenameSeparator_ComboBoxWithObject.SelectedIndex = SeparatorNo;

        }


        /// <summary>
        /// 「完了」ボタン
        /// </summary>
        private void Click_button_Fisnish(object sender, EventArgs e)
        {
            //<-　この行がないとDataGridViewからMessageBoxを出して完了すると閉じない問題が発生

            this.Hide();
            ((Form1)CallerForm).RefreshTreeNodeBySelected();

            // Closing raises FormClosed, which saves the options; the button also carries
            // DialogResult OK from the designer.
            this.Close();
        }

        /// <summary>
        /// 「キャンセル」ボタン
        /// </summary>
        private void Click_button_Cancel(object sender, EventArgs e)
        {
            // FormClosed still runs on cancel, so option changes are saved here as well.
            this.Close();
        }

        /// <summary>
        /// Copies the part grid back into FileRenameAutoSetItems by row position, so an order
        /// changed with the up and down buttons becomes the saved order; the grid has exactly one
        /// row per saved entry because Load built it from that list. Then saves separator code,
        /// numbering flag, head flag and head text.
        /// </summary>
        private void Set_FileRenameAutoSetItems()
        {
            for (int i = 0; i < AutoRenameSet_dataGridView.Rows.Count; i++)
            {
                // The check value is cast to bool and the hidden enum text is mapped back through
                // AutoSetItemString.
                Form1.InitData.Dt.FileRenameAutoSetItems[i].Enabled = (bool)AutoRenameSet_dataGridView.Rows[i].Cells[0].Value;
                Form1.InitData.Dt.FileRenameAutoSetItems[i].Type = AutoSetItemString[(string)AutoRenameSet_dataGridView.Rows[i].Cells[2].Value];
            }
            // Saves the code object behind the selected combo entry, e.g. "sp" rather than the
            // displayed text.
            Form1.InitData.Dt.FileRenameAutoSetSeparator = (string)AutoRenameSeparator_ComboBoxWithObject.ItemObjects[AutoRenameSeparator_ComboBoxWithObject.SelectedIndex];
            Form1.InitData.Dt.FileRenameAutoSetAddNo = AutoRenameAddNo_checkBox.Checked;
            Form1.InitData.Dt.FileRenameAutoSetHeadStringExist = AutoRenameHeadString_checkBox.Checked;
            Form1.InitData.Dt.FileRenameAutoSetHeadString = AutoRenameHeadString_textBox.Text;
        }

        /// <summary>
        /// Rename_dataGridViewで値を入力した後、外に出る動作
        /// </summary>
        private void CellValidating_Rename_dataGridView(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dataGridView = (System.Windows.Forms.DataGridView)sender;

            //入力がキャンセルされた時(Escキーを押した時）は、何もしない
            // (the cell has then left edit mode; Mono never reports a typed cell as dirty here)
            if (e.RowIndex == dataGridView.NewRowIndex || dataGridView.IsCurrentCellInEditMode == false)
            {
                return;
            }

            // Only the new-name column is checked; every other visible column except the check
            // column is read-only.
            if (e.ColumnIndex == DistNameColumn_dataGridView)
            {
                bool CancelFlag = true;
                // FormattedValue is the text being committed, not yet stored in the cell.
                string AfterRenameStr = e.FormattedValue.ToString();
                string errorMsg;

                // An empty name is rejected with both a row error and a message box.
                if (AfterRenameStr == "")
                {
                    CancelFlag = false;
                    errorMsg = "値が入力されていません。";
                    dataGridView.Rows[e.RowIndex].ErrorText = errorMsg;
                    MessageBox.Show(errorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // A false result from checkFileIllegalChar counts as a rejection; this case sets
                // only the row error text.
                if (!Class_EtcLib.checkFileIllegalChar(AfterRenameStr, this.Name))
                {
                    CancelFlag = false;
                    errorMsg = "ファイル名に使用できない文字があります。";
                    dataGridView.Rows[e.RowIndex].ErrorText = errorMsg;
                }

                //-- 拡張子が変わっていたらエラー
                if (String.Compare(
                    Path.GetExtension(AfterRenameStr)
                    , Path.GetExtension((string)dataGridView.Rows[e.RowIndex].Cells[OrignalNameColumn_dataGridView].Value)
                    , true) != 0)
                {
                    // The comparison ignores case: "a.JPG" to "b.jpg" passes, but "b.png", or "b"
                    // whose extension is "" against ".jpg", is rejected.
                    CancelFlag = false;
                    errorMsg = "拡張子の変更はできません。";
                    dataGridView.Rows[e.RowIndex].ErrorText = errorMsg;
                    MessageBox.Show(errorMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // CancelEdit puts back the cell's previous value and e.Cancel keeps the cell
                // current, so a rejected name never reaches the cell.
                if (CancelFlag == false)
                {
                    dataGridView.CancelEdit();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// タブをDataGridViewから出した時
        /// </summary>
        private void CellValidated_Rename_dataGridView(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (System.Windows.Forms.DataGridView)sender;
            // Runs once a value has passed validation, clearing the error left on the row by an
            // earlier rejected attempt.
            dataGridView.Rows[e.RowIndex].ErrorText = null;
        }

        /// <summary>
        /// 「↑」（選択した項目をひとつ上へ移動）ボタンをクリックした時
        /// </summary>
        private void Click_RenameItemUp_button(object sender, EventArgs e)
        {
            // Needs a current cell in the part grid. The row object is removed and reinserted one
            // place higher, e.g. from 2 to 1, then made current again so a second click keeps
            // moving the same row.
            int CurrentRowIndex = AutoRenameSet_dataGridView.CurrentCell.RowIndex;
            int CurrentColumnIndex = AutoRenameSet_dataGridView.CurrentCell.ColumnIndex;
            // Row 0 cannot go higher, so nothing happens there.
            if (CurrentRowIndex > 0)
            {
                DataGridViewRow SelectedRow = AutoRenameSet_dataGridView.Rows[CurrentRowIndex];
                AutoRenameSet_dataGridView.Rows.RemoveAt(CurrentRowIndex);
                AutoRenameSet_dataGridView.Rows.Insert(CurrentRowIndex - 1, SelectedRow);
                AutoRenameSet_dataGridView.CurrentCell
                    = AutoRenameSet_dataGridView.Rows[CurrentRowIndex - 1].Cells[CurrentColumnIndex];
            }
        }

        /// <summary>
        /// 「↓」（選択した項目をひとつ下へ移動）ボタンをクリックした時
        /// </summary>
        private void Click_RenameItemDown_button(object sender, EventArgs e)
        {
            // Mirror of the up button: moves the current row one place lower.
            int CurrentRowIndex = AutoRenameSet_dataGridView.CurrentCell.RowIndex;
            int CurrentColumnIndex = AutoRenameSet_dataGridView.CurrentCell.ColumnIndex;

            // The last row, index Rows.Count - 1, cannot go lower.
            if (CurrentRowIndex < AutoRenameSet_dataGridView.Rows.Count - 1)
            {
                DataGridViewRow SelectedRow = AutoRenameSet_dataGridView.Rows[CurrentRowIndex];
                AutoRenameSet_dataGridView.Rows.RemoveAt(CurrentRowIndex);
                AutoRenameSet_dataGridView.Rows.Insert(CurrentRowIndex + 1, SelectedRow);
                AutoRenameSet_dataGridView.CurrentCell
                    = AutoRenameSet_dataGridView.Rows[CurrentRowIndex + 1].Cells[CurrentColumnIndex];
            }
        }

        /// <summary>
        /// Form_FileRenameが閉じた時の処理
        /// </summary>
        private void FormClosed_Form_FileRename(object sender, FormClosedEventArgs e)
        {
            // Saves the options on every close, whether through Finish or Cancel.
            Set_FileRenameAutoSetItems();

        }

        /// <summary>
        ///　変更後名前自動割当使用項目の順番定義によるファイル名自動設定
        /// </summary>
        private void Click_AutoRenameSet_button(object sender, EventArgs e)
        {
            // Saves the current controls first, because everything below reads only the saved
            // values.
            Set_FileRenameAutoSetItems();

            //--- 使用項目があるかチェック
            int UseItemCount = 0;
            // Counts the enabled parts to size the parts array.
            foreach (AutoSetItem item in Form1.InitData.Dt.FileRenameAutoSetItems)
            {
                if (item.Enabled)
                {
                    UseItemCount++;
                }
            }
            // No enabled part is allowed only when a non-empty head text is on; then each name is
            // head text plus separator, e.g. "trip" and "_" give "trip_".
            if (UseItemCount == 0)
            {
                if (!(Form1.InitData.Dt.FileRenameAutoSetHeadStringExist
                    && Form1.InitData.Dt.FileRenameAutoSetHeadString.Length>0))
                {
                    MessageBox.Show("自動設定に利用する項目がひとつもありません", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //--セパレータの文字列に変換
            string SetSeparator = Form1.InitData.Dt.FileRenameAutoSetSeparator;
            // Turns the saved separator code into the text that goes between parts.
            if (SetSeparator == AutoRenameSeparator_sp)
            {
                SetSeparator = " ";
            }
            else if (SetSeparator == AutoRenameSeparator_non)
            {
                SetSeparator = "";
            }

            //--指定の順番に従い名前重複の際の末尾自動番号のことも考えて名前を設定する処理
            string[] CreateNewNames = new string[listView_Folders_SelectedItems.Count];

            // Item i writes its name into rename row i, and CreateNewNames[i] keeps its full
            // target path for the duplicate check of later items; entries not yet reached are null
            // and never match.
            for (int i = 0; i < listView_Folders_SelectedItems.Count; i++)
            {
                Class_FileJpgInfo jpgInfo1 = listView_Folders_SelectedItems[i].FileJpgInfo;

                    // Name and extension always come from the item's own file, even when metadata
                    // is read elsewhere.
                    string OrgName = jpgInfo1.FileInfo.Name;
                    string Ext = Path.GetExtension(OrgName);
                    string OrgFileNameNotExt = Path.GetFileNameWithoutExtension(OrgName);

                    Class_FileJpgInfo jpgInfo;
                    // When LinkFileInfo is set, metadata is read from a new Class_FileJpgInfo
                    // built from that file's full path; folder and extension still come from
                    // jpgInfo1.
                    if (jpgInfo1.LinkFileInfo != null)
                    {
                        jpgInfo = new Class_FileJpgInfo(jpgInfo1.LinkFileInfo.FullName, Form1.InitData);
                    }
                    else
                    {
                        jpgInfo = jpgInfo1;
                    }

                    // Parts are filled in saved list order, so the grid order decides the order in
                    // the name.
                    string[] StrItems = new string[UseItemCount];
                    int ItemCount = 0;
                    foreach (AutoSetItem item in Form1.InitData.Dt.FileRenameAutoSetItems)
                    {
                        if (item.Enabled)
                        {
                            switch (item.Type)
                            {
                                case enumAutoSetItemType.TakeDay:       // 撮影年月日
                                    // Built from the Japanese date text, e.g. "2010年05月03日"
                                    // becomes "2010-05-03".
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.TakeDayJpStr.Replace("年", "-").Replace("月", "-").Replace("日", "");
                                    break;
                                case enumAutoSetItemType.TakeDayJp:     // 撮影年月日（和文表記）
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.TakeDayJpStr;
                                    break;
                                case enumAutoSetItemType.TakeDayJpCal:     // 撮影年月日（和暦）
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.TakeDayJpCalStr;
                                    break;
                                case enumAutoSetItemType.TakeDayShort:  // 撮影年月日（短縮形）
                                    // Drops the date markers, e.g. "2010年05月03日" becomes
                                    // "20100503".
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.TakeDayJpStr.Replace("年", "")
                                                            .Replace("月", "").Replace("日", "");
                                    break;
                                case enumAutoSetItemType.TakeTime:      // 撮影時刻
                                    // Example: "13時03分05秒" becomes "13.03.05".
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.TakeTimeJpStr.Replace("時", ".")
                                                            .Replace("分", ".").Replace("秒", "");
                                    break;
                                case enumAutoSetItemType.TakeTimeJp:    // 撮影時刻（和文表記）
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.TakeTimeJpStr;
                                    break;
                                case enumAutoSetItemType.TakeTimeShort:    // 撮影時刻（短縮形）
                                    // Example: "13時03分05秒" becomes "130305".
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.TakeTimeJpStr.Replace("時", "")
                                                            .Replace("分", "").Replace("秒", "");
                                    break;
                                case enumAutoSetItemType.TakeAddress:   // 撮影地の住所
                                    // Strings.StrConv with VbStrConv.Wide turns narrow characters
                                    // in the address into their full-width forms.
                                    StrItems[ItemCount] = Strings.StrConv(jpgInfo.JpgInfo.Address, VbStrConv.Wide, 0);
                                    break;
                                case enumAutoSetItemType.TakeLatLngJp:   // 撮影地の緯度経度（和文表記）
                                    // The letters N/S/W/E are replaced before the quote marks. The
                                    // double quote becomes 秒 and the single quote becomes 分,
                                    // following the order the code uses.
                                    StrItems[ItemCount] = (jpgInfo.JpgInfo.IdoStr + jpgInfo.JpgInfo.KeidoStr)
                                                            .Replace("N", "北緯").Replace("S", "南緯")
                                                            .Replace("W", "西経").Replace("E", "東経")
                                                            .Replace("\"", "秒").Replace("\'", "分").Replace(" ", "");
                                    break;
                                case enumAutoSetItemType.TakeLatLng:   // 撮影地の緯度経度
                                    // Straight quotes become typographic ones and spaces are
                                    // removed; the straight double quote cannot appear in a
                                    // Windows file name.
                                    StrItems[ItemCount] = (jpgInfo.JpgInfo.IdoStr + jpgInfo.JpgInfo.KeidoStr)
                                                            .Replace("\"", "”").Replace("\'", "’")
                                                            .Replace(" ", "");
                                    break;

                                case enumAutoSetItemType.TakeDirection:   // 撮影方角
                                    // Direction text comes from a static helper on class_JpgInfo;
                                    // TakeDirectionJp below uses the Japanese variant.
                                    StrItems[ItemCount] = class_JpgInfo.ImgDirection2EngStr2(jpgInfo.JpgInfo.ImgDirection);
                                    break;

                                case enumAutoSetItemType.TakeDirectionJp:   // 撮影方角（和文表記
                                    StrItems[ItemCount] = class_JpgInfo.ImgDirection2JpStr2(jpgInfo.JpgInfo.ImgDirection);
                                    break;

                                case enumAutoSetItemType.ImageSize:   // 画像サイズ
                                    // A missing size gives an empty part, but Join still puts a
                                    // separator around it, e.g. "IMG_001" and "" with "_" give
                                    // "IMG_001_".
                                    if (jpgInfo.JpgInfo.Width > 0 && jpgInfo.JpgInfo.Height > 0)
                                    {
                                        StrItems[ItemCount] = jpgInfo.JpgInfo.Width.ToString() + "x" + jpgInfo.JpgInfo.Height.ToString();
                                    }
                                    else
                                    {
                                        StrItems[ItemCount] = "";
                                    }
                                    break;

                                case enumAutoSetItemType.CameraMaker:   // カメラのメーカー
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.CameraMaker;
                                    break;

                                case enumAutoSetItemType.CameraModel:   // カメラのモデル
                                    StrItems[ItemCount] = jpgInfo.JpgInfo.CameraModel;
                                    break;

                                case enumAutoSetItemType.FNumber:   // Ｆ値
                                    // "/" cannot appear in a file name, so the full-width slash is
                                    // used, e.g. "F／2.8"; the shutter speed below does the same.
                                    StrItems[ItemCount] = class_JpgInfo.FNumber2Str(jpgInfo.JpgInfo.FNumber).Replace("/", "／");
                                    break;

                                case enumAutoSetItemType.FocalLength:   //  焦点距離
                                    StrItems[ItemCount] = class_JpgInfo.FocalLength2Str(jpgInfo.JpgInfo.FocalLength);
                                    break;

                                case enumAutoSetItemType.ExposureTime:   // シャッタースピード
                                    StrItems[ItemCount] = class_JpgInfo.ExposureTime2Str(jpgInfo.JpgInfo.ExposureTime).Replace("/", "／");
                                    break;

                                default:                    // 元のファイル名
                                    StrItems[ItemCount] = OrgFileNameNotExt;
                                    break;

                            }
                            // Advances only for enabled parts, so StrItems is filled exactly up to
                            // UseItemCount.
                            ItemCount++;
                        }
                    }

                    // Example: parts "2010-05-03" and "IMG_001" with "_" give
                    // "2010-05-03_IMG_001".
                    string newName = String.Join(SetSeparator, StrItems);
                    if (Form1.InitData.Dt.FileRenameAutoSetHeadStringExist && Form1.InitData.Dt.FileRenameAutoSetHeadString.Length > 0)
                    {
                        // The head text goes first with the same separator, e.g. "trip" gives
                        // "trip_2010-05-03_IMG_001".
                        newName = Form1.InitData.Dt.FileRenameAutoSetHeadString + SetSeparator + newName;
                    }
                    
                    string Name2 = newName;
                    // Full target path in the file's own folder, used only for duplicate checks;
                    // the grid gets just the name.
                    string Dist = jpgInfo1.FileInfo.Directory + @"\" + Name2 + Ext;

                    if (Form1.InitData.Dt.FileRenameAutoSetAddNo)
                    {
                        // Each pass tests the current Dist against earlier items' targets,
                        // ignoring case, and the disk. Example: base "2010-05-03", "_" and ".jpg":
                        // a second item with that date gets "2010-05-03_1.jpg", a third "_2". An
                        // item whose generated name equals its current name finds its own file and
                        // gets "_1".
                        for (int No = 1; No < 100000; No++)
                        {
                            bool DupFlag = false;

                            foreach (string item in CreateNewNames)
                            {
                                if (String.Compare(item, Dist, true) == 0)
                                {
                                    DupFlag = true;
                                    break;
                                }
                            }

                            // A folder with the target name counts as taken as well as a file.
                            if (File.Exists(Dist) || Directory.Exists(Dist))
                            {
                                DupFlag = true;
                            }                 

                            if (DupFlag)
                            {
                                Name2 = newName + SetSeparator+ No.ToString();
                                Dist = jpgInfo1.FileInfo.Directory + @"\" + Name2 + Ext;
                            }
                            else
                            { 
                                break;
                            }
                        }

                    }
                    // Recorded even with numbering off, when later items are not checked against
                    // it.
                    CreateNewNames[i] = Dist;

                    //-- 変更先のセル更新
                    Rename_dataGridView.Rows[i].Cells[DistNameColumn_dataGridView].Value = Name2 + Ext;

            }

        }

        /// <summary>
        /// The head text box is editable only while its check box is on.
        /// </summary>
        private void CheckedChanged_AutoRenameHeadString_checkBox(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                AutoRenameHeadString_textBox.Enabled = true;
            }
            else
            {
                AutoRenameHeadString_textBox.Enabled = false;
            }
        }

        /// <summary>
        /// On leaving the box, text that passes the character check is saved at once; otherwise the
        /// box is reset to the last saved head text.
        /// </summary>
        private void Leave_AutoRenameHeadString_textBox(object sender, EventArgs e)
        {
            if (Class_EtcLib.checkFileIllegalChar(((TextBox)sender).Text, this.Name))
            {
                Form1.InitData.Dt.FileRenameAutoSetHeadString = ((TextBox)sender).Text;
            }
            else
            {
                ((TextBox)sender).Text = Form1.InitData.Dt.FileRenameAutoSetHeadString;
            }
        }

        private void Click_AutoRenameExcute_button(object sender, EventArgs e)
        {
            //-- カーソルを砂時計にして処理中・操作禁止を表示
            Cursor tempCursor = Cursor.Current;
            // Shows the wait cursor and disables the form for the whole batch, so no grid edit can
            // happen mid-run.
            Cursor.Current = Cursors.WaitCursor;
            this.Enabled = false;

            // -名前変更に失敗したファイルの情報入りList
            ArrayList errorArrs = new ArrayList();

            // Every row is visited; only rows whose check cell is true are moved.
            for (int n = 0; n < Rename_dataGridView.Rows.Count; n++)
            {
                //--実行チェックのあるものを処理
                if ((bool)Rename_dataGridView.Rows[n].Cells[ExcuteCheckColumn_dataGridView].Value)
                {
                    string rename = (string)Rename_dataGridView.Rows[n].Cells[DistNameColumn_dataGridView].Value;
                    string orgFileName = (string)Rename_dataGridView.Rows[n].Cells[OrignalNameColumn_dataGridView].Value;
                    string orgDirFullPath = (string)Rename_dataGridView.Rows[n].Cells[FolderColumn_dataGridView].Value;
                    try
                    {
                        //-- 渡されたファイルが存在するかを確認
                        string orgFileFullPath = orgDirFullPath + @"\" + orgFileName;
                        // The target stays in the same folder; only the name part changes.
                        string distFileFullPath = orgDirFullPath + @"\" + rename;

                        // When no file has that path it is treated as a folder; if neither exists,
                        // Directory.Move throws and the row is recorded as failed.
                        if (File.Exists(orgFileFullPath))
                        {
                            //--対象がファイルだった場合
                            File.Move(orgFileFullPath, distFileFullPath);
                        }
                        else
                        {
                            //--対象がフォルダだった場合
                            Directory.Move(orgFileFullPath, distFileFullPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure keeps folder, old name and new name so the summary can list
                        // it; the loop goes on with the next row.
                        string[] errRename = { orgDirFullPath, orgFileName, rename };
                        errorArrs.Add(errRename);
                        Form1.LogOut.LogStringOut("Form_FileRename", "名称変更に失敗:" + String.Join(" ", errRename) + " ExceptMsg:" + ex.ToString());
                    }
                }

            }

            //-- 操作禁止を解除 -- カーソルを元に戻す
            if (errorArrs.Count > 0)
            {
                string showMsg = "名前変更が終了しましたが、変更に失敗したファイルやフォルダがあります。";

                foreach (string[] item in errorArrs)
                {
                    // Adds one line per failure in the form "old → new （ folder ）".
                    showMsg += "\n" + item[1] + " → " + item[2] + "　（　" + item[0] + "　）";
                }

                MessageBox.Show(showMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                string showMsg = "名前変更が終了しました。";
                MessageBox.Show(showMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Enabled = true;
            Cursor.Current = tempCursor;


            // After one run only Finish stays enabled, so a batch cannot be run twice and Finish's
            // refresh of the caller becomes the exit.
            button_Cancel.Enabled = false;
            AutoRenameExcute_button.Enabled = false;
            button_Finish.Enabled = true;

        }

        /// <summary>
        /// Both check columns share this context menu, so SourceControl's name tells which grid it
        /// was opened on.
        /// </summary>
        private void Click_All_OffToolStripMenuItem(object sender, EventArgs e)
        {
            if (this.AllCheck_OnOff_contextMenuStrip.SourceControl.Name == this.Rename_dataGridView.Name)
            {
                // The check column is index 0 in both grids; index 1 is the icon column here and
                // the label column in the part grid.
                int ColumnIndex = this.ExcuteCheckColumn_dataGridView;
                for (int i = 0; i < this.Rename_dataGridView.Rows.Count; i++)
                {
                    //--選択の解除（チェック処理時に反転する為ONの状態の位置へ
                    this.Rename_dataGridView.Rows[i].Cells[ColumnIndex + 1].Selected = true;
                    this.Rename_dataGridView.Rows[i].Cells[ColumnIndex].Selected = false;
                    //--変更
                    this.Rename_dataGridView.Rows[i].Cells[ColumnIndex].Value = false;
                }
            }
            else if (this.AllCheck_OnOff_contextMenuStrip.SourceControl.Name == this.AutoRenameSet_dataGridView.Name)
            {
                // Same handling for the part grid, whose check column is also index 0.
                int ColumnIndex = 0;
                for (int i = 0; i < this.AutoRenameSet_dataGridView.Rows.Count; i++)
                {
                    //--選択の解除（チェック処理時に反転する為ONの状態の位置へ
                    this.AutoRenameSet_dataGridView.Rows[i].Cells[ColumnIndex + 1].Selected = true;
                    this.AutoRenameSet_dataGridView.Rows[i].Cells[ColumnIndex].Selected = false;
                    //--変更
                    this.AutoRenameSet_dataGridView.Rows[i].Cells[ColumnIndex].Value = false;
                }

            }
        }

        /// <summary>
        /// Mirror of the all-off handler, setting every check cell of the source grid to true.
        /// </summary>
        private void Click_All_OnToolStripMenuItem(object sender, EventArgs e)
        {
            if (this.AllCheck_OnOff_contextMenuStrip.SourceControl.Name == this.Rename_dataGridView.Name)
            {
                int ColumnIndex = this.ExcuteCheckColumn_dataGridView;
                for (int i = 0; i < this.Rename_dataGridView.Rows.Count; i++)
                {
                    //--選択の解除（チェック処理時に反転する為ONの状態の位置へ
                    this.Rename_dataGridView.Rows[i].Cells[ColumnIndex + 1].Selected = true;
                    this.Rename_dataGridView.Rows[i].Cells[ColumnIndex].Selected = false;
                    //--変更
                    this.Rename_dataGridView.Rows[i].Cells[ColumnIndex].Value = true;
                }
            }
            else if (this.AllCheck_OnOff_contextMenuStrip.SourceControl.Name == this.AutoRenameSet_dataGridView.Name)
            {
                int ColumnIndex = 0;
                for (int i = 0; i < this.AutoRenameSet_dataGridView.Rows.Count; i++)
                {
                    //--選択の解除（チェック処理時に反転する為ONの状態の位置へ
                    this.AutoRenameSet_dataGridView.Rows[i].Cells[ColumnIndex + 1].Selected = true;
                    this.AutoRenameSet_dataGridView.Rows[i].Cells[ColumnIndex].Selected = false;
                    //--変更
                    this.AutoRenameSet_dataGridView.Rows[i].Cells[ColumnIndex].Value = true;
                }

            }
        }

        /// <summary>
        /// Only acts when the menu was opened from the rename grid.
        /// </summary>
        private void Click_EditBegin_toolStripMenuItem(object sender, EventArgs e)
        {
            if (this.EditStart_contextMenuStrip.SourceControl.Name == this.Rename_dataGridView.Name)
            {
                int ColumnIndex = this.DistNameColumn_dataGridView;
                // Uses the row of the grid's current cell, which must exist.
                int RowIndex = this.Rename_dataGridView.CurrentCell.RowIndex;
                this.Rename_dataGridView.Rows[RowIndex].Cells[ColumnIndex].Selected = true;
                // Marks that row's new-name cell as selected and calls BeginEdit(false), which
                // opens editing without selecting all of the text.
                this.Rename_dataGridView.BeginEdit(false);
            }
        }
    }
}
