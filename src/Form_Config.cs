/*
 * Shows a settings dialog over a shared settings object (InitData.Dt) and writes the edits back
 * only when the dialog closes after OK. The constructor fills the sort-order combo, Load copies
 * every setting into the controls, and FormClosing calls FeedBackConfig when OK set FeedBackMode.
 * The address-rule tab keeps each rule in one grid row: hidden cells hold the rule object and its
 * region list, and visible cells hold display text. The Enter, Leave and RowEnter handlers move
 * text between that row and the two edit boxes. The clean-up button runs at once through the
 * caller form, whether or not the dialog is later confirmed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RensaVio
{
    /// <summary>
    /// 設定画面フォーム
    /// </summary>
    public partial class Form_Config : Form
    {
        /// <summary>
        /// Settings holder passed in by the caller; its Dt fields are read in Load and overwritten
        /// in FeedBackConfig.
        /// </summary>
        Class_SetInitData InitData;
        /// <summary>
        /// 設定画面の親のフォームクラス
        /// </summary>
        private Form1 CallerForm;
        /// <summary>
        /// FeedBackConfig呼出mode
        /// </summary>
        bool FeedBackMode = false;

        /// <summary>
        /// 住所分類 DataGridView の列番号
        /// </summary>
        private int AddrAnalyze_ListObjrct_Colum = 0;
        /// <summary>
        /// Columns 0 and 1 are hidden and carry the rule object and its List&lt;string&gt; of
        /// region names; columns 2 and 3 are the read-only visible country name and the joined
        /// region text.
        /// </summary>
        private int AddrAnalyze_ListAddress_Colum = 1;
        private int AddrAnalyze_TodofukenColum = 2;
        private int AddrAnalyze_ShichosonColum = 3;

        /// <summary>
        /// Form_Config コンストラクタ
        /// </summary>
        /// <param name="inInitData"></param>
        public Form_Config(Class_SetInitData inInitData,Form1 InCallerForm)
        {
            // Must run first so the controls exist before the title, combo and fields are touched.
            InitializeComponent();

            // form1
            CallerForm = InCallerForm;
            // 設定データ格納
            InitData = inInitData;

            // タイトルにドライブ内Id（ファイル名） を挿入
            this.Text = InitData.Dt.Name + " " + this.Text;

            //ListOderType 表示文字列セット
            Class_FileManager.SetListString();
            // Items are added in ListSortTypeArray order, so a combo index equals an array index;
            // FeedBackConfig relies on this to map SelectedIndex back to a sort type.
            for (int i = 0; i < Class_FileManager.ListSortTypeArray.Length;i++){
                // The dictionary turns each sort-type value into its display string.
                comboBox_ListSortType.Items.Add(Class_FileManager.ListSortTypeArray_dic[Class_FileManager.ListSortTypeArray[i]]);
            }
            //ListOderType 表示文字列の初期表示
            comboBox_ListSortType.Text = Class_FileManager.ListSortTypeArray_dic[Form1.InitData.Dt.ListSortType];
        }

        /// <summary>
        /// Form_Configロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Load_Form_Config(object sender, EventArgs e)
        {
            // Reset on each load, so only an OK click during this showing causes write-back.
            FeedBackMode = false;

            // 地図ズーム初期値
            numericUpDown_mapZoom.Value = InitData.Dt.MapZoom_init;
            // 地図ズーム初期値変更制御
            numericUpDown_mapZoom.Minimum = InitData.Dt.MapZoom_min; ;
            // The zoom Value is assigned before these bounds, so it is checked against the
            // designer range 0–19; setting Minimum or Maximum afterwards moves Value into the new
            // range if it falls outside.
            numericUpDown_mapZoom.Maximum = InitData.Dt.MapZoom_max;

            // 地図マーカーバルーン表示
            checkBox_MapMarkerBaloonExist.Checked = InitData.Dt.MapMarkerBaloonExist;

            // 地図 KmlOverLay
            checkBox_KmlOverLayExist.Checked = InitData.Dt.KmlOverLayExist;
            // 地図 KmlOverLayバルーン表示
            checkBox_KmlOverLayShowBaloon.Checked = InitData.Dt.KmlOverLayShowBaloon;

            //スタートフォルダ対応
            StartFolder_ON_radioButton.Checked = InitData.Dt.StartFolder;
            // The two buttons are set explicitly. Unchecking ON raises
            // CheckedChanged_StartFolder_ON_radioBUtton, which disables the path box and the
            // browse button.
            StartFolder_OFF_radioButton.Checked = ! InitData.Dt.StartFolder;
            StartFolder_ON_radioButton.Refresh();
            StartFolder_OFF_radioButton.Refresh();
            StartFolder_textBox.Text = InitData.Dt.StartFolderPath;
            // Moves the caret to the end so the tail of a long path is what shows in the narrow
            // box.
            StartFolder_textBox.SelectionStart = StartFolder_textBox.Text.Length;

            //URLCategory設定
            Init_GroupSubLevel_numericUpDown.Maximum = InitData.Dt.MaxGroupSubLevel;
            // For this control the bounds are set before Value, so GroupSubLevel must lie between
            // MinGroupSubLevel and MaxGroupSubLevel.
            Init_GroupSubLevel_numericUpDown.Minimum = InitData.Dt.MinGroupSubLevel;
            Init_GroupSubLevel_numericUpDown.Value = InitData.Dt.GroupSubLevel;;
            numericUpDown_UrlCategoryRecursiveLevel.Value = InitData.Dt.UrlCategoryRecursiveLevel;
            numericUpDown_UrlCategoryReadTimeOutSec.Value = InitData.Dt.UrlCategoryReadTimeOutSec;
            checkBox_UrlCategoryReadDiffHost.Checked = InitData.Dt.UrlCategoryReadDiffHost;

            //写真フルスクリーン表示
            PictureEnlageDialog_Sizable_True_radioButton.Checked = InitData.Dt.EnlargeDialogSizable;
            PictureEnlageDialog_Sizable_False_radioButton.Checked = !InitData.Dt.EnlargeDialogSizable;

            // 待ち時間
            numericUpDown_PostNavigateTimeMsec.Value = InitData.Dt.PostNavigateTimeMsec;
            // 最大表示アイコン
            numericUpDown_MaxListviewItemNo.Value = InitData.Dt.MaxListviewItemNo;

            //住所分類タブ
            for(int i = 0; i < InitData.Dt.UserAddressAnalyzeList.Count; i++)
            {
                // Each stored rule becomes one grid row built as a 4-element array indexed by the
                // column constants.
                Class_AddressAnalyze.AddressAnalyze inAddressAnalyze = InitData.Dt.UserAddressAnalyzeList[i];

                object[] t = new object[4];

                t[AddrAnalyze_ListObjrct_Colum] = inAddressAnalyze;

                List<string> ss = new List<string>();
                foreach (Class_AddressAnalyze.AddressKey inAnalyzeKey in inAddressAnalyze.Shichoson_AddressKeyArray)
                {
                    ss.Add(inAnalyzeKey.Address);
                }
                // The hidden cell keeps the list itself; RowEnter reads it back and FeedBackConfig
                // rebuilds the key array from it.
                t[AddrAnalyze_ListAddress_Colum] = ss;
                t[AddrAnalyze_TodofukenColum] = inAddressAnalyze.Todofuken_AddressKey.Address;
                // For example, region keys "A" and "B" give the display text "A , B".
                t[AddrAnalyze_ShichosonColum] = String.Join(" , ", ss);

                AddrAnalyze_dataGridView.Rows.Add(t);
            }
        }

        /// <summary>
        /// Form_Configフォームクロージング
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormClosing_Form_Config(object sender, FormClosingEventArgs e)
        {
            // FeedBackMode is set only by the OK click, so Cancel or the window's close box leaves
            // InitData untouched.
            if (FeedBackMode)
            {
                FeedBackConfig();
            }
            this.Dispose();
        }

        /// <summary>
        /// Copies every control value into InitData.Dt; called only from FormClosing after OK.
        /// </summary>
        private void FeedBackConfig()
        {
            // 地図ズーム初期値
            InitData.Dt.MapZoom_init = (int)numericUpDown_mapZoom.Value;
            // スタートフォルダ指定あり
            InitData.Dt.StartFolder = StartFolder_ON_radioButton.Checked;
            // スタートフォルダパス
            if (System.IO.Directory.Exists(StartFolder_textBox.Text) && Regex.IsMatch(StartFolder_textBox.Text, "^(.:|/(?!/))"))
            {
                // The path is stored only if the folder exists and begins with a drive letter and
                // colon, or with a single '/'. A path such as \\server\share fails the pattern.
                InitData.Dt.StartFolderPath = StartFolder_textBox.Text;
            }
            else
            {
                // On rejection the previous StartFolderPath is kept, and the remaining settings
                // are still saved.
                MessageBox.Show(StartFolder_textBox.Text + " は存在しないか、設定できないパスです。ネットワークパスの場合は、ドライブ設定してください。");
            }
            // ListOderType 大項目登録
            InitData.Dt.ListSortType = Class_FileManager.ListSortTypeArray[comboBox_ListSortType.SelectedIndex];
            // 写真フルスクリーン表示
            InitData.Dt.EnlargeDialogSizable = PictureEnlageDialog_Sizable_True_radioButton.Checked;

            // UrlCategory
            InitData.Dt.UrlCategoryRecursiveLevel = (int)numericUpDown_UrlCategoryRecursiveLevel.Value;
            // The NumericUpDown bounds already keep these values in range, so the int casts take
            // whole numbers from the controls.
            InitData.Dt.UrlCategoryReadTimeOutSec = (int)numericUpDown_UrlCategoryReadTimeOutSec.Value;
            InitData.Dt.UrlCategoryReadDiffHost = checkBox_UrlCategoryReadDiffHost.Checked;

            // GroupSubLevel
            InitData.Dt.GroupSubLevel = (int)Init_GroupSubLevel_numericUpDown.Value;

            // 地図マーカーバルーン表示
            InitData.Dt.MapMarkerBaloonExist = checkBox_MapMarkerBaloonExist.Checked;

            // 地図 KmlOverLay
            InitData.Dt.KmlOverLayExist = checkBox_KmlOverLayExist.Checked;
            // 地図 KmlOverLayバルーン表示
            InitData.Dt.KmlOverLayShowBaloon = checkBox_KmlOverLayShowBaloon.Checked;

            // 待ち時間
            InitData.Dt.PostNavigateTimeMsec = (int)numericUpDown_PostNavigateTimeMsec.Value;
            // 最大表示アイコン
            InitData.Dt.MaxListviewItemNo = (int)numericUpDown_MaxListviewItemNo.Value;


            // 住所分類
            InitData.Dt.UserAddressAnalyzeList.Clear();

            // The list was cleared above and is rebuilt in grid row order, so rules deleted from
            // the grid drop out and rules added to it join here.
            for (int i = 0; i < AddrAnalyze_dataGridView.Rows.Count; i++)
            {
                // The rule object stored when the row was created is reused and updated from the
                // row's cells.
                Class_AddressAnalyze.AddressAnalyze inAddressAnalyze = (Class_AddressAnalyze.AddressAnalyze)AddrAnalyze_dataGridView.Rows[i].Cells[AddrAnalyze_ListObjrct_Colum].Value;
                // Both KeyString and Address take the edited country text.
                inAddressAnalyze.Todofuken_AddressKey.KeyString = (string)AddrAnalyze_dataGridView.Rows[i].Cells[AddrAnalyze_TodofukenColum].Value;
                inAddressAnalyze.Todofuken_AddressKey.Address = inAddressAnalyze.Todofuken_AddressKey.KeyString;

                // The hidden list cell holds the trimmed, non-empty lines from the last Leave of
                // the region box.
                List<string> ss = (List < string > )AddrAnalyze_dataGridView.Rows[i].Cells[AddrAnalyze_ListAddress_Colum].Value;
                Class_AddressAnalyze.AddressKey[] nAddressKeys = new Class_AddressAnalyze.AddressKey[ss.Count];
                for(int j = 0; j < ss.Count; j++)
                {
                    // Each region line becomes one key whose Address and KeyString are the same
                    // text.
                    nAddressKeys[j].Address = ss[j];
                    nAddressKeys[j].KeyString = ss[j];
                }
                inAddressAnalyze.Shichoson_AddressKeyArray = nAddressKeys;
                InitData.Dt.UserAddressAnalyzeList.Add(inAddressAnalyze);
            }
        }

        /// <summary>
        /// 「キャンセル」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_Cancel_button(object sender, EventArgs e)
        {
            // Closing without setting FeedBackMode means nothing is written back.
            this.Close();
        }

        /// <summary>
        /// 「OK」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_OK_button(object sender, EventArgs e)
        {
            // Must be set before Close so FormClosing_Form_Config writes the settings back.
            FeedBackMode = true;
            this.Close();
        }

        /// <summary>
        /// ラジオボタン（スタートフォルダ企図有効）変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckedChanged_StartFolder_ON_radioBUtton(object sender, EventArgs e)
        {
            // Only the ON button has this handler; in a radio pair its Checked changes both when
            // it is selected and when OFF is selected, so both cases arrive here.
            if (StartFolder_ON_radioButton.Checked)
            {
                StartFolder_textBox.Enabled = true;
                StartFolderSelect_button.Enabled = true;
            }
            else
            {
                StartFolder_textBox.Enabled = false;
                StartFolderSelect_button.Enabled = false;
            }
        }

        /// <summary>
        /// StartFolderSelect クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_StartFolderSelect_button(object sender, EventArgs e)
        {
            // Opens at the current text so the user starts from the configured folder.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "スタートフォルダの選択";
            folderBrowserDialog.SelectedPath = StartFolder_textBox.Text;
            // Only existing folders can be picked; creating a new one is not offered.
            folderBrowserDialog.ShowNewFolderButton = false;
            //ダイアログを表示する
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The same local-path rule as on OK applies here, so a network path picked in
                // the dialog is rejected before it reaches the text box.
                if (Regex.IsMatch(folderBrowserDialog.SelectedPath,"^(.:|/(?!/))"))
                {
                    // Only the text box changes here; InitData is updated on OK after the
                    // existence check.
                    StartFolder_textBox.Text = folderBrowserDialog.SelectedPath;
                    StartFolder_textBox.SelectionStart = StartFolder_textBox.Text.Length;
                }
                else
                {
                    MessageBox.Show(folderBrowserDialog.SelectedPath + " は設定できません。ネットワークパスの場合は、ドライブ設定してください。");
                }
            }

        }
        /// <summary>
        /// Asks for confirmation and then has the caller form clean the saved photo-info data.
        /// </summary>
        private void Click_Clean_saveJpginfoData_button(object sender, EventArgs e)
        {
            String msg = "保管データの整理を行います";
            // The warning text states whether entries on missing drives will be deleted or kept,
            // matching the flag passed below.
            if (Delete_saveJpginfo_in_NoFoundDrive_checkBox.Checked)
            {
                msg += "\n写真保管先のドライブが見つからないデータは削除します。";
            }
            else
            {
                msg += "\n写真保管先のドライブが見つからないデータは残します。";
            }

            if (MessageBox.Show(msg, "保管データ整理", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
            {
                // Runs immediately; pressing Cancel on this dialog afterwards does not undo it.
                this.CallerForm.CleanJpgInfoFileManager(Delete_saveJpginfo_in_NoFoundDrive_checkBox.Checked);
            }

        }

        /// <summary>
        /// ルール削除ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_AddrAnalyze_delete_button(object sender, EventArgs e)
        {
            // No current cell means there is no selected rule, for example when the grid is empty.
            if (AddrAnalyze_dataGridView.CurrentCell == null)
            {
                return;
            }
            int rowindex = AddrAnalyze_dataGridView.CurrentCell.RowIndex;
            // The rule's country name is shown in the confirmation, prefixed by the column header
            // text.
            string nText = (string)(AddrAnalyze_dataGridView.Rows[rowindex].Cells[AddrAnalyze_TodofukenColum].Value);
            System.Console.WriteLine(AddrAnalyze_todofuken_textBox.Text);

            // Removes only the grid row; the stored list loses the rule when FeedBackConfig
            // rebuilds it on OK.
            if (DialogResult.OK == MessageBox.Show(AddrAnalyze_dataGridView.Columns[AddrAnalyze_TodofukenColum].HeaderText + " 〔" + nText + "〕 のルールを削除します。", "削除確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                Class_AddressAnalyze.AddressAnalyze inAddress = (Class_AddressAnalyze.AddressAnalyze)AddrAnalyze_dataGridView.Rows[rowindex].Cells[AddrAnalyze_ListObjrct_Colum].Value;

                //表示削除
                AddrAnalyze_dataGridView.Rows.RemoveAt(rowindex);

            }
        }

        /// <summary>
        /// Ruleラベル 選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RowEnter_AddrAnalyze_dataGridView(object sender, DataGridViewCellEventArgs e)
        {
            // Loads the entered row into the edit boxes: the country name as is, and the region
            // list one name per line.
            AddrAnalyze_todofuken_textBox.Text = (string)(AddrAnalyze_dataGridView.Rows[e.RowIndex].Cells[AddrAnalyze_TodofukenColum].Value);
            List<string> ss = (List<string>)(AddrAnalyze_dataGridView.Rows[e.RowIndex].Cells[AddrAnalyze_ListAddress_Colum].Value);
            // Lines are joined by newlines for editing, where the grid uses " , " for display.
            AddrAnalyze_shichoson_textBox.Text = String.Join(Environment.NewLine,ss) ;
        }
        /// <summary>
        /// Country text captured on entering the box, so an emptied box can be restored on leave.
        /// </summary>
        public string SaveText_AddrAnalyze_todofuken_textBox = "";

        private void Enter_AddrAnalyze_todofuken_textBox(object sender, EventArgs e)
        {
            // Recorded on each entry; for a newly added rule this is "", which lets the leave
            // handler delete the row.
            SaveText_AddrAnalyze_todofuken_textBox = ((TextBox)sender).Text;
        }

        private void Leave_AddrAnalyze_todofuken_textBox(object sender, EventArgs e)
        {
            // With no current row there is nothing to write into.
            if (AddrAnalyze_dataGridView.CurrentCell == null)
            {
                return;
            }
            String SetText = ((TextBox)sender).Text;    // textBox値

            SetText.Replace(@"\t", " ");    // スポット対応
            SetText = new Regex(@"[　 \t]+(?=\r?\n|$)", RegexOptions.Compiled).Replace(SetText, "");   // 行尾にあるタブ(\t)およびスペースを削除 PPCで
            SetText = new Regex(@"^[　 \t]+", RegexOptions.Compiled).Replace(SetText, "");   // 行頭にあるのタブ(\t)およびスペースを削除 PPCで

            int rowindex = AddrAnalyze_dataGridView.CurrentCell.RowIndex; //選択行

            // A non-empty trimmed name is written back to the box and to the row's visible country
            // cell.
            if (SetText.Length > 0)
            {
                ((TextBox)sender).Text = SetText;   //表示Text
                AddrAnalyze_dataGridView.Rows[rowindex].Cells[AddrAnalyze_TodofukenColum].Value = ((TextBox)sender).Text;  //Viewの表示値セット
            }
            else
            {
                // An emptied name reverts to the text held when the box was entered, and the grid
                // keeps its earlier value.
                if (SaveText_AddrAnalyze_todofuken_textBox.Length > 0)
                {
                    ((TextBox)sender).Text = SaveText_AddrAnalyze_todofuken_textBox;
                }
                else
                {
                    // An empty name with nothing to revert to removes the row, so a rule just
                    // added and left blank disappears.
                    AddrAnalyze_dataGridView.Rows.RemoveAt(rowindex);
                }
            }
        }

        /// <summary>
        /// 市町村入力Textボックスからフォーカスが離れた時に発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Leave_AddrAnalyze_shichoson_textBox(object sender, EventArgs e)
        {
            // Edits are dropped when no row is current.
            if (AddrAnalyze_dataGridView.CurrentCell == null)
            {
                return;
            }
            int rowindex = AddrAnalyze_dataGridView.CurrentCell.RowIndex; //選択行
            List<string> ss = new List<string>();
            // Each line is trimmed the same way as the country name, and lines that end up empty
            // are skipped.
            foreach (string sa in ((TextBox)sender).Lines)
            {
                string sb = sa;
                sb.Replace(@"\t", " ");    // スポット対応
                sb = new Regex(@"[　 \t]+(?=\r?\n|$)", RegexOptions.Compiled).Replace(sb, "");   // 行尾にあるタブ(\t)およびスペースを削除 PPCで
                sb = new Regex(@"^[　 \t]+", RegexOptions.Compiled).Replace(sb, "");   // 行頭にあるのタブ(\t)およびスペースを削除 PPCで

                if (sb.Length > 0)
                {
                    ss.Add(sb);
                }
            }
           // A new list replaces the old one in the hidden cell, so removed lines disappear from
           // the rule.
           AddrAnalyze_dataGridView.Rows[rowindex].Cells[AddrAnalyze_ListAddress_Colum].Value = ss;    /// 表示List vewのみ更新

            // For example, the lines " 横浜 ", "" and "川崎" become the list [横浜, 川崎] and the display
            // text "横浜 , 川崎".
            String ssString = String.Join(" , " , ss);
            AddrAnalyze_dataGridView.Rows[rowindex].Cells[AddrAnalyze_ShichosonColum].Value = ssString;
        }

        /// <summary>
        /// ルール追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Click_AddrAnalyze_add_button(object sender, EventArgs e)
        {
            //新規追加
            Class_AddressAnalyze.AddressAnalyze inAddressAnalyze= new Class_AddressAnalyze.AddressAnalyze();
            // Starts with no region keys and an empty country name, so the new row shows blank
            // cells.
            inAddressAnalyze.Shichoson_AddressKeyArray = new Class_AddressAnalyze.AddressKey[0];
            inAddressAnalyze.Todofuken_AddressKey.Address = "";
            inAddressAnalyze.Todofuken_AddressKey.KeyString = "";

            // The row is built the same way as in Load so all handlers find the same cell types.
            object[] t = new object[4];

            t[AddrAnalyze_ListObjrct_Colum] = inAddressAnalyze;
            List<string> ss = new List<string>();
            foreach (Class_AddressAnalyze.AddressKey inAnalyzeKey in inAddressAnalyze.Shichoson_AddressKeyArray)
            {
                ss.Add(inAnalyzeKey.Address);
            }
            t[AddrAnalyze_ListAddress_Colum] = ss;
            t[AddrAnalyze_TodofukenColum] = inAddressAnalyze.Todofuken_AddressKey.Address;
            t[AddrAnalyze_ShichosonColum] = String.Join(" , ",ss);

            // The row is appended at the end; the next line uses that position to select it.
            AddrAnalyze_dataGridView.Rows.Add(t);

            //フォーカス処理
            AddrAnalyze_dataGridView.CurrentCell = AddrAnalyze_dataGridView.Rows[AddrAnalyze_dataGridView.Rows.Count-1].Cells[AddrAnalyze_TodofukenColum];
            // Focus raises Enter, which saves "" as the fallback; leaving the name blank then
            // deletes the row.
            AddrAnalyze_todofuken_textBox.Focus();
        }
    }
}
